/*
 * Pairs an integer Id with a nullable Name string.
 */
namespace Api.Core.Models.Preisliste;

public class ArtikelFilter
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
