/*
 * Holds one settable integer Id, 0 on a freshly constructed instance.
 */
namespace Api.Core.Models.Konfigurator.v4.RestResponse;

public class KonfiguratorKundeResponse
{
    public int Id { get; set; }
}
