using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Kundenumsatz;

/// <summary>
/// Sales data per kdnr as one KundenUmsatz; LoadAllAsync returns all of them as a list.
/// </summary>
public interface IKundenUmsatzService
{
    /// <summary>
    /// Loads sales data for specified kundenummer
    /// </summary>
    /// <param name="kdnr"></param>
    /// <returns></returns>
    Task<KundenUmsatz> LoadUmsatzAsync(int kdnr);

    /// <summary>
    /// Loads all available sales data
    /// </summary>
    /// <returns></returns>
    Task<List<KundenUmsatz>> LoadAllAsync();
}
