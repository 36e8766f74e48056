/*
 * Holds two integers, Id and ArtikelFassungId, both zero by default.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelSteinDto
{
    public int Id { get; set; }
    public int ArtikelFassungId { get; set; }
}
