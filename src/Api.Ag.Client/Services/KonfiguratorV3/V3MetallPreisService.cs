/*
 * Reads and writes per-Juwelier metal prices over the V3 Konfigurator metallpreise endpoints. A
 * price is addressed by the pair of Juwelier id and material id. LoadAsync with one argument
 * returns all prices of a Juwelier, and the two-argument overload returns one entry. The GETs
 * throw on an error status, while SaveAsync and DeleteAsync return a success flag.
 */
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3MetallPreisService : IV3MetallPreisService
    {

        private readonly ILogger<V3MetallPreisService> _logger;
        private readonly HttpClient _client;

        public V3MetallPreisService(ILogger<V3MetallPreisService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3MetallPreisService created.");
        }
        public async Task<List<V3MetallPreis>?> LoadAsync(int juwelierId)
        {
            return await _client.GetFromJsonAsync<List<V3MetallPreis>>($"/api/v3/konfigurator/metallpreise/{juwelierId}");
        }
        public async Task<V3MetallPreis?> LoadAsync(int juwelierId, int materialId)
        {
            return await _client.GetFromJsonAsync<V3MetallPreis>($"/api/v3/konfigurator/metallpreise/{juwelierId}/{materialId}");
        }
        public async Task<bool> SaveAsync(V3MetallPreis preis)
        {
            var content = new StringContent(JsonSerializer.Serialize(preis), Encoding.UTF8, "application/json");
            return (await _client.PutAsync("/api/v3/konfigurator/metallpreise", content)).IsSuccessStatusCode;
        }
        /// <summary>
        /// Both keys go into the path, so deleting needs the same pair that the two-argument
        /// LoadAsync uses.
        /// </summary>
        public async Task<bool> DeleteAsync(int juwelierId, int materialId)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/metallpreise/{juwelierId}/{materialId}")).IsSuccessStatusCode;
        }
    }
}
