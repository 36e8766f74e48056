// Stand-in for the Ag API server and its sign-in service. It is not the real Ag API: a small
// in-memory server that issues client-credentials tokens on POST /connect/token, refuses every
// other call without such a token, and answers the routes that Api.Ag.Client calls from what
// earlier calls kept. Start: dotnet run --project stubs/Api.Ag.StandIn -- --urls http://127.0.0.1:5080
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;

StandIn.Create(args).Run();

public static class StandIn
{
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddSingleton<Store>();
        var app = builder.Build();
        var tokens = new ConcurrentDictionary<string, bool>();
        var store = app.Services.GetRequiredService<Store>();

        app.Use(async (context, next) =>
        {
            string header = context.Request.Headers.Authorization.ToString();
            if (context.Request.Path != "/connect/token" && !(header.StartsWith("Bearer ") && tokens.ContainsKey(header[7..])))
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            // the server leaves an escaped '/' in a route value as "%2F"; text that the client escaped is decoded here, once
            foreach (var (key, value) in context.Request.RouteValues.ToList())
                if (value is string text) context.Request.RouteValues[key] = Uri.UnescapeDataString(text);
            await next();
        });

        app.MapPost("/connect/token", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            string id = form["client_id"].ToString(), secret = form["client_secret"].ToString();
            string header = request.Headers.Authorization.ToString();
            if (header.StartsWith("Basic "))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..])).Split(':', 2);
                (id, secret) = (Uri.UnescapeDataString(pair[0]), Uri.UnescapeDataString(pair[^1]));
            }
            if (form["grant_type"] != "client_credentials")
                return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
            if (id != app.Configuration["ClientId"] || secret != app.Configuration["ClientSecret"])
                return Results.Json(new { error = "invalid_client" }, statusCode: 401);
            string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            tokens[token] = true;
            return Results.Json(new { access_token = token, token_type = "Bearer", expires_in = 3600 });
        });

        app.MapKonfigurator(store);
        app.MapKonfiguratorV3(store);
        app.MapModifikator(store);
        app.MapStammdaten(store);
        app.MapPreisliste(store);
        app.MapUsysteme(store);
        app.MapEtiketten(store);
        app.MapWeitere(store);
        app.MapArtikelDebitoren(store);
        return app;
    }
}
