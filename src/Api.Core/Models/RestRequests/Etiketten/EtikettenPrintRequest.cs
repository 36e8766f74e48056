/*
 * Has no properties, so EtikettenService posts an instance as JSON {}.
 */
namespace Api.Core.Models.RestRequests.Etiketten;

public class EtikettenPrintRequest
{
}
