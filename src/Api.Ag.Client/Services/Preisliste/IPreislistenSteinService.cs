using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Preisliste;

namespace Api.Ag.Client.Services.Preisliste;

/// <summary>
/// Preisliste stones are identified by type and carat: LoadStonesByTypeAsync filters on type, and
/// DeleteStoneAsync needs both values. SaveStoneAsync returns the stone rather than a bool.
/// </summary>
public interface IPreislistenSteinService
{
    /// <summary>
    /// Load all configured stones
    /// </summary>
    /// <returns></returns>
    Task<List<Stein>> LoadAllStonesAsync();

    /// <summary>
    /// Load all stones by specified type
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    Task<List<Stein>> LoadStonesByTypeAsync(int type);

    /// <summary>
    /// Save changes for stone
    /// </summary>
    /// <param name="stone"></param>
    /// <returns></returns>
    Task<Stein> SaveStoneAsync(Stein stone);

    /// <summary>
    /// Delete stone entry
    /// </summary>
    /// <param name="type"></param>
    /// <param name="carat"></param>
    /// <returns></returns>
    Task<bool> DeleteStoneAsync(int type, double carat);

    /// <summary>
    /// Load all stonetype
    /// </summary>
    /// <returns></returns>
    Task<List<SteinTyp>> LoadAllStoneTypesAsync();
}
