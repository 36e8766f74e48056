/*
 * Declares async load, save and delete of V3MetallPreis entries, keyed by juwelierId for lists and
 * by juwelierId plus materialId for one entry.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public interface IV3MetallPreisService
    {
        Task<List<V3MetallPreis>> LoadAsync(int juwelierId);
        Task<V3MetallPreis> LoadAsync(int juwelierId, int materialId);
        Task<bool> SaveAsync(V3MetallPreis preis);
        Task<bool> DeleteAsync(int juwelierId, int materialId);
    }
}
