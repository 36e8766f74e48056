/*
 * Holds two integers, Id and VariantFassungId, both zero by default.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VariantSteinDto
{
    public int Id { get; set; }
    public int VariantFassungId { get; set; }
}
