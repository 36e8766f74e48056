using Api.Ag.Client.Auth;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Stammdaten.Metall
{
    public interface IMetallService
    {
        Task<List<global::Api.Core.Models.Stammdaten.Metall>> LoadMetalleAsync();
        Task<global::Api.Core.Models.Stammdaten.Metall?> LoadMetallAsync(int id);
        Task<global::Api.Core.Models.Stammdaten.Metall?> SaveMetallAsync(global::Api.Core.Models.Stammdaten.Metall data);
        Task<bool> DeleteMetallAsync(int id);
    }
}
