/*
 * Declares asynchronous access to UsystemData entries grouped under a name: listing, saving,
 * deleting by name plus artikelnummer, and searching by expression.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.RestRequests;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Usysteme
{
    public interface IUsystemDataService
    {
        Task<List<UsystemData>> LoadAllAsync(string name);
        Task<UsystemData?> SaveAsync(UsystemData data);
        Task<bool> DeleteAsync(string name, string artikelnummer);
        /// <summary>
        /// When the caller omits max, it defaults to 100.
        /// </summary>
        Task<List<UsystemData>> SearchAsync(string suchausdruck, int max = 100);    

    }
}
