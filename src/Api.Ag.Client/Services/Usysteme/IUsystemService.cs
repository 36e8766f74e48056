/*
 * Declares asynchronous management of Usystem records keyed by a string name: loading all of them
 * or one, listing names, saving and deleting.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.RestResponse;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Ag.Client.Services.Usysteme
{
    public interface IUsystemService
    {
        Task<List<Usystem>> LoadUsystemeAsync();
        Task<Usystem?> LoadUsystemAsync(string name);
        /// <summary>
        /// Still returns a Task despite lacking the Async suffix.
        /// </summary>
        Task<List<UsystemNameResponse>?> LoadUsystemNames();
        Task<Usystem?> SaveUsystemAsync(Usystem usystem);
        Task<bool> DeleteUsystemAsync(string name);
    }
}
