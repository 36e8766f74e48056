/*
 * Lists, loads, saves and deletes V3 Konfigurator stone types by id through the injected
 * HttpClient. The GETs throw HttpRequestException on an error status. SaveAsync, which PUTs the
 * type as JSON, and DeleteAsync return false instead and do not read any response body.
 */
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3SteinTypService : IV3SteinTypService
    {

        private readonly ILogger<V3SteinTypService> _logger;
        private readonly HttpClient _client;

        public V3SteinTypService(ILogger<V3SteinTypService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3SteinTypService created.");
        }
        public async Task<List<V3Steintyp>?> LoadAsync()
        {
            return await _client.GetFromJsonAsync<List<V3Steintyp>>("/api/v3/konfigurator/steintypen");
        }
        /// <summary>
        /// Returns null only when the server sends a JSON null; an unknown id surfaces as an
        /// exception if the server answers with an error status.
        /// </summary>
        public async Task<V3Steintyp?> LoadAsync(int id)
        {
            return await _client.GetFromJsonAsync<V3Steintyp>($"/api/v3/konfigurator/steintypen/{id}");
        }
        public async Task<bool> SaveAsync(V3Steintyp typ)
        {
            var content = new StringContent(JsonSerializer.Serialize(typ), Encoding.UTF8, "application/json");
            return (await _client.PutAsync("/api/v3/konfigurator/steintypen", content)).IsSuccessStatusCode;
        }
        public async Task<bool> DeleteAsync(int id)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/steintypen/{id}")).IsSuccessStatusCode;
        }
    }
}
