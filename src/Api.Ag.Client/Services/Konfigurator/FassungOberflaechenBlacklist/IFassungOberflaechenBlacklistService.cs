/*
 * Contract for the Oberflaeche blacklist of one Fassung; add and remove are keyed by Fassung id
 * and type, so no separate entry id is needed.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.FassungOberflaechenBlacklist
{
    public interface IFassungOberflaechenBlacklistService
    {
        Task<List<KonfiguratorOberflaecheBlacklistItemDto>> LoadBlacklistOberflaechenItemsAsync(int fassungId);
        Task<bool> AddOberflaechenToBlacklistAsync(int fassungId, int typ);
        Task<bool> RemoveOberflaecheFromBlacklistAsync(int fassungId, int typ);
    }
}
