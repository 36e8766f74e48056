/*
 * Contract for listing, creating, saving and deleting a customer's Fassungen; save and delete
 * return true only on success, and creation may return null.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;

namespace Api.Ag.Client.Services.Konfigurator.Fassungen
{
    public interface IFassungsService
    {
        Task<List<KonfiguratorFassungDto>> LoadFassungenForKundeAsync(int kundeid);
        Task<KonfiguratorFassungDto?> AddFassungAsync(CreateKonfiguratorFassungRequest request);
        Task<bool> SaveFassungenAsync(KonfiguratorFassungDto fassung);
        Task<bool> DeleteFassungAsync(int kundeId, int fassungId);
    }
}
