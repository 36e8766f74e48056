/*
 * Fetches KundenUmsatz, for one customer number or for all, from responses wrapped in a Result
 * envelope. Both methods unwrap it the same way: Data when Succeeded is true, otherwise null. A
 * reported failure and a missing payload therefore look alike to the caller.
 */
using Api.Core.Models.Stammdaten;
using Api.Core.Models.Wrapper;

namespace Api.Ag.Client.Services.Stammdaten.Kundenumsatz;

public class KundenUmsatzService : IKundenUmsatzService
{
    private readonly ILogger<KundenUmsatzService> _logger;
    private readonly HttpClient _client;

    public KundenUmsatzService(ILogger<KundenUmsatzService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("KundenUmsatzService created.");
    }

    public async Task<KundenUmsatz?> LoadUmsatzAsync(int kdnr)
    {
        var result = await _client.GetFromJsonAsync<Result<KundenUmsatz>>($"/api/v1/kundenumsatz/{kdnr}");
        return result.Succeeded ? result.Data : null;
    }

    public async Task<List<KundenUmsatz>?> LoadAllAsync()
    {
        var result = await _client.GetFromJsonAsync<Result<List<KundenUmsatz>>>("/api/v1/kundenumsatz");
        return result.Succeeded ? result.Data : null;
    }
}
