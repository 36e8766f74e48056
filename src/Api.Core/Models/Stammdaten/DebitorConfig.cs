/*
 * Carries one integer Kdnr and nothing else, zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class DebitorConfig
{
    public int Kdnr { get; set; }
}
