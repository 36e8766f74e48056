/*
 * Holds one nullable byte array, Data, null until a caller assigns it.
 */
namespace Api.Core.Models.RestRequests.Etiketten;

public class EtikettenPrintResponse
{
    public byte[]? Data { get; set; }
}
