using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.ArtikelZusatz
{
    /// <summary>
    /// Artikel zut service
    /// </summary>
    public interface IArtikelZusatzService
    {
        /// <summary>
        /// Loads all artikel zusatz async.
        /// </summary>
        /// <returns></returns>
        Task<List<ArtikelZusatzText>> LoadAllArtikelZusatzAsync();

        /// <summary>
        /// Save single artikel zusatz
        /// </summary>
        /// <param name="zusatzText"></param>
        /// <returns></returns>
        Task SaveArtikelZusatzAsync(ArtikelZusatzText zusatzText);

        /// <summary>
        /// Save a list of artikel zusatz text.
        /// </summary>
        /// <param name="zusatzTexte"></param>
        /// <returns></returns>
        Task SaveArtikelZusatzListAsync(List<ArtikelZusatzText> zusatzTexte);
    }
}
