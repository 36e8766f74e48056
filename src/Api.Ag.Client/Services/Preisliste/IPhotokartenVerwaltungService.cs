using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Usysteme;

namespace Api.Ag.Client.Services.Preisliste;

/// <summary>
/// Manages photokarten and their artikel. Artikel are loaded by the photokarte name, but saved via
/// PhotokarteData and deleted by an int id. Both saves return an int, and both deletes return no
/// result.
/// </summary>
public interface IPhotokartenVerwaltungService
{
    /// <summary>
    /// Load photokarten
    /// </summary>
    /// <returns></returns>
    Task<List<Photokarte>> LoadPhotokartenAsync();

    /// <summary>
    /// Saves a photokarte
    /// </summary>
    /// <param name="photokarte"></param>
    /// <returns></returns>
    Task<int> SavePhotokarteAsync(Photokarte photokarte);

    /// <summary>
    /// Deletes the specified photokarte
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task DeletePhotokarteAsync(int id);

    /// <summary>
    /// Loads artikel for specified photokarte
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    Task<List<PhotokarteData>> LoadArtikelAsync(string name);

    /// <summary>
    /// Saves artikel to photokarte
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    Task<int> SaveArtikelAsync(PhotokarteData data);

    /// <summary>
    /// Deletes the artikel from photokarte
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    Task DeleteArtikelAsync(int id);
}
