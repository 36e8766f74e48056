/*
 * Attaches a customer document to a configurator order by posting the order to a route keyed by
 * the document id, then returns the server's OrderResponse.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;
using Microsoft.Extensions.Logging;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.CustomerDoc
{
    public class CustomerDocumentService : ICustomerDocumentService
    {

        private readonly ILogger<CustomerDocumentService> _logger;
        private readonly HttpClient _client;

        public CustomerDocumentService(ILogger<CustomerDocumentService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(CustomerDocumentService)} created.");
        }

        public async Task<OrderResponse?> SetCustomerDocAsync(BestellungKonfigurator order, string docId)
        {
            var content = new StringContent(JsonSerializer.Serialize(order), Encoding.UTF8, "application/json");
            // The id is percent-escaped so it stays a single path segment; e.g. "a b/c" becomes
            // "a%20b%2Fc".
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/bestellung/customerdoc/{Uri.EscapeDataString(docId)}", content);

            // Throws on an error status before the body is read.
            response.EnsureSuccessStatusCode();
            // The reply is read directly as OrderResponse, with no Result envelope around it.
            return await JsonSerializer.DeserializeAsync<OrderResponse>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }
    }
}
