/*
 * Works like the offer client, but on the bestellung route. GET returns a BestellungKonfigurator,
 * and POST submits it and returns the OrderResponse read straight from the body. A second submit
 * path posts the same object to bestellung/vk. Recreate posts a ReCreateOrderRequest and reports
 * only whether the status was successful.
 */
using Api.Ag.Client.Services.Konfigurator.Order;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.Order
{
    public class OrderService : IOrderService
    {

        private readonly ILogger<OrderService> _logger;
        private readonly HttpClient _client;

        public OrderService(ILogger<OrderService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(OrderService)} created.");
        }

        public async Task<BestellungKonfigurator?> CreateOrderAsync()
        {
            // Throws on a non-success status; a JSON null body yields null.
            return await _client.GetFromJsonAsync<BestellungKonfigurator>("/api/v4/konfigurator/bestellung");
        }
        public async Task<OrderResponse?> SetOrderAsync(BestellungKonfigurator order)
        {
            var content = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/bestellung", content);
            
            // Throws on an error status before the body is read.
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }

        public async Task<OrderResponse?> SetOrderVkAsync(BestellungKonfigurator order)
        {
            var content = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");
            // Same body and handling as SetOrderAsync; only the route differs.
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/bestellung/vk", content);

            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }

        /// <summary>
        /// Fully qualified: the request type comes from the Preisliste request models.
        /// </summary>
        public async Task<bool> ReSetOrderAsync(Core.Models.RestRequests.Preisliste.ReCreateOrderRequest request)
        {
            var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
            // The response body is ignored; any non-2xx status returns false.
            return (await _client.PostAsync($"/api/v4/konfigurator/bestellung/recreate", content)).IsSuccessStatusCode;
        }
    }
}
