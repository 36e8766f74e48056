using System.Text.Json.Nodes;
using static Answer;

/// <summary>Portal and Usysteme: /api/v1/...</summary>
public static class UsystemeRoutes
{
    public static void MapUsysteme(this WebApplication app, Store store)
    {
        const string V1 = "/api/v1", U = V1 + "/usysteme", UU = U + "/usysteme";

        // Portal: Usysteme of a Kunde (in a Mandant), Mitbewerber, Umsatz of a Kunde, WebContact
        app.MapGet(U + "/{kdnr:int}", (int kdnr) => store.List("kundenUsysteme", kdnr));
        app.MapGet(U + "/{kdnr:int}/{mand:int}", (int kdnr, int mand) => store.List("kundenUsysteme", Store.Key(kdnr, mand)));
        app.MapGet(V1 + "/mitbewerber/{mand:int}", (int mand) => store.List("mitbewerber", mand));
        app.MapPost(V1 + "/mitbewerber/kunden", (JsonObject request) => store.List("kundenMitbewerber"));
        app.MapPost(U + "/umsatz", (JsonObject request) => store.List("portalUmsatz", Store.Value(request, "kdnr")));
        app.MapGet(V1 + "/webcontact/{kdnr:int}", (int kdnr) => Found(store.Get("webcontacts", kdnr)));

        // Usysteme (kept under their name)
        app.MapGet(V1 + "/usystem", () => store.List("usysteme"));
        app.MapGet(V1 + "/usystem/{name}", (string name) => Found(store.Get("usysteme", name)));
        app.MapGet(V1 + "/usystem/usystemnames", () => store.List("usysteme").Select(u => new JsonObject { ["name"] = Store.Value(u, "name")?.DeepClone() }));
        app.MapPost(V1 + "/usystem", (JsonObject usystem) => store.Put("usysteme", usystem, null, Store.Value(usystem, "name")));
        app.MapDelete(V1 + "/usystem", (string name) => Status(store.Remove("usysteme", name)));

        // Usystem data (kept under name and Artikelnummer)
        app.MapGet(U + "/data/{name}", (string name) => store.List("usystemData", name));
        app.MapPost(U + "/data", (JsonObject data) => store.Put("usystemData", data, Store.Value(data, "name"), Store.Value(data, "name"), Store.Value(data, "artikelnummer")));
        app.MapDelete(U + "/data", (string name, string artikelnummer) => Status(store.Remove("usystemData", name, artikelnummer)));
        app.MapGet(U + "/data/search", (string suchausdruck, int max) => store.List("usystemData").Where(d => $"{Store.Key(Store.Value(d, "name"))} {Store.Key(Store.Value(d, "artikelnummer"))}".Contains(suchausdruck, StringComparison.OrdinalIgnoreCase)).Take(max));

        // Usystem documents: bytes computed from the request, refused without one; layouts
        foreach (string path in new[] { "usysteme/photokarte", "usysteme/photokarten/multi", "usysteme/photokarte/image", "usysteme/usystempdf", "usysteme/usystempdf/multi", "usysteme/usystempdf/parametrisiert",
                     "usysteme/usystemexcel/parametrisiert", "usysteme/wellendisplay", "usysteme/happylove/gt13", "usysteme/happylove/gt15", "preisliste/documents/gravurpreise/parametrisiert" })
            app.MapPost($"{V1}/{path}", (JsonObject? request) => request == null ? Results.Text("Die Angaben zum Dokument fehlen.", statusCode: StatusCodes.Status400BadRequest) : File(path, request));
        app.MapGet(U + "/usystempdf/layouts", () => store.List("layouts").Select(l => Store.Key(Store.Value(l, "name"))));

        // Usystem Textbausteine (kept under LaenderId)
        app.MapGet(U + "/textbausteine/{laenderId:int}", (int laenderId) => Found(store.Get("textbausteine", laenderId)));
        app.MapPost(U + "/textbausteine", (JsonObject textbaustein) => Status(store.Put("textbausteine", textbaustein, null, Store.Value(textbaustein, "laenderId")) != null));

        // Usystem Umsatz: the Usysteme of a Kunde, all names, the Umsatz of a Kunde by its date, the Umsatz of one Usystem
        app.MapGet(UU + "/kunde/{kdnr:int}", (int kdnr) => store.List("kundenUsysteme", kdnr));
        app.MapGet(UU, () => store.List("usysteme").Select(u => Store.Key(Store.Value(u, "name"))));
        app.MapGet(UU + "/umsatz/{kdnr:int}/{year:int}", (int kdnr, int year) => Umsatz(store, kdnr, new DateTime(year, 1, 1), new DateTime(year, 12, 31)));
        app.MapGet(UU + "/umsatz/{startYear:int}/{startMonth:int}/{startDay:int}/{endYear:int}/{endMonth:int}/{endDay:int}", (int kdnr, int startYear, int startMonth, int startDay, int endYear, int endMonth, int endDay)
            => Umsatz(store, kdnr, new DateTime(startYear, startMonth, startDay), new DateTime(endYear, endMonth, endDay)));
        app.MapGet(UU + "/umsatz/{kdnr:int}", (int kdnr) => Umsatz(store, kdnr, DateTime.MinValue, DateTime.MaxValue));
        app.MapGet(UU + "/umsatz/kumuliert/{kdnr:int}/{years:int}", (int kdnr, int years) => Umsatz(store, kdnr, new DateTime(DateTime.Today.Year - years + 1, 1, 1), DateTime.MaxValue));
        app.MapPost(UU + "/umsatz", (JsonObject request) => Found(store.Get("usystemUmsatzDetails", Store.Value(request, "kdnr"), Store.Value(request, "name"))));
    }

    private static IEnumerable<JsonObject> Umsatz(Store store, int kdnr, DateTime from, DateTime to)
        => store.List("usystemUmsatz", kdnr).Where(u => ((DateTime)Store.Value(u, "datum")!).Date is var day && day >= from && day <= to);
}
