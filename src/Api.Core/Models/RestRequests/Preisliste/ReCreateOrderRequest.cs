/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.RestRequests.Preisliste;

public class ReCreateOrderRequest
{
    public int Id { get; set; }
}
