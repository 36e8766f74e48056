/*
 * Holds raw bytes in nullable Data, sent as a base64 JSON string.
 */
namespace Api.Core.Models.RestResponse;

public class JsonFileRestResponse
{
    public byte[]? Data { get; set; }
}
