using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.RestRequests.Stammaten;

namespace Api.Ag.Client.Services.Stammdaten.CalculationData
{
    /// <summary>
    /// Calculation service
    /// </summary>
    public interface ICalculationDataService
    {
        /// <summary>
        /// Exists calculation specified by artikel/confi
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<bool> KalkulationExistAsync(KalkulationExistsRestRequest request);

        /// <summary>
        /// Exists calculation specified by kundenlegierung
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        Task<bool> KalkulationExistAsync(KalkulationLegierungExistsRestRequest request);

        /// <summary>
        /// Get all calculation artikel
        /// </summary>
        /// <returns></returns>
        Task<List<string>> GetAllKalkulationArtikel();
    }
}
