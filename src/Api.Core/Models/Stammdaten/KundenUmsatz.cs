/*
 * Holds a single settable integer Kdnr, which is 0 until set.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenUmsatz
{
    public int Kdnr { get; set; }
}
