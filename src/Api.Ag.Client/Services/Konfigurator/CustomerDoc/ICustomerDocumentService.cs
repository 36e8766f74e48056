/*
 * Contract for sending a configurator order together with a customer document id and receiving the
 * order response.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;

namespace Api.Ag.Client.Services.Konfigurator.CustomerDoc
{
    public interface ICustomerDocumentService
    {
        Task<OrderResponse> SetCustomerDocAsync(BestellungKonfigurator order, string docId);
    }
}
