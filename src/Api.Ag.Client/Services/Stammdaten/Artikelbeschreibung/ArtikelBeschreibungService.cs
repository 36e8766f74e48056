/*
 * Fetches one BeschreibungsKatalog by its number with a single GET; the path is relative, so the
 * injected HttpClient needs its BaseAddress set.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Artikelbeschreibung;

public class ArtikelBeschreibungService : IArtikelBeschreibungService
{
    private readonly ILogger<ArtikelBeschreibungService> _logger;
    private readonly HttpClient _client;

    public ArtikelBeschreibungService(ILogger<ArtikelBeschreibungService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("ArtikelBeschreibungService created.");
    }

    public async Task<BeschreibungsKatalog?> LoadBeschreibungByIdAsync(int bknr)
    {
        // A non-2xx status throws HttpRequestException here; null comes back only when the body is
        // the JSON literal null.
        var response = await _client.GetFromJsonAsync<BeschreibungsKatalog>($"/api/v1/artikelbeschreibung/{bknr}");
        return response;
    }
}
