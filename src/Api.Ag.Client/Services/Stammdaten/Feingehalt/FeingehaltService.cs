/*
 * Reads every Feingehalt record from /api/v1/feingehalt with a single GET and returns the
 * deserialized list unchanged.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Feingehalt;


public class FeingehaltService : IFeingehaltService
{
    private readonly ILogger<FeingehaltService> _logger;
    private readonly HttpClient _client;
    public FeingehaltService(ILogger<FeingehaltService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("FeingehaltService created.");
    }

    /// <summary>
    /// The model is written with its namespace because, inside a namespace that also ends in
    /// Feingehalt, the bare name would resolve to that namespace.
    /// </summary>
    public async Task<List<Core.Models.Stammdaten.Feingehalt>?> LoadAllFeingehalteAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.Feingehalt>>("/api/v1/feingehalt");
        return response; 
    }
}
