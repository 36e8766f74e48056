/*
 * Wraps an injected HttpClient to fetch portal data (systems, competitors, sales figures and web
 * contacts) by customer number and client from relative /api/v1 endpoints, which resolve against
 * the client's BaseAddress. GET methods use GetFromJsonAsync, which throws HttpRequestException on
 * a non-success status. The two POST methods serialize the request with default options and parse
 * the reply with JsonSettings.Options. The service holds no state beyond the logger and client, so
 * calls are independent and need no order.
 */
using Microsoft.Extensions.Logging;

namespace Api.Ag.Client.Services.Portal;

using Api.Ag.Client.Settings;
using Api.Core.Models.Portal;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestResponse.Portal;
using Api.Core.Models.Stammdaten;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
public class PortalService : IPortalService
{
    private readonly ILogger<PortalService> _logger;
    private readonly HttpClient _client;


    public PortalService(ILogger<PortalService> logger,
       HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("PortalService created.");
    }

    public async Task<List<Usystem>?> LoadUsystemeFromKundeAsync(int kdnr)
    {
        return await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usysteme/{kdnr}");
    }

    /// <summary>
    /// This overload adds the client as a second path segment. For example, kdnr 1234 and mand 2
    /// request /api/v1/usysteme/1234/2.
    /// </summary>
    public async Task<List<Usystem>?> LoadUsystemeFromKundeAsync(int kdnr, int mand)
    {
        return await _client.GetFromJsonAsync<List<Usystem>>($"/api/v1/usysteme/{kdnr}/{mand}");
    }

    public async Task<List<Mitbewerber>?> LoadMitbewerberAsync(int mand)
    {
        return await _client.GetFromJsonAsync<List<Mitbewerber>>($"/api/v1/mitbewerber/{mand}");
    }

    public async Task<List<UsystemUmsatzRestResponse>?> LoadUsystemUmsatzFromKundeAsync(UsystemUmsatzRestRequest request)
    {
        // The request body uses JsonSerializer defaults, so property names are sent as declared.
        // The reply is parsed with JsonSettings.Options, so the two directions may differ in
        // naming.
        var jsonContent = new StringContent(
            System.Text.Json.JsonSerializer.Serialize(request),
            Encoding.UTF8,
            "application/json");

        var response = await _client.PostAsync("/api/v1/usysteme/umsatz", jsonContent);
        // This throws on a non-2xx status before the body is read, so an error payload is never
        // deserialized as a list.
        response.EnsureSuccessStatusCode();
        var contentStream = await response.Content.ReadAsStreamAsync();
        // The result is null when the response body is a JSON null literal.
        return await JsonSerializer.DeserializeAsync<List<UsystemUmsatzRestResponse>>(
            contentStream, JsonSettings.Options);
    }

    public async Task<List<KundenMitbewerber>?> LoadMitbewerberDataAsync(MitbewerberRequest request)
    {
        var jsonContent = new StringContent(
            System.Text.Json.JsonSerializer.Serialize(request),
            Encoding.UTF8,
            "application/json");

        HttpResponseMessage response = await _client.PostAsync("/api/v1/mitbewerber/kunden", jsonContent);
        response.EnsureSuccessStatusCode();
        Stream contentStream = await response.Content.ReadAsStreamAsync();
        var mitbewerberItems = await JsonSerializer.DeserializeAsync<List<KundenMitbewerber>>(
            contentStream, JsonSettings.Options);
        return mitbewerberItems;
    }

    /// <summary>
    /// This returns null when the server answers with a JSON null body.
    /// </summary>
    public async Task<WebContactItem?> LoadWebContactAsync(int kdnr)
    {
        return await _client.GetFromJsonAsync<WebContactItem>($"/api/v1/webcontact/{kdnr}");
    }
}
