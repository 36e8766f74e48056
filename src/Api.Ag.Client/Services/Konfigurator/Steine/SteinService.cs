/*
 * Client for the v4 Stein endpoints, where each call handles errors its own way. The Steinformen
 * load throws on an error status through GetFromJsonAsync. The Stein listing and delete read the
 * Result envelope whatever the status and decide by its Succeeded flag. Save returns only the
 * status as a bool. Add throws on an error status before unwrapping the new Stein.
 */
namespace Api.Ag.Client.Services.Konfigurator.Steine;

using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.Wrapper;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

/// <summary>
/// Implements methods to call Stein API endpoints for steine.
/// </summary>
public class SteinService : ISteinService
{
    private readonly ILogger<SteinService> _logger;
    private readonly HttpClient _client;
    /// <summary>
    /// Creates new steineservice via dependency injection.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public SteinService(ILogger<SteinService> logger, HttpClient client)
    {
        _logger = logger;
        this._client = client;

        _logger.LogTrace("SteinService created.");    
    }

    public async Task<List<KonfiguratorSteinformenResponse>?> LoadSteinformenAsync(int id)
    {
        var result = await _client.GetFromJsonAsync<Result<List<KonfiguratorSteinformenResponse>>>($"/api/v4/konfigurator/kunde/config/steinformen/{id}");

        // Returns Data from the envelope without looking at Succeeded.
        return result.Data;
    }

    public async Task<List<KonfiguratorSteinDto>?> LoadSteineFromKundeTypAsync(LoadSteinRequest request)
    {
        var data = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        
        // The status is not checked, so an error reply is still deserialized as a Result.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/steine", data);

        var steine = await JsonSerializer.DeserializeAsync<Result<List<KonfiguratorSteinDto>>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // A failed envelope maps to null, so null means the server reported failure; a body that
        // is not Result JSON throws from the deserializer instead.
        if (!steine.Succeeded)
        {
            return null;
        }

        return steine.Data;
    }

    public async Task<bool> SaveSteinForKundeAsync(KonfiguratorSteinDto request)
    {
        var data = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PutAsync($"/api/v4/konfigurator/kunde/stein/save", data);

        // The body is not read; any 2xx counts as saved.
        return response.IsSuccessStatusCode;
    }

    public async Task<bool> DeleteSTeinAsync(int steinId)
    {
        // The status is not checked, so even an error reply must carry a Result body for this
        // method to return.
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/steine/{steinId}");
        var resultItem = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // A JSON null body leaves resultItem null and this dereference throws.
        return resultItem.Succeeded;
    }

    public async Task<KonfiguratorSteinDto> AddSteinToKundeAsync(KonfiguratorSteinDto stein, int kundeId)
    {
        var data = new StringContent(JsonSerializer.Serialize(stein), Encoding.UTF8, "application/json");

        // The customer id goes in the query string here, e.g. .../steine/add?kundeid=8.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/steine/add?kundeid={kundeId}", data);

        response.EnsureSuccessStatusCode();
        
        var resultItem = await JsonSerializer.DeserializeAsync<Result<KonfiguratorSteinDto>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // Returns the stored Stein from the envelope's Data.
        return resultItem.Data;
    }
}
