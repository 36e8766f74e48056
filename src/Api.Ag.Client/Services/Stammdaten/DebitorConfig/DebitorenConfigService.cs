/*
 * Loads and saves the DebitorConfig of one customer number over HTTP. Loading is a GET by kdnr;
 * saving POSTs the whole config as JSON and returns the copy the server sends back.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;

namespace Api.Ag.Client.Services.Stammdaten.DebitorConfig;

public class DebitorenConfigService : IDebitorenConfigService
{
    private readonly ILogger<DebitorenConfigService> _logger;
    private readonly HttpClient _client;

    public DebitorenConfigService(ILogger<DebitorenConfigService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DebitorenConfigService created.");
    }

    public async Task<Core.Models.Stammdaten.DebitorConfig?> LoadDebitorConfigAsync(int kdnr)
    {
        var response = await _client.GetFromJsonAsync<Core.Models.Stammdaten.DebitorConfig>($"/api/v1/debitoren/config/{kdnr}");
        return response;
    }

    public async Task<Core.Models.Stammdaten.DebitorConfig?> SaveDebitorConfigAsync(Core.Models.Stammdaten.DebitorConfig config)
    {
        // Sent with default serializer options, so C# property casing goes out, while the reply is
        // read with JsonSettings.Options.
        var json = JsonSerializer.Serialize(config);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/debitoren/config", content);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Core.Models.Stammdaten.DebitorConfig>(
            await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options
        );

        // Null when the server answers with the JSON literal null; a non-2xx status has already
        // thrown above.
        return result;
    }
}
