/*
 * Reads Land records from the server, either the whole list or one by its number under the land
 * sub-route. Each is a GET whose JSON body is returned without further processing, and HTTP error
 * statuses surface as HttpRequestException.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Laender;

public class LaenderService : ILaenderService
{
    private readonly ILogger<LaenderService> _logger;
    private readonly HttpClient _client;
    public LaenderService(ILogger<LaenderService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("LaenderService created.");
    }

    public async Task<List<Land>?> LoadLaenderAsync()
    {
        var response = await _client.GetFromJsonAsync<List<Land>>("/api/v1/laender");
        return response; 
    }

    public async Task<Land?> LoadLandAsync(int landnr)
    {
        var response = await _client.GetFromJsonAsync<Land>($"/api/v1/laender/land/{landnr}");
        return response; 
    }

}
