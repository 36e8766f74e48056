/*
 * Wraps the v4 konfigurator endpoints for a customer's Oberflaechen: list, add, save and delete.
 * All calls go through an injected HttpClient using relative paths, so its BaseAddress must be
 * set. Load and add surface HTTP failures as exceptions. Save and delete turn the status code into
 * a bool and ignore the response body. The logger is used only to trace construction.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.Oberflaechen
{
    public class OberflaechenService : IOberflaechenService
    {

        private readonly ILogger<OberflaechenService> _logger;
        private readonly HttpClient _client;

        public OberflaechenService(ILogger<OberflaechenService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(OberflaechenService)} created.");
        }

        public async Task<List<KonfiguratorOberflaecheDto>?> LoadOberflaechenForKundeAsync(int kundeId)
        {
            return await _client.GetFromJsonAsync<List<KonfiguratorOberflaecheDto>>($"/api/v4/konfigurator/kunde/oberflaechen/{kundeId}");
        }

        public async Task<KonfiguratorOberflaecheDto?> AddOberflaecheToKundeAsync(KonfiguratorOberflaecheDto oberflaeche, int kundeId)
        {
            var content = new StringContent(JsonSerializer.Serialize(oberflaeche), Encoding.UTF8, "application/json");
            // The customer id travels in the path here, whereas the memoire add sends it as a
            // query parameter.
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/kunde/oberflaechen/{kundeId}", content);
            response.EnsureSuccessStatusCode();
            Result<KonfiguratorOberflaecheDto>? result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorOberflaecheDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            return result!.Data;
        }

        public async Task<bool> SaveOberflaecheAsync(KonfiguratorOberflaecheDto oberflaeche)
        {
            var content = new StringContent(JsonSerializer.Serialize(oberflaeche), Encoding.UTF8, "application/json");
            // Only the status matters here: a 4xx or 5xx yields false rather than an exception,
            // while connection failures from PutAsync still throw.
            return (await _client.PutAsync("/api/v4/konfigurator/kunde/oberflaechen/save", content)).IsSuccessStatusCode;
        }
        public async Task<bool> DeleteOberflaecheAsync(int oberflaecheId, int kundeId)
        {
            // The path puts the customer id first and then the Oberflaeche id, the reverse of the
            // parameter order.
            return (await _client.DeleteAsync($"/api/v4/konfigurator/kunde/oberflaechen/remove/{kundeId}/{oberflaecheId}")).IsSuccessStatusCode;
        }

    }
}
