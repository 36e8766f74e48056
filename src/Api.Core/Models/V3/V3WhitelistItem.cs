/*
 * Holds two integers, JuwelierId and Kundennummer, both zero by default.
 */
namespace Api.Core.Models.V3;

public class V3WhitelistItem
{
    public int JuwelierId { get; set; }
    public int Kundennummer { get; set; }
}
