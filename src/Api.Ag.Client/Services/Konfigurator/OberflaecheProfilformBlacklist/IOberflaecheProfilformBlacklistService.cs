/*
 * Contract for the Profilform blacklist of one Oberflaeche; listing and adding use the Oberflaeche
 * id, and adding returns the entry id that removal takes.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.OberflaecheProfilformBlacklist
{
    public interface IOberflaecheProfilformBlacklistService
    {
        Task<List<KonfiguratorOberflaecheProfilBlacklistItemDto>> LoadOberflaecheProfilformBlacklistForKundeAsync(int oberflaecheId);
        Task<int> AddOberflaecheProfilformBlacklistItemsAsync(int oberflaecheId, int profilformId);
        Task<bool> RemoveOberflaecheProfilformBlacklistItemAsync(int blacklistId);
    }
}
