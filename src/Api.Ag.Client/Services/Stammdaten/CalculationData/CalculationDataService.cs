/*
 * Asks the server whether a Kalkulation exists, in two variants told apart by the request type,
 * and lists Kalkulation article strings. Each existence check POSTs the request as JSON and reads
 * a bare JSON boolean back, while the list is a plain GET.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.Stammaten;

namespace Api.Ag.Client.Services.Stammdaten.CalculationData;

public class CalculationDataService : ICalculationDataService
{
    private readonly ILogger<CalculationDataService> _logger;
    private readonly HttpClient _client;

    public CalculationDataService(ILogger<CalculationDataService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("CalculationDataService created.");
    }

    public async Task<bool> KalkulationExistAsync(KalkulationExistsRestRequest request)
    {
        // Serialized with default options rather than JsonSettings.Options, so property names go
        // out in their C# casing while the reply is read with the shared options.
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/kalkulation/exists", content);
        // A non-2xx status throws HttpRequestException, so false comes only from a successful
        // response whose body is false.
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<bool>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Same steps as the overload above, sent to the legierung route; the overload that runs is
    /// fixed at compile time by the argument's static type.
    /// </summary>
    public async Task<bool> KalkulationExistAsync(KalkulationLegierungExistsRestRequest request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/kalkulation/legierung/exists", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<bool>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<List<string>?> GetAllKalkulationArtikel()
    {
        var response = await _client.GetFromJsonAsync<List<string>>("/api/v1/kalkulation/artikel");
        return response;
    }
}
