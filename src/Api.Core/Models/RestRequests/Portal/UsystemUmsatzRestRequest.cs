/*
 * Carries one integer Kdnr and nothing else, zero by default.
 */
namespace Api.Core.Models.RestRequests.Portal;

public class UsystemUmsatzRestRequest
{
    public int Kdnr { get; set; }
}
