/*
 * Derives from EtikettenConfig and adds no members of its own.
 */
namespace Api.Core.Models.Etiketten;

public class EtikettenConfigAufsteller : EtikettenConfig
{
}
