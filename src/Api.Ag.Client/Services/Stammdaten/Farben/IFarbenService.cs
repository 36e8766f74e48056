/*
 * Declares one async call that loads the MetallFarbe list and takes no filter parameters.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Farben
{
    /// <summary>
    /// Read-only: no save or delete call is declared here.
    /// </summary>
    public interface IFarbenService
    {
        /// <summary>
        /// Loads all farben asynchronous.
        /// </summary>
        /// <returns>Task&lt;List&lt;MetallFarbe&gt;&gt;.</returns>
        Task<List<MetallFarbe>> LoadAllFarbenAsync();
    }
}
