/*
 * Holds two settable integers, KundeId and Typ, both 0 until set.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class LoadSteinRequest
{
    public int KundeId { get; set; }
    public int Typ { get; set; }
}
