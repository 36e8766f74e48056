/*
 * Exercises each master-data service of the client against the fixture's server. Most tests first
 * put records straight into the server's store through Seed, then read them back through the
 * service's HTTP calls. A few tests save through the service and load the result instead. All
 * tests share one server through the StandIn collection, so seeded data stays there for later
 * tests. Any Single or Count check assumes that no other test has added to the same collection.
 */
using System.Globalization;
using Api.Ag.Client.Services.Stammdaten.Farben;
using Api.Ag.Client.Services.Stammdaten.Farbzuschlaege;
using Api.Ag.Client.Services.Stammdaten.Feingehalt;
using Api.Ag.Client.Services.Stammdaten.Gravurpreise;
using Api.Ag.Client.Services.Stammdaten.Kundenumsatz;
using Api.Ag.Client.Services.Stammdaten.Laender;
using Api.Ag.Client.Services.Stammdaten.Metall;
using Api.Ag.Client.Services.Stammdaten.Preise;
using Api.Ag.Client.Services.Stammdaten.Stuecklisten;
using Api.Ag.Client.Services.Stammdaten.Vertreter;
using Api.Ag.Client.Services.Stammdaten.Waehrungen;
using Api.Core.Models.RestRequests;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class StammdatenTests(StandInFixture standIn)
{
    [Fact]
    public async Task S9_Farben()
    {
        // With no key, Seed adds the item under a new id with no owner. The empty list call should
        // then return exactly this one record.
        standIn.Seed("farben", null, new MetallFarbe());
        Assert.Single(await standIn.Get<IFarbenService>().LoadAllFarbenAsync());
    }

    [Fact]
    public async Task S10_Farbzuschlaege()
    {
        var zuschlaege = standIn.Get<IFarbzuschlagService>();
        // The German culture writes 1.5 as "1,5". The lookup by Breite therefore only matches if
        // the client's request does not depend on the current culture. The culture is not reset
        // afterwards.
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        // The trailing key (9110, 1.5) is stored through Put, so the record can be found by number
        // alone and by number with Breite.
        standIn.Seed("farbzuschlaege", 9110, new FarbZuschlag { Farbnr = 9110, Breite = 1.5, Zuschlag = 3 }, 9110, 1.5);
        Assert.Equal(3, (await zuschlaege.LoadFarbZuschlagAsync(9110, 1.5)).Zuschlag);
        Assert.Single(await zuschlaege.LoadFarbZuschlaegeAsync(9110));
        // The parameterless overload spans every Farbnummer, including the Farbe 2 record seeded
        // by another test. That is why this check uses Contains rather than Single.
        Assert.Contains(await zuschlaege.LoadFarbZuschlaegeAsync(), z => z.Farbnr == 9110);
    }

    [Fact]
    public async Task S11_Feingehalte()
    {
        standIn.Seed("feingehalte", null, new Feingehalt());
        Assert.Single(await standIn.Get<IFeingehaltService>().LoadAllFeingehalteAsync());
    }

    [Fact]
    public async Task S12_Gravurpreise_none_is_null_then_saved()
    {
        var gravurpreise = standIn.Get<IGravurpreisService>();
        // Before anything is saved, the service reports a missing Gravurpreis as null rather than
        // throwing. This only holds while no other test saves one.
        Assert.Null(await gravurpreise.LoadAsync());
        await gravurpreise.SaveAsync(new Gravurpreis());
        Assert.NotNull(await gravurpreise.LoadAsync());
    }

    [Fact]
    public async Task S13_Kundenumsatz()
    {
        var umsatz = standIn.Get<IKundenUmsatzService>();
        standIn.Seed("kundenumsatz", null, new KundenUmsatz { Kdnr = 9113 }, 9113);
        // The umsatz is read by Kdnr, matching the key passed to Seed.
        Assert.Equal(9113, (await umsatz.LoadUmsatzAsync(9113)).Kdnr);
        Assert.Contains(await umsatz.LoadAllAsync(), u => u.Kdnr == 9113);
    }

    [Fact]
    public async Task S14_Laender()
    {
        standIn.Seed("laender", null, new Land { Landnr = 9114 }, 9114);
        Assert.Single(await standIn.Get<ILaenderService>().LoadLaenderAsync());
        Assert.Equal(9114, (await standIn.Get<ILaenderService>().LoadLandAsync(9114)).Landnr);
    }

    [Fact]
    public async Task S15_Metalle_save_load_delete()
    {
        var metalle = standIn.Get<IMetallService>();
        // SaveMetallAsync returns the stored Metall with the server's Id. The load and delete
        // below use that Id.
        var metall = await metalle.SaveMetallAsync(new Metall());
        Assert.Equal(metall!.Id, (await metalle.LoadMetallAsync(metall.Id))!.Id);
        Assert.Contains(await metalle.LoadMetalleAsync(), m => m.Id == metall.Id);
        // The delete reports success as true and removes the Metall this test created.
        Assert.True(await metalle.DeleteMetallAsync(metall.Id));
    }

    [Fact]
    public async Task S16_Preise()
    {
        var preise = standIn.Get<IPreisService>();
        standIn.Seed("preise", 9116, new ArtikelPreisItem());
        standIn.Seed("paarpreise", null, new ArtikelPreisItem());
        // The two Preisbasen differ only in Created. The one with the later value, 9116, must come
        // back as current, and LoadAllBasisAsync must list it first.
        standIn.Seed("preisbasen", null, new { BasisId = 9116, Created = new DateTime(2030, 1, 2) });
        standIn.Seed("preisbasen", null, new { BasisId = 9115, Created = new DateTime(2030, 1, 1) });
        Assert.Single(await preise.LoadAllPreiseAsync(9116));
        // This call returns a wrapper around the file content. Its Data must be present and
        // non-empty.
        Assert.NotEmpty((await preise.LoadAllPreiseByFileAsync(9116))!.Data!);
        // Default request objects carry no filter that excludes the single seeded item, so each
        // call returns exactly one.
        Assert.Single(await preise.LoadPreiseAsync(new ArtikelPreisRestRequest()));
        Assert.Single(await preise.LoadArtikelPreisinfoAsync(new ArtikelPreisInfoRestRequest()));
        Assert.Single(await preise.LoadPaarpreiseAsync(new PaarpreisRestRequest()));
        Assert.Equal(9116, await preise.LoadCurrentBasisAsync());
        Assert.Equal([9116, 9115], await preise.LoadAllBasisAsync());
    }

    [Fact]
    public async Task S17_Stuecklisten()
    {
        standIn.Seed("stuecklisten", null, new StuecklistenTeil());
        Assert.Single(await standIn.Get<IStuecklistenService>().LoadStuecklisteAsync(new StuecklistenRequest()));
        Assert.Single(await standIn.Get<IStuecklistenService>().LoadStuecklistenAsync());
    }

    [Fact]
    public async Task S18_Vertreter()
    {
        standIn.Seed("vertreter", null, new Vertreter { Vernr = 9118 }, 9118);
        Assert.Single(await standIn.Get<IVertreterService>().LoadVertreterAsync());
        Assert.Equal(9118, (await standIn.Get<IVertreterService>().LoadVertreterAsync(9118))!.Vernr);
    }

    [Fact]
    public async Task S19_Waehrungen()
    {
        standIn.Seed("waehrungen", null, new Waehrung { Waenr = 9119 }, 9119);
        Assert.Single(await standIn.Get<IWaehrungsService>().LoadWaehrungenAsync());
        Assert.Equal(9119, (await standIn.Get<IWaehrungsService>().LoadWaehrungAsync(9119))!.Waenr);
    }

    [Fact]
    public async Task Kundenumsatz_not_succeeded_is_null() => Assert.Null(await standIn.Get<IKundenUmsatzService>().LoadUmsatzAsync(9120));

    [Fact]
    public async Task Weissgold_Zuschlaege_are_the_Farbe_2_Zuschlaege()
    {
        // The Weissgold call takes no number, so it must query Farbe 2. The tuple compares Breite
        // and Zuschlag in one assertion.
        standIn.Seed("farbzuschlaege", 2, new FarbZuschlag { Farbnr = 2, Breite = 4, Zuschlag = 12.5 }, 2, 4);
        var weissgold = Assert.Single(await standIn.Get<IFarbzuschlagService>().LoadAllWeissgoldZuschlaegeAsync());
        Assert.Equal((4, 12.5), (weissgold.Breite, weissgold.Zuschlag));
    }
}
