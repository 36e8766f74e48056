using System.Text.Json;
using Api.Ag.Client.Auth;
using Api.Ag.Client.Settings;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Ag.Client.Tests;

/// <summary>The stand-in server started once on 127.0.0.1 with a free port, and the library registered against it.</summary>
public sealed class StandInFixture : IAsyncLifetime
{
    /// <summary>
    /// The server is started with these credentials; a provider registered with any other secret is
    /// refused.
    /// </summary>
    public const string ClientId = "tests", ClientSecret = "tests-secret";

    private WebApplication _app = null!;

    public string Url { get; private set; } = "";

    public IServiceProvider Services { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        // Port 0 lets the system choose a free port, so the real address is only known after
        // start.
        _app = StandIn.Create(["--urls", "http://127.0.0.1:0", "--ClientId", ClientId, "--ClientSecret", ClientSecret]);
        await _app.StartAsync();
        // Must follow StartAsync, and Register needs Url, so it comes last.
        Url = _app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        Services = Register(ClientSecret);
    }

    /// <summary>A provider built by the library's registration, as a caller builds it.</summary>
    public IServiceProvider Register(string clientSecret) => new ServiceCollection()
        .AddAgApiClient(
            new ServiceSettings { ServiceUrl = Url, AppName = "tests" },
            new AuthSettings { TokenEndpoint = Url + "/connect/token", ClientId = ClientId, ClientSecret = clientSecret, Scopes = "ag-api" })
        .BuildServiceProvider();

    public T Get<T>() where T : notnull => Services.GetRequiredService<T>();

    /// <summary>Keeps an item in the stand-in, as data that the server already holds: under the key, or under a new id.</summary>
    public void Seed(string collection, object? owner, object item, params object[] key)
    {
        var store = _app.Services.GetRequiredService<Store>();
        // Default JsonSerializer options keep the C# property names, so seeded items carry
        // PascalCase names.
        var node = JsonSerializer.SerializeToNode(item)!.AsObject();
        if (key.Length == 0) store.Add(collection, node, owner);
        else store.Put(collection, node, owner, key);
    }

    public async Task DisposeAsync() => await _app.DisposeAsync();
}

/// <summary>
/// xUnit creates one fixture for every class in this collection and runs those tests one after
/// another.
/// </summary>
[CollectionDefinition("StandIn")]
public sealed class StandInCollection : ICollectionFixture<StandInFixture>;
