/*
 * Carries only a nullable Kundenlegierung string, null until it is assigned.
 */
namespace Api.Core.Models.RestRequests.Stammaten;

public class KalkulationLegierungExistsRestRequest
{
    public string? Kundenlegierung { get; set; }
}
