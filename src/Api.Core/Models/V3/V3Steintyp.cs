/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.V3;

public class V3Steintyp
{
    public int Id { get; set; }
}
