/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.RestRequests;

public class ArtikelRestRequest
{
    public int Id { get; set; }
}
