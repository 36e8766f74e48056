// Registers Api.Ag.Client against a running Ag API (or the stand-in in stubs/) and runs a few jobs.
// Usage: dotnet run --project examples/Api.Ag.Client.Example -- <service url> <token endpoint> <client id> <client secret>
using Api.Ag.Client.Auth;
using Api.Ag.Client.Services.Konfigurator.Kerben;
using Api.Ag.Client.Services.Konfigurator.Kunden;
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Microsoft.Extensions.DependencyInjection;

IServiceProvider Register(string clientSecret) => new ServiceCollection()
    .AddAgApiClient(
        new ServiceSettings { ServiceUrl = args[0], AppName = "example" },
        new AuthSettings { TokenEndpoint = args[1], ClientId = args[2], ClientSecret = clientSecret, Scopes = "ag-api" })
    .BuildServiceProvider();

var services = Register(args[3]);
var kunde = await services.GetRequiredService<IKundenService>().CreateKundeAsync(new KonfiguratorCreateKundeRequest());
Console.WriteLine($"Kunde {kunde!.Id} created.");

var kerben = services.GetRequiredService<IKerbenService>();
await kerben.AddKerbeToKundeAsync(new KonfiguratorKerbeDto(), kunde.Id);
await kerben.AddKerbeToKundeAsync(new KonfiguratorKerbeDto(), kunde.Id);
foreach (var kerbe in await kerben.LoadKerbenForKundeAsync(kunde.Id))
    Console.WriteLine($"Kerbe {kerbe.Id} of Kunde {kunde.Id}");

try
{
    await Register("wrong-secret").GetRequiredService<IKundenService>().LoadAllKundenAsync();
}
catch (HttpRequestException e)
{
    Console.WriteLine($"With a wrong client secret the call is refused: {(int?)e.StatusCode} {e.Message}");
}
