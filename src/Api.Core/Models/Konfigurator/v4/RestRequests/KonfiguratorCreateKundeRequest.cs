/*
 * Has no properties, so System.Text.Json writes an instance as {}.
 */
namespace Api.Core.Models.Konfigurator.v4.RestRequests;

public class KonfiguratorCreateKundeRequest
{
}
