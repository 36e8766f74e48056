/*
 * Holds one nullable string, Artikelnummer, which is null until assigned.
 */
namespace Api.Core.Models.Stammdaten;

public class CncArtikel
{
    public string? Artikelnummer { get; set; }
}
