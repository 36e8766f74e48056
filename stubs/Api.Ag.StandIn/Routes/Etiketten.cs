using System.Text.Json.Nodes;
using static Answer;

/// <summary>Etiketten: /api/v1/etiketten/...</summary>
public static class EtikettenRoutes
{
    public static void MapEtiketten(this WebApplication app, Store store)
    {
        const string E = "/api/v1/etiketten";

        // Etiketten configs of each kind, kept under their ID
        foreach (string kind in new[] { "artikel", "aufsteller", "schaufenster", "verkaufswagen" })
        {
            app.MapGet($"{E}/config/{kind}/{{id:int}}", (int id) => store.Get("etikettenConfig", kind, id) is { } config
                ? Results.Json(config) : Results.Text($"Die Etiketten-Config {kind} {id} ist nicht vorhanden.", statusCode: StatusCodes.Status404NotFound));
            app.MapPut($"{E}/config/{kind}/{{id:int}}", (int id, JsonObject config) => Status(store.Put("etikettenConfig", config, null, kind, id) != null));
        }

        // Etiketten printing: the Etiketten's bytes, computed from the request
        foreach (string kind in new[] { "artikel", "aufsteller", "schaufenster/paarpreis", "schaufenster/einzelpreis", "verkaufswagen" })
            app.MapPost($"{E}/print/{kind}", (JsonObject request) => File(kind, request));
    }
}
