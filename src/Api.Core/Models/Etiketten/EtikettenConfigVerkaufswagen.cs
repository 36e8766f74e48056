/*
 * Subclasses EtikettenConfig without adding any properties or behaviour of its own.
 */
namespace Api.Core.Models.Etiketten;

public class EtikettenConfigVerkaufswagen : EtikettenConfig
{
}
