/*
 * Calls the sub-customer endpoints of a main customer: listing, saving and deleting sub-customers,
 * plus a check call that returns an integer. The methods share only the injected HttpClient, which
 * needs a BaseAddress because every URL is relative. The list and check routes use the segment
 * subkunden, while save and delete use subkunde.
 */
namespace Api.Ag.Client.Services.Konfigurator.SubKunden;

using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

/// <summary>
/// Implements methods to call API endpoints for subkunden.
/// </summary>
public class SubKundenService : ISubKundenService
{
    private readonly ILogger<SubKundenService> _logger;
    private readonly HttpClient _client;
    /// <summary>
    /// Creates new SubKundenService via dependency injection.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public SubKundenService(ILogger<SubKundenService> logger, HttpClient client)
    {
        _logger = logger;
        this._client = client;

        _logger.LogTrace("SubKundenService created.");
    }

    public async Task<List<KonfiguratorSubKundeDto>?> LoadSubKundenAsync(int mainKundenId)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorSubKundeDto>>($"/api/v4/konfigurator/subkunden/{mainKundenId}");
    }

    
    public async Task<int> SaveSubKundeAsync(KonfiguratorSubKundeDto request, int mainKundenId)
    {
        var data = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"/api/v4/konfigurator/subkunde/save/{mainKundenId}", data);
        response.EnsureSuccessStatusCode();

        // The POST reply is a Result<int>, and its Data is what the caller receives, not a
        // Succeeded flag.
        var subkunde = await JsonSerializer.DeserializeAsync<Result<int>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return subkunde.Data;
    }

    public async Task<bool> DeleteSubKundeAsync(int subKundenId)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/subkunde/{subKundenId}");

        // A non-success status returns false instead of throwing, unlike SaveSubKundeAsync.
        return response.IsSuccessStatusCode;
    }

    public async Task<int> CheckSubKundeAsync(int subKundeId)
    {
        // Throws HttpRequestException on a non-success status, and JsonException when the body
        // cannot be read as an int.
        return await _client.GetFromJsonAsync<int>($"/api/v4/konfigurator/subkunden/check/{subKundeId}");
    }
}
