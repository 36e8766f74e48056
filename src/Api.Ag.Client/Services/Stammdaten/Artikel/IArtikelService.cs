/*
 * Declares async reads of article master data: ArtikelBase lists, lookups and searches by request
 * objects, CNC articles, Farbverlauf models and a JSON file response.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.RestResponse.Stammdaten;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Artikel
{
    /// <summary>
    /// Artikel service
    /// </summary>
    public interface IArtikelService
    {
        Task<List<ArtikelBase>> LoadAllArtikelAsync();

        Task<List<ArtikelBase>> LoadArtikelByArtikelgruppeAsync(int agr);

        Task<List<ArtikelBase>> LoadSublimaAsync();

        Task<List<ArtikelSonneMondModel>> LoadArtikelFarbverlaufAsync();

        /// <summary>
        /// Returns a JsonFileRestResponse rather than a typed list.
        /// </summary>
        Task<JsonFileRestResponse> LoadAllByJsonFileAsync();

        /// <summary>
        /// Takes an ArtikelRestRequest rather than a plain id and returns one ArtikelBase.
        /// </summary>
        Task<ArtikelBase> LoadArtikelByIdAsync(ArtikelRestRequest request);

        Task<List<ArtikelBase>> SearchArtikelAsync(ArtikelSucheRestRequest request);

        Task<List<CncArtikel>> LoadAllCncArtikelAsync();

        /// <summary>
        /// Looks up a single CNC article by its artikelnummer string.
        /// </summary>
        Task<CncArtikel> LoadCncArtikelAsync(string artikelnummer);

        /// <summary>
        /// Load all articles
        /// </summary>
        /// <returns></returns>
        Task<List<ArtikelnummerResponse>> LoadAllArtikelnummernAsync();
    }
}
