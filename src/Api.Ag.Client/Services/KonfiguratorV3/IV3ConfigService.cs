using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    /// <summary>
    /// V3 konfigurator config
    /// </summary>
    public interface IV3ConfigService
    {
        /// <summary>
        /// Load All Configs
        /// </summary>
        /// <returns></returns>
        Task<List<V3Config>> LoadAllAsync();
        /// <summary>
        /// Load Config for juwelier
        /// </summary>
        /// <param name="juwelierId"></param>
        /// <returns></returns>
        Task<V3Config> LoadAsync(int juwelierId);

        /// <summary>
        /// Save V3 Config
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        Task<V3Config> SaveAsync(V3Config config);

        /// <summary>
        /// Delete Config
        /// </summary>
        /// <param name="juwelierId"></param>
        /// <returns></returns>
        Task<bool> DeleteAsync(int juwelierId);

    }
}
