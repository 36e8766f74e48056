/*
 * Pairs an integer Id with a nullable Artikelnummer string.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelDto
{
    public int Id { get; set; }
    public string? Artikelnummer { get; set; }
}
