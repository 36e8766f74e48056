/*
 * Loads and saves the Textbaustein record for one laenderId through an injected HttpClient. Both
 * calls go through EnsureAsync, which turns a non-success status into HttpRequestException.
 * LoadAsync first maps 404 to null, so a missing record is not an error.
 */
using System;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Api.Core.Models.Usysteme;

namespace Api.Ag.Client.Services.Usysteme;

public sealed class UsystemTextbausteineService : IUsystemTextbausteineService
{
    private readonly HttpClient _client;

    private const string Basis = "/api/v1/usysteme/textbausteine";

    public UsystemTextbausteineService(HttpClient client)
    {
        _client = client;
    }

    public async Task<UsystemTextbaustein?> LoadAsync(int laenderId)
    {
        using var response = await _client.GetAsync($"{Basis}/{laenderId}");

        // Checked before EnsureAsync, which would otherwise throw for 404.
        if (response.StatusCode == HttpStatusCode.NotFound)
        {
            return null;
        }

        await EnsureAsync(response);

        return await response.Content.ReadFromJsonAsync<UsystemTextbaustein>();
    }

    public async Task SaveAsync(UsystemTextbaustein data)
    {
        using var response = await _client.PostAsJsonAsync(Basis, data);
        await EnsureAsync(response);
    }

    /// <summary>
    /// Uses the response body as the exception message, or a German status-only text when the body
    /// is empty or whitespace.
    /// </summary>
    private static async Task EnsureAsync(HttpResponseMessage response)
    {
        if (!response.IsSuccessStatusCode)
        {
            string details = await response.Content.ReadAsStringAsync();

            throw new HttpRequestException(
                string.IsNullOrWhiteSpace(details)
                    ? $"Der Server antwortete mit {(int)response.StatusCode}."
                    : details,
                null,
                response.StatusCode);
        }
    }
}
