using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.Usysteme;

namespace Api.Ag.Client.Services.Preisliste;

public interface IPreislistenService
{
    /// <summary>
    /// Loads available photokarten.
    /// </summary>
    /// <returns>
    /// The list of available photokarten.
    /// </returns>
    Task<List<Photokarte>> GetAvailablePhotokartenAsync();

    /// <summary>
    /// Get preisliste config
    /// </summary>
    /// <returns></returns>
    Task<ConfigPreisliste?> GetPreislisteConfigAsync();

    /// <summary>
    /// Persists the preisliste config and reports success. GetPreislisteConfigAsync returns a
    /// nullable config, so callers must handle null.
    /// </summary>
    Task<bool> SavePreislisteConfigAsync(ConfigPreisliste request);

}
