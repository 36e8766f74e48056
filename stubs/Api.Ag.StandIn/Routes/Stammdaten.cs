using System.Text.Json;
using System.Text.Json.Nodes;
using static Answer;

/// <summary>Stammdaten: /api/v1/...</summary>
public static class StammdatenRoutes
{
    public static void MapStammdaten(this WebApplication app, Store store)
    {
        const string V1 = "/api/v1";

        // Farben, Farbzuschlaege (kept under Farbnr and Breite), Feingehalte
        app.MapGet(V1 + "/farben", () => store.List("farben"));
        app.MapGet(V1 + "/farbzuschlag/{farbnr:int}/{breite:double}", (int farbnr, double breite) => Found(store.Get("farbzuschlaege", farbnr, breite)));
        app.MapGet(V1 + "/farbzuschlaege/{farbnr:int}", (int farbnr) => store.List("farbzuschlaege", farbnr));
        app.MapGet(V1 + "/farbzuschlaege", () => store.List("farbzuschlaege"));
        app.MapGet(V1 + "/feingehalt", () => store.List("feingehalte"));

        // Gravurpreise, Kundenumsatz
        app.MapGet(V1 + "/gravurpreise", () => Found(store.Get("gravurpreise", "gravurpreise")));
        app.MapPut(V1 + "/gravurpreise", (JsonObject preise) => Status(store.Put("gravurpreise", preise, null, "gravurpreise") != null));
        app.MapGet(V1 + "/kundenumsatz/{kdnr:int}", (int kdnr) => ResultOf(store.Get("kundenumsatz", kdnr)));
        app.MapGet(V1 + "/kundenumsatz", () => Result(true, store.List("kundenumsatz")));

        // Laender, Vertreter, Waehrungen
        app.MapGet(V1 + "/laender", () => store.List("laender"));
        app.MapGet(V1 + "/laender/land/{landnr:int}", (int landnr) => Found(store.Get("laender", landnr)));
        app.MapGet(V1 + "/vertreter", () => store.List("vertreter"));
        app.MapGet(V1 + "/vertreter/{vernr:int}", (int vernr) => Found(store.Get("vertreter", vernr)));
        app.MapGet(V1 + "/waehrungen", () => store.List("waehrungen"));
        app.MapGet(V1 + "/waehrungen/waehrung/{waenr:int}", (int waenr) => Found(store.Get("waehrungen", waenr)));

        // Metalle
        app.MapGet(V1 + "/metalle", () => store.List("stammMetalle"));
        app.MapGet(V1 + "/metall/{id:int}", (int id) => Found(store.Get("stammMetalle", id)));
        app.MapPost(V1 + "/metall", (JsonObject metall) => store.Add("stammMetalle", metall));
        app.MapDelete(V1 + "/metall/{id:int}", (int id) => Status(store.Remove("stammMetalle", id)));

        // Preise of a Basis, the Preise as a JSON file, Preise asked for, Paarpreise, Basen
        app.MapGet(V1 + "/preise/{basisId:int}", (int basisId) => store.List("preise", basisId));
        app.MapGet(V1 + "/preise/file/{basisId:int}", (int basisId) => new { data = JsonSerializer.SerializeToUtf8Bytes(store.List("preise", basisId)) });
        app.MapPost(V1 + "/preise", (JsonObject request) => store.List("preise"));
        app.MapPost(V1 + "/preise/preisinfo", (JsonObject request) => store.List("preise"));
        app.MapPost(V1 + "/preise/paare", (JsonObject request) => store.List("paarpreise"));
        app.MapGet(V1 + "/preise/basis/current", () => Found(store.List("preisbasen").MaxBy(b => Store.Key(Store.Value(b, "created")))));
        app.MapGet(V1 + "/preise/basis/available", () => store.List("preisbasen"));

        // Stuecklisten
        app.MapPost(V1 + "/stuecklisten", (JsonObject request) => store.List("stuecklisten"));
        app.MapGet(V1 + "/stuecklisten", () => store.List("stuecklisten"));
    }
}
