/*
 * Declares asynchronous loading of Vertreter records, either as a whole list or as one record by
 * its integer vernr.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Stammdaten.Vertreter
{
    public interface IVertreterService
    {
        Task<List<Api.Core.Models.Stammdaten.Vertreter>> LoadVertreterAsync();
        /// <summary>
        /// This overload differs only by parameter, and its nullable result lets a missing record
        /// come back as null.
        /// </summary>
        Task<Api.Core.Models.Stammdaten.Vertreter?> LoadVertreterAsync(int vernr);
    }
}
