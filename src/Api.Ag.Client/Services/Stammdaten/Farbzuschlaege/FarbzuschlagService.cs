/*
 * Reads FarbZuschlag records with GETs and returns each deserialized body as is. There are three
 * reads: one for a color number and width, all for one color number, or all of them. The
 * WeissgoldZuschlag list is built on the per-color call by copying two fields into the other
 * model.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Farbzuschlaege;


public class FarbzuschlagService : IFarbzuschlagService
{
    private readonly ILogger<FarbzuschlagService> _logger;
    private readonly HttpClient _client;
    public FarbzuschlagService(ILogger<FarbzuschlagService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("FarbzuschlagService created.");
    }

    public async Task<FarbZuschlag?> LoadFarbZuschlagAsync(int farbnr, double breite)
    {
        // Invariant formatting keeps the width's decimal point a dot in every culture, so width
        // 2.5 for color 3 yields /api/v1/farbzuschlag/3/2.5 rather than 2,5.
        var response = await _client.GetFromJsonAsync<FarbZuschlag>(FormattableString.Invariant($"/api/v1/farbzuschlag/{farbnr}/{breite}"));
        return response;
    }

    public async Task<List<FarbZuschlag>?> LoadFarbZuschlaegeAsync(int farbnr)
    {
        var response = await _client.GetFromJsonAsync<List<FarbZuschlag>>($"/api/v1/farbzuschlaege/{farbnr}");
        return response;
    }

    public async Task<List<FarbZuschlag>?> LoadFarbZuschlaegeAsync()
    {
        var response = await _client.GetFromJsonAsync<List<FarbZuschlag>>("/api/v1/farbzuschlaege");
        return response;
    }
    public async Task<List<WeissgoldZuschlag>?> LoadAllWeissgoldZuschlaegeAsync()
    {
        // Reuses the per-color GET for color number 2, then copies only Breite and Zuschlag,
        // keeping the server's order.
        var farbzuschlaege = await LoadFarbZuschlaegeAsync(2);
        var result = farbzuschlaege.Select(farbZuschlag => new WeissgoldZuschlag()
        {
            Breite = farbZuschlag.Breite, Zuschlag = farbZuschlag.Zuschlag
        }).ToList();
        return result;
    }
}
