/*
 * Contract for a customer's Memoires: list by customer, add one to a customer, and delete by the
 * Memoire's own id.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.Memoires
{
    public interface IMemoireService
    {
        Task<List<KonfiguratorMemoireDto>> LoadMemoiresForKundeAsync(int kundeid);
        Task<KonfiguratorMemoireDto?> AddMemoireAsync(KonfiguratorMemoireDto memoire, int kundeid);
        Task<bool> DeleteMemoireAsync(int id);
    }
}
