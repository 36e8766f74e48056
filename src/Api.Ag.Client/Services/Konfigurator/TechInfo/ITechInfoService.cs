using System.Threading.Tasks;
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.TechInfo
{
    /// <summary>
    /// Techninfo service
    /// </summary>
    public interface ITechInfoService
    {
        /// <summary>
        /// Load TechInfo for a deliver
        /// </summary>
        /// <param name="kundeId"></param>
        /// <returns></returns>
        Task<KonfiguratorTechInfoDto> LoadTechInforForKundeAsync(int kundeId);

        /// <summary>
        /// Save/Update tech info
        /// </summary>
        /// <param name="techInfo"></param>
        /// <returns></returns>
        Task<bool> SaveTechInfoAsync(KonfiguratorTechInfoDto techInfo);
    }
}
