/*
 * Contract for configurator orders: obtain an order object, submit it through the plain or the vk
 * route, and recreate an order from a ReCreateOrderRequest.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestResponse;

namespace Api.Ag.Client.Services.Konfigurator.Order
{
    public interface IOrderService
    {
        Task<BestellungKonfigurator?> CreateOrderAsync();
        Task<OrderResponse> SetOrderAsync(BestellungKonfigurator order);
        Task<OrderResponse> SetOrderVkAsync(BestellungKonfigurator order);
        Task<bool> ReSetOrderAsync(ReCreateOrderRequest request);
    }
}
