/*
 * Sends label print requests to the Ag API. Each public method picks a route under
 * /api/v1/etiketten/print and passes the request to PrintAsync. PrintAsync posts the request as
 * JSON and uses EnsureAsync to turn any non-success status into an HttpRequestException. On
 * success it reads the body back as EtikettenPrintResponse.
 */
using Api.Core.Models.RestRequests.Etiketten;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Etiketten;

public sealed class EtikettenService : IEtikettenService
{
    private readonly HttpClient _client;
    private const string Basis = "/api/v1/etiketten/print";

    public EtikettenService(HttpClient client)
    {
        _client = client;
    }

    public Task<EtikettenPrintResponse> CreateEtikettenAsync(EtikettenPrintRequest request)
        => PrintAsync($"{Basis}/artikel", request);

    public Task<EtikettenPrintResponse> CreateEtikettenAufstellerAsync(EtikettenPrintRequest request)
        => PrintAsync($"{Basis}/aufsteller", request);

    public Task<EtikettenPrintResponse> CreateEtikettenPaarpreisSchaufensterAsync(EtikettenPrintRequest request)
        => PrintAsync($"{Basis}/schaufenster/paarpreis", request);

    public Task<EtikettenPrintResponse> CreateEtikettenEinzelpreisSchaufensterAsync(EtikettenPrintRequest request)
        => PrintAsync($"{Basis}/schaufenster/einzelpreis", request);

    public Task<EtikettenPrintResponse> CreateEtikettenVerkaufswagenAsync(EtikettenVerkaufswagenRequest request)
        => PrintAsync($"{Basis}/verkaufswagen", request);

    private async Task<EtikettenPrintResponse> PrintAsync<T>(string url, T request)
    {
        // using disposes the response after the body has been read into the returned object.
        using var response = await _client.PostAsJsonAsync(url, request);
        // This check runs before the body is parsed. A non-success response throws
        // HttpRequestException with the status code set. The message is the server's body text, or
        // for an empty or whitespace body a fixed text naming the numeric code, e.g. 500.
        await EnsureAsync(response);
        return await response.Content.ReadFromJsonAsync<EtikettenPrintResponse>();
    }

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
