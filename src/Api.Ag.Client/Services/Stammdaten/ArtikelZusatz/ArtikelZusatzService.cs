/*
 * Loads all ArtikelZusatzText entries and saves them either one at a time or as a whole list, over
 * the api/v1/artikelzusatz endpoints. The saves return nothing: they complete silently or throw
 * HttpRequestException on a non-2xx status, and the response body is never read.
 */
using System.Text;
using System.Text.Json;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.ArtikelZusatz;

public class ArtikelZusatzService : IArtikelZusatzService
{
    private readonly ILogger<ArtikelZusatzService> _logger;
    private readonly HttpClient _client;

    public ArtikelZusatzService(ILogger<ArtikelZusatzService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("ArtikelZusatzService created.");
    }

    public async Task<List<ArtikelZusatzText>?> LoadAllArtikelZusatzAsync()
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelZusatzText>>("/api/v1/artikelzusatz");
        return response;
    }

    public async Task SaveArtikelZusatzAsync(ArtikelZusatzText zusatzText)
    {
        var json = JsonSerializer.Serialize(zusatzText);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/artikelzusatz", content);
        response.EnsureSuccessStatusCode();
    }

    /// <summary>
    /// Sends the entire list as one JSON array to the list path, so the caller gets a single status
    /// for the whole batch; an empty list is still sent, as [].
    /// </summary>
    public async Task SaveArtikelZusatzListAsync(List<ArtikelZusatzText> zusatzTexte)
    {
        var json = JsonSerializer.Serialize(zusatzTexte);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/artikelzusatz/list", content);
        response.EnsureSuccessStatusCode();
    }
}
