/*
 * Carries one integer JuwelierId and nothing else, zero by default.
 */
namespace Api.Core.Models.V3;

public class V3Config
{
    public int JuwelierId { get; set; }
}
