/*
 * Holds a single decimal Preis, zero until set or deserialized.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class SimpleCalculationResult
{
    public decimal Preis { get; set; }
}
