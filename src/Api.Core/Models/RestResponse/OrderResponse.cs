/*
 * Holds one integer Id, zero unless assigned or read from JSON.
 */
namespace Api.Core.Models.RestResponse;

public class OrderResponse
{
    public int Id { get; set; }
}
