/*
 * Client for Metall records: list and single reads via GetFromJsonAsync, a save that POSTs JSON
 * and reads the stored record back, and a delete. Errors differ by method: the reads and the save
 * throw on a non-success status, while the delete reports it as false.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Metall;

public class MetallService : IMetallService
{
    private readonly ILogger<MetallService> _logger;
    private readonly HttpClient _client;

    public MetallService(ILogger<MetallService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("MetallService created.");
    }

    public async Task<List<Core.Models.Stammdaten.Metall>?> LoadMetalleAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.Metall>>("/api/v1/metalle");
        return response;
    }

    public async Task<Core.Models.Stammdaten.Metall?> LoadMetallAsync(int id)
    {
        // The single read uses the /metall route, while the list read uses /metalle.
        var response = await _client.GetFromJsonAsync<Core.Models.Stammdaten.Metall>($"/api/v1/metall/{id}");
        return response;
    }

    public async Task<Core.Models.Stammdaten.Metall?> SaveMetallAsync(Core.Models.Stammdaten.Metall data)
    {
        // Serialized with JsonSerializer defaults, so property names go out as declared, while the
        // reply is read with JsonSettings.Options.
        var json = JsonSerializer.Serialize(data);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/metall", content);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Core.Models.Stammdaten.Metall>(
            await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options
        );

        return result;
    }

    public async Task<bool> DeleteMetallAsync(int id)
    {
        var response = await _client.DeleteAsync($"/api/v1/metall/{id}");
        // Any non-2xx status, including 404, becomes false instead of an exception.
        return response.IsSuccessStatusCode;
    }
}
