using System.Threading.Tasks;
using System.Collections.Generic;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Farbzuschlaege
{
    /// <summary>
    /// Read-only surcharge lookups. A single FarbZuschlag is found by farbnr plus breite; weissgold
    /// surcharges come as a separate type.
    /// </summary>
    public interface IFarbzuschlagService
    {
        /// <summary>
        /// Loads the farb zuschlag asynchronous.
        /// </summary>
        /// <param name="farbnr">The farbnr.</param>
        /// <param name="breite">The breite.</param>
        /// <returns>Task&lt;FarbZuschlag&gt;.</returns>
        Task<FarbZuschlag> LoadFarbZuschlagAsync(int farbnr, double breite);

        /// <summary>
        /// Loads the farb zuschlaege asynchronous.
        /// </summary>
        /// <param name="farbnr">The farbnr.</param>
        /// <returns>Task&lt;List&lt;FarbZuschlag&gt;&gt;.</returns>
        Task<List<FarbZuschlag>> LoadFarbZuschlaegeAsync(int farbnr);

        /// <summary>
        /// This overload has no farbnr and returns surcharges for every colour.
        /// </summary>
        Task<List<FarbZuschlag>> LoadFarbZuschlaegeAsync();

        /// <summary>
        /// Loads all weissgold zuschlaege asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;WeissgoldZuschlag&gt;&gt;.</returns>
        Task<List<WeissgoldZuschlag>> LoadAllWeissgoldZuschlaegeAsync();
    }
}
