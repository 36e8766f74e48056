using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    /// <summary>
    /// V3 Juwelier records keyed by an int juwelierId, the same key the V3 config, metal price,
    /// stone and whitelist services take. Save reports success as a bool instead of returning the
    /// record.
    /// </summary>
    public interface IV3JuwelierService
    {
        /// <summary>
        /// Get All Juweliere where jweliernumber = kundennummer
        /// </summary>
        /// <returns></returns>
        Task<List<V3Juwelier>> LoadAllAsync();

        /// <summary>
        /// Get Juwelier Details
        /// </summary>
        /// <param name="juwelierId"></param>
        /// <returns></returns>
        Task<V3Juwelier> LoadAsync(int juwelierId);

        /// <summary>
        /// Save Juwelier
        /// </summary>
        /// <param name="juwelier"></param>
        /// <returns></returns>
        Task<bool> SaveAsync(V3Juwelier juwelier);

        /// <summary>
        /// Deletes a Juwelier
        /// </summary>
        /// <param name="juwelierId"></param>
        /// <returns></returns>
        Task<bool> DeleteAsync(int juwelierId);
    }
}
