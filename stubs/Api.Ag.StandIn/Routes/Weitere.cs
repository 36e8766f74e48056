using System.Text.Json.Nodes;
using static Answer;

/// <summary>DSGVO, profile images and Gravur videos: /api/v1/...</summary>
public static class WeitereRoutes
{
    public static void MapWeitere(this WebApplication app, Store store)
    {
        const string V1 = "/api/v1";

        // DSGVO: a logged Kunde is checked
        app.MapPost(V1 + "/dsgvo", (JsonObject log) => new { success = store.Add("dsgvo", log, Store.Value(log, "kdnr")) != null });
        app.MapGet(V1 + "/dsgvo/check/{kdnr:int}", (int kdnr) => new { success = store.List("dsgvo", kdnr).Count > 0 });

        // Profile images
        app.MapGet(V1 + "/profilimage/settings/default", () => Found(store.Get("profilimageSettings", "default")));
        app.MapPost(V1 + "/profilimage", (JsonObject request) => File("profilimage", request));

        // Gravur videos: the uploaded bytes, kept under Auftrag and Position
        app.MapPost(V1 + "/video/upload/{aufnr:int}/{pos:int}", async (int aufnr, int pos, HttpRequest request) => Status(store.Put("videos", new JsonObject { ["data"] = await UploadAsync(request) }, null, aufnr, pos) != null));
        app.MapGet(V1 + "/video/stream/{aufnr:int}/{pos:int}", (int aufnr, int pos) => store.Get("videos", aufnr, pos) is { } video ? Results.Bytes(Convert.FromBase64String((string)video["data"]!), "video/mp4") : Results.NotFound());
    }

    private static async Task<string> UploadAsync(HttpRequest request)
    {
        using var bytes = new MemoryStream();
        await (await request.ReadFormAsync()).Files["file"]!.CopyToAsync(bytes);
        return Convert.ToBase64String(bytes.ToArray());
    }
}
