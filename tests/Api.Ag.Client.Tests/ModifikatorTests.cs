/*
 * Walks the Modifikator service through Artikel, Varianten, Oberflaechen configs, profile groups,
 * sub-items, files and Facon prices against the shared StandInFixture. Artikel and Varianten are
 * the parents of the Fassungen, Steine, Kerben, Scheiben and files added to them. Each test
 * therefore creates the parent first and passes on the id it returns. The last test fixes how
 * missing records are reported: loads and saves throw HttpRequestException, while update and
 * delete calls answer false.
 */
using Api.Ag.Client.Services.Modifikator;
using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class ModifikatorTests(StandInFixture standIn)
{
    /// <summary>
    /// Resolves the service from the fixture on every access instead of keeping a field.
    /// </summary>
    private IModifikatorService M => standIn.Get<IModifikatorService>();

    [Fact]
    public async Task M1_Artikel_create_find_list_save_import_delete()
    {
        // The Artikelnummer contains a space, a slash and a hash sign, and every lookup by number
        // below is expected to find it unchanged.
        Assert.Equal("M1 70/01#2", (await M.CreateConfiArtikelAsync(new CreateConfiArtikelRequest { Artikelnummer = "M1 70/01#2" })).Artikelnummer);
        Assert.True(await M.CheckIfArtikelExistsAsync("M1 70/01#2"));
        var artikel = await M.LoadArtikelFromArtnrAsync("M1 70/01#2");
        // Attaching a file gives LoadArtikelFromFileIdAsync a file id through which to reach the
        // same Artikel.
        var file = await M.AddFileToArtikelAsync(new FileDto(), artikel.Id);
        // All five calls start when the array is built and are only awaited one by one in the
        // loop, so the requests may be in flight together. Each must return the same
        // Artikelnummer.
        foreach (var found in new[] { M.LoadArtikelAsync(artikel.Id), M.LoadArtikelSimpleAsync(artikel.Id), M.LoadArtikelForPreislisteAsync(artikel.Id),
                     M.LoadArtikelFromArtnrSimpleAsync("M1 70/01#2"), M.LoadArtikelFromFileIdAsync(file.Id) })
            Assert.Equal("M1 70/01#2", (await found).Artikelnummer);
        Assert.Contains(await M.ListArtikelAsync(), a => a.Id == artikel.Id);
        Assert.Contains(await M.ListArtikelActiveAsync(), a => a.Id == artikel.Id);

        // The number is changed on the loaded object and written back. After the delete even the
        // new number must be unknown.
        artikel.Artikelnummer = "M1-7002";
        Assert.True(await M.SaveArtikelAsync(artikel));
        Assert.Equal("M1-7002", (await M.LoadArtikelAsync(artikel.Id)).Artikelnummer);
        Assert.True(await M.DeleteArtikelAsync(artikel.Id));
        Assert.False(await M.CheckIfArtikelExistsAsync("M1-7002"));

        // ImportArtikelAsync creates an Artikel that the lookup by the imported number must find
        // under the same Id.
        var imported = await M.ImportArtikelAsync(new ImportArtikelDataRequest { Artikelnummer = "M1-7003" });
        Assert.Equal(imported.Id, (await M.LoadArtikelFromArtnrAsync("M1-7003")).Id);
    }

    [Fact]
    public async Task M2_Varianten_create_load_update_delete_file_in_use()
    {
        var variante = await M.CreateVarianteAsync(new VarianteDto());
        Assert.Equal(variante.Id, (await M.LoadVarianteAsync(variante.Id)).Id);
        Assert.True(await M.UpdateVarianteAsync(variante));
        // A file attached to the Variante counts as in use until DeleteVariantFileAsync removes
        // it.
        var file = await M.AddFileToVarianteAsync(new FileDto(), variante.Id);
        Assert.True(await M.IsFileInUseAsync(file.Id));
        Assert.True(await M.DeleteVariantFileAsync(file.Id));
        Assert.False(await M.IsFileInUseAsync(file.Id));
        Assert.True(await M.DeleteVarianteAsync(variante.Id));
    }

    [Fact]
    public async Task M3_Oberflaechen_configs_save_and_load()
    {
        // SaveOberflaechenConfig returns the stored config with the Id used by both loads.
        var cfg = await M.SaveOberflaechenConfig(new OberflaechenConfigDto());
        Assert.Equal(cfg.Id, (await M.LoadOberflaechenConfigByIdAsync(cfg.Id)).Id);
        Assert.Contains(await M.LoadOberflaechenConfigsAsync(), c => c.Id == cfg.Id);
    }

    [Fact]
    public async Task M4_Profile_groups_items_and_exists()
    {
        var group = await M.CreateProfileGroupAsync(new ProfileGroupDto { Name = "M4-Ringe" });
        Assert.True(await M.ExistProfileGroupAsync(new SimpleStringRequest { Value = "M4-Ringe" }));
        Assert.False(await M.ExistProfileGroupAsync(new SimpleStringRequest { Value = "M4-Ketten" }));
        // An empty name answers false rather than matching any group.
        Assert.False(await M.ExistProfileGroupAsync(new SimpleStringRequest { Value = "" }));
        Assert.Contains(await M.LoadProfileGroupsAsync(), g => g.Id == group.Id);
        // The item is tied to the group through ProfileGroupId, and the items load of that group
        // must return only it.
        var item = await M.SaveProfileGroupItemAsync(new ProfileGroupItemDto { ProfileGroupId = group.Id });
        Assert.Equal(item.Id, Assert.Single(await M.LoadProfileGroupItemsAsync(group.Id)).Id);
        Assert.True(await M.DeleteProfileGroupItemAsync(item.Id));
        Assert.Empty(await M.LoadProfileGroupItemsAsync(group.Id));
        Assert.True(await M.DeleteProfileGroupAsync(group.Id));
        Assert.DoesNotContain(await M.LoadProfileGroupsAsync(), g => g.Id == group.Id);
    }

    [Fact]
    public async Task M5_Fassungen_Steine_Kerben_Scheiben_add_save_delete()
    {
        // Adds the item and saves what add returned, expecting save to keep the id. It then runs
        // the optional within step with that id while the record still exists, and finally deletes
        // it, expecting true. Child records are exercised inside within, before their parent is
        // deleted.
        static async Task AddSaveDelete<T>(T item, Func<T, Task<T>> add, Func<T, Task<T>> save, Func<int, Task<bool>> delete, Func<T, int> id, Func<int, Task>? within = null)
        {
            var added = await add(item);
            Assert.Equal(id(added), id(await save(added)));
            if (within != null) await within(id(added));
            Assert.True(await delete(id(added)));
        }
        // One imported Artikel and one Variante serve as parents for every sub-item below.
        int artikel = (await M.ImportArtikelAsync(new ImportArtikelDataRequest())).Id, variante = (await M.CreateVarianteAsync(new VarianteDto())).Id;
        // The nested call adds a Stein to the new Fassung through its id and deletes it before the
        // Fassung itself is deleted.
        await AddSaveDelete(new ArtikelFassungDto { ArtikelId = artikel }, M.AddFassungToArtikelAsync, M.SaveArtikelFassungAsync, M.DeleteArtikelFassungAsync, x => x.Id,
            fassung => AddSaveDelete(new ArtikelSteinDto { ArtikelFassungId = fassung }, M.AddSteinToFassungAsync, M.SaveArtikelSteinAsync, M.DeleteArtikelSteinAsync, x => x.Id));
        await AddSaveDelete(new ArtikelKerbeDto { ArtikelId = artikel }, M.AddKerbeToArtikelAsync, M.SaveArtikelKerbeAsync, M.DeleteArtikelKerbeAsync, x => x.Id);
        await AddSaveDelete(new ArtikelScheibeDto { ArtikelId = artikel }, M.AddScheibeToArtikelAsync, M.SaveArtikelScheibeAsync, M.DeleteArtikelScheibeAsync, x => x.Id);
        // The Variante side repeats the same pattern, with a VariantStein living inside each
        // VariantFassung.
        await AddSaveDelete(new VariantFassungDto { VarianteId = variante }, M.AddFassungToVarianteAsync, M.SaveVariantFassungAsync, M.DeleteVariantFassungAsync, x => x.Id,
            fassung => AddSaveDelete(new VariantSteinDto { VariantFassungId = fassung }, M.AddSteinToVariantFassungAsync, M.SaveVariantSteinAsync, M.DeleteVariantSteinAsync, x => x.Id));
        await AddSaveDelete(new VariantKerbeDto { VarianteId = variante }, M.AddKerbeToVarianteAsync, M.SaveVariantKerbeAsync, M.DeleteVariantKerbeAsync, x => x.Id);
        await AddSaveDelete(new VariantScheibeDto { VarianteId = variante }, M.AddScheibeToVarianteAsync, M.SaveVariantScheibeAsync, M.DeleteVariantScheibeAsync, x => x.Id);

        // Adding a Fassung to an Artikel id that was never created throws with NotFound.
        Assert.Equal(System.Net.HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => M.AddFassungToArtikelAsync(new ArtikelFassungDto { ArtikelId = 9_905_001 }))).StatusCode);
    }

    [Fact]
    public async Task M6_Files_and_render_files_add_delete()
    {
        var artikel = await M.ImportArtikelAsync(new ImportArtikelDataRequest());
        var file = await M.AddFileToArtikelAsync(new FileDto(), artikel.Id);
        // The file stays in use while attached, and deleting it through DeleteFileAsync clears
        // that.
        Assert.True(await M.IsFileInUseAsync(file.Id));
        Assert.True(await M.DeleteFileAsync(file.Id));
        Assert.False(await M.IsFileInUseAsync(file.Id));

        var render = await M.AddRenderFileToArtikelAsync(new ArtikelRenderFileModelDto(), artikel.Id);
        // The render file is bound to its Artikel. A delete naming a different Artikel id answers
        // false and leaves it, so the following delete with the right id still succeeds.
        Assert.False(await M.DeleteRenderFileAsync(render.Id, artikel.Id + 1));
        Assert.True(await M.DeleteRenderFileAsync(render.Id, artikel.Id));
    }

    [Fact]
    public async Task M7_Facon_preise_save_load_delete()
    {
        // SaveFaconPreisAsync returns the stored price with the Id that the list and the delete
        // use.
        var facon = await M.SaveFaconPreisAsync(new VariantFaconDto());
        Assert.Contains(await M.LoadFaconPreiseAsync(), f => f.Id == facon.Id);
        Assert.True(await M.DeleteFaconPreisAsync(facon.Id));
        Assert.DoesNotContain(await M.LoadFaconPreiseAsync(), f => f.Id == facon.Id);
    }

    [Fact]
    public async Task M_what_is_not_kept_throws_on_load_and_save_and_answers_false_on_update_and_delete()
    {
        // None of these ids was ever created. Loads throw with NotFound, saves throw, and update
        // and delete answer false.
        Assert.Equal(System.Net.HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => M.LoadArtikelAsync(9_909_001))).StatusCode);
        await Assert.ThrowsAsync<HttpRequestException>(() => M.SaveArtikelFassungAsync(new ArtikelFassungDto { Id = 9_909_002 }));
        Assert.False(await M.UpdateVarianteAsync(new VarianteDto { Id = 9_909_003 }));
        Assert.False(await M.DeleteFaconPreisAsync(9_909_004));
    }
}
