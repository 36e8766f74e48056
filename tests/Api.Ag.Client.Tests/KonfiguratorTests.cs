/*
 * Drives each Konfigurator client service through create, load, save and delete against the shared
 * StandInFixture, one test per service. Services tied to a Kunde either get a fresh Kunde from
 * NewKundeAsync, whose new Id keeps their children apart from other tests, or use a fixed owner
 * number in the 91xx or 95xx range. The expectations record how each client reports a missing
 * record: many calls return null or false, while LoadKerbeAsync throws HttpRequestException with
 * NotFound. Order inside a test matters, since later steps use ids returned by earlier ones and
 * checks after a delete rely on it.
 */
using System.Net;
using Api.Ag.Client.Services.Konfigurator.Cache;
using Api.Ag.Client.Services.Konfigurator.Calculation;
using Api.Ag.Client.Services.Konfigurator.CustomerDoc;
using Api.Ag.Client.Services.Konfigurator.FassungOberflaechenBlacklist;
using Api.Ag.Client.Services.Konfigurator.Fassungen;
using Api.Ag.Client.Services.Konfigurator.FassungenMetallBlacklist;
using Api.Ag.Client.Services.Konfigurator.Kerben;
using Api.Ag.Client.Services.Konfigurator.Kunden;
using Api.Ag.Client.Services.Konfigurator.Memoires;
using Api.Ag.Client.Services.Konfigurator.Metalle;
using Api.Ag.Client.Services.Konfigurator.OberflaecheProfilformBlacklist;
using Api.Ag.Client.Services.Konfigurator.Oberflaechen;
using Api.Ag.Client.Services.Konfigurator.Offer;
using Api.Ag.Client.Services.Konfigurator.Order;
using Api.Ag.Client.Services.Konfigurator.PreisInfo;
using Api.Ag.Client.Services.Konfigurator.Profile;
using Api.Ag.Client.Services.Konfigurator.Profilformen;
using Api.Ag.Client.Services.Konfigurator.Statistik;
using Api.Ag.Client.Services.Konfigurator.Steine;
using Api.Ag.Client.Services.Konfigurator.Sternenhimmel;
using Api.Ag.Client.Services.Konfigurator.SubKunden;
using Api.Ag.Client.Services.Konfigurator.TechInfo;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.RestRequests.Preisliste;

namespace Api.Ag.Client.Tests;

/// <summary>
/// Shares the fixture instance and the one-after-another run with the other classes of the StandIn
/// collection.
/// </summary>
[Collection("StandIn")]
public class KonfiguratorTests(StandInFixture standIn)
{
    /// <summary>
    /// Creates an empty Kunde and returns its Id. The null-forgiving operator assumes creation
    /// succeeds, so a null result ends the test with NullReferenceException rather than an
    /// assertion message.
    /// </summary>
    private async Task<int> NewKundeAsync() => (await standIn.Get<IKundenService>().CreateKundeAsync(new KonfiguratorCreateKundeRequest()))!.Id;

    [Fact]
    public async Task K1_Kunden_create_get_save_delete()
    {
        var kunden = standIn.Get<IKundenService>();
        int id = await NewKundeAsync();
        Assert.Equal(id, (await kunden.GetKundeAsync(id))!.Id);
        Assert.Equal(id, (await kunden.GetKundeCompleteAsync(id))!.Id);
        Assert.Contains(await kunden.LoadAllKundenAsync(), k => k.Id == id);
        Assert.Equal(id, (await kunden.SaveKundeCompleteAsync(new KonfiguratorKundeSaveRequest { Id = id }))!.Id);
        Assert.True(await kunden.DeleteKundeAsync(id));
        // Once the Kunde is deleted, GetKundeAsync and SaveKundeCompleteAsync return null and a
        // second DeleteKundeAsync answers false, all without throwing.
        Assert.Null(await kunden.GetKundeAsync(id));
        Assert.False(await kunden.DeleteKundeAsync(id));
        Assert.Null(await kunden.SaveKundeCompleteAsync(new KonfiguratorKundeSaveRequest { Id = id }));
    }

    [Fact]
    public async Task K2_Kerben_of_a_Kunde()
    {
        var kerben = standIn.Get<IKerbenService>();
        int kunde = await NewKundeAsync();
        // Two Kerben on the same fresh Kunde give the count of 2 checked next, and only the first
        // is kept for the later steps.
        var kerbe = await kerben.AddKerbeToKundeAsync(new KonfiguratorKerbeDto(), kunde);
        await kerben.AddKerbeToKundeAsync(new KonfiguratorKerbeDto(), kunde);
        Assert.Equal(2, (await kerben.LoadKerbenForKundeAsync(kunde)).Count);
        Assert.Equal(kerbe.Id, (await kerben.LoadKerbeAsync(kerbe.Id)).Id);
        Assert.True(await kerben.SaveKerbeAsync(kerbe));
        // DeleteKerbeAsync takes the Kunde first and the Kerbe id second, and afterwards exactly
        // one Kerbe is left.
        Assert.True(await kerben.DeleteKerbeAsync(kunde, kerbe.Id));
        Assert.Single(await kerben.LoadKerbenForKundeAsync(kunde));
        // Unlike the Kunden calls, loading a deleted Kerbe by id throws with NotFound instead of
        // returning null.
        var missing = await Assert.ThrowsAsync<HttpRequestException>(() => kerben.LoadKerbeAsync(kerbe.Id));
        Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
    }

    [Fact]
    public async Task K3_Memoires_of_a_Kunde()
    {
        var memoires = standIn.Get<IMemoireService>();
        int kunde = await NewKundeAsync();
        var memoire = await memoires.AddMemoireAsync(new KonfiguratorMemoireDto(), kunde);
        Assert.Equal(memoire!.Id, Assert.Single(await memoires.LoadMemoiresForKundeAsync(kunde)).Id);
        Assert.True(await memoires.DeleteMemoireAsync(memoire.Id));
        Assert.Empty(await memoires.LoadMemoiresForKundeAsync(kunde));
    }

    [Fact]
    public async Task K4_Metalle_of_a_Kunde()
    {
        var metalle = standIn.Get<IMetallService>();
        // Metalle are seeded under 9104, the Kunde number that LoadMetalleFromKundeAsync and
        // LoadMetallAsync take as first argument.
        standIn.Seed("metalle", 9104, new KonfiguratorMetallDto { Id = 9141 });
        standIn.Seed("metalle", 9104, new KonfiguratorMetallDto { Id = 9142 });
        Assert.Equal(2, (await metalle.LoadMetalleFromKundeAsync(9104)).Count);
        Assert.Equal(9142, (await metalle.LoadMetallAsync(9104, 9142))!.Id);
        // SaveMetallAsync answers true only for an id that exists: 9141 was seeded, 9149 was not.
        Assert.True(await metalle.SaveMetallAsync(new KonfiguratorMetallDto { Id = 9141 }));
        Assert.False(await metalle.SaveMetallAsync(new KonfiguratorMetallDto { Id = 9149 }));
    }

    [Fact]
    public async Task K5_Oberflaechen_of_a_Kunde()
    {
        var oberflaechen = standIn.Get<IOberflaechenService>();
        int kunde = await NewKundeAsync();
        // The returned Oberflaeche carries the new Id and is passed to save and delete as is.
        var oberflaeche = await oberflaechen.AddOberflaecheToKundeAsync(new KonfiguratorOberflaecheDto(), kunde);
        Assert.Equal(oberflaeche!.Id, Assert.Single(await oberflaechen.LoadOberflaechenForKundeAsync(kunde)).Id);
        Assert.True(await oberflaechen.SaveOberflaecheAsync(oberflaeche));
        // DeleteOberflaecheAsync takes the Oberflaeche id first and the Kunde second, the reverse
        // of DeleteKerbeAsync.
        Assert.True(await oberflaechen.DeleteOberflaecheAsync(oberflaeche.Id, kunde));
        Assert.Empty(await oberflaechen.LoadOberflaechenForKundeAsync(kunde));
    }

    [Fact]
    public async Task K6_Fassung_Oberflaechen_blacklist()
    {
        var blacklist = standIn.Get<IFassungOberflaechenBlacklistService>();
        // Blacklist entries are addressed by the owner number 9106 and the Oberflaechen Typ 4, and
        // removal takes the same pair.
        Assert.True(await blacklist.AddOberflaechenToBlacklistAsync(9106, 4));
        Assert.Equal(4, Assert.Single(await blacklist.LoadBlacklistOberflaechenItemsAsync(9106)).Typ);
        Assert.True(await blacklist.RemoveOberflaecheFromBlacklistAsync(9106, 4));
        Assert.Empty(await blacklist.LoadBlacklistOberflaechenItemsAsync(9106));
    }

    [Fact]
    public async Task K7_Oberflaeche_Profilform_blacklist()
    {
        var blacklist = standIn.Get<IOberflaecheProfilformBlacklistService>();
        // The add returns the new entry's id, and removal goes by that id alone, not by the
        // 9107/12 pair.
        int id = await blacklist.AddOberflaecheProfilformBlacklistItemsAsync(9107, 12);
        var item = Assert.Single(await blacklist.LoadOberflaecheProfilformBlacklistForKundeAsync(9107));
        Assert.Equal((id, 12), (item.Id, item.ProfilformId));
        Assert.True(await blacklist.RemoveOberflaecheProfilformBlacklistItemAsync(id));
        Assert.Empty(await blacklist.LoadOberflaecheProfilformBlacklistForKundeAsync(9107));
    }

    [Fact]
    public async Task K8_Fassungen_load_add_save_delete()
    {
        var service = standIn.Get<IFassungsService>();
        // The Fassung is created for Kunde 9501 through the request, not through a separate
        // argument.
        var fassung = await service.AddFassungAsync(new CreateKonfiguratorFassungRequest { KundeId = 9501 });
        Assert.Equal(fassung!.Id, Assert.Single(await service.LoadFassungenForKundeAsync(9501)).Id);
        Assert.True(await service.SaveFassungenAsync(fassung));
        // A delete naming another Kunde (9502) must answer false and leave the Fassung in place,
        // so the following delete with the right Kunde still finds it.
        Assert.False(await service.DeleteFassungAsync(9502, fassung.Id));
        Assert.True(await service.DeleteFassungAsync(9501, fassung.Id));
        Assert.Empty(await service.LoadFassungenForKundeAsync(9501));
    }

    [Fact]
    public async Task K9_Fassung_Metall_blacklist_load_add_remove()
    {
        var service = standIn.Get<IFassungenMetallBlacklistService>();
        // As with the Profilform blacklist, the add returns an id that removal uses on its own.
        int id = await service.AddFassungMetallBlacklistItemsAsync(9511, 3);
        var item = Assert.Single(await service.LoadFassungMetallBlacklistItemsAsync(9511));
        Assert.Equal((id, 3), (item.Id, item.MetallId));
        Assert.True(await service.RemoveFassungMetallBlacklistItemsAsync(id));
        Assert.Empty(await service.LoadFassungMetallBlacklistItemsAsync(9511));
    }

    [Fact]
    public async Task K10_Profile_of_a_Profilform()
    {
        var profile = standIn.Get<IProfilService>();
        // The profile belongs to Profilform 9110, which is the key for the list load.
        var profil = await profile.CreateProfileAsync(new KonfiguratorCreateProfilRequest { ProfilformId = 9110 });
        Assert.Equal(profil!.Id, Assert.Single(await profile.LoadProfileForProfilformAsync(9110)).Id);
        Assert.True(await profile.SaveProfileAsync(profil));
        Assert.True(await profile.SetDefautProfileAsync(profil.Id));
        Assert.True(await profile.DeleteProfileAsync(profil.Id));
        // SetDefautProfileAsync answers false once the profile is deleted, which proves the
        // deletion took effect.
        Assert.False(await profile.SetDefautProfileAsync(profil.Id));
    }

    [Fact]
    public async Task K11_Profilformen_of_a_Kunde()
    {
        var profilformen = standIn.Get<IProfilformService>();
        // The name contains a slash, and CheckIfProfilformNameExistsAsync must find it unchanged
        // for Kunde 9111 while Oval is absent.
        var form = await profilformen.CreateProfilformAsync(new KonfiguratorCreateProfilformRequest { KundeId = 9111, Name = "Flach/rund" });
        Assert.Equal(form!.Id, Assert.Single(await profilformen.LoadProfilformenForKundeAsync(9111)).Id);
        // The simple load is only checked for its count, not its content.
        Assert.Single(await profilformen.LoadProfilformenSimpleForKundeAsync(9111));
        Assert.True(await profilformen.CheckIfProfilformNameExistsAsync(9111, "Flach/rund"));
        Assert.False(await profilformen.CheckIfProfilformNameExistsAsync(9111, "Oval"));
        Assert.True(await profilformen.SaveProfilformAsync(form));
        Assert.True(await profilformen.DeleteProfilformAsync(form.Id));
        // Saving a deleted Profilform answers false rather than recreating it.
        Assert.False(await profilformen.SaveProfilformAsync(form));
    }

    [Fact]
    public async Task K12_Steinformen_and_Steine()
    {
        var steine = standIn.Get<ISteinService>();
        // The Steinformen load for 9112 finds the record seeded under that number, and an empty
        // record counts as one entry.
        standIn.Seed("steinformen", 9112, new { });
        Assert.Single((await steine.LoadSteinformenAsync(9112))!);
        int kunde = await NewKundeAsync();
        var stein = await steine.AddSteinToKundeAsync(new KonfiguratorSteinDto { Typ = 3 }, kunde);
        await steine.AddSteinToKundeAsync(new KonfiguratorSteinDto { Typ = 5 }, kunde);
        // Stones of Typ 3 and 5 share the Kunde, so filtering by Typ 3 must return only the first
        // one.
        Assert.Equal(stein!.Id, Assert.Single(await steine.LoadSteineFromKundeTypAsync(new LoadSteinRequest { KundeId = kunde, Typ = 3 })).Id);
        Assert.True(await steine.SaveSteinForKundeAsync(stein));
        Assert.True(await steine.DeleteSTeinAsync(stein.Id));
        // A second delete of the same Stein answers false.
        Assert.False(await steine.DeleteSTeinAsync(stein.Id));
    }

    [Fact]
    public async Task K12_Steine_of_an_unknown_Kunde_are_null_when_the_Result_did_not_succeed()
        => Assert.Null(await standIn.Get<ISteinService>().LoadSteineFromKundeTypAsync(new LoadSteinRequest { KundeId = 9999, Typ = 3 }));

    [Fact]
    public async Task K13_Sternenhimmel_with_its_Steine_and_Perlierer()
    {
        var service = standIn.Get<ISternenhimmelService>();
        // The returned Sternenhimmel id is the parent for the Stein and Perlierer added below, so
        // it is deleted only after them.
        var himmel = await service.CreateSternenhimmelAsync(new KonfiguratorKundeSternenhimmelCreateRequest { KundeId = 9113 });
        Assert.Equal(himmel.Id, Assert.Single(await service.LoadSternenhimmelForKundeAsync(9113)).Id);
        Assert.True(await service.SaveSternenhimmelAsync(himmel));
        var stein = await service.AddSternenhimmelSteinAsync(new KonfiguratorSternenhimmelSteinDto(), himmel.Id);
        Assert.True(await service.SaveSternenhimmelSteinAsync(stein));
        Assert.True(await service.DeleteSternenhimmelSteinAsync(stein.Id));
        var perlierer = await service.AddSternenhimmelPerliererAsync(new KonfiguratorSternenhimmelPerliererDto(), himmel.Id);
        Assert.True(await service.SaveSternenhimmelPerliererAsync(perlierer));
        Assert.True(await service.DeleteSternenhimmelPerliererAsync(perlierer.Id));
        // Saving a Perlierer after its deletion answers false.
        Assert.False(await service.SaveSternenhimmelPerliererAsync(perlierer));
        Assert.True(await service.DeleteSternenhimmelAsync(himmel.Id));
        Assert.Empty(await service.LoadSternenhimmelForKundeAsync(9113));
    }

    [Fact]
    public async Task K14_SubKunden_save_check_delete()
    {
        var subKunden = standIn.Get<ISubKundenService>();
        // SaveSubKundeAsync returns the new id, which is the key for the check and the delete.
        int id = await subKunden.SaveSubKundeAsync(new KonfiguratorSubKundeDto(), 9114);
        Assert.Equal(id, Assert.Single(await subKunden.LoadSubKundenAsync(9114)).Id);
        // CheckSubKundeAsync returns a number: 1 while the SubKunde exists and 0 after deletion.
        Assert.Equal(1, await subKunden.CheckSubKundeAsync(id));
        Assert.True(await subKunden.DeleteSubKundeAsync(id));
        Assert.Equal(0, await subKunden.CheckSubKundeAsync(id));
    }

    [Fact]
    public async Task K15_K16_TechInfo_and_PreisInfo_save_then_load()
    {
        // Save answers true, and the load by KundeId returns the saved record. TechInfo and
        // PreisInfo use the separate owner numbers 9115 and 9116, so neither load can see the
        // other's record.
        Assert.True(await standIn.Get<ITechInfoService>().SaveTechInfoAsync(new KonfiguratorTechInfoDto { KundeId = 9115 }));
        Assert.Equal(9115, (await standIn.Get<ITechInfoService>().LoadTechInforForKundeAsync(9115)).KundeId);
        Assert.True(await standIn.Get<IPreisInfoService>().SavePreisInfoAsync(new KonfiguratorPreisInfoDto { KundeId = 9116 }));
        Assert.Equal(9116, (await standIn.Get<IPreisInfoService>().LoadPreisInforForKundeAsync(9116)).KundeId);
    }

    [Fact]
    public async Task K17_Statistik_Umsatz_Uebersicht()
    {
        // The last Seed argument 9117 is the Kdnr the statistics load asks for.
        standIn.Seed("umsatzUebersicht", null, new KonfiguratorUmsatzUebersichtDto { Kdnr = 9117 }, 9117);
        Assert.Equal(9117, (await standIn.Get<IStatistikService>().LoadKonfiguratorUmsatzUebersichtAsync(9117))!.Kdnr);
    }

    [Fact]
    public async Task K18_K19_Bestellung_and_Angebot()
    {
        var orders = standIn.Get<IOrderService>();
        // CreateOrderAsync takes no input, and the returned order's Id must come back unchanged
        // from both SetOrderAsync and SetOrderVkAsync.
        var order = await orders.CreateOrderAsync();
        Assert.Equal(order!.Id, (await orders.SetOrderAsync(order)).Id);
        Assert.Equal(order.Id, (await orders.SetOrderVkAsync(order)).Id);
        // ReSetOrderAsync answers true for the created order and false for 9999, which was never
        // created.
        Assert.True(await orders.ReSetOrderAsync(new ReCreateOrderRequest { Id = order.Id }));
        Assert.False(await orders.ReSetOrderAsync(new ReCreateOrderRequest { Id = 9999 }));
        var offers = standIn.Get<IOfferService>();
        // Offers follow the same pattern: create without input, then set and compare Ids.
        var offer = await offers.CreateOfferAsync();
        Assert.Equal(offer!.Id, (await offers.SetOfferAsync(offer)).Id);
    }

    [Fact]
    public async Task K20_Customer_document_for_an_order()
    {
        // The second argument contains a space, a slash and a hash sign, and the response must
        // still carry the order Id 9521.
        var response = await standIn.Get<ICustomerDocumentService>().SetCustomerDocAsync(new BestellungKonfigurator { Id = 9521 }, "RE 2026/17#1");
        Assert.Equal(9521, response.Id);
    }

    [Fact]
    public async Task K21_Ring_calculation()
    {
        // Staerke and the expected Preis are decimals, so the price is compared exactly with no
        // tolerance.
        var result = await standIn.Get<ICalculationService>().CalculateKonfiRingAsync(new V4KonfiRingCalculationRequest { Ringweite = 54, Breite = 4, Staerke = 1.5m });
        Assert.Equal(324m, result!.Preis);
    }

    /// <summary>
    /// ClearCacheAsync is only expected to answer true.
    /// </summary>
    [Fact]
    public async Task K22_Clear_cache() => Assert.True(await standIn.Get<ICacheService>().ClearCacheAsync());
}
