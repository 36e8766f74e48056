/*
 * Holds two settable doubles, Breite and Zuschlag, both 0.0 until set.
 */
namespace Api.Core.Models.Stammdaten;

public class WeissgoldZuschlag
{
    public double Breite { get; set; }
    public double Zuschlag { get; set; }
}
