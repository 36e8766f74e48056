/*
 * Holds one integer Id, zero unless assigned or read from JSON.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorKundeSaveRequest
{
    public int Id { get; set; }
}
