/*
 * Holds an integer Type and a double Carat, both zero by default.
 */
namespace Api.Core.Models.Preisliste;

public class Stein
{
    public int Type { get; set; }
    public double Carat { get; set; }
}
