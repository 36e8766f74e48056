/*
 * Holds two nullable strings, Name and Artikelnummer, both null by default.
 */
namespace Api.Core.Models.Usysteme;

public class UsystemData
{
    public string? Name { get; set; }
    public string? Artikelnummer { get; set; }
}
