/*
 * Wraps two DSGVO endpoints over an injected HttpClient: one posts a log entry and the other
 * checks a kdnr, and both return a SuccessModel.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services;

public class DsgvoService : IDsgvoService
{
    private readonly ILogger<DsgvoService> _logger;
    private readonly HttpClient _client;

    public DsgvoService(ILogger<DsgvoService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("DsgvoService created.");
    }

    public async Task<SuccessModel> LogDsgvoAsync(DsgvoLogModel model)
    {
        // The body is serialized with default options, so property names go out as declared; only
        // the response read below uses JsonSettings.Options.
        var json = JsonSerializer.Serialize(model);
        var data = new StringContent(json, Encoding.UTF8, "application/json");
        var response = await _client.PostAsync($"/api/v1/dsgvo", data);
        // A non-2xx status throws HttpRequestException before the body is read.
        response.EnsureSuccessStatusCode();
        return (await JsonSerializer.DeserializeAsync<SuccessModel>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options));
    }

    public async Task<SuccessModel> CheckDsgvoAsync(int kdnr)
    {
        return (await _client.GetFromJsonAsync<SuccessModel>($"/api/v1/dsgvo/check/{kdnr}"));
    }
}
