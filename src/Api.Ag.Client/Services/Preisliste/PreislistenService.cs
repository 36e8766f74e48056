/*
 * Reads the photo cards and the price-list configuration through GET and writes the configuration
 * back through POST. Reads throw HttpRequestException on a non-success status. Saving instead
 * reports failure only as false.
 */
using Microsoft.Extensions.Logging;

namespace Api.Ag.Client.Services.Preisliste;

using Api.Core.Models.Preisliste;
using Api.Core.Models.Usysteme;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
public class PreislistenService : IPreislistenService
{
    private readonly ILogger<PreislistenService> _logger;
    private readonly HttpClient _client;


    public PreislistenService(ILogger<PreislistenService> logger,
       HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("PreislistenService created.");
    }

    public async Task<List<Photokarte>?> GetAvailablePhotokartenAsync()
    {
        return await _client.GetFromJsonAsync<List<Photokarte>>("/api/v1/photokarten/all");
    }

    public async Task<ConfigPreisliste?> GetPreislisteConfigAsync()
    {
        return await _client.GetFromJsonAsync<ConfigPreisliste>("/api/v1/preisliste/config");
    }

    public async Task<bool> SavePreislisteConfigAsync(ConfigPreisliste request)
    {
        // The configuration is serialized with default JsonSerializer options, with property names
        // as declared.
        var jsonContent = new StringContent(
            System.Text.Json.JsonSerializer.Serialize(request),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/preisliste/config", jsonContent);
        // A non-2xx status yields false without reading the body, so any server error text is
        // lost.
        return response.IsSuccessStatusCode;
    }
}
