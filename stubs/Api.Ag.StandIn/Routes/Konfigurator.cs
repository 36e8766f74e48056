using System.Text.Json.Nodes;
using static Answer;

/// <summary>Konfigurator v4: /api/v4/konfigurator/...</summary>
public static class KonfiguratorRoutes
{
    public static void MapKonfigurator(this WebApplication app, Store store)
    {
        const string V4 = "/api/v4/konfigurator", K = V4 + "/kunde";

        // Kunden
        app.MapGet(K + "/config/{id:int}", (int id) => ResultOf(store.Get("kunden", id)));
        app.MapGet(K + "/config/komplete/{id:int}", (int id) => ResultOf(store.Get("kunden", id)));
        app.MapGet(K + "/config", () => Result(true, store.List("kunden")));
        app.MapPut(K + "/save", (JsonObject kunde) => store.Save("kunden", kunde) ? Result(true, kunde) : Result(false));
        app.MapPost(K + "/create", (JsonObject request) => Result(true, store.Add("kunden", request)));
        app.MapDelete(K + "/delete/{kdnr:int}", (int kdnr) => Status(store.Remove("kunden", kdnr)));

        // Kerben, Memoires, Metalle and Oberflaechen of a Kunde
        app.MapGet(K + "/kerben/{kundeId:int}", (int kundeId) => store.List("kerben", kundeId));
        app.MapGet(K + "/kerbe/{id:int}", (int id) => Found(store.Get("kerben", id)));
        app.MapPost(K + "/kerben/{kundeId:int}", (int kundeId, JsonObject kerbe) => Result(true, store.Add("kerben", kerbe, kundeId)));
        app.MapPut(K + "/kerben/save", (JsonObject kerbe) => Status(store.Save("kerben", kerbe)));
        app.MapDelete(K + "/kerben/remove/{kundeId:int}/{id:int}", (int kundeId, int id) => Status(store.OwnerOf("kerben", id) == Store.Key(kundeId) && store.Remove("kerben", id)));
        app.MapGet(K + "/memoires/{kundeId:int}", (int kundeId) => store.List("memoires", kundeId));
        app.MapPost(K + "/memoires/add", (int kundeid, JsonObject memoire) => Result(true, store.Add("memoires", memoire, kundeid)));
        app.MapDelete(K + "/memoires/delete/{id:int}", (int id) => Result(store.Remove("memoires", id)));
        app.MapGet(K + "/metalle/{kundeId:int}", (int kundeId) => store.List("metalle", kundeId));
        app.MapGet(K + "/metalle/{kundeId:int}/{id:int}", (int kundeId, int id) => store.List("metalle", kundeId).Where(m => Store.Is(m, "id", id)));
        app.MapPut(K + "/metalle/save", (JsonObject metall) => Status(store.Save("metalle", metall)));
        app.MapGet(K + "/oberflaechen/{kundeId:int}", (int kundeId) => store.List("oberflaechen", kundeId));
        app.MapPost(K + "/oberflaechen/{kundeId:int}", (int kundeId, JsonObject oberflaeche) => Result(true, store.Add("oberflaechen", oberflaeche, kundeId)));
        app.MapPut(K + "/oberflaechen/save", (JsonObject oberflaeche) => Status(store.Save("oberflaechen", oberflaeche)));
        app.MapDelete(K + "/oberflaechen/remove/{kundeId:int}/{id:int}", (int kundeId, int id) => Status(store.OwnerOf("oberflaechen", id) == Store.Key(kundeId) && store.Remove("oberflaechen", id)));

        // Blacklists: Oberflaechen of a Fassung, Profilformen of an Oberflaeche
        app.MapGet(K + "/fassungen/blacklist/{fassungId:int}", (int fassungId) => Result(true, store.List("fassungOberflaechen", fassungId)));
        app.MapPost(K + "/fassungen/blacklist/{fassungId:int}/{typ:int}", (int fassungId, int typ) => Result(true, store.Put("fassungOberflaechen", new JsonObject { ["typ"] = typ }, fassungId, fassungId, typ) != null));
        app.MapDelete(K + "/fassungen/blacklist/{fassungId:int}/{typ:int}", (int fassungId, int typ) => Result(store.Remove("fassungOberflaechen", fassungId, typ)));
        app.MapGet(K + "/oberflaechen/profilform/blacklist/{oberflaecheId:int}", (int oberflaecheId) => Result(true, store.List("oberflaecheProfilformen", oberflaecheId)));
        app.MapPost(K + "/oberflaechen/profilform/blacklist/{oberflaecheId:int}/{profilformId:int}", (int oberflaecheId, int profilformId) => Result(true, (int)Store.Value(store.Add("oberflaecheProfilformen", new JsonObject { ["profilformId"] = profilformId }, oberflaecheId), "id")!));
        app.MapDelete(K + "/oberflaechen/profilform/blacklist/{id:int}", (int id) => Status(store.Remove("oberflaecheProfilformen", id)));

        // Profilformen and their Profile
        app.MapGet(K + "/profilformen/{kundeId:int}", (int kundeId) => store.List("profilformen", kundeId));
        app.MapGet(K + "/profilformen/simple/{kundeId:int}", (int kundeId) => store.List("profilformen", kundeId));
        app.MapGet(K + "/profilformen/exists/{kundeId:int}/{name}", (int kundeId, string name) => Result(true, store.List("profilformen", kundeId).Any(p => Store.Is(p, "name", name))));
        app.MapPut(K + "/profilformen/save", (JsonObject profilform) => Result(store.Save("profilformen", profilform)));
        app.MapPost(K + "/profilformen/create", (JsonObject request) => Result(true, store.Add("profilformen", request, Store.Value(request, "kundeId"))));
        app.MapDelete(K + "/profilformen/delete/{id:int}", (int id) => Result(store.Remove("profilformen", id)));
        app.MapGet(K + "/profile/{profilformId:int}", (int profilformId) => store.List("profile", profilformId));
        app.MapPut(K + "/profile/save", (JsonObject profil) => Result(store.Save("profile", profil)));
        app.MapPost(K + "/profile/create", (JsonObject request) => Result(true, store.Add("profile", request, Store.Value(request, "profilformId"))));
        app.MapDelete(K + "/profile/delete/{id:int}", (int id) => Result(true, store.Remove("profile", id)));
        app.MapPut(K + "/profile/default/{id:int}", (int id) => Result(store.Get("profile", id) != null));

        // Steinformen and Steine
        app.MapGet(K + "/config/steinformen/{id:int}", (int id) => Result(true, store.List("steinformen", id)));
        app.MapPost(K + "/steine", (JsonObject request) => store.Get("kunden", Store.Value(request, "kundeId")) == null
            ? Result(false)
            : Result(true, store.List("steine", Store.Value(request, "kundeId")).Where(s => Store.Is(s, "typ", Store.Value(request, "typ")))));
        app.MapPut(K + "/stein/save", (JsonObject stein) => Status(store.Save("steine", stein)));
        app.MapDelete(K + "/steine/{id:int}", (int id) => Result(store.Remove("steine", id)));
        app.MapPost(K + "/steine/add", (int kundeid, JsonObject stein) => Result(true, store.Add("steine", stein, kundeid)));

        // Sternenhimmel with its Steine and Perlierer
        app.MapGet(K + "/sternenhimmel/{kundeId:int}", (int kundeId) => store.List("sternenhimmel", kundeId));
        app.MapPut(K + "/sternenhimmel", (JsonObject sternenhimmel) => Result(store.Save("sternenhimmel", sternenhimmel)));
        app.MapPost(K + "/sternenhimmel", (JsonObject request) => store.Add("sternenhimmel", request, Store.Value(request, "kundeId")));
        app.MapDelete(K + "/sternenhimmel/{id:int}", (int id) => Status(store.Remove("sternenhimmel", id)));
        app.MapPost(K + "/sternenhimmel/stein/{id:int}", (int id, JsonObject stein) => store.Add("sternenhimmelSteine", stein, id));
        app.MapPut(K + "/sternenhimmel/stein", (JsonObject stein) => Result(store.Save("sternenhimmelSteine", stein)));
        app.MapDelete(K + "/sternenhimmel/stein/{id:int}", (int id) => Result(true, store.Remove("sternenhimmelSteine", id)));
        app.MapPost(K + "/sternenhimmel/perlierer/{id:int}", (int id, JsonObject perlierer) => Result(true, store.Add("perlierer", perlierer, id)));
        app.MapPut(K + "/sternenhimmel/perlierer", (JsonObject perlierer) => Result(store.Save("perlierer", perlierer)));
        app.MapDelete(K + "/sternenhimmel/perlierer/{id:int}", (int id) => Result(true, store.Remove("perlierer", id)));

        // SubKunden, TechInfo, PreisInfo, Statistik
        app.MapGet(V4 + "/subkunden/{mainId:int}", (int mainId) => store.List("subkunden", mainId));
        app.MapPost(V4 + "/subkunde/save/{mainId:int}", (int mainId, JsonObject subkunde) => Result(true, (int)Store.Value(store.Add("subkunden", subkunde, mainId), "id")!));
        app.MapDelete(V4 + "/subkunde/{id:int}", (int id) => Status(store.Remove("subkunden", id)));
        app.MapGet(V4 + "/subkunden/check/{id:int}", (int id) => store.Get("subkunden", id) == null ? 0 : 1);
        app.MapGet(K + "/techinfo/{kundeId:int}", (int kundeId) => Found(store.Get("techinfo", kundeId)));
        app.MapPut(K + "/techinfo/save", (JsonObject techInfo) => Status(store.Put("techinfo", techInfo, null, Store.Value(techInfo, "kundeId")) != null));
        app.MapGet(K + "/preisinfo/{kundeId:int}", (int kundeId) => Found(store.Get("preisinfo", kundeId)));
        app.MapPut(K + "/preisinfo/save", (JsonObject preisInfo) => Status(store.Put("preisinfo", preisInfo, null, Store.Value(preisInfo, "kundeId")) != null));
        app.MapGet(V4 + "/statistik/uebersicht/{kdnr:int}", (int kdnr) => Found(store.Get("umsatzUebersicht", kdnr)));

        // Bestellungen and Angebote
        foreach (var (path, name) in new[] { ("bestellung", "bestellungen"), ("angebot", "angebote") })
        {
            app.MapGet($"{V4}/{path}", () => store.Add(name, new JsonObject()));
            app.MapPost($"{V4}/{path}", (JsonObject order) => new { id = Store.Value(store.Add(name, order), "id")!.DeepClone() });
        }
        app.MapPost(V4 + "/bestellung/vk", (JsonObject order) => new { id = Store.Value(store.Add("bestellungen", order), "id")!.DeepClone() });
        app.MapPost(V4 + "/bestellung/recreate", (JsonObject request) => Status(store.Get("bestellungen", Store.Value(request, "id")) != null));

        // Fassungen of a Kunde, their Metall blacklist, customer documents, ring calculation, cache
        app.MapGet(K + "/fassungen/{kundeId:int}", (int kundeId) => store.List("fassungen", kundeId));
        app.MapPost(K + "/fassungen/create", (JsonObject request) => Result(true, store.Add("fassungen", request, Store.Value(request, "kundeId"))));
        app.MapPut(K + "/fassungen/save", (JsonObject fassung) => Status(store.Save("fassungen", fassung)));
        app.MapDelete(K + "/fassungen/remove/{kundeId:int}/{id:int}", (int kundeId, int id) => Status(store.OwnerOf("fassungen", id) == Store.Key(kundeId) && store.Remove("fassungen", id)));
        app.MapGet(K + "/fassungen/metall/blacklist/{fassungId:int}", (int fassungId) => Result(true, store.List("fassungMetalle", fassungId)));
        app.MapPost(K + "/fassungen/metall/blacklist/{fassungId:int}/{metallId:int}", (int fassungId, int metallId) => Result(true, (int)Store.Value(store.Add("fassungMetalle", new JsonObject { ["metallId"] = metallId }, fassungId), "id")!));
        app.MapDelete(K + "/fassungen/metall/blacklist/{id:int}", (int id) => Status(store.Remove("fassungMetalle", id)));
        app.MapPost(V4 + "/bestellung/customerdoc/{docId}", (string docId, JsonObject order) => new { id = Store.Value(store.Add("customerDocs", order, docId), "id")!.DeepClone() });
        app.MapPost(V4 + "/calculation/ring", (JsonObject request) => Result(true, new { preis = new[] { "ringweite", "breite", "staerke" }.Aggregate(1m, (p, v) => p * (decimal)Store.Value(request, v)!) }));
        app.MapDelete(V4 + "/cache", () => Results.Ok());
    }
}
