/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.Modifikator.Dto.Artikel;

public class ArtikelRenderFileModelDto
{
    public int Id { get; set; }
}
