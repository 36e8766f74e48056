namespace Api.Ag.Client.Services.Konfigurator.Statistik;

using Api.Core.Models.Konfigurator.v4.Dto;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;

/// <summary>
/// Implements methods to call Statistik API endpoints for the sales overview.
/// </summary>
public class StatistikService : IStatistikService
{
    private readonly ILogger<StatistikService> _logger;
    private readonly HttpClient _client;
    /// <summary>
    /// Creates new statistikservice via dependency injection.
    /// </summary>
    /// <param name="logger"></param>
    /// <param name="client"></param>
    public StatistikService(ILogger<StatistikService> logger, HttpClient client)
    {
        _logger = logger;
        this._client = client;

        _logger.LogTrace("StatistikService created.");    
    }

    /// <summary>
    /// An error status throws HttpRequestException. A JSON null body yields null.
    /// </summary>
    public async Task<KonfiguratorUmsatzUebersichtDto?> LoadKonfiguratorUmsatzUebersichtAsync(int kdnr)
    {
        var response = await _client.GetFromJsonAsync<KonfiguratorUmsatzUebersichtDto?>($"/api/v4/konfigurator/statistik/uebersicht/{kdnr}");

        return response;
    }
}
