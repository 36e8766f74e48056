using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Debitoren
{

    /// <summary>
    /// Debitoren service
    /// </summary>
    public interface IDebitorenService
    {
        /// <summary>
        /// Loads the debitor asynchronous.
        /// </summary>
        /// <param name="kdnr">The kdnr.</param>
        /// <returns>Task&lt;Debitor&gt;.</returns>
        Task<Debitor> LoadDebitorAsync(int kdnr);


        /// <summary>
        /// Loads the debitoren asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;Debitor&gt;&gt;.</returns>
        Task<List<Debitor>> LoadDebitorenAsync();

        /// <summary>
        /// Load Debitoren (Kunden) by Country
        /// </summary>
        /// <param name="countryId"></param>
        /// <returns></returns>
        Task<List<Debitor>> LoadDebitorenByCountryAsync(int countryId);

        /// <summary>
        /// Load Debitoren (Kunden) by Vertreter
        /// </summary>
        /// <param name="verId"></param>
        /// <returns></returns>
        Task<List<Debitor>> LoadDebitorenByVertreterAsync(int verId);

        /// <summary>
        /// Lists Debitoren for use in map
        /// </summary>
        /// <returns></returns>
        Task<List<DebitorGeo>> LoadDebitorenWithGeoAsync();
    }
}
