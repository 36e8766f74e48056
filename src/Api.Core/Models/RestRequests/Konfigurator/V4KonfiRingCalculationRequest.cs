/*
 * Holds three decimals, Ringweite, Breite and Staerke, each zero by default.
 */
namespace Api.Core.Models.RestRequests.Konfigurator;

public class V4KonfiRingCalculationRequest
{
    public decimal Ringweite { get; set; }
    public decimal Breite { get; set; }
    public decimal Staerke { get; set; }
}
