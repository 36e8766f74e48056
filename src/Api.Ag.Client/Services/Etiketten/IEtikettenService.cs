/*
 * Contract for producing printable labels: four variants take the shared EtikettenPrintRequest,
 * the Verkaufswagen variant takes its own request type, and all return an EtikettenPrintResponse.
 */
using Api.Core.Models.RestRequests.Etiketten;

namespace Api.Ag.Client.Services.Etiketten;

public interface IEtikettenService
{
    Task<EtikettenPrintResponse> CreateEtikettenAsync(EtikettenPrintRequest request);
    Task<EtikettenPrintResponse> CreateEtikettenAufstellerAsync(EtikettenPrintRequest request);
    Task<EtikettenPrintResponse> CreateEtikettenPaarpreisSchaufensterAsync(EtikettenPrintRequest request);
    Task<EtikettenPrintResponse> CreateEtikettenEinzelpreisSchaufensterAsync(EtikettenPrintRequest request);
    Task<EtikettenPrintResponse> CreateEtikettenVerkaufswagenAsync(EtikettenVerkaufswagenRequest request);
}
