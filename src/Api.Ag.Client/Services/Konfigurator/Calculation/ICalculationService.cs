/*
 * Contract for pricing a v4 ring configuration; null means the server's envelope carried no
 * calculation data.
 */
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.RestResponse.Preisliste;

namespace Api.Ag.Client.Services.Konfigurator.Calculation
{
    public interface ICalculationService
    {
        Task<SimpleCalculationResult?> CalculateKonfiRingAsync(V4KonfiRingCalculationRequest request);
    }
}
