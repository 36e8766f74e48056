/*
 * Carries one integer KundeId and nothing else, zero by default.
 */
namespace Api.Core.Models.RestRequests.Konfigurator;

public class KonfiguratorKundeSternenhimmelCreateRequest
{
    public int KundeId { get; set; }
}
