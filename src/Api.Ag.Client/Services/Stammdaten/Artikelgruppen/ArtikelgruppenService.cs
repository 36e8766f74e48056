/*
 * Fetches the whole Artikelgruppe list with one GET on a relative path, so the injected HttpClient
 * needs its BaseAddress set.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Artikelgruppen;

public class ArtikelgruppenService : IArtikelgruppenService
{
    private readonly ILogger<ArtikelgruppenService> _logger;
    private readonly HttpClient _client;

    public ArtikelgruppenService(ILogger<ArtikelgruppenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("ArtikelgruppenService created.");
    }

    public async Task<List<Artikelgruppe>?> LoadArtikelgruppenAsync()
    {
        // Throws HttpRequestException on a non-2xx status; null is returned only for a JSON null
        // body.
        var response = await _client.GetFromJsonAsync<List<Artikelgruppe>>("/api/v1/artikelgruppen");
        return response;
    }
}
