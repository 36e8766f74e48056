/*
 * Manages Kundenlisten on the server: creates a list, adds an item, deletes lists and items, and
 * reads a customer's lists and a list's items. Creating and adding POST JSON and return the
 * server's echo, throwing on error statuses. The two deletes return false on an error status
 * instead of throwing, and the reads are plain GETs.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.DebitorenListen;

public class DebitorenListenService : IDebitorenListenService
{
    private readonly ILogger<DebitorenListenService> _logger;
    private readonly HttpClient _client;

    public DebitorenListenService(ILogger<DebitorenListenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DebitorenListenService created.");
    }

    public async Task<KundenListe?> CreateKundenListeAsync(CreateListItemRestRequest request)
    {
        // Default serializer options here and JsonSettings.Options only for the reply, so request
        // property names keep their C# casing.
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/kundenlisten", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<KundenListe>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    public async Task<KundenListeItem?> AddListItemToListAsync(KundenListeItem request)
    {
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/kundenlisten/item", content);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<KundenListeItem>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// IsSuccessStatusCode is true for any 2xx, so 204 No Content counts as deleted; the response
    /// body is never read.
    /// </summary>
    public async Task<bool> DeleteListAsync(int listid)
    {
        var response = await _client.DeleteAsync($"/api/v1/kundenlisten/{listid}");
        return response.IsSuccessStatusCode;
    }

    public async Task<List<KundenListe>?> GetKundenListsAsync(int kdnr)
    {
        var response = await _client.GetFromJsonAsync<List<KundenListe>>($"/api/v1/kundenlisten/kunde/{kdnr}");
        return response;
    }

    public async Task<List<KundenListe>?> GetKundenListItemsAsync(int listId)
    {
        var response = await _client.GetFromJsonAsync<List<KundenListe>>($"/api/v1/kundenlisten/{listId}/items");
        return response;
    }

    /// <summary>
    /// Takes the item's own id, not the list id; the bool result follows the same rule as
    /// DeleteListAsync.
    /// </summary>
    public async Task<bool> RemoveItemFromListAsync(int id)
    {
        var response = await _client.DeleteAsync($"/api/v1/kundenlisten/item/{id}");
        return response.IsSuccessStatusCode;
    }
}
