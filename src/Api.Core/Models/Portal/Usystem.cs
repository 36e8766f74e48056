/*
 * Reuses Usysteme.Usystem in this namespace and inherits its Name property unchanged.
 */
namespace Api.Core.Models.Portal;

public class Usystem : Usysteme.Usystem
{
}
