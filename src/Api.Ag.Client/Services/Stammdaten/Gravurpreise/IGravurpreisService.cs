using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Gravurpreise
{
    /// <summary>
    /// Gravurpreis is a single object with no key; load and save act on that one record.
    /// </summary>
    public interface IGravurpreisService
    {
        /// <summary>
        /// Loads the asynchronous.
        /// </summary>
        /// <returns>Task&lt;Gravurpreis&gt;.</returns>
        Task<Gravurpreis> LoadAsync();

        /// <summary>
        /// Saves the asynchronous.
        /// </summary>
        /// <returns>Task.</returns>
        Task SaveAsync(Gravurpreis preise);
    }
}
