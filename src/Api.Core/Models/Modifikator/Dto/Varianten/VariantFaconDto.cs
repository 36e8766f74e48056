/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VariantFaconDto
{
    public int Id { get; set; }
}
