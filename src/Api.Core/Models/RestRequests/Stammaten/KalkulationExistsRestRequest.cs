/*
 * Carries only a nullable Artikel string, null until it is assigned.
 */
namespace Api.Core.Models.RestRequests.Stammaten;

public class KalkulationExistsRestRequest
{
    public string? Artikel { get; set; }
}
