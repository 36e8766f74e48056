using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.DebitorConfig;

/// <summary>
/// The type is fully qualified because this namespace is also named DebitorConfig. Saving returns
/// the stored config.
/// </summary>
public interface IDebitorenConfigService
{
    /// <summary>
    /// Loads debitor config as configured by a interface (i.e. WTV OpenApi)
    /// </summary>
    /// <param name="kdnr"></param>
    /// <returns></returns>
    Task<Api.Core.Models.Stammdaten.DebitorConfig> LoadDebitorConfigAsync(int kdnr);

    /// <summary>
    /// Save changes to Debitor config
    /// </summary>
    /// <param name="config"></param>
    /// <returns></returns>
    Task<Api.Core.Models.Stammdaten.DebitorConfig> SaveDebitorConfigAsync(Api.Core.Models.Stammdaten.DebitorConfig config);
}
