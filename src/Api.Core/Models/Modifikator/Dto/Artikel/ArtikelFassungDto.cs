/*
 * Holds two integers, Id and ArtikelId, both zero by default.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelFassungDto
{
    public int Id { get; set; }
    public int ArtikelId { get; set; }
}
