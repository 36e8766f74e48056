/*
 * Contract to obtain an offer object and to submit one, receiving an OrderResponse.
 */
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestResponse;

namespace Api.Ag.Client.Services.Konfigurator.Offer
{
    public interface IOfferService
    {
        Task<BestellungKonfigurator?> CreateOfferAsync();
        Task<OrderResponse> SetOfferAsync(BestellungKonfigurator order);
    }
}
