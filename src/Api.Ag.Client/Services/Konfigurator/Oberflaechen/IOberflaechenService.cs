/*
 * Contract for a customer's Oberflaechen: list by customer, add one to a customer, save, and
 * delete by Oberflaeche id and customer id; adding may return null.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.Oberflaechen
{
    public interface IOberflaechenService
    {
        Task<List<KonfiguratorOberflaecheDto>> LoadOberflaechenForKundeAsync(int kundeId);
        Task<KonfiguratorOberflaecheDto?> AddOberflaecheToKundeAsync(KonfiguratorOberflaecheDto oberflaeche, int kundeId);
        Task<bool> SaveOberflaecheAsync(KonfiguratorOberflaecheDto oberflaeche);
        Task<bool> DeleteOberflaecheAsync(int oberflaecheIdn, int kundeId);
    }
}
