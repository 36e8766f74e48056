/*
 * Loads stones, either all of them or filtered by type, and the list of stone types. It saves a
 * stone and deletes one identified by type and carat weight. Saving throws on a non-success status
 * and returns the stone parsed from the reply with JsonSettings.Options. Deleting returns false
 * instead of throwing.
 */
using Microsoft.Extensions.Logging;

namespace Api.Ag.Client.Services.Preisliste;

using Api.Ag.Client.Settings;
using Api.Core.Models.Preisliste;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

public class PreislistenSteinService : IPreislistenSteinService
{
    private readonly ILogger<PreislistenSteinService> _logger;
    private readonly HttpClient _client;

    public PreislistenSteinService(HttpClient client, ILogger<PreislistenSteinService> logger)
    {
        _client = client;
        _logger = logger;
        _logger.LogTrace("PreislistenSteinService created.");
    }

    public async Task<List<Stein>?> LoadAllStonesAsync()
    {
        return await _client.GetFromJsonAsync<List<Stein>>("/api/v1/preisliste/steine");
    }

    public async Task<List<Stein>?> LoadStonesByTypeAsync(int type)
    {
        // The type number becomes a path segment, for example type 3 requests
        // /api/v1/preisliste/steine/3.
        return await _client.GetFromJsonAsync<List<Stein>>($"/api/v1/preisliste/steine/{type}");
    }

    public async Task<Stein?> SaveStoneAsync(Stein stone)
    {
        var jsonContent = new StringContent(
            System.Text.Json.JsonSerializer.Serialize(stone),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/preisliste/steine", jsonContent);
        // This throws before the reply is parsed, so a failed save never returns a partial stone.
        response.EnsureSuccessStatusCode();
        var responseStream = await response.Content.ReadAsStreamAsync();
        return await JsonSerializer.DeserializeAsync<Stein>(responseStream, JsonSettings.Options);
    }

    public async Task<bool> DeleteStoneAsync(int type, double carat)
    {
        // Invariant formatting keeps a dot as the decimal separator in every culture. For example,
        // type 3 with carat 0.5 gives /steine/3/0.5, where a German culture would otherwise
        // produce 0,5.
        var response = await _client.DeleteAsync(FormattableString.Invariant($"/api/v1/preisliste/steine/{type}/{carat}"));
        // Failure is reported as false rather than an exception, and the response body is not
        // inspected.
        return response.IsSuccessStatusCode;
    }

    public async Task<List<SteinTyp>?> LoadAllStoneTypesAsync()
    {
        return await _client.GetFromJsonAsync<List<SteinTyp>>("/api/v1/preisliste/steintypen");
    }
}
