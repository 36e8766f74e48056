/*
 * Inherits Id and Name from ArtikelFilter and adds nothing further.
 */
namespace Api.Core.Models.Preisliste;

public class ArtikelFilterExtended : ArtikelFilter
{
}
