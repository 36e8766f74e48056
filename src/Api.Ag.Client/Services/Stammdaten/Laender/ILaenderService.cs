using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Laender;

/// <summary>
/// Read-only country data; a single Land is fetched by its landnr.
/// </summary>
public interface ILaenderService
{
    /// <summary>
    /// Loads all available Laender
    /// </summary>
    /// <returns></returns>
    Task<List<Land>> LoadLaenderAsync();

    /// <summary>
    /// Loads characteristics for specified country
    /// </summary>
    /// <param name="landnr"></param>
    /// <returns></returns>
    Task<Land> LoadLandAsync(int landnr);
}
