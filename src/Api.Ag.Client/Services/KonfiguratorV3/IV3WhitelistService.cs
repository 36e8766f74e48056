using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;


namespace Api.Ag.Client.Services.KonfiguratorV3
{
    /// <summary>
    /// Whitelist entries per Juwelier. An entry is identified by juwelierId together with
    /// kundennummer, so deleting needs both, while saving takes the whole item.
    /// </summary>
    public interface IV3WhitelistService
    {

        /// <summary>
        /// Load Whitelist for customers.
        /// </summary>
        /// <param name="juwelierId"></param>
        /// <returns></returns>
        Task<List<V3WhitelistItem>> LoadAsync(int juwelierId);

        /// <summary>
        /// Save Whitelist Item
        /// </summary>
        /// <param name="itm"></param>
        /// <returns></returns>
        Task<bool> SaveAsync(V3WhitelistItem itm);

        /// <summary>
        /// Delete Item
        /// </summary>
        /// <param name="juwelierId"></param>
        /// <param name="kundennummer"></param>
        /// <returns></returns>
        Task<bool> DeleteAsync(int juwelierId, int kundennummer);
    }
}
