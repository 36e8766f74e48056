/*
 * Declares no properties, so posting one as JSON sends {}.
 */
namespace Api.Core.Models.RestRequests.Etiketten;

public class EtikettenVerkaufswagenRequest
{
}
