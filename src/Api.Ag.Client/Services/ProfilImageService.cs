/*
 * Calls the profile image endpoints through an injected HttpClient: it fetches default creation
 * settings and posts an image request, returning the server's reply. Both calls throw
 * HttpRequestException on a non-success status.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.Ringprofil;
using Api.Core.Models.Ringprofil;
using Api.Core.Models.RestResponse.Ringprofil;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services;

public class ProfilImageService : IProfilImageService
{
    private readonly ILogger<ProfilImageService> _logger;
    private readonly HttpClient _client;

    public ProfilImageService(ILogger<ProfilImageService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("ProfilImageService created.");
    }

    public async Task<ProfilImageCreateSettings> GetDefaultSettingsAsync()
    {

        // GetFromJsonAsync throws on a non-success status and, with no options passed, reads with
        // the web defaults rather than JsonSettings.Options.
        return await _client.GetFromJsonAsync<ProfilImageCreateSettings>($"/api/v1/profilimage/settings/default");
    }

    public async Task<ProfilImageResponse> CreateImageAsync(ProfilImageRequest request)
    {
        // The request uses default serializer options, while the response is read with the shared
        // options and is null if the body is JSON null.
        var json = JsonSerializer.Serialize(request);
        var data = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/profilimage", data);
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<ProfilImageResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }
}
