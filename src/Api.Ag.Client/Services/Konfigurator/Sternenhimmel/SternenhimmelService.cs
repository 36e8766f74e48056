/*
 * Wraps the server's Sternenhimmel REST endpoints for one customer: it loads the list, creates,
 * saves and deletes a Sternenhimmel, and adds, saves and deletes its Stein and Perlierer entries.
 * Every URL is relative, so the injected HttpClient needs a BaseAddress. That client is the only
 * state the methods share, and no call depends on another having run first. Request bodies are
 * written as UTF-8 JSON with the serializer defaults, but responses are read with
 * Settings.JsonSettings.Options. All methods except DeleteSternenhimmelAsync throw on a
 * non-success status.
 */
namespace Api.Ag.Client.Services.Konfigurator.Sternenhimmel;

using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

public class SternenhimmelService : ISternenhimmelService
{
    private readonly ILogger<SternenhimmelService> _logger;
    private readonly HttpClient _client;
    /// <summary>
    /// Creates new SternenhimmelService via dependency injection.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public SternenhimmelService(ILogger<SternenhimmelService> logger, HttpClient client)
    {
        _logger = logger;
        this._client = client;

        _logger.LogTrace("SternenhimmelService created.");
    }

     /// <summary>
     /// GetFromJsonAsync throws HttpRequestException on a non-success status and returns null when
     /// the body is the JSON literal null, which is why the list is nullable.
     /// </summary>
     public async Task<List<KonfiguratorSternenhimmelDto>?> LoadSternenhimmelForKundeAsync(int kundeid)
    {
        return await _client.GetFromJsonAsync<List<KonfiguratorSternenhimmelDto>>($"/api/v4/konfigurator/kunde/sternenhimmel/{kundeid}");
    }

    
    public async Task<bool> SaveSternenhimmelAsync(KonfiguratorSternenhimmelDto sternenhimmel)
    {
        var data = new StringContent(JsonSerializer.Serialize(sternenhimmel), Encoding.UTF8, "application/json");

        var response = await _client.PutAsync($"/api/v4/konfigurator/kunde/sternenhimmel", data);
        response.EnsureSuccessStatusCode();

        // The PUT reply is read as a plain Result and only its Succeeded flag reaches the caller.
        // A 2xx reply whose Result reports failure therefore yields false rather than an
        // exception.
        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return result.Succeeded;
    }

    public async Task<KonfiguratorSternenhimmelDto> CreateSternenhimmelAsync(Api.Core.Models.RestRequests.Konfigurator.KonfiguratorKundeSternenhimmelCreateRequest request)
    {
        var data = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        
        var response = await _client.PostAsync("/api/v4/konfigurator/kunde/sternenhimmel", data);
        response.EnsureSuccessStatusCode();
        
        // Unlike the save methods, the POST reply is deserialized straight into the DTO with no
        // Result wrapper around it.
        return await JsonSerializer.DeserializeAsync<KonfiguratorSternenhimmelDto>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);
    }

    public async Task<bool> DeleteSternenhimmelAsync(int sternenhimmelId)
    {
        // There is no EnsureSuccessStatusCode here, so a failed delete returns false and the body
        // is never read.
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/sternenhimmel/{sternenhimmelId}");

        return response.IsSuccessStatusCode;
    }

    public async Task<KonfiguratorSternenhimmelSteinDto> AddSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein, int sternenhimmelId)
    {
        var data = new StringContent(JsonSerializer.Serialize(stein), Encoding.UTF8, "application/json");

        // The parent Sternenhimmel id travels in the path while the Stein goes in the body. The
        // reply is read as a bare Stein DTO, not as a Result.
        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/sternenhimmel/stein/{sternenhimmelId}", data);
        response.EnsureSuccessStatusCode();

        return await JsonSerializer.DeserializeAsync<KonfiguratorSternenhimmelSteinDto>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);
    }

    public async Task<bool> SaveSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein)
    {
        var data = new StringContent(JsonSerializer.Serialize(stein), Encoding.UTF8, "application/json");

        var response = await _client.PutAsync($"/api/v4/konfigurator/kunde/sternenhimmel/stein", data);
        response.EnsureSuccessStatusCode();
        
        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return result.Succeeded;
    }

    public async Task<bool> DeleteSternenhimmelSteinAsync(int steinId)
    {
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/sternenhimmel/stein/{steinId}");
        response.EnsureSuccessStatusCode();

        // The reply is a Result<bool>, and Data is returned rather than Succeeded. Once the status
        // is 2xx, the server's boolean decides the outcome.
        var result = await JsonSerializer.DeserializeAsync<Result<bool>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return result.Data;
    }

    public async Task<KonfiguratorSternenhimmelPerliererDto> AddSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer, int sternenhimmelId)
    {
        var data = new StringContent(JsonSerializer.Serialize(perlierer), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"/api/v4/konfigurator/kunde/sternenhimmel/perlierer/{sternenhimmelId}", data);
        response.EnsureSuccessStatusCode();

        // The request has the same shape as AddSternenhimmelSteinAsync, but this reply is wrapped
        // in Result<T>. Only its Data is returned, so every other field of the Result is dropped.
        var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorSternenhimmelPerliererDto>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return result.Data;
    }

    public async Task<bool> SaveSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer)
    {
        var data = new StringContent(JsonSerializer.Serialize(perlierer), Encoding.UTF8, "application/json");

        var response = await _client.PutAsync($"/api/v4/konfigurator/kunde/sternenhimmel/perlierer", data);
        response.EnsureSuccessStatusCode();
        
        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return result.Succeeded;
    }

    public async Task<bool> DeleteSternenhimmelPerliererAsync(int perliererId)
    {
        // Mirrors DeleteSternenhimmelSteinAsync: it throws on a non-success status, then returns
        // the Data flag of a Result<bool>.
        var response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/sternenhimmel/perlierer/{perliererId}");
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<bool>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        return result.Data;
    }
}
