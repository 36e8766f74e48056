/*
 * Client for the V3 Konfigurator config resource, one config per Juwelier id: list, load, save via
 * PUT and delete, all sent through the injected HttpClient. The paths are relative, so that client
 * needs a BaseAddress. Reads throw on an error status and so does SaveAsync, while DeleteAsync
 * turns the status into a bool.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3ConfigService : IV3ConfigService
    {

        private readonly ILogger<V3ConfigService> _logger;
        private readonly HttpClient _client;

        public V3ConfigService(ILogger<V3ConfigService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3ConfigService created.");
        }
        public async Task<List<V3Config>?> LoadAllAsync()
        {
            return await _client.GetFromJsonAsync<List<V3Config>>("/api/v3/konfigurator/config");
        }
        public async Task<V3Config?> LoadAsync(int juwelierId)
        {
            return await _client.GetFromJsonAsync<V3Config>($"/api/v3/konfigurator/config/{juwelierId}");
        }
        /// <summary>
        /// The request body is serialized with default options and the echoed config is read with
        /// JsonSettings.Options. EnsureSuccessStatusCode runs first, so a non-2xx reply throws
        /// HttpRequestException instead of returning null.
        /// </summary>
        public async Task<V3Config?> SaveAsync(V3Config config)
        {
            var content = new StringContent(JsonSerializer.Serialize(config), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PutAsync("/api/v3/konfigurator/config", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<V3Config>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }
        public async Task<bool> DeleteAsync(int juwelierId)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/config/{juwelierId}")).IsSuccessStatusCode;
        }
    }
}
