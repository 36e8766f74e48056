/*
 * Declares an asynchronous contract for listing, loading, saving and deleting Metall records, each
 * identified by an integer id.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Stammdaten.Metall
{
    public interface IMetallService
    {
        Task<List<Api.Core.Models.Stammdaten.Metall>> LoadMetalleAsync();
        Task<Api.Core.Models.Stammdaten.Metall?> LoadMetallAsync(int id);
        /// <summary>
        /// Saving returns a nullable Metall, so callers must handle a null result.
        /// </summary>
        Task<Api.Core.Models.Stammdaten.Metall?> SaveMetallAsync(Api.Core.Models.Stammdaten.Metall data);
        Task<bool> DeleteMetallAsync(int id);
    }
}
