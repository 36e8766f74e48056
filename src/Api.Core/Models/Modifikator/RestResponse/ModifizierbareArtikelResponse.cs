/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.Modifikator.RestResponse;

public class ModifizierbareArtikelResponse
{
    public int Id { get; set; }
}
