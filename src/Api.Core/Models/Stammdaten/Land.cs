/*
 * Carries one integer Landnr and nothing else, zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class Land
{
    public int Landnr { get; set; }
}
