using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestResponse.Preisliste;

namespace Api.Ag.Client.Services.Preisliste
{
    /// <summary>
    /// Filter service
    /// </summary>
    public interface IFilterService
    {
        /// <summary>
        /// Get list of artikel filter
        /// </summary>
        /// <returns></returns>
        Task<List<ArtikelFilter>> GetArtikelFilterAsync();

        /// <summary>
        /// Get list of legierung filter
        /// </summary>
        /// <returns></returns>
        Task<List<LegierungFilter>> GetLegierungFilterAsync();

        /// <summary>
        /// Get list of gravur filter
        /// </summary>
        /// <returns></returns>
        Task<List<Gravurfilter>> GetGravurFilterAsync();

        /// <summary>
        /// Gets the sonne mond morgen asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;SonneMondMorgenResponse&gt;&gt;.</returns>
        Task<List<SonneMondMorgenResponse>> GetSonneMondMorgenAsync();

        /// <summary>
        /// Search for filter by name
        /// </summary>
        /// <param name="searchValue"></param>
        /// <returns></returns>
        Task<List<ArtikelFilterExtended>> SearchForFilterAsync(string searchValue);

        /// <summary>
        /// Save artikel filter
        /// </summary>
        /// <param name="artikelFilter"></param>
        /// <returns></returns>
        Task<ArtikelFilter> SaveArtikelFilterAsync(ArtikelFilter artikelFilter);

        /// <summary>
        /// Delete artikel filter by id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        Task<bool> DeleteFilterAsync(int id);
    }
}
