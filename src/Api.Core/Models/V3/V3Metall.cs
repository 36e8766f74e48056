/*
 * Carries one integer Nr and nothing else, zero by default.
 */
namespace Api.Core.Models.V3;

public class V3Metall
{
    public int Nr { get; set; }
}
