/*
 * Holds two integers, JuwelierId and MaterialId, both zero by default.
 */
namespace Api.Core.Models.V3;

public class V3MetallPreis
{
    public int JuwelierId { get; set; }
    public int MaterialId { get; set; }
}
