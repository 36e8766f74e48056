/*
 * Carries a nullable byte array Data, which System.Text.Json encodes as base64.
 */
namespace Api.Core.Models.RestResponse;

public class PhotokartenPdfResponse
{
    public byte[]? Data { get; set; }
}
