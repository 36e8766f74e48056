/*
 * Declares async access to V3Stein entries for a juwelier, narrowed first by typ and then by carat
 * to a single entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public interface IV3SteinService
    {
        Task<List<V3Stein>> LoadAsync(int juwelierid);

        Task<List<V3Stein>> LoadAsync(int juwelierid, int typ);

        Task<V3Stein> LoadAsync(int juwelierid, int typ, double carat);

        Task<bool> SaveAsync(V3Stein stone);

        /// <summary>
        /// Uses the same three-part key as the single-entry LoadAsync.
        /// </summary>
        Task<bool> DeleteAsync(int juwelierid, int typ, double carat);
    }
}
