/*
 * Holds two integers, Id and Agr, both zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class ArtikelBase
{
    public int Id { get; set; }
    public int Agr { get; set; }
}
