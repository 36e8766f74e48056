/*
 * Declares asynchronous loading of Waehrung records, either as a full list or as a single nullable
 * record selected by waenr.
 */
using Api.Ag.Client.Auth;
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Ag.Client.Services.Stammdaten.Waehrungen
{
    public interface IWaehrungsService
    {
        Task<List<Waehrung>> LoadWaehrungenAsync();
        Task<Waehrung?> LoadWaehrungAsync(int waenr);
    }
}
