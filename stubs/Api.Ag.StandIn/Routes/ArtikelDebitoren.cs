using System.Text.Json;
using System.Text.Json.Nodes;
using static Answer;

/// <summary>Artikel, Kalkulationsdaten, Debitoren, Kundenlisten and Preisliste filters: /api/v1/...</summary>
public static class ArtikelDebitorenRoutes
{
    public static void MapArtikelDebitoren(this WebApplication app, Store store)
    {
        const string V1 = "/api/v1", A = V1 + "/artikel", D = V1 + "/debitoren", L = V1 + "/kundenlisten", F = V1 + "/filter";

        // Artikel, Zusatztexte, Beschreibungen, Artikelgruppen
        app.MapGet(A, () => store.List("artikel"));
        app.MapGet(A + "/artikelgruppe/{agr:int}", (int agr) => store.List("artikel").Where(a => Store.Is(a, "agr", agr)));
        app.MapGet(A + "/sublima", () => store.List("sublima"));
        app.MapGet(A + "/farbverlauf", () => store.List("farbverlauf"));
        app.MapGet(A + "/file", () => Results.Json(new { data = JsonSerializer.SerializeToUtf8Bytes(store.List("artikel")) }));
        app.MapPost(A, (JsonObject request) => Found(store.Get("artikel", Store.Value(request, "id"))));
        app.MapPost(A + "/suche", (JsonObject request) => store.List("artikel").Where(a => Holds(a, Store.Key(Store.Value(request, "searchValue")))));
        app.MapGet(A + "/cnc", () => store.List("cncArtikel"));
        app.MapGet(A + "/cnc/{artikelnummer}", (string artikelnummer) => Found(store.Get("cncArtikel", artikelnummer)));
        app.MapGet(A + "/artikelnummern", () => store.List("artikel"));
        app.MapGet(V1 + "/artikelzusatz", () => store.List("artikelZusatz"));
        app.MapPost(V1 + "/artikelzusatz", (JsonObject text) => store.Add("artikelZusatz", text));
        app.MapPost(V1 + "/artikelzusatz/list", (JsonArray texte) => texte.Select(t => store.Add("artikelZusatz", t!.DeepClone().AsObject())).ToList());
        app.MapGet(V1 + "/artikelbeschreibung/{bknr:int}", (int bknr) => Found(store.Get("beschreibungen", bknr)));
        app.MapGet(V1 + "/artikelgruppen", () => store.List("artikelgruppen"));

        // Kalkulationsdaten
        app.MapPost(V1 + "/kalkulation/exists", (JsonObject request) => store.List("kalkulationen").Any(k => Matches(k, request)));
        app.MapPost(V1 + "/kalkulation/legierung/exists", (JsonObject request) => store.List("kalkulationenLegierung").Any(k => Matches(k, request)));
        app.MapGet(V1 + "/kalkulation/artikel", () => store.List("kalkulationen").Select(k => Store.Key(Store.Value(k, "artikel"))));

        // Debitoren and their config
        app.MapGet(D, () => store.List("debitoren"));
        app.MapGet(D + "/{kdnr:int}", (int kdnr) => Found(store.Get("debitoren", kdnr)));
        app.MapGet(D + "/land/{countryId:int}", (int countryId) => store.List("debitoren").Where(d => Store.Is(d, "countryId", countryId)));
        app.MapGet(D + "/vertreter/{verId:int}", (int verId) => store.List("debitoren").Where(d => Store.Is(d, "verId", verId)));
        app.MapGet(D + "/geo", () => store.List("debitoren"));
        app.MapGet(D + "/config/{kdnr:int}", (int kdnr) => Found(store.Get("debitorConfig", kdnr)));
        app.MapPost(D + "/config", (JsonObject config) => store.Put("debitorConfig", config, null, Store.Value(config, "kdnr")));

        // Kundenlisten and their items
        app.MapPost(L, (JsonObject request) => store.Add("kundenlisten", request));
        app.MapPost(L + "/item", (JsonObject item) => store.Add("kundenlistenItems", item));
        app.MapDelete(L + "/{listid:int}", (int listid) => Status(store.Remove("kundenlisten", listid)));
        app.MapGet(L + "/kunde/{kdnr:int}", (int kdnr) => store.List("kundenlisten").Where(l => Store.Is(l, "kdnr", kdnr)));
        app.MapGet(L + "/{listId:int}/items", (int listId) => store.List("kundenlistenItems").Where(i => Store.Is(i, "listId", listId)));
        app.MapDelete(L + "/item/{id:int}", (int id) => Status(store.Remove("kundenlistenItems", id)));

        // Preisliste filters
        app.MapGet(F + "/artikel", () => store.List("artikelFilter"));
        app.MapGet(F + "/legierung", () => store.List("legierungFilter"));
        app.MapGet(F + "/gravur", () => store.List("gravurFilter"));
        app.MapGet(F + "/sonnemondmorgen", () => store.List("sonneMondMorgen"));
        app.MapGet(F + "/search", (string name) => store.List("artikelFilter").Where(f => Store.Key(Store.Value(f, "name")).Contains(name, StringComparison.OrdinalIgnoreCase)));
        app.MapPost(F + "/artikel", (JsonObject filter) => store.Add("artikelFilter", filter));
        app.MapDelete(F + "/artikel/{id:int}", (int id) => Status(store.Remove("artikelFilter", id)));
    }

    /// <summary>Whether any of the item's values contains the text.</summary>
    private static bool Holds(JsonObject item, string text) => item.Any(p => Store.Key(p.Value).Contains(text, StringComparison.OrdinalIgnoreCase));

    /// <summary>Whether the item has every value the request names.</summary>
    private static bool Matches(JsonObject item, JsonObject request) => request.All(p => Store.Is(item, p.Key, p.Value));
}
