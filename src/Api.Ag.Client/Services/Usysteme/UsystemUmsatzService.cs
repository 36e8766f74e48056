/*
 * Client for the usysteme endpoints: the Usystem entries linked to a customer, the list of all
 * Usystem names, and turnover per customer by year, by date range, cumulatively or per system.
 * Every read is a GET deserialized with GetFromJsonAsync. Only the per-system detail is a POST,
 * which serializes the request with JsonSerializer defaults and reads the reply with
 * JsonSettings.Options. Non-success statuses throw HttpRequestException in every method.
 */
using System.Text;
using System.Text.Json;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Usysteme;

namespace Api.Ag.Client.Services.Usysteme;

public class UsystemUmsatzService : IUsystemUmsatzService
{
    private readonly ILogger<UsystemUmsatzService> _logger;
    private readonly HttpClient _client;
    public UsystemUmsatzService(ILogger<UsystemUmsatzService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("UsystemUmsatzService created.");
    }

    public async Task<List<Usystem>> LoadUsystemeFromKundeAsync(int kdnr)
    {
        var response = await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usysteme/usysteme/kunde/{kdnr}");
        return response;
    }
    public async Task<List<string>> LoadUsystemeAsync()
    {
        var response = await _client.GetFromJsonAsync<List<string>>("/api/v1/usysteme/usysteme");
        return response;
    }
    
    public async Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeAsync(int kdnr, int year)
    {
        // The customer number and year fill the two segments after umsatz; the one-segment form is
        // LoadUmsatzKundeKumuliertAsync.
        var response = await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>($"/api/v1/usysteme/usysteme/umsatz/{kdnr}/{year}");
        return response;    
    }

    public async Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeDateRangeAsync(
        int kdnr, int startYear, int startMonth, int startDay, int endYear, int endMonth, int endDay)
    {
        // Each date part is its own path segment without zero padding, so month 3 and day 5 appear
        // as /3/5. The customer number travels as the kdnr query parameter rather than in the
        // path.
        var response = await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>($"/api/v1/usysteme/usysteme/umsatz/{startYear}/{startMonth}/{startDay}/{endYear}/{endMonth}/{endDay}?kdnr={kdnr}");
        return response;
    }
        
    public async Task<List<UsystemUmsatzResponse>?> LoadUmsatzKundeDateRangeAsync(int kdnr, DateTime startDate, DateTime endDate)
    {
        // Splits both DateTime values into year, month and day for the overload above; time of day
        // and Kind are not sent.
        return await LoadUmsatzKundeDateRangeAsync(kdnr, startDate.Year, startDate.Month, startDate.Day, endDate.Year, endDate.Month, endDate.Day);
    }

    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeKumuliertAsync(int kdnr)
    {
        // Route with only the customer number after umsatz, distinct from the two-segment year
        // route and the kumuliert route.
        return await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>($"/api/v1/usysteme/usysteme/umsatz/{kdnr}");
    }
    
    public async Task<List<UsystemUmsatzResponse>> LoadUmsatzKundeKumuliertAsync(int kdnr, int years)
    { 
        // The number of years is sent as the last path segment after the kumuliert literal and the
        // customer number.
        return await _client.GetFromJsonAsync<List<UsystemUmsatzResponse>>($"/api/v1/usysteme/usysteme/umsatz/kumuliert/{kdnr}/{years}");
    }
    
    public async Task<UsystemUmsatzResponseDetail> LoadUmsatzKundeSystemAsync(UsystemUmsatzRequest usystemUmsatzRequest)
    {
        var json = JsonSerializer.Serialize(usystemUmsatzRequest);
        var content = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync("/api/v1/usysteme/usysteme/umsatz", content);
        // Throws before reading the body, so a failed POST never reaches deserialization.
        response.EnsureSuccessStatusCode();
        
        return await JsonSerializer.DeserializeAsync<UsystemUmsatzResponseDetail>(
            await response.Content.ReadAsStreamAsync(),
            JsonSettings.Options);
    }
}
