/*
 * Reads Waehrung records from the server, either all of them or one by number under the waehrung
 * sub-route. Both are plain GETs whose deserialized body is returned as is, and error statuses are
 * thrown as HttpRequestException.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Waehrungen;

public class WaehrungsService : IWaehrungsService
{
    private readonly ILogger<WaehrungsService> _logger;
    private readonly HttpClient _client;
    public WaehrungsService(ILogger<WaehrungsService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("WaehrungsService created.");
    }


    public async Task<List<Waehrung>?> LoadWaehrungenAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Waehrung>>("/api/v1/waehrungen");
        return response; 
    }
    
    public async Task<Waehrung?> LoadWaehrungAsync(int waenr)
    {
        var response = await _client.GetFromJsonAsync<Waehrung>($"/api/v1/waehrungen/waehrung/{waenr}");
        return response; 
    }
}
