/*
 * Holds three integers, Kdnr, CountryId and VerId, each zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class Debitor
{
    public int Kdnr { get; set; }
    public int CountryId { get; set; }
    public int VerId { get; set; }
}
