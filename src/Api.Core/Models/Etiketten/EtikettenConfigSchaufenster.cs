/*
 * Inherits everything from EtikettenConfig and declares no further members.
 */
namespace Api.Core.Models.Etiketten;

public class EtikettenConfigSchaufenster : EtikettenConfig
{
}
