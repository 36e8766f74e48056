/*
 * Contract to load the configurator sales overview for a customer number, or null.
 */
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.Statistik
{
    public interface IStatistikService
    {
        Task<KonfiguratorUmsatzUebersichtDto?> LoadKonfiguratorUmsatzUebersichtAsync(int kdnr);
    }
}
