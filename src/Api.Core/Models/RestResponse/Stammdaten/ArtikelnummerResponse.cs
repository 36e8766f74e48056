/*
 * Carries only a nullable Artikelnummer string, null until it is assigned.
 */
namespace Api.Core.Models.RestResponse.Stammdaten;

public class ArtikelnummerResponse
{
    public string? Artikelnummer { get; set; }
}
