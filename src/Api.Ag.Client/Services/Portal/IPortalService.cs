using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Portal;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestResponse.Portal;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Portal
{
    /// <summary>
    /// IPortal Service
    /// </summary>
    public interface IPortalService
    {
        /// <summary>
        /// Load Usystem-Reporting data from kunde
        /// </summary>
        /// <param name="kdnr"></param>
        /// <returns></returns>
        Task<List<Usystem>> LoadUsystemeFromKundeAsync(int kdnr);

        /// <summary>
        /// Load Usystem-Reporting data from kunde
        /// </summary>
        /// <param name="kdnr"></param>
        /// <returns></returns>
        Task<List<Usystem>> LoadUsystemeFromKundeAsync(int kdnr, int mand);

        /// <summary>
        /// Load Mitbewerber data
        /// </summary>
        /// <param name="mand"></param>
        /// <returns></returns>
        Task<List<Mitbewerber>> LoadMitbewerberAsync(int mand);

        /// <summary>
        /// Load Usystem-Reporting data from kunde
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<List<UsystemUmsatzRestResponse>> LoadUsystemUmsatzFromKundeAsync(UsystemUmsatzRestRequest request);

        /// <summary>
        /// Load Mitbewerberdaten
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<List<KundenMitbewerber>> LoadMitbewerberDataAsync(MitbewerberRequest request);

        /// <summary>
        /// Load WebContact
        /// </summary>
        /// <param name="kdnr"></param>
        /// <returns></returns>
        Task<WebContactItem> LoadWebContactAsync(int kdnr);
    }
}
