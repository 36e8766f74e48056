/*
 * Declares no properties, so any JSON object deserializes to an empty instance.
 */
namespace Api.Core.Models.RestResponse.Portal;

public class UsystemUmsatzRestResponse
{
}
