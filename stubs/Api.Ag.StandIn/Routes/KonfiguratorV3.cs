using System.Text.Json.Nodes;
using static Answer;

/// <summary>Konfigurator V3: /api/v3/konfigurator/...</summary>
public static class KonfiguratorV3Routes
{
    public static void MapKonfiguratorV3(this WebApplication app, Store store)
    {
        const string V3 = "/api/v3/konfigurator";

        // Configs and Juweliere, each under its JuwelierId
        app.MapGet(V3 + "/config", () => store.List("v3configs"));
        app.MapGet(V3 + "/config/{juwelierId:int}", (int juwelierId) => Found(store.Get("v3configs", juwelierId)));
        app.MapPut(V3 + "/config", (JsonObject config) => store.Put("v3configs", config, null, Keys(config, "juwelierId")));
        app.MapDelete(V3 + "/config/{juwelierId:int}", (int juwelierId) => Status(store.Remove("v3configs", juwelierId)));
        app.MapGet(V3 + "/juweliere", () => store.List("v3juweliere"));
        app.MapGet(V3 + "/juwelier/{juwelierId:int}", (int juwelierId) => Found(store.Get("v3juweliere", juwelierId)));
        app.MapPut(V3 + "/juwelier", (JsonObject juwelier) => Status(store.Put("v3juweliere", juwelier, null, Keys(juwelier, "juwelierId")) != null));
        app.MapDelete(V3 + "/juwelier/{juwelierId:int}", (int juwelierId) => Status(store.Remove("v3juweliere", juwelierId)));

        // Metall-Preise, Steine and Whitelist of a Juwelier
        app.MapGet(V3 + "/metallpreise/{juwelierId:int}", (int juwelierId) => store.List("v3metallpreise", juwelierId));
        app.MapGet(V3 + "/metallpreise/{juwelierId:int}/{materialId:int}", (int juwelierId, int materialId) => Found(store.Get("v3metallpreise", juwelierId, materialId)));
        app.MapPut(V3 + "/metallpreise", (JsonObject preis) => Status(store.Put("v3metallpreise", preis, Store.Value(preis, "juwelierId"), Keys(preis, "juwelierId", "materialId")) != null));
        app.MapDelete(V3 + "/metallpreise/{juwelierId:int}/{materialId:int}", (int juwelierId, int materialId) => Status(store.Remove("v3metallpreise", juwelierId, materialId)));
        app.MapGet(V3 + "/steine/{juwelierId:int}", (int juwelierId) => store.List("v3steine", juwelierId));
        app.MapGet(V3 + "/steine/{juwelierId:int}/{typ:int}", (int juwelierId, int typ) => Where(store.List("v3steine", juwelierId), "typ", typ));
        app.MapGet(V3 + "/steine/{juwelierId:int}/{typ:int}/{carat:double}", (int juwelierId, int typ, double carat) => Found(store.Get("v3steine", juwelierId, typ, carat)));
        app.MapPut(V3 + "/steine", (JsonObject stein) => Status(store.Put("v3steine", stein, Store.Value(stein, "juwelierId"), Keys(stein, "juwelierId", "typ", "carat")) != null));
        app.MapDelete(V3 + "/steine/{juwelierId:int}/{typ:int}/{carat:double}", (int juwelierId, int typ, double carat) => Status(store.Remove("v3steine", juwelierId, typ, carat)));
        app.MapGet(V3 + "/whitelist/{juwelierId:int}", (int juwelierId) => store.List("v3whitelist", juwelierId));
        app.MapPut(V3 + "/whitelist", (JsonObject item) => Status(store.Put("v3whitelist", item, Store.Value(item, "juwelierId"), Keys(item, "juwelierId", "kundennummer")) != null));
        app.MapDelete(V3 + "/whitelist/{juwelierId:int}/{kundennummer:int}", (int juwelierId, int kundennummer) => Status(store.Remove("v3whitelist", juwelierId, kundennummer)));

        // Metalle (by Nr) and Stein-Typen
        app.MapGet(V3 + "/metalle", () => store.List("v3metalle"));
        app.MapGet(V3 + "/metalle/{nr:int}", (int nr) => Found(store.Get("v3metalle", nr)));
        app.MapPut(V3 + "/metalle", (JsonObject metall) => store.Put("v3metalle", metall, null, Keys(metall, "nr")));
        app.MapDelete(V3 + "/metalle/{nr:int}", (int nr) => Status(store.Remove("v3metalle", nr)));
        app.MapGet(V3 + "/steintypen", () => store.List("v3steintypen"));
        app.MapGet(V3 + "/steintypen/{id:int}", (int id) => Found(store.Get("v3steintypen", id)));
        app.MapPut(V3 + "/steintypen", (JsonObject typ) => Status(store.Add("v3steintypen", typ) != null));
        app.MapDelete(V3 + "/steintypen/{id:int}", (int id) => Status(store.Remove("v3steintypen", id)));

        // Profile: by name and id; a save answers the id, with a Juwelier as the owner where one is given
        app.MapGet(V3 + "/profile", () => store.List("v3profile"));
        app.MapGet(V3 + "/profile/name/{name}", (string name) => Where(store.List("v3profile"), "name", name));
        app.MapGet(V3 + "/profile/id/{id:int}", (int id) => Where(store.List("v3profile"), "id", id));
        app.MapGet(V3 + "/profile/name/{name}/{id:int}", (string name, int id) => Where(Where(store.List("v3profile"), "name", name), "id", id));
        app.MapGet(V3 + "/profile/names", () => store.List("v3profile").Select(p => Store.Key(Store.Value(p, "name"))).Distinct());
        app.MapPut(V3 + "/profile", (JsonObject profil) => (int)Store.Value(store.Add("v3profile", profil), "id")!);
        app.MapPut(V3 + "/profile/{juwelierId:int}", (int juwelierId, JsonObject profil) => (int)Store.Value(store.Add("v3profile", profil, juwelierId), "id")!);
        app.MapDelete(V3 + "/profile/{id:int}", (int id) => Status(store.Remove("v3profile", id)));
    }

    private static object?[] Keys(JsonObject item, params string[] properties) => properties.Select(p => (object?)Store.Value(item, p)).ToArray();

    private static IEnumerable<JsonObject> Where(IEnumerable<JsonObject> items, string property, object value)
        => items.Where(i => Store.Is(i, property, value));
}
