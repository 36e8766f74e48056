/*
 * Loads and stores the single Gravurpreis record at one endpoint, GET to read and PUT to replace.
 * Both calls pass the response through EnsureAsync, which turns a non-success status into an
 * HttpRequestException. LoadAsync first lets 404 through as null.
 */
using System.Net;
using System.Net.Http.Json;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Gravurpreise;

public sealed class GravurpreisService : IGravurpreisService
{
    private HttpClient _http;
    private const string Basis = "/api/v1/gravurpreise";

    public GravurpreisService(HttpClient client) => _http = client;

    /// <inheritdoc />
    public async Task<Gravurpreis?> LoadAsync()
    {
        using var response = await _http.GetAsync(Basis);
        // A missing record is reported as null here, before EnsureAsync would throw for it.
        if (response.StatusCode == HttpStatusCode.NotFound) return null;

        await EnsureAsync(response);
        return await response.Content.ReadFromJsonAsync<Gravurpreis?>();
    }

    /// <inheritdoc />
    public async Task SaveAsync(Gravurpreis preise)
    {
        using var response = await _http.PutAsJsonAsync(Basis, preise);
        await EnsureAsync(response);
    }

    private static async Task EnsureAsync(HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            // The server's body text becomes the exception message; an empty or whitespace body
            // falls back to the numeric status, for example 500.
            var text = await response.Content.ReadAsStringAsync();
            throw new HttpRequestException(
                string.IsNullOrWhiteSpace(text)
                    ? $"Der Server antwortete mit {(int)response.StatusCode}."
                    : text,
                null,
                response.StatusCode);
        }
    }
}
