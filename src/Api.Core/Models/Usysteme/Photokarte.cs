/*
 * Pairs an integer Id with a nullable Name string.
 */
namespace Api.Core.Models.Usysteme;

public class Photokarte
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
