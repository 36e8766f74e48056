/*
 * Holds two integers, Id and Kdnr, both zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenListe
{
    public int Id { get; set; }
    public int Kdnr { get; set; }
}
