/*
 * Carries only a nullable SearchValue string, null until it is assigned.
 */
namespace Api.Core.Models.RestRequests;

public class ArtikelSucheRestRequest
{
    public string? SearchValue { get; set; }
}
