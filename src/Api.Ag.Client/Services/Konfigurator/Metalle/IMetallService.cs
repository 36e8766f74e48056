/*
 * Contract for a customer's metals: list them, load one by customer and metal id, and save a
 * metal.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.Metalle
{
    public interface IMetallService
    {
        Task<List<KonfiguratorMetallDto>> LoadMetalleFromKundeAsync(int kundeid);
        Task<KonfiguratorMetallDto?> LoadMetallAsync(int kundeId, int metallId);
        Task<bool> SaveMetallAsync(KonfiguratorMetallDto metall);
    }
}
