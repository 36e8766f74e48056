/*
 * Holds two integers, Id and VarianteId, both zero by default.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VariantScheibeDto
{
    public int Id { get; set; }
    public int VarianteId { get; set; }
}
