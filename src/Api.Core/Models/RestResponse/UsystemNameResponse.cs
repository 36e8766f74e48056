/*
 * Holds one nullable string, Name, which is null on a new instance.
 */
namespace Api.Core.Models.RestResponse;

public class UsystemNameResponse
{
    public string? Name { get; set; }
}
