/*
 * Exercises the Artikel, Debitoren and filter client services against the shared StandInFixture.
 * Each test seeds records with Seed under a named key, resolves the service interface through
 * Get<T>, then asserts on what the client returns. Where a later call loads by id, the optional
 * last Seed argument is the same id. The fixture instance is shared by every test class in the
 * StandIn collection, so records seeded or saved in one test can still be present in another. The
 * tests therefore keep to separate number ranges (81xx, 83xx, 86xx, 87xx, 88) and compare totals
 * against a count taken before writing. Failed calls surface as HttpRequestException carrying the
 * HTTP status.
 */
using System.Net;
using System.Text.Json;
using Api.Ag.Client.Services.Preisliste;
using Api.Ag.Client.Services.Stammdaten.Artikel;
using Api.Ag.Client.Services.Stammdaten.ArtikelZusatz;
using Api.Ag.Client.Services.Stammdaten.Artikelbeschreibung;
using Api.Ag.Client.Services.Stammdaten.Artikelgruppen;
using Api.Ag.Client.Services.Stammdaten.CalculationData;
using Api.Ag.Client.Services.Stammdaten.DebitorConfig;
using Api.Ag.Client.Services.Stammdaten.Debitoren;
using Api.Ag.Client.Services.Stammdaten.DebitorenListen;
using Api.Core.Models.Preisliste;
using Api.Core.Models.RestRequests;
using Api.Core.Models.RestRequests.Stammaten;
using Api.Core.Models.Stammdaten;

namespace Api.Ag.Client.Tests;

/// <summary>
/// xUnit runs the test classes of one collection one after another and passes each the same
/// StandInFixture instance through the primary constructor.
/// </summary>
[Collection("StandIn")]
public class ArtikelDebitorenTests(StandInFixture standIn)
{
    [Fact]
    public async Task S1_Artikel_load_search_cnc_and_file()
    {
        // The anonymous record carries agr = 81 and the number R-8101, which the group load, the
        // by-id load, the search and the Artikelnummern list all read back later in this test.
        standIn.Seed("artikel", null, new { id = 8101, agr = 81, artikelnummer = "R-8101" }, 8101);
        standIn.Seed("sublima", null, new ArtikelBase { Id = 8102 });
        standIn.Seed("farbverlauf", null, new ArtikelSonneMondModel());
        standIn.Seed("cncArtikel", null, new CncArtikel { Artikelnummer = "C-81/C" }, "C-81/C");
        var artikel = standIn.Get<IArtikelService>();

        Assert.Contains(await artikel.LoadAllArtikelAsync(), a => a.Id == 8101);
        // Assert.Single also proves that no other seeded Artikel falls into group 81.
        Assert.Equal(8101, Assert.Single(await artikel.LoadArtikelByArtikelgruppeAsync(81)).Id);
        Assert.Contains(await artikel.LoadSublimaAsync(), a => a.Id == 8102);
        Assert.NotEmpty(await artikel.LoadArtikelFarbverlaufAsync());
        // LoadAllByJsonFileAsync hands the content back as JSON in Data, not as typed objects. The
        // Web defaults match camelCase property names case-insensitively, which lets it
        // deserialize into ArtikelBase like the typed loads.
        var file = JsonSerializer.Deserialize<List<ArtikelBase>>((await artikel.LoadAllByJsonFileAsync()).Data, new JsonSerializerOptions(JsonSerializerDefaults.Web));
        // The null-forgiving operator is needed because Deserialize returns null when the JSON is
        // the literal null.
        Assert.Contains(file!, a => a.Id == 8101);
        Assert.Equal(81, (await artikel.LoadArtikelByIdAsync(new ArtikelRestRequest { Id = 8101 })).Agr);
        // The lowercase search value must still find R-8101, so the search is expected to ignore
        // case, and Single means no other Artikel matches it.
        Assert.Equal(8101, Assert.Single(await artikel.SearchArtikelAsync(new ArtikelSucheRestRequest { SearchValue = "r-8101" })).Id);
        Assert.Contains(await artikel.LoadAllCncArtikelAsync(), c => c.Artikelnummer == "C-81/C");
        // The Artikelnummer contains a slash, and the lookup by number is expected to return it
        // unchanged.
        Assert.Equal("C-81/C", (await artikel.LoadCncArtikelAsync("C-81/C")).Artikelnummer);
        Assert.Contains(await artikel.LoadAllArtikelnummernAsync(), n => n.Artikelnummer == "R-8101");
    }

    [Fact]
    public async Task S1_Artikel_unknown_id_is_a_failed_call()
    {
        // 8199 is never seeded, and the client lets the 404 surface as HttpRequestException whose
        // StatusCode is NotFound instead of returning null.
        var failed = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Get<IArtikelService>().LoadArtikelByIdAsync(new ArtikelRestRequest { Id = 8199 }));
        Assert.Equal(HttpStatusCode.NotFound, failed.StatusCode);
    }

    [Fact]
    public async Task S2_ArtikelZusatz_save_one_and_a_list_then_load()
    {
        var zusatz = standIn.Get<IArtikelZusatzService>();
        // Other tests in the collection may already have saved Zusatz texts, so the expectation is
        // built on this baseline: one single save plus a list of two gives before + 3.
        int before = (await zusatz.LoadAllArtikelZusatzAsync()).Count;
        await zusatz.SaveArtikelZusatzAsync(new ArtikelZusatzText());
        await zusatz.SaveArtikelZusatzListAsync([new ArtikelZusatzText(), new ArtikelZusatzText()]);
        Assert.Equal(before + 3, (await zusatz.LoadAllArtikelZusatzAsync()).Count);
    }

    [Fact]
    public async Task S3_ArtikelBeschreibung_load()
    {
        standIn.Seed("beschreibungen", null, new BeschreibungsKatalog { Bknr = 8301 }, 8301);
        // The trailing 8301 in Seed is the Bknr the load asks for.
        Assert.Equal(8301, (await standIn.Get<IArtikelBeschreibungService>().LoadBeschreibungByIdAsync(8301)).Bknr);
    }

    [Fact]
    public async Task S4_Artikelgruppen_load()
    {
        standIn.Seed("artikelgruppen", null, new Artikelgruppe());
        Assert.NotEmpty(await standIn.Get<IArtikelgruppenService>().LoadArtikelgruppenAsync());
    }

    [Fact]
    public async Task S5_Kalkulationsdaten_exist_on_their_own_paths_and_artikel()
    {
        // Artikel and Legierung calculations are seeded under separate keys. The four checks cross
        // the values: K-85 exists as Artikel but not as Kundenlegierung, and K-585 only as
        // Kundenlegierung, so each request type must only see its own key.
        standIn.Seed("kalkulationen", null, new { artikel = "K-85" });
        standIn.Seed("kalkulationenLegierung", null, new { kundenlegierung = "K-585" });
        var kalkulation = standIn.Get<ICalculationDataService>();
        Assert.True(await kalkulation.KalkulationExistAsync(new KalkulationExistsRestRequest { Artikel = "K-85" }));
        Assert.False(await kalkulation.KalkulationExistAsync(new KalkulationExistsRestRequest { Artikel = "K-86" }));
        Assert.True(await kalkulation.KalkulationExistAsync(new KalkulationLegierungExistsRestRequest { Kundenlegierung = "K-585" }));
        Assert.False(await kalkulation.KalkulationExistAsync(new KalkulationLegierungExistsRestRequest { Kundenlegierung = "K-85" }));
        // GetAllKalkulationArtikel returns plain Artikel strings, so Contains checks the value
        // directly.
        Assert.Contains("K-85", await kalkulation.GetAllKalkulationArtikel());
    }

    [Fact]
    public async Task S6_DebitorConfig_save_then_load()
    {
        var config = standIn.Get<IDebitorenConfigService>();
        // SaveDebitorConfigAsync returns the stored config, so Kdnr 8601 is checked on the result
        // before the separate load by that number.
        Assert.Equal(8601, (await config.SaveDebitorConfigAsync(new DebitorConfig { Kdnr = 8601 })).Kdnr);
        Assert.Equal(8601, (await config.LoadDebitorConfigAsync(8601)).Kdnr);
    }

    [Fact]
    public async Task S7_Debitoren_load_by_kdnr_country_vertreter_and_geo()
    {
        // Both Debitoren share CountryId 87 but have different VerId, so the country load expects
        // 2 while the Vertreter load for 871 expects only 8702.
        standIn.Seed("debitoren", null, new Debitor { Kdnr = 8701, CountryId = 87, VerId = 870 }, 8701);
        standIn.Seed("debitoren", null, new Debitor { Kdnr = 8702, CountryId = 87, VerId = 871 }, 8702);
        var debitoren = standIn.Get<IDebitorenService>();
        Assert.Equal(870, (await debitoren.LoadDebitorAsync(8701)).VerId);
        Assert.Contains(await debitoren.LoadDebitorenAsync(), d => d.Kdnr == 8702);
        Assert.Equal(2, (await debitoren.LoadDebitorenByCountryAsync(87)).Count);
        Assert.Equal(8702, Assert.Single(await debitoren.LoadDebitorenByVertreterAsync(871)).Kdnr);
        Assert.NotEmpty(await debitoren.LoadDebitorenWithGeoAsync());
    }

    [Fact]
    public async Task S8_DebitorenListen_create_add_load_remove_delete()
    {
        var listen = standIn.Get<IDebitorenListenService>();
        // The list is created for Kdnr 88, and its returned Id links the item added next and is
        // the key for every later call.
        var liste = await listen.CreateKundenListeAsync(new CreateListItemRestRequest { Kdnr = 88 });
        var item = await listen.AddListItemToListAsync(new KundenListeItem { ListId = liste.Id });
        Assert.Equal(item.Id, Assert.Single(await listen.GetKundenListItemsAsync(liste.Id)).Id);
        Assert.Equal(liste.Id, Assert.Single(await listen.GetKundenListsAsync(88)).Id);
        // Removing the item leaves the list itself in place, so the items load is empty while
        // DeleteListAsync still finds the list.
        Assert.True(await listen.RemoveItemFromListAsync(item.Id));
        Assert.Empty(await listen.GetKundenListItemsAsync(liste.Id));
        Assert.True(await listen.DeleteListAsync(liste.Id));
        // A second delete of the same list answers false instead of throwing.
        Assert.False(await listen.DeleteListAsync(liste.Id));
    }

    [Fact]
    public async Task P1_Filter_load_save_search_delete()
    {
        standIn.Seed("legierungFilter", null, new LegierungFilter());
        standIn.Seed("gravurFilter", null, new Gravurfilter());
        // An empty anonymous object is enough here, because the NotEmpty check only needs a record
        // to exist.
        standIn.Seed("sonneMondMorgen", null, new { });
        var filter = standIn.Get<IFilterService>();
        Assert.NotEmpty(await filter.GetLegierungFilterAsync());
        Assert.NotEmpty(await filter.GetGravurFilterAsync());
        Assert.NotEmpty(await filter.GetSonneMondMorgenAsync());
        // The filter name contains spaces and an ampersand, which the search below must handle
        // intact.
        var saved = await filter.SaveArtikelFilterAsync(new ArtikelFilter { Name = "Memoire P1 & Co" });
        Assert.Contains(await filter.GetArtikelFilterAsync(), f => f.Id == saved.Id);
        // The fragment is lowercase, lacks the start of the name and contains a space and an
        // ampersand. Getting exactly one hit means the search is expected to match a
        // case-insensitive substring with these characters preserved.
        var found = Assert.Single(await filter.SearchForFilterAsync("moire p1 &"));
        Assert.Equal((saved.Id, "Memoire P1 & Co"), (found.Id, found.Name));
        Assert.True(await filter.DeleteFilterAsync(saved.Id));
        // After the delete the same search must come back empty, which proves the filter is gone.
        Assert.Empty(await filter.SearchForFilterAsync("moire p1 &"));
    }
}
