/*
 * Loads and saves a customer's price info as bare JSON on the v4 preisinfo route, with no Result
 * envelope.
 */
namespace Api.Ag.Client.Services.Konfigurator.PreisInfo;


using Api.Core.Models.Konfigurator.v4.Dto;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Threading.Tasks;
using System;
using System.Text.Json;

/// <summary>
/// Implements methods to call API endpoints for price object.
/// </summary>
public class PreisInfoService : IPreisInfoService
{
    private readonly ILogger<PreisInfoService> _logger;
    private readonly HttpClient _client;
    /// <summary>
    /// Creates new preisinfo service via dependency injection.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public PreisInfoService(ILogger<PreisInfoService> logger, HttpClient client)
    {
        _logger = logger;
        this._client = client;

        _logger.LogTrace("PreisInfoService created.");    
    }

    public async Task<KonfiguratorPreisInfoDto?> LoadPreisInforForKundeAsync(int kundeId)
    {
        // GetFromJsonAsync throws on a non-success status and returns null for a JSON null body.
        return await _client.GetFromJsonAsync<KonfiguratorPreisInfoDto>($"/api/v4/konfigurator/kunde/preisinfo/{kundeId}");
    }

    public async Task<bool> SavePreisInfoAsync(KonfiguratorPreisInfoDto preisInfo)
    {
        // Serialized with the serializer's default options.
        var data = new StringContent(JsonSerializer.Serialize(preisInfo), System.Text.Encoding.UTF8, "application/json");
        
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/preisinfo/save", data);
        
        // Only the status is checked; the body is not read, so any 2xx counts as saved.
        return response.IsSuccessStatusCode;
    }
}
