/*
 * Holds one settable integer, Bknr, which is 0 until assigned.
 */
namespace Api.Core.Models.Stammdaten;

public class BeschreibungsKatalog
{
    public int Bknr { get; set; }
}
