/*
 * Contract for loading and saving the four label configuration kinds, one Load/Save pair per kind;
 * every load uses configuration id 1 when no id is passed.
 */
using Api.Core.Models.Etiketten;

namespace Api.Ag.Client.Services.Etiketten;

public interface IEtikettenConfigService
{
    Task<EtikettenConfig> LoadArtikelAsync(int configId = 1);
    Task SaveArtikelAsync(EtikettenConfig config);
    Task<EtikettenConfigAufsteller> LoadAufstellerAsync(int configId = 1);
    Task SaveAufstellerAsync(EtikettenConfigAufsteller config);
    Task<EtikettenConfigSchaufenster> LoadSchaufensterAsync(int configId = 1);
    Task SaveSchaufensterAsync(EtikettenConfigSchaufenster config);
    Task<EtikettenConfigVerkaufswagen> LoadVerkaufswagenAsync(int configId = 1);
    Task SaveVerkaufswagenAsync(EtikettenConfigVerkaufswagen config);
}
