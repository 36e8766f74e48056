/*
 * Client for a customer's Profilformen on the v4 API. The two listings differ only in route, full
 * versus simple, and return bare JSON. The name check, save, create and delete unwrap a Result
 * envelope: the check and create read Data, while save and delete read Succeeded. Save, create and
 * delete throw on an error status before reading the body; the GETs throw from GetFromJsonAsync.
 */
namespace Api.Ag.Client.Services.Konfigurator.Profilformen;

using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Wrapper;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

public class ProfilformService : IProfilformService
{
    private readonly ILogger<ProfilformService> _logger;
    private readonly HttpClient _client;

    public ProfilformService(ILogger<ProfilformService> logger, HttpClient client)
    {
        this._logger = logger;
        this._client = client;

        this._logger.LogTrace("ProfilformService created.");
    }

    public async Task<List<KonfiguratorProfilFormDto>?> LoadProfilformenForKundeAsync(int kundeid)
    {
        return await this._client.GetFromJsonAsync<List<KonfiguratorProfilFormDto>>($"/api/v4/konfigurator/kunde/profilformen/{kundeid}");
    }

    public async Task<List<KonfiguratorProfilFormDto>?> LoadProfilformenSimpleForKundeAsync(int kundeid)
    {
        // Same list type as the full load; only the simple route differs.
        return await this._client.GetFromJsonAsync<List<KonfiguratorProfilFormDto>>($"/api/v4/konfigurator/kunde/profilformen/simple/{kundeid}");
    }

    public async Task<bool> CheckIfProfilformNameExistsAsync(int kundeid, string name)
    {
        // The name is escaped into one path segment and null becomes empty; e.g. name "A/B" for
        // customer 2 requests .../exists/2/A%2FB, and null requests .../exists/2/ with an empty
        // last segment.
        var result = await this._client.GetFromJsonAsync<Result<bool>>($"/api/v4/konfigurator/kunde/profilformen/exists/{kundeid}/{Uri.EscapeDataString(name ?? string.Empty)}");

        // Returns the envelope's Data; a JSON null body makes this dereference throw.
        return result.Data;
    }

    public async Task<bool> SaveProfilformAsync(KonfiguratorProfilFormDto profilForm)
    {
        var data = new StringContent(JsonSerializer.Serialize(profilForm), Encoding.UTF8, "application/json");

        var response = await this._client.PutAsync($"/api/v4/konfigurator/kunde/profilformen/save", data);
        response.EnsureSuccessStatusCode();

        // Read with JsonSettings.Options, whereas the name check uses GetFromJsonAsync's web
        // defaults.
        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // A success status can still give false when the envelope reports failure.
        return result.Succeeded;
    }

    public async Task<KonfiguratorProfilFormDto> CreateProfilformAsync(KonfiguratorCreateProfilformRequest request)
    {
        var data = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await this._client.PostAsync($"/api/v4/konfigurator/kunde/profilformen/create", data);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorProfilFormDto>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // Returns the created Profilform from Data.
        return result.Data;
    }

    public async Task<bool> DeleteProfilformAsync(int profilformId)
    {
        var response = await this._client.DeleteAsync($"/api/v4/konfigurator/kunde/profilformen/delete/{profilformId}");
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // Same rule as the save: Succeeded from the envelope.
        return result.Succeeded;
    }
}
