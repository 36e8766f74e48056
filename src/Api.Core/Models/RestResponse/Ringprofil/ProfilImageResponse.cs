/*
 * Holds raw bytes in nullable Data, sent as a base64 JSON string.
 */
namespace Api.Core.Models.RestResponse.Ringprofil;

public class ProfilImageResponse
{
    public byte[]? Data { get; set; }
}
