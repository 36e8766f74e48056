using System.Text.Json.Nodes;

/// <summary>Etiketten: /api/v1/etiketten/...</summary>
public static class EtikettenRoutes
{
    public static void MapEtiketten(this WebApplication app, Store store)
    {
        // Etiketten printing: the Etiketten's bytes, computed from the request
        foreach (string kind in new[] { "artikel", "aufsteller", "schaufenster/paarpreis", "schaufenster/einzelpreis", "verkaufswagen" })
            app.MapPost("/api/v1/etiketten/print/" + kind, (JsonObject request) => Answer.File(kind, request));
    }
}
