/*
 * Reads Debitor records over HTTP GET: one by kdnr, all of them, those of a country id, those of a
 * Vertreter id, and a DebitorGeo list. Each method is a single GetFromJsonAsync call, so each
 * throws HttpRequestException on a non-success status instead of returning null.
 */
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Debitoren;

public class DebitorenService : IDebitorenService
{
    private readonly ILogger<DebitorenService> _logger;
    private readonly HttpClient _client;

    public DebitorenService(ILogger<DebitorenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DebitorenService created.");
    }

    /// <summary>
    /// Null only when the body is the JSON literal null; a 404 or any other error status throws
    /// instead.
    /// </summary>
    public async Task<Debitor?> LoadDebitorAsync(int kdnr)
    {
        var response = await _client.GetFromJsonAsync<Debitor>($"/api/v1/debitoren/{kdnr}");
        return response;
    }

    public async Task<List<Debitor>?> LoadDebitorenAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Debitor>>("/api/v1/debitoren");
        return response;
    }

    public async Task<List<Debitor>?> LoadDebitorenByCountryAsync(int countryId)
    {
        var response = await _client.GetFromJsonAsync<List<Debitor>>($"/api/v1/debitoren/land/{countryId}");
        return response;
    }

    public async Task<List<Debitor>?> LoadDebitorenByVertreterAsync(int verId)
    {
        var response = await _client.GetFromJsonAsync<List<Debitor>>($"/api/v1/debitoren/vertreter/{verId}");
        return response;
    }

    public async Task<List<DebitorGeo>?> LoadDebitorenWithGeoAsync()
    {
        var response = await _client.GetFromJsonAsync<List<DebitorGeo>>("/api/v1/debitoren/geo");
        return response;
    }
}
