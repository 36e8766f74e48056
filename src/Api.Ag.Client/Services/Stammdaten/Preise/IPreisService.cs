/*
 * Declares asynchronous price lookups. A whole price list for a basis id can come back either as
 * ArtikelPreisItem objects or as a JSON file response. Prices, price info and pair prices are each
 * selected by their own request model, and basis ids can be queried.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Stammdaten.Preise
{
    public interface IPreisService
    {
        Task<List<ArtikelPreisItem>> LoadAllPreiseAsync(int basisid);
        Task<JsonFileRestResponse?> LoadAllPreiseByFileAsync(int basisd);

        Task<List<ArtikelPreisItem>> LoadPreiseAsync(ArtikelPreisRestRequest request);
        Task<List<ArtikelPreisItem>> LoadArtikelPreisinfoAsync(ArtikelPreisInfoRestRequest request);
        Task<List<ArtikelPreisItem>> LoadPaarpreiseAsync(PaarpreisRestRequest request);
        /// <summary>
        /// Returns a single basis id, while LoadAllBasisAsync returns a list of ids.
        /// </summary>
        Task<int> LoadCurrentBasisAsync();
        Task<List<int>> LoadAllBasisAsync();
    }
}
