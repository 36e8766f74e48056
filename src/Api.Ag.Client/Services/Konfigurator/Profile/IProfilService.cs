/*
 * Contract for the Profile belonging to one Profilform: list by Profilform id, save, create from a
 * request, delete, and mark one as default, each by Profil id where an id is needed.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;

namespace Api.Ag.Client.Services.Konfigurator.Profile
{
    public interface IProfilService
    {
        Task<List<KonfiguratorProfilDto>> LoadProfileForProfilformAsync(int profilformid);
        Task<bool> SaveProfileAsync(KonfiguratorProfilDto profil);
        Task<KonfiguratorProfilDto?> CreateProfileAsync(KonfiguratorCreateProfilRequest request);
        Task<bool> DeleteProfileAsync(int profilId);
        Task<bool> SetDefautProfileAsync(int profilId);
    }
}
