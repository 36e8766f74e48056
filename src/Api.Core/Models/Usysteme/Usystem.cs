/*
 * Holds one nullable Name string; the Portal Usystem subclass inherits it.
 */
namespace Api.Core.Models.Usysteme;

public class Usystem
{
    public string? Name { get; set; }
}
