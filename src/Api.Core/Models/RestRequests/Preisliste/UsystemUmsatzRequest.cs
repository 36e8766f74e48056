/*
 * Holds an integer Kdnr and a nullable string Name, null by default.
 */
namespace Api.Core.Models.RestRequests.Preisliste;

public class UsystemUmsatzRequest
{
    public int Kdnr { get; set; }
    public string? Name { get; set; }
}
