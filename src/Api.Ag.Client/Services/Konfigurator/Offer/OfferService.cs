/*
 * Both calls use the same angebot route. A GET returns a BestellungKonfigurator the caller can
 * fill in. A POST of that object returns the server's OrderResponse. Replies are read directly,
 * without a Result envelope.
 */
using Api.Ag.Client.Services.Konfigurator.Order;
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.Offer
{
    public class OfferService : IOfferService
    {

        private readonly ILogger<OfferService> _logger;
        private readonly HttpClient _client;

        public OfferService(ILogger<OfferService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(OfferService)} created.");
        }

        public async Task<BestellungKonfigurator?> CreateOfferAsync()
        {
            // Throws on a non-success status; a JSON null body yields null.
            return await _client.GetFromJsonAsync<BestellungKonfigurator>("/api/v4/konfigurator/angebot");
        }
        public async Task<OrderResponse?> SetOfferAsync(BestellungKonfigurator order)
        {
            var content = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/angebot", content);
            
            // Throws HttpRequestException on an error status before the body is read.
            response.EnsureSuccessStatusCode();
            // Read with JsonSettings.Options, while the request body used the serializer's default
            // options.
            return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }


    }
}
