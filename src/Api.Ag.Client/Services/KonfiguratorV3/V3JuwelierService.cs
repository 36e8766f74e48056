/*
 * Calls the V3 Konfigurator Juwelier endpoints over the injected HttpClient: a list load and a
 * single load via GET, save via PUT, and delete. Both loads throw HttpRequestException on an error
 * status, whereas SaveAsync and DeleteAsync report the outcome only as a bool.
 */
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3JuwelierService : IV3JuwelierService
    {

        private readonly ILogger<V3JuwelierService> _logger;
        private readonly HttpClient _client;

        public V3JuwelierService(ILogger<V3JuwelierService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3JuwelierService created.");
        }
        public async Task<List<V3Juwelier>?> LoadAllAsync()
        {
            return await _client.GetFromJsonAsync<List<V3Juwelier>>("/api/v3/konfigurator/juweliere");
        }
        /// <summary>
        /// Uses the singular juwelier path, unlike the plural path of the list load.
        /// </summary>
        public async Task<V3Juwelier?> LoadAsync(int juwelierId)
        {
            return await _client.GetFromJsonAsync<V3Juwelier>($"/api/v3/konfigurator/juwelier/{juwelierId}");
        }
        /// <summary>
        /// Sends the Juwelier as JSON and ignores the response body; false means the server
        /// answered with a non-2xx status.
        /// </summary>
        public async Task<bool> SaveAsync(V3Juwelier juwelier)
        {
            var content = new StringContent(JsonSerializer.Serialize(juwelier), Encoding.UTF8, "application/json");
            return (await _client.PutAsync("/api/v3/konfigurator/juwelier", content)).IsSuccessStatusCode;
        }
        public async Task<bool> DeleteAsync(int juwelierId)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/juwelier/{juwelierId}")).IsSuccessStatusCode;
        }
    }
}
