using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    /// <summary>
    /// V3 Gemstone types
    /// </summary>
    public interface IV3SteinTypService
    {
        /// <summary>
        /// Load all types.
        /// </summary>
        /// <returns></returns>
        Task<List<V3Steintyp>> LoadAsync();

        /// <summary>
        /// Get gemstone type by id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<V3Steintyp> LoadAsync(int id);

        /// <summary>
        /// Save concifguration for gemstone type.
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        Task<bool> SaveAsync(V3Steintyp typ);

        /// <summary>
        /// Deletes a gemstone type.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<bool> DeleteAsync(int id);

    }
}
