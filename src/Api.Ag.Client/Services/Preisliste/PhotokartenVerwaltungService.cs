using Api.Core.Models.Usysteme;
using Duende.AccessTokenManagement;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Preisliste;

/// <summary>
/// Client der Applikation <c>Photokarte</c> für Stammdaten: CRUD über Photokarten und Artikel-Positionen
/// werden gegen die API gesprochen.
/// </summary>
public sealed class PhotokartenVerwaltungService : IPhotokartenVerwaltungService
{
    private HttpClient _client;
    /// <summary>
    /// Every endpoint of this client hangs below this path, e.g.
    /// "/api/v1/photokarten/stamm/artikel".
    /// </summary>
    private const string Basis = "/api/v1/photokarten/stamm";

    /// <summary>Initialisiert eine neue Instanz.</summary>
    /// <param name="client">HTTP-Client für die Verwaltung.</param>
    public PhotokartenVerwaltungService(HttpClient client)
    {
        _client = client;
    }

    /// <inheritdoc />
    public async Task<List<Photokarte>> LoadPhotokartenAsync()
    {
        // A null body becomes an empty list, so callers never receive null here.
        return await _client.GetFromJsonAsync<List<Photokarte>>(Basis) ?? [];
    }

    /// <inheritdoc />
    public async Task<int> SavePhotokarteAsync(Photokarte photokarte)
    {
        // The response is disposed when the method returns, so its body must be read before that.
        using var response = await _client.PostAsJsonAsync(Basis, photokarte);
        await EnsureAsync(response);
        // The server answers a save with a single integer in the body.
        return await response.Content.ReadFromJsonAsync<int>();
    }

    /// <inheritdoc />
    public async Task DeletePhotokarteAsync(int id)
    {
        using var response = await _client.DeleteAsync($"{Basis}/{id}");
        await EnsureAsync(response);
    }

    /// <inheritdoc />
    public async Task<List<PhotokarteData>> LoadArtikelAsync(string name)
    {
        // The name is escaped so that reserved characters stay within the query value.
        return await _client.GetFromJsonAsync<List<PhotokarteData>>(
                   $"{Basis}/artikel?name={Uri.EscapeDataString(name)}") ?? [];
    }

    /// <inheritdoc />
    public async Task<int> SaveArtikelAsync(PhotokarteData data)
    {
        using var response = await _client.PostAsJsonAsync($"{Basis}/artikel", data);
        await EnsureAsync(response);
        return await response.Content.ReadFromJsonAsync<int>();
    }

    /// <inheritdoc />
    public async Task DeleteArtikelAsync(int id)
    {
        using var response = await _client.DeleteAsync($"{Basis}/artikel/{id}");
        await EnsureAsync(response);
    }

    /// <summary>
    /// Liest eine evtl. Validierungs-Antwort des Servers als Nicht-Erfolgs-Ausnahme,
    /// damit die Aufrufer das Ergebnis nicht ungeprüft interpretieren.
    /// </summary>
    private static async Task EnsureAsync(HttpResponseMessage response)
    {
        // On failure the body text becomes the exception message. An empty or whitespace body
        // falls back to the status, e.g. "Der Server antwortete mit 409." The status code travels
        // on the exception, so callers can branch on it.
        if (!response.IsSuccessStatusCode)
        {
            var reason = await response.Content.ReadAsStringAsync();
            throw new HttpRequestException(
                string.IsNullOrWhiteSpace(reason)
                    ? $"Der Server antwortete mit {(int)response.StatusCode}."
                    : reason, null, response.StatusCode);
        }
    }
}
