/*
 * Contract for a customer's Profilformen: full and simple listings, a name-exists check per
 * customer, save, create from a request, and delete by Profilform id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;

namespace Api.Ag.Client.Services.Konfigurator.Profilformen
{
    public interface IProfilformService
    {
        Task<List<KonfiguratorProfilFormDto>> LoadProfilformenForKundeAsync(int kundeid);
        Task<List<KonfiguratorProfilFormDto>> LoadProfilformenSimpleForKundeAsync(int kundeid);
        Task<bool> CheckIfProfilformNameExistsAsync(int kundeid, string name);
        Task<bool> SaveProfilformAsync(KonfiguratorProfilFormDto profilForm);
        Task<KonfiguratorProfilFormDto?> CreateProfilformAsync(KonfiguratorCreateProfilformRequest request);
        Task<bool> DeleteProfilformAsync(int profilformId);
    }
}
