/*
 * Carries one integer Waenr and nothing else, zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class Waehrung
{
    public int Waenr { get; set; }
}
