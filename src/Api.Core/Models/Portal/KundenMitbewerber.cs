/*
 * Declares no properties, so an instance serializes as an empty object.
 */
namespace Api.Core.Models.Portal;

public class KundenMitbewerber
{
}
