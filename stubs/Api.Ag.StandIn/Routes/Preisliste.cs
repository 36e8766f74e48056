using System.Text.Json.Nodes;
using static Answer;

/// <summary>Preisliste and Photokarten: /api/v1/...</summary>
public static class PreislisteRoutes
{
    public static void MapPreisliste(this WebApplication app, Store store)
    {
        const string V1 = "/api/v1", P = V1 + "/photokarten/stamm";

        // Photokarten-Verwaltung and the Artikel of a Photokarte (by its name)
        app.MapGet(P, () => store.List("photokarten"));
        app.MapPost(P, (JsonObject photokarte) => (int)Store.Value(store.Add("photokarten", photokarte), "id")!);
        app.MapDelete(P + "/{id:int}", (int id) => store.Remove("photokarten", id) ? Results.Ok() : Missing($"Photokarte {id} ist nicht vorhanden."));
        app.MapGet(P + "/artikel", (string name) => store.List("photokartenArtikel", name));
        app.MapPost(P + "/artikel", (JsonObject data) => (int)Store.Value(store.Add("photokartenArtikel", data, Store.Value(data, "name")), "id")!);
        app.MapDelete(P + "/artikel/{id:int}", (int id) => store.Remove("photokartenArtikel", id) ? Results.Ok() : Missing($"Artikel {id} ist nicht vorhanden."));

        // Preisliste config and the available Photokarten
        app.MapGet(V1 + "/photokarten/all", () => store.List("photokarten"));
        app.MapGet(V1 + "/preisliste/config", () => Found(store.Get("preislisteConfig", "config")));
        app.MapPost(V1 + "/preisliste/config", (JsonObject config) => Status(store.Put("preislisteConfig", config, null, "config") != null));

        // Preislisten-Steine (kept under Type and Carat) and Stein-Typen
        app.MapGet(V1 + "/preisliste/steine", () => store.List("preislisteSteine"));
        app.MapGet(V1 + "/preisliste/steine/{type:int}", (int type) => store.List("preislisteSteine", type));
        app.MapPost(V1 + "/preisliste/steine", (JsonObject stein) => store.Put("preislisteSteine", stein, Store.Value(stein, "type"), Store.Value(stein, "type"), Store.Value(stein, "carat")));
        app.MapDelete(V1 + "/preisliste/steine/{type:int}/{carat:double}", (int type, double carat) => Status(store.Remove("preislisteSteine", type, carat)));
        app.MapGet(V1 + "/preisliste/steintypen", () => store.List("steintypen"));
    }

    private static IResult Missing(string text) => Results.Text(text, statusCode: StatusCodes.Status404NotFound);
}
