/*
 * Holds a single integer ProfilformId, left 0 unless the caller sets it.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorCreateProfilRequest
{
    public int ProfilformId { get; set; }
}
