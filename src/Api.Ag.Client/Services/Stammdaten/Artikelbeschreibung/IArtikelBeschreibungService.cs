/*
 * Declares one async call that loads a BeschreibungsKatalog by its bknr number.
 */
using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Artikelbeschreibung
{
    public interface IArtikelBeschreibungService
    {
        Task<BeschreibungsKatalog> LoadBeschreibungByIdAsync(int bknr);
    }
}
