/*
 * Reads ArtikelPreisItem lists from the server. Full lists for a basis id come either as items or
 * as a file response. Filtered lists come from three POST endpoints whose request objects select
 * the prices. Basis ids come from two GET endpoints read through the private Basis shape, and only
 * the id is passed on.
 */
using System.Linq;
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Preise;

public class PreisService : IPreisService
{
    private readonly ILogger<PreisService> _logger;
    private readonly HttpClient _client;
    
    public PreisService(ILogger<PreisService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("PreisService created.");
    }

    public async Task<List<ArtikelPreisItem>?> LoadAllPreiseAsync(int basisid)
    {
        var response = await _client.GetFromJsonAsync<List<ArtikelPreisItem>>($"/api/v1/preise/{basisid}");
        return response;
    }

    public async Task<JsonFileRestResponse> LoadAllPreiseByFileAsync(int basisd)
    {
        // Same basis lookup as LoadAllPreiseAsync but at the file route, returning the server's
        // JsonFileRestResponse as deserialized.
        var response = await _client.GetFromJsonAsync<JsonFileRestResponse>($"/api/v1/preise/file/{basisd}");
        return response;
    }

    /// <summary>
    /// The three POST methods share one pattern. Each serializes the request with JsonSerializer
    /// defaults, throws through EnsureSuccessStatusCode on a non-2xx status, and reads the list
    /// with JsonSettings.Options.
    /// </summary>
    public async Task<List<ArtikelPreisItem>?> LoadPreiseAsync(ArtikelPreisRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/preise", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<ArtikelPreisItem>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }
    
    public async Task<List<ArtikelPreisItem>?> LoadArtikelPreisinfoAsync(ArtikelPreisInfoRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        // Same steps as LoadPreiseAsync, but the request type is ArtikelPreisInfoRestRequest and
        // the route is preisinfo.
        var response = await _client.PostAsync("/api/v1/preise/preisinfo", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<ArtikelPreisItem>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }
    

    public async Task<List<ArtikelPreisItem>?> LoadPaarpreiseAsync(PaarpreisRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        // Same steps again, with PaarpreisRestRequest posted to the paare route.
        var response = await _client.PostAsync("/api/v1/preise/paare", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<List<ArtikelPreisItem>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<int> LoadCurrentBasisAsync()
    {
        var response = await _client.GetFromJsonAsync<Basis>("/api/v1/preise/basis/current");
        // Only the basis id is handed back; Created is not passed on.
        return response.BasisId;
    }

    public async Task<List<int>> LoadAllBasisAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Basis>>("/api/v1/preise/basis/available");
        // Projects each basis to its id and keeps the server's order, so bases 4 and 7 become [4,
        // 7].
        return response.Select(basis => basis.BasisId).ToList();
    }

    /// <summary>
    /// Private mirror of the basis JSON. GetFromJsonAsync uses web defaults, so names such as
    /// basisId match these properties case-insensitively.
    /// </summary>
    private class Basis
    {
        public int BasisId { get; set; }
        public DateTime Created { get; set; }
    } 
    
    
}
