/*
 * Wraps the V3 Konfigurator metalle endpoints, which are keyed by a number. LoadAsync without
 * arguments lists all metals and with a number loads one. SaveAsync PUTs the metal and returns the
 * server's copy, and DeleteAsync reports only success.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3MetallService : IV3MetallService
    {

        private readonly ILogger<V3MetallService> _logger;
        private readonly HttpClient _client;

        public V3MetallService(ILogger<V3MetallService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3MetallService created.");
        }
        public async Task<List<V3Metall>?> LoadAsync()
        {
            return await _client.GetFromJsonAsync<List<V3Metall>>("/api/v3/konfigurator/metalle");
        }
        public async Task<V3Metall?> LoadAsync(int nr)
        {
            return await _client.GetFromJsonAsync<V3Metall>($"/api/v3/konfigurator/metalle/{nr}");
        }
        /// <summary>
        /// EnsureSuccessStatusCode throws HttpRequestException on a non-2xx reply. On success the
        /// body is read with JsonSettings.Options, and a literal JSON null yields null.
        /// </summary>
        public async Task<V3Metall?> SaveAsync(V3Metall metall)
        {
            var content = new StringContent(JsonSerializer.Serialize(metall), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PutAsync("/api/v3/konfigurator/metalle", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<V3Metall>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }
        /// <summary>
        /// Returns false for any non-2xx status; transport failures still throw.
        /// </summary>
        public async Task<bool> DeleteAsync(int nr)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/metalle/{nr}")).IsSuccessStatusCode;
        }
    }
}
