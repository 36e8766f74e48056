/*
 * Declares async list, load by nr, save and delete of V3Metall; SaveAsync returns a V3Metall, not
 * a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public interface IV3MetallService
    {
        Task<List<V3Metall>> LoadAsync();

        Task<V3Metall> LoadAsync(int nr);

        Task<V3Metall> SaveAsync(V3Metall metall);

        Task<bool> DeleteAsync(int nr);
    }
}
