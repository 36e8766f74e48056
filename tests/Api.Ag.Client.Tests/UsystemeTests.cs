/*
 * Drives the Photokarten, Preisliste, Usystem, Etiketten, Dsgvo, profile image and Gravur video
 * services against the fixture's server. Each test either seeds the server's store or saves
 * through a service, then reads the data back through the client. Several tests check failures. A
 * client registered with a wrong secret gets an HttpRequestException with status 401. Other failed
 * calls carry the server's own text as the exception message. Each test uses its own numbers and
 * names, so Single and Count checks do not see data from other tests sharing the server.
 */
using System.Globalization;
using System.Net;
using System.Text;
using Api.Ag.Client.Services;
using Api.Ag.Client.Services.Etiketten;
using Api.Ag.Client.Services.Portal;
using Api.Ag.Client.Services.Preisliste;
using Api.Ag.Client.Services.Usysteme;
using Api.Ag.Client.Services.Video;
using Api.Core.Models;
using Api.Core.Models.Etiketten;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestRequests.Etiketten;
using Api.Core.Models.RestRequests.Portal;
using Api.Core.Models.RestRequests.Preisliste;
using Api.Core.Models.RestRequests.Ringprofil;
using Api.Core.Models.Ringprofil;
using Api.Core.Models.Usysteme;
using Microsoft.Extensions.DependencyInjection;
using WebContactItem = Api.Core.Models.Portal.WebContactItem;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class UsystemeTests(StandInFixture standIn)
{
    [Fact]
    public async Task P2_Photokarten_and_their_Artikel()
    {
        var verwaltung = standIn.Get<IPhotokartenVerwaltungService>();
        // SavePhotokarteAsync returns the new id. The list check and the final delete both rely on
        // it.
        int id = await verwaltung.SavePhotokarteAsync(new Photokarte { Name = "P2 Karte" });
        Assert.Equal("P2 Karte", Assert.Single(await verwaltung.LoadPhotokartenAsync(), p => p.Id == id).Name);
        // The Artikel is saved under the Photokarte's Name, and LoadArtikelAsync finds it by that
        // name.
        int artikel = await verwaltung.SaveArtikelAsync(new PhotokarteData { Name = "P2 Karte" });
        Assert.Equal(artikel, Assert.Single(await verwaltung.LoadArtikelAsync("P2 Karte")).Id);
        await verwaltung.DeleteArtikelAsync(artikel);
        // After the delete, loading by the name yields an empty list rather than an error.
        Assert.Empty(await verwaltung.LoadArtikelAsync("P2 Karte"));
        await verwaltung.DeletePhotokarteAsync(id);
    }

    [Fact]
    public async Task P3_Preisliste_config_and_available_Photokarten()
    {
        var preisliste = standIn.Get<IPreislistenService>();
        standIn.Seed("photokarten", null, new Photokarte { Id = 9503 });
        Assert.Contains(await preisliste.GetAvailablePhotokartenAsync(), p => p.Id == 9503);
        // Both Preisliste config calls report through their return values: true for a save, and a
        // non-null config for a load.
        Assert.True(await preisliste.SavePreislisteConfigAsync(new ConfigPreisliste()));
        Assert.NotNull(await preisliste.GetPreislisteConfigAsync());
    }

    [Fact]
    public async Task P4_Preislisten_Steine_and_Stein_Typen()
    {
        var steine = standIn.Get<IPreislistenSteinService>();
        // German culture writes 0.25 as "0,25". The save, lookup and delete by Carat below
        // therefore exercise how the client formats a double in its requests.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        standIn.Seed("steintypen", null, new SteinTyp());
        Assert.Equal(0.25, (await steine.SaveStoneAsync(new Stein { Type = 9504, Carat = 0.25 })).Carat);
        await steine.SaveStoneAsync(new Stein { Type = 9504, Carat = 25 });
        // Two stones of the same Type with different Carat are both kept. The pair (Type, Carat)
        // tells them apart.
        Assert.Equal(2, (await steine.LoadStonesByTypeAsync(9504)).Count);
        Assert.Contains(await steine.LoadAllStonesAsync(), s => s.Type == 9504);
        Assert.Single(await steine.LoadAllStoneTypesAsync());
        // Deleting by Type and Carat removes only the 0.25 stone. The next check finds the 25
        // stone still there.
        Assert.True(await steine.DeleteStoneAsync(9504, 0.25));
        Assert.Equal(25, Assert.Single(await steine.LoadStonesByTypeAsync(9504)).Carat);
        // A provider registered with a wrong secret fails on the save with status 401.
        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Register("wrong-secret")
            .GetRequiredService<IPreislistenSteinService>().SaveStoneAsync(new Stein { Type = 9504, Carat = 1 }));
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
    }

    [Fact]
    public async Task U1_Portal()
    {
        var portal = standIn.Get<IPortalService>();
        // Seeds one record per collection and owner. The string owner "9501/2" pairs the two
        // numbers passed to LoadUsystemeFromKundeAsync(9501, 2). portalUmsatz gets a record for
        // 9502 as well, so the Umsatz request for Kdnr 9501 must filter by customer.
        foreach (var (collection, owner) in new (string, object?)[] { ("kundenUsysteme", 9501), ("kundenUsysteme", "9501/2"), ("mitbewerber", 2), ("kundenMitbewerber", null), ("portalUmsatz", 9501), ("portalUmsatz", 9502) })
            standIn.Seed(collection, owner, new { Name = "U1 Ring" });
        standIn.Seed("webcontacts", null, new WebContactItem { Kdnr = 9501 }, 9501);
        // Single shows the lookup for 9501 alone does not also return the record owned by
        // "9501/2".
        Assert.Equal("U1 Ring", Assert.Single(await portal.LoadUsystemeFromKundeAsync(9501)).Name);
        Assert.Single(await portal.LoadUsystemeFromKundeAsync(9501, 2));
        Assert.Single(await portal.LoadMitbewerberAsync(2));
        Assert.Single(await portal.LoadUsystemUmsatzFromKundeAsync(new UsystemUmsatzRestRequest { Kdnr = 9501 }));
        // The default MitbewerberRequest returns the one kundenMitbewerber record, which was
        // seeded with no owner.
        Assert.Single(await portal.LoadMitbewerberDataAsync(new MitbewerberRequest()));
        Assert.Equal(9501, (await portal.LoadWebContactAsync(9501)).Kdnr);
    }

    [Fact]
    public async Task U2_Usysteme_save_load_delete()
    {
        var usysteme = standIn.Get<IUsystemService>();
        // The name contains a space and an ampersand. Save, load, list and delete must all carry
        // it through unchanged.
        Assert.Equal("U2 Rot & Weiss", (await usysteme.SaveUsystemAsync(new Usystem { Name = "U2 Rot & Weiss" }))!.Name);
        Assert.Equal("U2 Rot & Weiss", (await usysteme.LoadUsystemAsync("U2 Rot & Weiss"))!.Name);
        Assert.Contains(await usysteme.LoadUsystemeAsync(), u => u.Name == "U2 Rot & Weiss");
        Assert.Contains((await usysteme.LoadUsystemNames())!, n => n.Name == "U2 Rot & Weiss");
        Assert.True(await usysteme.DeleteUsystemAsync("U2 Rot & Weiss"));
    }

    [Fact]
    public async Task U3_Usystem_data_save_search_delete()
    {
        var data = standIn.Get<IUsystemDataService>();
        await data.SaveAsync(new UsystemData { Name = "U3", Artikelnummer = "U3-100" });
        await data.SaveAsync(new UsystemData { Name = "U3", Artikelnummer = "U3-200" });
        Assert.Equal(2, (await data.LoadAllAsync("U3")).Count);
        // A lowercase part of an Artikelnummer finds "U3-200" and not "U3-100", so the search
        // ignores case and matches only part of the value.
        Assert.Equal("U3-200", Assert.Single(await data.SearchAsync("u3-2")).Artikelnummer);
        // Both Artikelnummern start with "U3-". With the second argument 1, only one of the two
        // matches comes back.
        Assert.Single(await data.SearchAsync("U3-", 1));
        // Items are deleted by the pair of Name and Artikelnummer. The one left afterwards is
        // "U3-200".
        Assert.True(await data.DeleteAsync("U3", "U3-100"));
        Assert.Single(await data.LoadAllAsync("U3"));
    }

    [Fact]
    public async Task U4_Usystem_documents()
    {
        var docs = standIn.Get<IUsystemDocumentService>();
        standIn.Seed("layouts", null, new { Name = "U4 A4" });
        Assert.Contains("U4 A4", (await docs.LoadLayoutsAsync())!);
        // Calls all eleven document methods, each with a default request, and keeps the returned
        // bytes.
        byte[]?[] files = [(await docs.CreatePhotokartenPdfAsync(new()))!.Data, (await docs.CreatePhotokartenPdfMultiAsync(new()))!.Data,
            (await docs.CreatePhotokartenImageAsync(new()))!.Data, (await docs.CreateUsystemPdfAsync(new()))!.Data, (await docs.CreateUsystemPdfMuliAsync(new()))!.Data,
            (await docs.CreateUsystemPdfParametrisiertAsync(new()))!.Data, (await docs.CreateUsystemExcelParametrisiertAsync(new()))!.Data,
            (await docs.CreateWellendisplayPdfAsync(new()))!.Data, (await docs.CreateHappyLove13PdfAsync(new()))!.Data,
            (await docs.CreateHappyLove15PdfAsync(new()))!.Data, (await docs.CreateGravurlisteParametrisiertAsync(new()))!.Data];
        // Decoding each result as UTF-8 and counting distinct values shows that every method
        // reached its own endpoint. If two methods shared an endpoint, the count would drop below
        // 11.
        Assert.Equal(11, files.Select(f => Encoding.UTF8.GetString(f!)).Distinct().Count());
    }

    [Fact]
    public async Task U5_Usystem_Textbausteine_none_is_null_then_saved()
    {
        var texte = standIn.Get<IUsystemTextbausteineService>();
        // A Textbaustein that was never saved loads as null. After SaveAsync, the same LaenderId
        // finds it.
        Assert.Null(await texte.LoadAsync(9505));
        await texte.SaveAsync(new UsystemTextbaustein { LaenderId = 9505 });
        Assert.Equal(9505, (await texte.LoadAsync(9505))!.LaenderId);
    }

    [Fact]
    public async Task U6_Usystem_Umsatz()
    {
        var umsatz = standIn.Get<IUsystemUmsatzService>();
        standIn.Seed("kundenUsysteme", 9506, new Usystem { Name = "U6 Ring" });
        standIn.Seed("usysteme", null, new Usystem { Name = "U6 Ring" }, "U6 Ring");
        // Two Umsatz rows for customer 9506 lie in different years. The year filter and the
        // cumulative calls below depend on that.
        standIn.Seed("usystemUmsatz", 9506, new { Datum = new DateTime(2020, 3, 5) });
        standIn.Seed("usystemUmsatz", 9506, new { Datum = DateTime.Today });
        // The Umsatz details record is keyed by Kdnr and Usystem name, the same pair the request
        // passes.
        standIn.Seed("usystemUmsatzDetails", null, new { }, 9506, "U6 Ring");
        Assert.Equal("U6 Ring", Assert.Single((await umsatz.LoadUsystemeFromKundeAsync(9506))!).Name);
        Assert.Contains("U6 Ring", (await umsatz.LoadUsystemeAsync())!);
        // The year argument selects only the row from that year.
        Assert.Single((await umsatz.LoadUmsatzKundeAsync(9506, 2020))!);
        Assert.Equal(2, (await umsatz.LoadUmsatzKundeKumuliertAsync(9506))!.Count);
        // With the extra argument 1, only one of the two rows remains, while the call without it
        // returns both.
        Assert.Single((await umsatz.LoadUmsatzKundeKumuliertAsync(9506, 1))!);
        Assert.NotNull(await umsatz.LoadUmsatzKundeSystemAsync(new UsystemUmsatzRequest { Kdnr = 9506, Name = "U6 Ring" }));
    }

    [Fact]
    public async Task E1_Etiketten_configs_save_load()
    {
        var etiketten = standIn.Get<IEtikettenConfigService>();
        // All four config kinds are saved under the same ID. Loading each kind by that ID must
        // return its own record, so the kinds do not collide.
        await etiketten.SaveArtikelAsync(new EtikettenConfig { ID = 9511 });
        await etiketten.SaveAufstellerAsync(new EtikettenConfigAufsteller { ID = 9511 });
        await etiketten.SaveSchaufensterAsync(new EtikettenConfigSchaufenster { ID = 9511 });
        await etiketten.SaveVerkaufswagenAsync(new EtikettenConfigVerkaufswagen { ID = 9511 });
        Assert.All(new[] { (await etiketten.LoadArtikelAsync(9511)).ID, (await etiketten.LoadAufstellerAsync(9511)).ID,
            (await etiketten.LoadSchaufensterAsync(9511)).ID, (await etiketten.LoadVerkaufswagenAsync(9511)).ID }, id => Assert.Equal(9511, id));
    }

    [Fact]
    public async Task E2_Etiketten_print()
    {
        var service = standIn.Get<IEtikettenService>();
        var request = new EtikettenPrintRequest();
        // The five print calls run in the same order as the expected strings below.
        var printed = new[]
        {
            await service.CreateEtikettenAsync(request), await service.CreateEtikettenAufstellerAsync(request),
            await service.CreateEtikettenPaarpreisSchaufensterAsync(request), await service.CreateEtikettenEinzelpreisSchaufensterAsync(request),
            await service.CreateEtikettenVerkaufswagenAsync(new EtikettenVerkaufswagenRequest()),
        }.Select(p => Encoding.UTF8.GetString(p.Data!)).ToList();
        // Each string names a different print path followed by the request as an empty JSON
        // object. This shows each method reached its own endpoint with its request body.
        Assert.Equal(["artikel:{}", "aufsteller:{}", "schaufenster/paarpreis:{}", "schaufenster/einzelpreis:{}", "verkaufswagen:{}"], printed);
    }

    [Fact]
    public async Task E2_a_failed_print_reports_the_status_code()
    {
        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Register("wrong-secret")
            .GetRequiredService<IEtikettenService>().CreateEtikettenAsync(new EtikettenPrintRequest()));
        // The tuple checks both the 401 status and the German message that quotes the code.
        Assert.Equal((HttpStatusCode.Unauthorized, "Der Server antwortete mit 401."), (refused.StatusCode, refused.Message));
    }

    [Fact]
    public async Task D1_Dsgvo_log_and_check()
    {
        var dsgvo = standIn.Get<IDsgvoService>();
        // Dsgvo results report through Success, not exceptions. The check fails until a log entry
        // exists for the same Kdnr, then succeeds.
        Assert.False((await dsgvo.CheckDsgvoAsync(9521)).Success);
        Assert.True((await dsgvo.LogDsgvoAsync(new DsgvoLogModel { Kdnr = 9521 })).Success);
        Assert.True((await dsgvo.CheckDsgvoAsync(9521)).Success);
    }

    [Fact]
    public async Task I1_Profile_image_settings_and_image()
    {
        var images = standIn.Get<IProfilImageService>();
        // The settings are seeded under the key "default", which GetDefaultSettingsAsync reads.
        standIn.Seed("profilimageSettings", null, new ProfilImageCreateSettings(), "default");
        Assert.NotNull(await images.GetDefaultSettingsAsync());
        Assert.NotEmpty((await images.CreateImageAsync(new ProfilImageRequest())).Data!);
    }

    [Fact]
    public async Task G1_Gravur_video_upload_and_stream()
    {
        var videos = standIn.Get<IGravurVideoService>();
        string file = Path.GetTempFileName();
        await File.WriteAllBytesAsync(file, [1, 2, 3, 9]);
        // SaveVideoAsync takes a file path and uploads that file's bytes for number 9531, entry 2.
        Assert.True(await videos.SaveVideoAsync(9531, 2, file));
        using var stream = new MemoryStream();
        // GetVideoAsync returns a stream. Copying it into memory allows a byte-for-byte comparison
        // with what was uploaded.
        await (await videos.GetVideoAsync(9531, 2))!.CopyToAsync(stream);
        Assert.Equal([1, 2, 3, 9], stream.ToArray());
    }

    [Fact]
    public async Task Failed_calls_carry_the_servers_text()
    {
        // When a call fails, the exception message is the server's reply text, not a generic
        // status line.
        var etikett = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Get<IEtikettenConfigService>().LoadSchaufensterAsync(9519));
        Assert.Equal("Die Etiketten-Config schaufenster 9519 ist nicht vorhanden.", etikett.Message);
        var photokarte = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Get<IPhotokartenVerwaltungService>().DeletePhotokarteAsync(9519));
        Assert.Equal("Photokarte 9519 ist nicht vorhanden.", photokarte.Message);
        var document = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Get<IUsystemDocumentService>().CreateUsystemPdfParametrisiertAsync(null!));
        // With a null request, the message ends with the server's text, so EndsWith skips whatever
        // the message puts before the colon.
        Assert.EndsWith(": Die Angaben zum Dokument fehlen.", document.Message);
    }

    [Fact]
    public async Task Usystem_Umsatz_by_DateTime_reaches_the_day_by_day_data()
    {
        var umsatz = standIn.Get<IUsystemUmsatzService>();
        standIn.Seed("usystemUmsatz", 9507, new { Datum = new DateTime(2024, 3, 5) });
        standIn.Seed("usystemUmsatz", 9507, new { Datum = new DateTime(2024, 4, 5) });
        // The two rows fall in different months. The range covers only the first month, and both
        // overloads, with numbers and with DateTime, must return just that row.
        Assert.Single((await umsatz.LoadUmsatzKundeDateRangeAsync(9507, 2024, 3, 1, 2024, 3, 31))!);
        Assert.Single((await umsatz.LoadUmsatzKundeDateRangeAsync(9507, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)))!);
    }
}
