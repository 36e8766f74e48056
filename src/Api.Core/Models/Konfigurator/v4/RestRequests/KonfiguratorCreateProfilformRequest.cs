/*
 * Holds an integer KundeId and an optional, nullable Name string.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorCreateProfilformRequest
{
    public int KundeId { get; set; }
    public string? Name { get; set; }
}
