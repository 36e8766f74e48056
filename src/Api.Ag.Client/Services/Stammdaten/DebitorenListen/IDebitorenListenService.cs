using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Services.Stammdaten.DebitorenListen;

/// <summary>
/// Kundenlisten: a list head is created from a request, then filled item by item. DeleteListAsync
/// takes a list id, while RemoveItemFromListAsync takes a single item id. GetKundenListItemsAsync
/// returns KundenListe objects, not KundenListeItem.
/// </summary>
public interface IDebitorenListenService
{
    /// <summary>
    /// Create Kundenliste
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    Task<KundenListe> CreateKundenListeAsync(CreateListItemRestRequest request);

    /// <summary>
    /// Add List Item
    /// </summary>
    /// <param name="request"></param>
    /// <returns></returns>
    Task<KundenListeItem> AddListItemToListAsync(KundenListeItem request);

    /// <summary>
    /// Delete List
    /// </summary>
    /// <param name="listid"></param>
    /// <returns></returns>
    Task<bool> DeleteListAsync(int listid);

    /// <summary>
    /// Get KundenListen head for Kunde
    /// </summary>
    /// <param name="kdnr"></param>
    /// <returns></returns>
    Task<List<KundenListe>> GetKundenListsAsync(int kdnr);

    /// <summary>
    /// Get kundenliste for specified id
    /// </summary>
    /// <param name="listId"></param>
    /// <returns></returns>
    Task<List<KundenListe>> GetKundenListItemsAsync(int listId);

    /// <summary>
    /// Remove single customer from list
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task<bool> RemoveItemFromListAsync(int id);

}
