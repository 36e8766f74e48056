/*
 * Declares one async call that loads the Feingehalt list and takes no parameters.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Feingehalt
{
    /// <summary>
    /// The return type is qualified as Core.Models.Stammdaten.Feingehalt because inside this
    /// namespace the bare name Feingehalt refers to the namespace.
    /// </summary>
    public interface IFeingehaltService
    {
        /// <summary>
        /// Loads all feingehalte asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;Feingehalt&gt;&gt;.</returns>
        Task<List<Core.Models.Stammdaten.Feingehalt>> LoadAllFeingehalteAsync();
    }
}
