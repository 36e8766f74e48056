/*
 * Checks the V3 Konfigurator services, one test per entity. Each test saves a record, loads it
 * back by key and in bulk, deletes it and confirms it is gone, all against the shared
 * StandInFixture. The keys differ by entity: a JuwelierId, a Nr or Id, JuwelierId plus MaterialId,
 * JuwelierId plus Typ and Carat, or JuwelierId plus Kundennummer. Every test uses its own 96xx
 * number. Some SaveAsync calls return the stored entity, others a bool or the new int id, which
 * the later loads depend on.
 */
using Api.Ag.Client.Services.KonfiguratorV3;
using Api.Core.Models.V3;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class KonfiguratorV3Tests(StandInFixture standIn)
{
    [Fact]
    public async Task V1_Config_save_load_delete()
    {
        var service = standIn.Get<IV3ConfigService>();
        // SaveAsync returns the saved config, so JuwelierId 9601 is checked on the result before
        // any load.
        Assert.Equal(9601, (await service.SaveAsync(new V3Config { JuwelierId = 9601 })).JuwelierId);
        Assert.Equal(9601, (await service.LoadAsync(9601)).JuwelierId);
        Assert.Contains(await service.LoadAllAsync(), c => c.JuwelierId == 9601);
        Assert.True(await service.DeleteAsync(9601));
        // DoesNotContain on the full list confirms the delete, since a by-key load of a missing
        // config is not exercised here.
        Assert.DoesNotContain(await service.LoadAllAsync(), c => c.JuwelierId == 9601);
    }

    [Fact]
    public async Task V2_Juweliere_save_load_delete()
    {
        var service = standIn.Get<IV3JuwelierService>();
        Assert.True(await service.SaveAsync(new V3Juwelier { JuwelierId = 9602 }));
        Assert.Equal(9602, (await service.LoadAsync(9602)).JuwelierId);
        Assert.Contains(await service.LoadAllAsync(), j => j.JuwelierId == 9602);
        Assert.True(await service.DeleteAsync(9602));
        Assert.DoesNotContain(await service.LoadAllAsync(), j => j.JuwelierId == 9602);
    }

    [Fact]
    public async Task V3_MetallPreise_save_load_delete()
    {
        var service = standIn.Get<IV3MetallPreisService>();
        Assert.True(await service.SaveAsync(new V3MetallPreis { JuwelierId = 9603, MaterialId = 7 }));
        // MetallPreise are keyed by JuwelierId and MaterialId. The one-argument load returns all
        // prices of the Juwelier, while the two-argument load returns a single price.
        Assert.Equal(7, Assert.Single(await service.LoadAsync(9603)).MaterialId);
        Assert.Equal(9603, (await service.LoadAsync(9603, 7)).JuwelierId);
        Assert.True(await service.DeleteAsync(9603, 7));
        Assert.Empty(await service.LoadAsync(9603));
    }

    [Fact]
    public async Task V4_Metalle_save_load_delete()
    {
        var service = standIn.Get<IV3MetallService>();
        // V3Metall is keyed by Nr, and the parameterless LoadAsync returns every Metall.
        Assert.Equal(9604, (await service.SaveAsync(new V3Metall { Nr = 9604 })).Nr);
        Assert.Equal(9604, (await service.LoadAsync(9604)).Nr);
        Assert.Contains(await service.LoadAsync(), m => m.Nr == 9604);
        Assert.True(await service.DeleteAsync(9604));
        Assert.DoesNotContain(await service.LoadAsync(), m => m.Nr == 9604);
    }

    [Fact]
    public async Task V5_Profile_save_load_delete()
    {
        var service = standIn.Get<IV3ProfilService>();
        // The name holds a space, a slash, a hash sign and a question mark, all of which have
        // meaning in a URL, and every name lookup below is expected to return it unchanged.
        const string name = "V5 D 3/4 #2?";
        // Both saves without a Juwelier return the new profile id. zahl has a digit-only name,
        // which the name list must contain while a fragment of it finds nothing.
        int id = await service.SaveAsync(new V3Profil { Name = name }), zahl = await service.SaveAsync(new V3Profil { Name = "0815" });
        // The second argument assigns the profile to Juwelier 9605, giving a second profile with
        // the same name.
        int ofJuwelier = await service.SaveAsync(new V3Profil { Name = name }, 9605);
        // Order sorts the returned ids ascending. The expected list [id, ofJuwelier] is only
        // ascending if ids grow in save order, which this check therefore relies on.
        Assert.Equal([id, ofJuwelier], (await service.LoadByNameAsync(name)).Select(p => p.Id).Order());
        Assert.Equal(name, Assert.Single(await service.LoadByIdAsync(id)).Name);
        Assert.Equal(ofJuwelier, Assert.Single(await service.LoadByNameAndIdAsync(name, ofJuwelier)).Id);
        Assert.Contains(name, await service.LoadNamesAsync());
        Assert.Contains(await service.LoadAsync(), p => p.Id == id);
        Assert.Contains("0815", await service.LoadNamesAsync());
        // 815 is only part of 0815, and the empty result means the name lookup matches whole
        // names, not fragments.
        Assert.Empty(await service.LoadByNameAsync("815"));
        // The && operator stops at the first delete that answers false and leaves the remaining
        // profiles in the shared fixture, though the assertion fails in that case anyway.
        Assert.True(await service.DeleteAsync(id) && await service.DeleteAsync(ofJuwelier) && await service.DeleteAsync(zahl));
        Assert.Empty(await service.LoadByNameAsync(name));
    }

    [Fact]
    public async Task V6_Steine_save_load_delete()
    {
        var service = standIn.Get<IV3SteinService>();
        // Stones are keyed by JuwelierId, Typ and Carat. 0.25 is exactly representable as a
        // double, so the equality on Carat in the three-argument load and delete holds.
        Assert.True(await service.SaveAsync(new V3Stein { JuwelierId = 9606, Typ = 3, Carat = 0.25 }));
        Assert.True(await service.SaveAsync(new V3Stein { JuwelierId = 9606, Typ = 4, Carat = 0.25 }));
        Assert.Equal(2, (await service.LoadAsync(9606)).Count);
        Assert.Equal(3, Assert.Single(await service.LoadAsync(9606, 3)).Typ);
        Assert.Equal(0.25, (await service.LoadAsync(9606, 3, 0.25)).Carat);
        Assert.True(await service.DeleteAsync(9606, 3, 0.25));
        // Deleting the Typ 3 stone must leave only the Typ 4 stone of the same Juwelier.
        Assert.Equal(4, Assert.Single(await service.LoadAsync(9606)).Typ);
    }

    [Fact]
    public async Task V7_SteinTypen_save_load_delete()
    {
        var service = standIn.Get<IV3SteinTypService>();
        Assert.True(await service.SaveAsync(new V3Steintyp { Id = 9607 }));
        Assert.Equal(9607, (await service.LoadAsync(9607)).Id);
        Assert.Contains(await service.LoadAsync(), t => t.Id == 9607);
        Assert.True(await service.DeleteAsync(9607));
        Assert.DoesNotContain(await service.LoadAsync(), t => t.Id == 9607);
    }

    [Fact]
    public async Task V8_Whitelist_save_load_delete()
    {
        var service = standIn.Get<IV3WhitelistService>();
        // Whitelist entries are keyed by JuwelierId and Kundennummer, and the delete takes that
        // pair.
        Assert.True(await service.SaveAsync(new V3WhitelistItem { JuwelierId = 9608, Kundennummer = 4711 }));
        Assert.Equal(4711, Assert.Single(await service.LoadAsync(9608)).Kundennummer);
        Assert.True(await service.DeleteAsync(9608, 4711));
        Assert.Empty(await service.LoadAsync(9608));
    }
}
