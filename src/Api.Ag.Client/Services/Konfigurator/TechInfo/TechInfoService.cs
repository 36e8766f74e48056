namespace Api.Ag.Client.Services.Konfigurator.TechInfo;

using Api.Core.Models.Konfigurator.v4.Dto;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text.Json;

/// <summary>
/// Implements methods to call TechInfo API endpoints for the technical information of a kunde.
/// </summary>
public class TechInfoService : ITechInfoService
{
    private readonly ILogger<TechInfoService> _logger;
    private readonly HttpClient _client;
    /// <summary>
    /// Creates new techinfo service via dependency injection.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public TechInfoService(ILogger<TechInfoService> logger, HttpClient client)
    {
        _logger = logger;
        this._client = client;

        _logger.LogTrace("TechInfoService created.");    
    }

    /// <summary>
    /// Null when the server answers with JSON null; a non-success status throws from
    /// GetFromJsonAsync.
    /// </summary>
    public async Task<KonfiguratorTechInfoDto?> LoadTechInforForKundeAsync(int kundeId)
    {
        return await _client.GetFromJsonAsync<KonfiguratorTechInfoDto>($"/api/v4/konfigurator/kunde/techinfo/{kundeId}");
    }

    /// <summary>
    /// Only the status counts: the reply body is never read, and an error status returns false
    /// instead of throwing.
    /// </summary>
    public async Task<bool> SaveTechInfoAsync(KonfiguratorTechInfoDto techInfo)
    {
       StringContent data = new(JsonSerializer.Serialize(techInfo), System.Text.Encoding.UTF8, "application/json");
        
        var response = await _client.PutAsync("/api/v4/konfigurator/kunde/techinfo/save", data);
        
        return response.IsSuccessStatusCode;
    }
}
