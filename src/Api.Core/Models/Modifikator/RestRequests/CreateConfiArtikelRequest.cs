/*
 * Carries only a nullable Artikelnummer string, null until it is assigned.
 */
namespace Api.Core.Models.Modifikator.RestRequests;

public class CreateConfiArtikelRequest
{
    public string? Artikelnummer { get; set; }
}
