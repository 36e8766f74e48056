/*
 * Declares no properties, so any JSON object deserializes to an empty instance.
 */
namespace Api.Core.Models.Konfigurator.v4.RestResponse;

public class KonfiguratorSteinformenResponse
{
}
