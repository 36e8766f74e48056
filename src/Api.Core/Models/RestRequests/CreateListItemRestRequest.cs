/*
 * Carries one integer Kdnr and nothing else, zero by default.
 */
namespace Api.Core.Models.RestRequests;

public class CreateListItemRestRequest
{
    public int Kdnr { get; set; }
}
