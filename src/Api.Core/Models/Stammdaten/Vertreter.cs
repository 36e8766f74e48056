/*
 * Carries one integer Vernr and nothing else, zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class Vertreter
{
    public int Vernr { get; set; }
}
