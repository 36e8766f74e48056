/*
 * Checks the client library's service registration against the fixture's server. Every interface
 * under the client's Services namespaces must resolve to its one implementing class. A properly
 * registered client must get answers, while a plain HttpClient or a client registered with a wrong
 * secret must get 401.
 */
using System.Net;
using Api.Ag.Client.Services.Konfigurator.Kunden;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class RegistrationTests(StandInFixture standIn)
{
    [Fact]
    public void R_every_service_interface_resolves_to_its_implementation()
    {
        var types = typeof(Api.Ag.Client.Auth.ServiceCollectionExtensions).Assembly.GetTypes();
        var interfaces = types.Where(t => t.IsInterface && t.Namespace!.StartsWith("Api.Ag.Client.Services")).ToList();

        // StartsWith also takes in nested namespaces such as Services.Konfigurator.Kunden. Adding
        // or removing an interface there changes this count.
        Assert.Equal(65, interfaces.Count);
        // Single throws if no class, or more than one, implements an interface. IsType also fails
        // if the resolved object is a subclass of that class.
        Assert.All(interfaces, i => Assert.IsType(types.Single(t => t.IsClass && i.IsAssignableFrom(t)), standIn.Services.GetRequiredService(i)));
    }

    [Fact]
    public async Task R_calls_carry_a_token_and_a_call_without_one_is_refused()
    {
        Assert.NotNull(await standIn.Get<IKundenService>().LoadAllKundenAsync());

        using var plain = new HttpClient();
        Assert.Equal(HttpStatusCode.Unauthorized, (await plain.GetAsync(standIn.Url + "/api/v4/konfigurator/kunde/config")).StatusCode);

        var refused = await Assert.ThrowsAsync<HttpRequestException>(
            () => standIn.Register("wrong-secret").GetRequiredService<IKundenService>().CreateKundeAsync(new()));
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
    }
}
