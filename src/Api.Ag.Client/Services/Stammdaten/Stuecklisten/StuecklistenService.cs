/*
 * Reads StuecklistenTeil lists from the server. LoadStuecklisteAsync POSTs a StuecklistenRequest
 * and returns the matching parts, while LoadStuecklistenAsync GETs every entry from the same
 * route. The POST path serializes with JsonSerializer defaults and reads the reply with
 * JsonSettings.Options.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Stuecklisten;

public class StuecklistenService : IStuecklistenService
{
    private readonly ILogger<StuecklistenService> _logger;
    private readonly HttpClient _client;

    public StuecklistenService(ILogger<StuecklistenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("StuecklistenService created.");
    }

    public async Task<List<StuecklistenTeil>?> LoadStuecklisteAsync(StuecklistenRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/stuecklisten", content);

        // Throws HttpRequestException on a non-2xx status, so the body is only deserialized for
        // successful replies.
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<List<StuecklistenTeil>>(
            await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options
        );

        return result;
    }

    public async Task<List<StuecklistenTeil>?> LoadStuecklistenAsync()
    {
        // Same route as the POST, told apart only by the HTTP method.
        var response = await _client.GetFromJsonAsync<List<StuecklistenTeil>>("/api/v1/stuecklisten");
        return response; 
    }
}
