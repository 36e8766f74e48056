/*
 * Reads and writes the four label configuration kinds (artikel, aufsteller, schaufenster,
 * verkaufswagen) over HTTP. Each public pair builds a URL from one base path, the kind and an id.
 * It then hands off to a shared generic GET-and-deserialize helper or a shared PUT-as-JSON helper.
 * Both helpers send the response through one status check. That check turns any non-success reply
 * into an HttpRequestException, so callers see the same exception shape for every endpoint.
 */
using Api.Core.Models.Etiketten;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Etiketten;

public sealed class EtikettenConfigService : IEtikettenConfigService
{
    private readonly HttpClient _client;
    /// <summary>
    /// Every URL starts with this path; for example LoadArtikelAsync() with the default id 1
    /// requests /api/v1/etiketten/config/artikel/1.
    /// </summary>
    private const string Basis = "/api/v1/etiketten/config";

    public EtikettenConfigService(HttpClient client)
    {
        _client = client;
    }

    public Task<EtikettenConfig> LoadArtikelAsync(int configId = 1)
        => LoadAsync<EtikettenConfig>($"{Basis}/artikel/{configId}");

    /// <summary>
    /// The PUT URL takes its id from the config object itself, so a null config throws before any
    /// request is sent.
    /// </summary>
    public Task SaveArtikelAsync(EtikettenConfig config)
        => SaveAsync($"{Basis}/artikel/{config.ID}", config);

    public Task<EtikettenConfigAufsteller> LoadAufstellerAsync(int configId = 1)
        => LoadAsync<EtikettenConfigAufsteller>($"{Basis}/aufsteller/{configId}");

    public Task SaveAufstellerAsync(EtikettenConfigAufsteller config)
        => SaveAsync($"{Basis}/aufsteller/{config.ID}", config);

    public Task<EtikettenConfigSchaufenster> LoadSchaufensterAsync(int configId = 1)
        => LoadAsync<EtikettenConfigSchaufenster>($"{Basis}/schaufenster/{configId}");

    public Task SaveSchaufensterAsync(EtikettenConfigSchaufenster config)
        => SaveAsync($"{Basis}/schaufenster/{config.ID}", config);

    public Task<EtikettenConfigVerkaufswagen> LoadVerkaufswagenAsync(int configId = 1)
        => LoadAsync<EtikettenConfigVerkaufswagen>($"{Basis}/verkaufswagen/{configId}");

    public Task SaveVerkaufswagenAsync(EtikettenConfigVerkaufswagen config)
        => SaveAsync($"{Basis}/verkaufswagen/{config.ID}", config);

    /// <summary>
    /// The status is checked before the body is read, so an error body is never deserialized as T;
    /// the response is disposed when the method returns.
    /// </summary>
    private async Task<T> LoadAsync<T>(string url)
    {
        using var response = await _client.GetAsync(url);
        await EnsureAsync(response);
        return await response.Content.ReadFromJsonAsync<T>();
    }
    private async Task SaveAsync<T>(string url, T config)
    {
        using var response = await _client.PutAsJsonAsync(url, config);
        await EnsureAsync(response);
    }

    /// <summary>
    /// Reads the body only on failure and uses it as the message; a blank body falls back to the
    /// numeric status, e.g. a 404 with empty body gives "Der Server antwortete mit 404.", and the
    /// status code is kept on the exception.
    /// </summary>
    private static async Task EnsureAsync(HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            var message = await response.Content.ReadAsStringAsync();
            throw new HttpRequestException(
                string.IsNullOrWhiteSpace(message)
                    ? $"Der Server antwortete mit {(int)response.StatusCode}."
                    : message,
                null,
                response.StatusCode);
        }
    }
}
