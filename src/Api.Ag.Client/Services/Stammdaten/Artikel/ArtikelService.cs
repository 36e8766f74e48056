/*
 * Fetches Artikel master data from the api/v1/artikel endpoints. Most calls are GETs deserialized
 * by GetFromJsonAsync, which throws on an error status. The lookup by id and the search send a
 * request object as the JSON body of a POST and read the reply with JsonSettings.Options after
 * EnsureSuccessStatusCode. A POST to the base path loads one Artikel while a GET on the same path
 * lists all of them, so the verb selects the operation.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.RestResponse.Stammdaten;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Artikel;

public class ArtikelService : IArtikelService
{
    private readonly ILogger<ArtikelService> _logger;
    private readonly HttpClient _client;

    public ArtikelService(ILogger<ArtikelService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("ArtikelService created.");
    }

    public async Task<List<ArtikelBase>?> LoadAllArtikelAsync()
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelBase>>("/api/v1/artikel");
        return response;
    }

    /// <summary>
    /// The Artikelgruppe number is an int, so it needs no escaping in the path, unlike the
    /// Artikelnummer in LoadCncArtikelAsync.
    /// </summary>
    public async Task<List<ArtikelBase>?> LoadArtikelByArtikelgruppeAsync(int agr)
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelBase>>($"/api/v1/artikel/artikelgruppe/{agr}");
        return response;
    }

    public async Task<List<ArtikelBase>?> LoadSublimaAsync()
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelBase>>("/api/v1/artikel/sublima");
        return response;
    }

    public async Task<List<ArtikelSonneMondModel>?> LoadArtikelFarbverlaufAsync()
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelSonneMondModel>>("/api/v1/artikel/farbverlauf");
        return response;
    }

    public async Task<JsonFileRestResponse?> LoadAllByJsonFileAsync()
    {
        var response = await _client.GetFromJsonAsync<JsonFileRestResponse>("/api/v1/artikel/file");
        return response;
    }

    /// <summary>
    /// The lookup criteria travel in the request object, which is serialized with default options.
    /// A non-2xx reply throws HttpRequestException before anything is deserialized.
    /// </summary>
    public async Task<ArtikelBase?> LoadArtikelByIdAsync(ArtikelRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/artikel", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<ArtikelBase>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// A JSON null body yields null, and an empty array yields an empty list.
    /// </summary>
    public async Task<List<ArtikelBase>?> SearchArtikelAsync(ArtikelSucheRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/artikel/suche", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<ArtikelBase>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<CncArtikel>?> LoadAllCncArtikelAsync()
    {
        var response = await _client.GetFromJsonAsync<List<CncArtikel>>("/api/v1/artikel/cnc");
        return response;
    }

    /// <summary>
    /// Escapes the Artikelnummer so that characters such as a slash or space stay inside one path
    /// segment.
    /// </summary>
    public async Task<CncArtikel?> LoadCncArtikelAsync(string artikelnummer)
    {
        var response = await _client.GetFromJsonAsync<CncArtikel>($"/api/v1/artikel/cnc/{Uri.EscapeDataString(artikelnummer)}");
        return response;
    }

    public async Task<List<ArtikelnummerResponse>?> LoadAllArtikelnummernAsync()
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelnummerResponse>>("/api/v1/artikel/artikelnummern");
        return response;
    }
}
