/*
 * Declares async queries for V3Profil lists by name, by id or by both, plus listing names, saving
 * and deleting by id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public interface IV3ProfilService
    {
        Task<List<V3Profil>> LoadAsync();

        Task<List<V3Profil>> LoadByNameAsync(string name);

        Task<List<V3Profil>> LoadByIdAsync(int id);

        Task<List<V3Profil>> LoadByNameAndIdAsync(string name, int id);

        Task<List<string>> LoadNamesAsync();

        Task<int> SaveAsync(V3Profil profile);

        /// <summary>
        /// This overload also takes a juwelierId; both SaveAsync overloads return an int.
        /// </summary>
        Task<int> SaveAsync(V3Profil profile, int juwelierId);

        Task<bool> DeleteAsync(int id);
    }
}
