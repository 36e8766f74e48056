/*
 * Holds a single settable integer KundeId, 0 unless a caller sets it.
 */
namespace Api.Core.Models.RestRequests.Konfigurator;

public class CreateKonfiguratorFassungRequest
{
    public int KundeId { get; set; }
}
