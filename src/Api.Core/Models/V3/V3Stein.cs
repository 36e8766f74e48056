/*
 * Holds integers JuwelierId and Typ plus a double Carat value.
 */
namespace Api.Core.Models.V3;

public class V3Stein
{
    public int JuwelierId { get; set; }
    public int Typ { get; set; }
    public double Carat { get; set; }
}
