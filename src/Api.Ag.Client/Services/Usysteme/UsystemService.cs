/*
 * Loads, saves and deletes Usystem definitions and lists their names through an injected
 * HttpClient. The loads and SaveUsystemAsync throw HttpRequestException on a non-success status,
 * while DeleteUsystemAsync returns the outcome as a bool.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Usysteme;

public class UsystemService : IUsystemService
{
    private readonly ILogger<UsystemService> _logger;
    private readonly HttpClient _client;

    public UsystemService(ILogger<UsystemService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemService created.");
    }

    public async Task<List<Usystem>> LoadUsystemeAsync()
    {
        // With no options passed, the web defaults apply, and a JSON null body yields null rather
        // than an empty list.
        return await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usystem");
    }

    public async Task<Usystem> LoadUsystemAsync(string name)
    {
        return await _client.GetFromJsonAsync<Usystem>($"/api/v1/usystem/{name}");
    }

    public async Task<List<UsystemNameResponse>> LoadUsystemNames()
    {
        return await _client.GetFromJsonAsync<List<UsystemNameResponse>>($"/api/v1/usystem/usystemnames");
    }

    public async Task<Usystem> SaveUsystemAsync(Usystem usystem)
    {
        // The body uses default serializer options; the response is read with
        // JsonSettings.Options.
        var json = JsonSerializer.Serialize(usystem);
        var data = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/usystem", data);
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<Usystem>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    public async Task<bool> DeleteUsystemAsync(string name)
    {
        // name is percent-encoded for the query string, so "A B" becomes "A%20B"; a non-success
        // status gives false.
        var response = await _client.DeleteAsync($"/api/v1/usystem?name={Uri.EscapeDataString(name)}");
        return response.IsSuccessStatusCode;
    }
}
