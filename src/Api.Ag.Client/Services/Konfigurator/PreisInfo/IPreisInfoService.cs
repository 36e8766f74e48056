/*
 * Contract to load a customer's price info and save it back, with the save reporting success as a
 * bool.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
namespace Api.Ag.Client.Services.Konfigurator.PreisInfo
{
    public interface IPreisInfoService
    {
        Task<KonfiguratorPreisInfoDto> LoadPreisInforForKundeAsync(int kundeId);
        Task<bool> SavePreisInfoAsync(KonfiguratorPreisInfoDto preisInfo);
    }
}
