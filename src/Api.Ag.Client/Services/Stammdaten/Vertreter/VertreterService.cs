/*
 * Reads Vertreter records from the server, as a full list or one by number, each through a GET
 * whose JSON body is returned unchanged. The model type is namespace-qualified because the
 * enclosing namespace also ends in Vertreter.
 */
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Vertreter;

public class VertreterService : IVertreterService
{
    private readonly ILogger<VertreterService> _logger;
    private readonly HttpClient _client;
    public VertreterService(ILogger<VertreterService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("VertreterService created.");
    }


    public async Task<List<Core.Models.Stammdaten.Vertreter>?> LoadVertreterAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Core.Models.Stammdaten.Vertreter>>("/api/v1/vertreter");
        return response; 
    }
    
    /// <summary>
    /// Overload of the list method, chosen by the int argument, which becomes the last path
    /// segment.
    /// </summary>
    public async Task<Core.Models.Stammdaten.Vertreter?> LoadVertreterAsync(int vernr)
    {
        var response = await _client.GetFromJsonAsync<Core.Models.Stammdaten.Vertreter>($"/api/v1/vertreter/{vernr}");
        return response; 
    }
    
}
