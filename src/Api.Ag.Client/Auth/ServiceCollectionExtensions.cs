/*
 * Wires the Ag API client into dependency injection. AddAgApiClient first registers one
 * client-credentials token client under serviceSettings.AppName. It then registers each service
 * interface as a typed HttpClient whose requests go to ServiceUrl through a handler that gets and
 * attaches a token from that same named token client. The two registrations are linked only by the
 * AppName string, so they must stay in step. The service classes receive a ready HttpClient and do
 * no token handling themselves. Nothing can be resolved until a provider is built from the
 * returned collection.
 */
using Api.Ag.Client.Services;
using Api.Ag.Client.Services.Etiketten;
using Api.Ag.Client.Services.Konfigurator.Cache;
using Api.Ag.Client.Services.Konfigurator.Calculation;
using Api.Ag.Client.Services.Konfigurator.CustomerDoc;
using Api.Ag.Client.Services.Konfigurator.FassungOberflaechenBlacklist;
using Api.Ag.Client.Services.Konfigurator.Fassungen;
using Api.Ag.Client.Services.Konfigurator.FassungenMetallBlacklist;
using Api.Ag.Client.Services.Konfigurator.Kerben;
using Api.Ag.Client.Services.Konfigurator.Kunden;
using Api.Ag.Client.Services.Konfigurator.Memoires;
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
using Api.Ag.Client.Services.KonfiguratorV3;
using Api.Ag.Client.Services.Modifikator;
using Api.Ag.Client.Services.Portal;
using Api.Ag.Client.Services.Preisliste;
using Api.Ag.Client.Services.Stammdaten.Artikel;
using Api.Ag.Client.Services.Stammdaten.ArtikelZusatz;
using Api.Ag.Client.Services.Stammdaten.Artikelbeschreibung;
using Api.Ag.Client.Services.Stammdaten.Artikelgruppen;
using Api.Ag.Client.Services.Stammdaten.CalculationData;
using Api.Ag.Client.Services.Stammdaten.DebitorConfig;
using Api.Ag.Client.Services.Stammdaten.Debitoren;
using Api.Ag.Client.Services.Stammdaten.DebitorenListen;
using Api.Ag.Client.Services.Stammdaten.Farben;
using Api.Ag.Client.Services.Stammdaten.Farbzuschlaege;
using Api.Ag.Client.Services.Stammdaten.Feingehalt;
using Api.Ag.Client.Services.Stammdaten.Gravurpreise;
using Api.Ag.Client.Services.Stammdaten.Kundenumsatz;
using Api.Ag.Client.Services.Stammdaten.Laender;
using Api.Ag.Client.Services.Stammdaten.Preise;
using Api.Ag.Client.Services.Stammdaten.Stuecklisten;
using Api.Ag.Client.Services.Stammdaten.Vertreter;
using Api.Ag.Client.Services.Stammdaten.Waehrungen;
using Api.Ag.Client.Services.Usysteme;
using Api.Ag.Client.Services.Video;
using Api.Ag.Client.Settings;
using Duende.AccessTokenManagement;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Ag.Client.Auth;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers every Ag API service as a typed HttpClient on ServiceUrl that carries a client-credentials token.
    /// </summary>
    public static IServiceCollection AddAgApiClient(this IServiceCollection services, ServiceSettings serviceSettings, AuthSettings authSettings)
    {
        // The token client is keyed by AppName, and the handler in Add looks it up by that name
        // through ClientCredentialsClientName.Parse. If only one side is renamed, requests have no
        // matching token client.
        services.AddClientCredentialsTokenManagement()
            .AddClient(serviceSettings.AppName, client =>
            {
                // new Uri(string) accepts only an absolute address, so a relative or malformed
                // TokenEndpoint throws UriFormatException when this configuration runs.
                client.TokenEndpoint = new Uri(authSettings.TokenEndpoint);
                client.ClientId = ClientId.Parse(authSettings.ClientId);
                client.ClientSecret = ClientSecret.Parse(authSettings.ClientSecret);
                client.Scope = Scope.ParseOrDefault(authSettings.Scopes);
            });

        // Every registration below goes through this local function. The HttpClient name is the
        // interface's FullName, so the Konfigurator and Stammdaten IMetallService interfaces,
        // which share a short name, get separate named clients. The BaseAddress lambda reads
        // serviceSettings.ServiceUrl each time a client is created, through the captured settings
        // object, so the value is not copied at registration.
        void Add<TService, TImplementation>() where TService : class where TImplementation : class, TService
            => services.AddHttpClient<TService, TImplementation>(typeof(TService).FullName!, client => client.BaseAddress = new Uri(serviceSettings.ServiceUrl))
                .AddClientCredentialsTokenHandler(ClientCredentialsClientName.Parse(serviceSettings.AppName));

        // Each call adds a transient typed client. Resolving IKundenService yields a KundenService
        // built with an HttpClient that already points at ServiceUrl and carries the token
        // handler.
        Add<IKundenService, KundenService>();
        Add<IKerbenService, KerbenService>();
        Add<IMemoireService, MemoireService>();
        // Both Konfigurator.Metalle and Stammdaten.Metall declare IMetallService and
        // MetallService, so the names are written in full here. A using directive for both
        // namespaces would make the short names ambiguous.
        Add<Services.Konfigurator.Metalle.IMetallService, Services.Konfigurator.Metalle.MetallService>();
        Add<IOberflaechenService, OberflaechenService>();
        Add<IFassungOberflaechenBlacklistService, FassungOberflaechenBlacklistService>();
        Add<IOberflaecheProfilformBlacklistService, OberflaecheProfilformBlacklistService>();
        Add<IProfilService, ProfilService>();
        Add<IProfilformService, ProfilformService>();
        Add<ISteinService, SteinService>();
        Add<ISternenhimmelService, SternenhimmelService>();
        Add<ISubKundenService, SubKundenService>();
        Add<ITechInfoService, TechInfoService>();
        Add<IPreisInfoService, PreisInfoService>();
        Add<IStatistikService, StatistikService>();
        Add<IOrderService, OrderService>();
        Add<IOfferService, OfferService>();

        // The order of registration does not matter. Each Add stands alone, and only the interface
        // type decides which implementation is resolved.
        Add<IFarbenService, FarbenService>();
        Add<IFarbzuschlagService, FarbzuschlagService>();
        Add<IFeingehaltService, FeingehaltService>();
        Add<IGravurpreisService, GravurpreisService>();
        Add<IKundenUmsatzService, KundenUmsatzService>();
        Add<ILaenderService, LaenderService>();
        // This is the Stammdaten counterpart of the qualified Konfigurator registration above.
        Add<Services.Stammdaten.Metall.IMetallService, Services.Stammdaten.Metall.MetallService>();
        Add<IPreisService, PreisService>();
        Add<IStuecklistenService, StuecklistenService>();
        Add<IVertreterService, VertreterService>();
        Add<IWaehrungsService, WaehrungsService>();

        Add<IPhotokartenVerwaltungService, PhotokartenVerwaltungService>();
        Add<IPreislistenService, PreislistenService>();
        Add<IPreislistenSteinService, PreislistenSteinService>();

        Add<IPortalService, PortalService>();
        Add<IUsystemService, UsystemService>();
        Add<IUsystemDataService, UsystemDataService>();
        Add<IUsystemDocumentService, UsystemDocumentService>();
        Add<IUsystemTextbausteineService, UsystemTextbausteineService>();
        Add<IUsystemUmsatzService, UsystemUmsatzService>();
        Add<IEtikettenConfigService, EtikettenConfigService>();
        Add<IDsgvoService, DsgvoService>();
        Add<IProfilImageService, ProfilImageService>();
        Add<IGravurVideoService, GravurVideoService>();

        Add<IFassungsService, FassungsService>();
        Add<IFassungenMetallBlacklistService, FassungenMetallBlacklistService>();
        Add<ICustomerDocumentService, CustomerDocumentService>();
        Add<ICalculationService, CalculationService>();
        Add<ICacheService, CacheService>();
        Add<IEtikettenService, EtikettenService>();
        Add<IV3ConfigService, V3ConfigService>();
        Add<IV3JuwelierService, V3JuwelierService>();
        Add<IV3MetallPreisService, V3MetallPreisService>();
        Add<IV3MetallService, V3MetallService>();
        Add<IV3ProfilService, V3ProfilService>();
        Add<IV3SteinService, V3SteinService>();
        Add<IV3SteinTypService, V3SteinTypService>();
        Add<IV3WhitelistService, V3WhitelistService>();
        Add<IModifikatorService, ModifikatorService>();
        Add<IArtikelService, ArtikelService>();
        Add<IArtikelZusatzService, ArtikelZusatzService>();
        Add<IArtikelBeschreibungService, ArtikelBeschreibungService>();
        Add<IArtikelgruppenService, ArtikelgruppenService>();
        Add<ICalculationDataService, CalculationDataService>();
        Add<IDebitorenConfigService, DebitorenConfigService>();
        Add<IDebitorenService, DebitorenService>();
        Add<IDebitorenListenService, DebitorenListenService>();
        Add<IFilterService, FilterService>();

        // Returns the same collection so that more registrations can be chained. The token client
        // and the typed clients take effect only after a provider is built from it.
        return services;
    }
}
