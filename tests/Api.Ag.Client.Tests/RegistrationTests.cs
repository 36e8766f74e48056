using System.Net;
using Api.Ag.Client.Services.Konfigurator.Kunden;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class RegistrationTests(StandInFixture standIn)
{
    [Fact]
    public void R_every_service_interface_with_an_implementation_resolves_to_it()
    {
        var types = typeof(Api.Ag.Client.Auth.ServiceCollectionExtensions).Assembly.GetTypes();
        var services = types.Where(t => t.IsInterface && t.Namespace!.StartsWith("Api.Ag.Client.Services"))
            .Select(i => (Interface: i, Implementation: types.SingleOrDefault(t => t.IsClass && i.IsAssignableFrom(t))))
            .Where(s => s.Implementation != null).ToList();

        Assert.True(services.Count >= 41);
        Assert.All(services, s => Assert.IsType(s.Implementation!, standIn.Services.GetRequiredService(s.Interface)));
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
