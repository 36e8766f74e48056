/*
 * Contract for configurator customers: fetch one in basic or complete form, list all, save a
 * complete customer, create one, and delete by customer number; single-customer calls may return
 * null.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;

namespace Api.Ag.Client.Services.Konfigurator.Kunden
{
    public interface IKundenService
    {
        Task<KonfiguratorKundeDto?> GetKundeAsync(int kundenId);
        Task<KonfiguratorKundeDto?> GetKundeCompleteAsync(int kundenId);
        Task<List<KonfiguratorKundeResponse>> LoadAllKundenAsync();
        Task<KonfiguratorKundeDto?> SaveKundeCompleteAsync(KonfiguratorKundeSaveRequest kunde);
        Task<KonfiguratorKundeDto?> CreateKundeAsync(KonfiguratorCreateKundeRequest request);
        Task<bool> DeleteKundeAsync(int kdnr);
    }
}
