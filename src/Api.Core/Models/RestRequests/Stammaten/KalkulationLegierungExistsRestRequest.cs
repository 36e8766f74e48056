namespace Api.Core.Models.RestRequests.Stammaten;

public class KalkulationLegierungExistsRestRequest
{
}
