/*
 * Holds an integer Farbnr and two doubles, Breite and Zuschlag, all zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class FarbZuschlag
{
    public int Farbnr { get; set; }
    public double Breite { get; set; }
    public double Zuschlag { get; set; }
}
