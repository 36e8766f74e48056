using System.Net;
using System.Text;
using Api.Ag.Client.Services.Etiketten;
using Api.Ag.Client.Services.Konfigurator.Cache;
using Api.Ag.Client.Services.Konfigurator.Calculation;
using Api.Ag.Client.Services.Konfigurator.CustomerDoc;
using Api.Ag.Client.Services.Konfigurator.Fassungen;
using Api.Ag.Client.Services.Konfigurator.FassungenMetallBlacklist;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.BestellungShop;
using Api.Core.Models.RestRequests.Etiketten;
using Api.Core.Models.RestRequests.Konfigurator;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Ag.Client.Tests;

[Collection("StandIn")]
public class KonfiguratorMissingTests(StandInFixture standIn)
{
    [Fact]
    public async Task K8_Fassungen_load_add_save_delete()
    {
        var service = standIn.Get<IFassungsService>();
        var fassung = await service.AddFassungAsync(new CreateKonfiguratorFassungRequest { KundeId = 9501 });
        Assert.Equal(fassung!.Id, Assert.Single(await service.LoadFassungenForKundeAsync(9501)).Id);
        Assert.True(await service.SaveFassungenAsync(fassung));
        Assert.False(await service.DeleteFassungAsync(9502, fassung.Id));
        Assert.True(await service.DeleteFassungAsync(9501, fassung.Id));
        Assert.Empty(await service.LoadFassungenForKundeAsync(9501));
    }

    [Fact]
    public async Task K9_Fassung_Metall_blacklist_load_add_remove()
    {
        var service = standIn.Get<IFassungenMetallBlacklistService>();
        int id = await service.AddFassungMetallBlacklistItemsAsync(9511, 3);
        var item = Assert.Single(await service.LoadFassungMetallBlacklistItemsAsync(9511));
        Assert.Equal((id, 3), (item.Id, item.MetallId));
        Assert.True(await service.RemoveFassungMetallBlacklistItemsAsync(id));
        Assert.Empty(await service.LoadFassungMetallBlacklistItemsAsync(9511));
    }

    [Fact]
    public async Task K20_Customer_document_for_an_order()
    {
        var response = await standIn.Get<ICustomerDocumentService>().SetCustomerDocAsync(new BestellungKonfigurator { Id = 9521 }, "RE 2026/17#1");
        Assert.Equal(9521, response.Id);
    }

    [Fact]
    public async Task K21_Ring_calculation()
    {
        var result = await standIn.Get<ICalculationService>().CalculateKonfiRingAsync(new V4KonfiRingCalculationRequest { Ringweite = 54, Breite = 4, Staerke = 1.5m });
        Assert.Equal(324m, result!.Preis);
    }

    [Fact]
    public async Task K22_Clear_cache() => Assert.True(await standIn.Get<ICacheService>().ClearCacheAsync());

    [Fact]
    public async Task E2_Etiketten_print()
    {
        var service = standIn.Get<IEtikettenService>();
        var request = new EtikettenPrintRequest();
        var printed = new[]
        {
            await service.CreateEtikettenAsync(request), await service.CreateEtikettenAufstellerAsync(request),
            await service.CreateEtikettenPaarpreisSchaufensterAsync(request), await service.CreateEtikettenEinzelpreisSchaufensterAsync(request),
            await service.CreateEtikettenVerkaufswagenAsync(new EtikettenVerkaufswagenRequest()),
        }.Select(p => Encoding.UTF8.GetString(p.Data!)).ToList();
        Assert.Equal(["artikel:{}", "aufsteller:{}", "schaufenster/paarpreis:{}", "schaufenster/einzelpreis:{}", "verkaufswagen:{}"], printed);
    }

    [Fact]
    public async Task E2_a_failed_print_reports_the_status_code()
    {
        var refused = await Assert.ThrowsAsync<HttpRequestException>(() => standIn.Register("wrong-secret")
            .GetRequiredService<IEtikettenService>().CreateEtikettenAsync(new EtikettenPrintRequest()));
        Assert.Equal((HttpStatusCode.Unauthorized, "Der Server antwortete mit 401."), (refused.StatusCode, refused.Message));
    }
}
