/*
 * Reads the Preisliste filter lists for Artikel, Legierung, Gravur and SonneMondMorgen from the
 * api/v1/filter endpoints, searches them by name, and saves or deletes Artikel filters. The GETs
 * throw HttpRequestException on an error status. SaveArtikelFilterAsync also throws, while
 * DeleteFilterAsync reports failure as false.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;

namespace Api.Ag.Client.Services.Preisliste;

public class FilterService : IFilterService
{
    private readonly ILogger<FilterService> _logger;
    private readonly HttpClient _client;

    public FilterService(ILogger<FilterService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("FilterService created.");
    }

    public async Task<List<ArtikelFilter>?> GetArtikelFilterAsync()
    {
        return await _client.GetFromJsonAsync<List<ArtikelFilter>>("/api/v1/filter/artikel");
    }

    public async Task<List<LegierungFilter>?> GetLegierungFilterAsync()
    {
        return await _client.GetFromJsonAsync<List<LegierungFilter>>("/api/v1/filter/legierung");
    }

    public async Task<List<Gravurfilter>?> GetGravurFilterAsync()
    {
        return await _client.GetFromJsonAsync<List<Gravurfilter>>("/api/v1/filter/gravur");
    }

    public async Task<List<SonneMondMorgenResponse>?> GetSonneMondMorgenAsync()
    {
        return await _client.GetFromJsonAsync<List<SonneMondMorgenResponse>>("/api/v1/filter/sonnemondmorgen");
    }

    public async Task<List<ArtikelFilterExtended>?> SearchForFilterAsync(string searchValue)
    {
        // The search term goes into the query string escaped with Uri.EscapeDataString, so "a&b c"
        // is sent as name=a%26b%20c and cannot add a second parameter.
        return await _client.GetFromJsonAsync<List<ArtikelFilterExtended>>($"/api/v1/filter/search?name={Uri.EscapeDataString(searchValue)}");
    }

    /// <summary>
    /// Saving is a POST to the same path that the Artikel filter GET uses; the reply is read with
    /// JsonSettings.Options as the stored filter.
    /// </summary>
    public async Task<ArtikelFilter?> SaveArtikelFilterAsync(ArtikelFilter artikelFilter)
    {
        var jsonContent = new StringContent(JsonSerializer.Serialize(artikelFilter), Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/filter/artikel", jsonContent);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<ArtikelFilter>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Deletes by id under the Artikel filter path; any non-2xx status returns false.
    /// </summary>
    public async Task<bool> DeleteFilterAsync(int id)
    {
        var response = await _client.DeleteAsync($"/api/v1/filter/artikel/{id}");
        return response.IsSuccessStatusCode;
    }
}
