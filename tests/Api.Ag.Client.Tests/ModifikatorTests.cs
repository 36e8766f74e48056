using Api.Ag.Client.Services.Modifikator;
using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class ModifikatorTests(StandInFixture standIn)
{
    private IModifikatorService M => standIn.Get<IModifikatorService>();

    [Fact]
    public async Task M1_Artikel_create_find_list_save_import_delete()
    {
        Assert.Equal("M1-7001", (await M.CreateConfiArtikelAsync(new CreateConfiArtikelRequest { Artikelnummer = "M1-7001" })).Artikelnummer);
        Assert.True(await M.CheckIfArtikelExistsAsync("M1-7001"));
        var artikel = await M.LoadArtikelFromArtnrAsync("M1-7001");
        var file = await M.AddFileToArtikelAsync(new FileDto(), artikel.Id);
        foreach (var found in new[] { M.LoadArtikelAsync(artikel.Id), M.LoadArtikelSimpleAsync(artikel.Id), M.LoadArtikelForPreislisteAsync(artikel.Id),
                     M.LoadArtikelFromArtnrSimpleAsync("M1-7001"), M.LoadArtikelFromFileIdAsync(file.Id) })
            Assert.Equal("M1-7001", (await found).Artikelnummer);
        Assert.Contains(await M.ListArtikelAsync(), a => a.Id == artikel.Id);
        Assert.Contains(await M.ListArtikelActiveAsync(), a => a.Id == artikel.Id);

        artikel.Artikelnummer = "M1-7002";
        Assert.True(await M.SaveArtikelAsync(artikel));
        Assert.Equal("M1-7002", (await M.LoadArtikelAsync(artikel.Id)).Artikelnummer);
        Assert.True(await M.DeleteArtikelAsync(artikel.Id));
        Assert.False(await M.CheckIfArtikelExistsAsync("M1-7002"));

        var imported = await M.ImportArtikelAsync(new ImportArtikelDataRequest());
        Assert.Equal(imported.Id, (await M.LoadArtikelAsync(imported.Id)).Id);
    }

    [Fact]
    public async Task M2_Varianten_create_load_update_delete_file_in_use()
    {
        var variante = await M.CreateVarianteAsync(new VarianteDto());
        Assert.Equal(variante.Id, (await M.LoadVarianteAsync(variante.Id)).Id);
        Assert.True(await M.UpdateVarianteAsync(variante));
        var file = await M.AddFileToVarianteAsync(new FileDto(), variante.Id);
        Assert.True(await M.IsFileInUseAsync(file.Id));
        Assert.True(await M.DeleteVariantFileAsync(file.Id));
        Assert.False(await M.IsFileInUseAsync(file.Id));
        Assert.True(await M.DeleteVarianteAsync(variante.Id));
    }

    [Fact]
    public async Task M3_Oberflaechen_configs_save_and_load()
    {
        var cfg = await M.SaveOberflaechenConfig(new OberflaechenConfigDto());
        Assert.Equal(cfg.Id, (await M.LoadOberflaechenConfigByIdAsync(cfg.Id)).Id);
        Assert.Contains(await M.LoadOberflaechenConfigsAsync(), c => c.Id == cfg.Id);
    }

    [Fact]
    public async Task M4_Profile_groups_items_and_exists()
    {
        standIn.Seed("modProfileGroups", null, new { Id = 9401, Name = "M4-Ringe" });
        Assert.True(await M.ExistProfileGroupAsync(new SimpleStringRequest { Value = "M4-Ringe" }));
        Assert.False(await M.ExistProfileGroupAsync(new SimpleStringRequest { Value = "M4-Ketten" }));

        var group = await M.CreateProfileGroupAsync(new ProfileGroupDto());
        Assert.Contains(await M.LoadProfileGroupsAsync(), g => g.Id == group.Id);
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
        static async Task AddSaveDelete<T>(Func<T, Task<T>> add, Func<T, Task<T>> save, Func<int, Task<bool>> delete, Func<T, int> id) where T : new()
        {
            var added = await add(new T());
            Assert.Equal(id(added), id(await save(added)));
            Assert.True(await delete(id(added)));
        }
        await AddSaveDelete<ArtikelFassungDto>(M.AddFassungToArtikelAsync, M.SaveArtikelFassungAsync, M.DeleteArtikelFassungAsync, x => x.Id);
        await AddSaveDelete<ArtikelSteinDto>(M.AddSteinToFassungAsync, M.SaveArtikelSteinAsync, M.DeleteArtikelSteinAsync, x => x.Id);
        await AddSaveDelete<ArtikelKerbeDto>(M.AddKerbeToArtikelAsync, M.SaveArtikelKerbeAsync, M.DeleteArtikelKerbeAsync, x => x.Id);
        await AddSaveDelete<ArtikelScheibeDto>(M.AddScheibeToArtikelAsync, M.SaveArtikelScheibeAsync, M.DeleteArtikelScheibeAsync, x => x.Id);
        await AddSaveDelete<VariantFassungDto>(M.AddFassungToVarianteAsync, M.SaveVariantFassungAsync, M.DeleteVariantFassungAsync, x => x.Id);
        await AddSaveDelete<VariantSteinDto>(M.AddSteinToVariantFassungAsync, M.SaveVariantSteinAsync, M.DeleteVariantSteinAsync, x => x.Id);
        await AddSaveDelete<VariantKerbeDto>(M.AddKerbeToVarianteAsync, M.SaveVariantKerbeAsync, M.DeleteVariantKerbeAsync, x => x.Id);
        await AddSaveDelete<VariantScheibeDto>(M.AddScheibeToVarianteAsync, M.SaveVariantScheibeAsync, M.DeleteVariantScheibeAsync, x => x.Id);
    }

    [Fact]
    public async Task M6_Files_and_render_files_add_delete()
    {
        var artikel = await M.ImportArtikelAsync(new ImportArtikelDataRequest());
        var file = await M.AddFileToArtikelAsync(new FileDto(), artikel.Id);
        Assert.True(await M.IsFileInUseAsync(file.Id));
        Assert.True(await M.DeleteFileAsync(file.Id));
        Assert.False(await M.IsFileInUseAsync(file.Id));

        var render = await M.AddRenderFileToArtikelAsync(new ArtikelRenderFileModelDto(), artikel.Id);
        Assert.False(await M.DeleteRenderFileAsync(render.Id, artikel.Id + 1));
        Assert.True(await M.DeleteRenderFileAsync(render.Id, artikel.Id));
    }

    [Fact]
    public async Task M7_Facon_preise_save_load_delete()
    {
        var facon = await M.SaveFaconPreisAsync(new VariantFaconDto());
        Assert.Contains(await M.LoadFaconPreiseAsync(), f => f.Id == facon.Id);
        Assert.True(await M.DeleteFaconPreisAsync(facon.Id));
        Assert.DoesNotContain(await M.LoadFaconPreiseAsync(), f => f.Id == facon.Id);
    }

    [Fact]
    public async Task M_what_is_not_kept_throws_on_load_and_save_and_answers_false_on_update_and_delete()
    {
        Assert.Equal(System.Net.HttpStatusCode.NotFound, (await Assert.ThrowsAsync<HttpRequestException>(() => M.LoadArtikelAsync(9_909_001))).StatusCode);
        await Assert.ThrowsAsync<HttpRequestException>(() => M.SaveArtikelFassungAsync(new ArtikelFassungDto { Id = 9_909_002 }));
        Assert.False(await M.UpdateVarianteAsync(new VarianteDto { Id = 9_909_003 }));
        Assert.False(await M.DeleteFaconPreisAsync(9_909_004));
    }
}
