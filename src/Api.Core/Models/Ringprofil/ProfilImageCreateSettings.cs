/*
 * Declares no properties, so an instance serializes as an empty object.
 */
namespace Api.Core.Models.Ringprofil;

public class ProfilImageCreateSettings
{
}
