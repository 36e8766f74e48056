/*
 * Loads, saves, deletes and searches UsystemData records through an injected HttpClient, mostly
 * with JsonSettings.Options. Failures surface as HttpRequestException except in DeleteAsync, which
 * reports the outcome as a bool.
 */
using System.Collections.Generic;
using Api.Ag.Client.Settings;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Ag.Client.Services.Usysteme;

public class UsystemDataService : IUsystemDataService
{
    private readonly ILogger<UsystemDataService> _logger;
    private readonly HttpClient _client;

    public UsystemDataService(ILogger<UsystemDataService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemDataService created.");
    }

    public async Task<List<UsystemData>> LoadAllAsync(string name)
    {
        return await _client.GetFromJsonAsync<List<UsystemData>>($"/api/v1/usysteme/data/{name}");
    }

    public async Task<UsystemData> SaveAsync(UsystemData data)
    {
        var response = await _client.PostAsJsonAsync("/api/v1/usysteme/data", data, JsonSettings.Options);
        response.EnsureSuccessStatusCode();
        // If the body deserializes to null, the object that was sent is returned instead.
        return await response.Content.ReadFromJsonAsync<UsystemData>(JsonSettings.Options) ?? data;
    }

    public async Task<bool> DeleteAsync(string name, string artikelnummer)
    {
        // Both values are percent-encoded, so an artikelnummer of "A&B" goes out as "A%26B" and
        // cannot split the query string.
        string url = $"/api/v1/usysteme/data?name={System.Uri.EscapeDataString(name)}&artikelnummer={System.Uri.EscapeDataString(artikelnummer)}";
        var response = await _client.DeleteAsync(url);
        // A non-success status gives false rather than throwing, but transport errors still throw.
        return response.IsSuccessStatusCode;
    }

    public async Task<List<UsystemData>> SearchAsync(string suchausdruck, int max = 100)
    {
        string url = $"/api/v1/usysteme/data/search?suchausdruck={System.Uri.EscapeDataString(suchausdruck)}&max={max}";
        // max defaults to 100, and a null result becomes an empty list.
        return await _client.GetFromJsonAsync<List<UsystemData>>(url, JsonSettings.Options) ?? new List<UsystemData>();
    }
}
