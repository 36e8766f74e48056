/*
 * Fetches the full MetallFarbe list from /api/v1/farben in one GET and returns it unchanged.
 * GetFromJsonAsync throws HttpRequestException on a non-success status and yields null when the
 * body is the JSON literal null.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Farben;


public class FarbenService : IFarbenService
{
    private readonly ILogger<FarbenService> _logger;
    private readonly HttpClient _client;
    public FarbenService(ILogger<FarbenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("FarbenService created.");
    }

    public async Task<List<MetallFarbe>?> LoadAllFarbenAsync()
    {
        var response = await _client.GetFromJsonAsync<List<MetallFarbe>>("/api/v1/farben");
        return response; 
    }
}
