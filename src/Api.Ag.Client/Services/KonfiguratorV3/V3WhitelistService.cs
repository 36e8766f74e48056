/*
 * Manages the whitelist of a Juwelier on the V3 Konfigurator endpoints. LoadAsync fetches all
 * items of one Juwelier, SaveAsync PUTs a single item, and DeleteAsync removes one item addressed
 * by Juwelier id and Kundennummer. The two writes return only a success flag.
 */
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3WhitelistService : IV3WhitelistService
    {

        private readonly ILogger<V3WhitelistService> _logger;
        private readonly HttpClient _client;

        public V3WhitelistService(ILogger<V3WhitelistService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3WhitelistService created.");
        }
        public async Task<List<V3WhitelistItem>?> LoadAsync(int juwelierId)
        {
            return await _client.GetFromJsonAsync<List<V3WhitelistItem>>($"/api/v3/konfigurator/whitelist/{juwelierId}");
        }
        public async Task<bool> SaveAsync(V3WhitelistItem itm)
        {
            var content = new StringContent(JsonSerializer.Serialize(itm), Encoding.UTF8, "application/json");
            return (await _client.PutAsync("/api/v3/konfigurator/whitelist", content)).IsSuccessStatusCode;
        }
        /// <summary>
        /// Both numbers form the path, so an entry is identified by the pair and not by either
        /// number alone.
        /// </summary>
        public async Task<bool> DeleteAsync(int juwelierId, int kundennummer)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/whitelist/{juwelierId}/{kundennummer}")).IsSuccessStatusCode;
        }
    }
}
