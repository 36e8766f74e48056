using System.Text.Json.Nodes;
using static Answer;

/// <summary>Modifikator: /api/v1/modifikator/...</summary>
public static class ModifikatorRoutes
{
    public static void MapModifikator(this WebApplication app, Store store)
    {
        const string M = "/api/v1/modifikator", A = M + "/artikel", V = M + "/variante", P = M + "/profilegroups";

        // Artikel, found by id, by Artikelnummer and by the id of a file kept under it
        app.MapGet(A + "/{id:int}", (int id) => Found(store.Get("modArtikel", id)));
        app.MapGet(A + "/simple/{id:int}", (int id) => Found(store.Get("modArtikel", id)));
        app.MapGet(A + "/preisliste/{id:int}", (int id) => Found(store.Get("modArtikel", id)));
        app.MapGet(A + "/artnr/{artnr}", (string artnr) => Found(ByArtikelnummer(store, artnr)));
        app.MapGet(A + "/artnr/simple/{artnr}", (string artnr) => Found(ByArtikelnummer(store, artnr)));
        app.MapGet(A + "/byfile/{fileId:int}", (int fileId) => Found(store.Get("modArtikel", store.OwnerOf("modArtikelFiles", fileId))));
        app.MapGet(A + "/exists/{artnr}", (string artnr) => ByArtikelnummer(store, artnr) != null);
        app.MapGet(A + "/list", () => store.List("modArtikel"));
        app.MapGet(A + "/list/active", () => store.List("modArtikel"));
        app.MapPost(A + "/confi/create", (JsonObject request) => store.Add("modArtikel", request));
        app.MapPost(A + "/import", (JsonObject request) => store.Add("modArtikel", request));
        app.MapPut(A + "/save", (JsonObject artikel) => Status(store.Save("modArtikel", artikel)));
        app.MapDelete(A + "/delete/{id:int}", (int id) => Status(store.Remove("modArtikel", id)));

        // Varianten; a file is in use while it is kept under an Artikel or a Variante
        app.MapGet(V + "/{id:int}", (int id) => Found(store.Get("modVarianten", id)));
        app.MapPost(V + "/create", (JsonObject variante) => store.Add("modVarianten", variante));
        app.MapPut(V + "/update", (JsonObject variante) => Status(store.Save("modVarianten", variante)));
        app.MapDelete(V + "/delete/{id:int}", (int id) => Status(store.Remove("modVarianten", id)));
        app.MapGet(M + "/file/inuse/{id:int}", (int id) => store.Get("modArtikelFiles", id) != null || store.Get("modVarianteFiles", id) != null);

        // Fassungen, Steine, Kerben, Scheiben and files of Artikel and of Varianten; render files of Artikel
        // each kept under its owner: a Stein under its Fassung, the others under their Artikel or Variante; refused where the owner is not held
        foreach (var (path, name, owners, ownerKey, fassungKey) in new[] { (A, "modArtikel", "modArtikel", "artikelId", "artikelFassungId"), (V, "modVariante", "modVarianten", "varianteId", "variantFassungId") })
        {
            foreach (string part in new[] { "fassung", "stein", "kerbe", "scheibe" })
            {
                var (ownerCollection, ownerProperty) = part == "stein" ? (name + "fassung", fassungKey) : (owners, ownerKey);
                app.MapPost($"{path}/{part}/add", (JsonObject item) => Store.Value(item, ownerProperty) is var owner && store.Get(ownerCollection, owner) != null
                    ? Results.Json(store.Add(name + part, item, owner)) : Results.NotFound());
                app.MapPut($"{path}/{part}/save", (JsonObject item) => Found(store.Save(name + part, item) ? item : null));
                app.MapDelete($"{path}/{part}/delete/{{id:int}}", (int id) => Status(store.Remove(name + part, id)));
            }
            app.MapPost(path + "/file/add/{ownerId:int}", (int ownerId, JsonObject file) => store.Add(name + "Files", file, ownerId));
            app.MapDelete(path + "/file/delete/{id:int}", (int id) => Status(store.Remove(name + "Files", id)));
        }
        app.MapPost(A + "/renderfile/add/{artikelId:int}", (int artikelId, JsonObject file) => store.Add("modRenderFiles", file, artikelId));
        app.MapDelete(A + "/renderfile/delete/{artikelId:int}/{id:int}", (int artikelId, int id) => Status(store.OwnerOf("modRenderFiles", id) == Store.Key(artikelId) && store.Remove("modRenderFiles", id)));

        // Oberflaechen-Configs
        app.MapGet(M + "/oberflaechen", () => store.List("modOberflaechen"));
        app.MapGet(M + "/oberflaechen/{id:int}", (int id) => Found(store.Get("modOberflaechen", id)));
        app.MapPut(M + "/oberflaechen/save", (JsonObject cfg) => store.Add("modOberflaechen", cfg));

        // Profile groups and their items
        app.MapGet(P, () => store.List("modProfileGroups"));
        app.MapPost(P + "/create", (JsonObject group) => store.Add("modProfileGroups", group));
        app.MapDelete(P + "/delete/{id:int}", (int id) => Status(store.Remove("modProfileGroups", id)));
        app.MapPost(P + "/exists", (JsonObject request) => Store.Value(request, "value") is var name && Store.Key(name) != "" && store.List("modProfileGroups").Any(g => Store.Is(g, "name", name)));
        app.MapGet(P + "/items/{id:int}", (int id) => store.List("modProfileGroupItems", id));
        app.MapPut(P + "/items/save", (JsonObject item) => store.Add("modProfileGroupItems", item, Store.Value(item, "profileGroupId")));
        app.MapDelete(P + "/items/delete/{id:int}", (int id) => Status(store.Remove("modProfileGroupItems", id)));

        // Facon-Preise
        app.MapGet(M + "/facon", () => store.List("modFacon"));
        app.MapPut(M + "/facon/save", (JsonObject facon) => store.Add("modFacon", facon));
        app.MapDelete(M + "/facon/delete/{id:int}", (int id) => Status(store.Remove("modFacon", id)));
    }

    private static JsonObject? ByArtikelnummer(Store store, string artikelnummer)
        => store.List("modArtikel").FirstOrDefault(a => Store.Is(a, "artikelnummer", artikelnummer));
}
