/*
 * Declares one async call that returns the Artikelgruppe list and takes no parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.Artikelgruppen
{
    public interface IArtikelgruppenService
    {
        Task<List<Artikelgruppe>> LoadArtikelgruppenAsync();
    }
}
