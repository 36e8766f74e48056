/*
 * Every public method maps one Modifikator operation to a relative path under Basis and an HTTP
 * verb, and delegates to private helpers that share the injected HttpClient. Reads go through
 * GetAsync. Writes that expect a body back go through PostAsync or PutAsync, which share ReadAsync
 * and throw on a non-2xx status. Writes that need only a yes or no go through UpdateAsync or
 * DeleteAsync, which turn the status into a bool. Return types are non-nullable, but the helpers
 * suppress null with the ! operator, so a JSON null body still reaches callers as null.
 */
namespace Api.Ag.Client.Services.Modifikator;

using Api.Ag.Client.Settings;
using Api.Core.Models.Modifikator.Dto;
using Api.Core.Models.Modifikator.Dto.Artikel;
using Api.Core.Models.Modifikator.Dto.Varianten;
using Api.Core.Models.Modifikator.RestRequests;
using Api.Core.Models.Modifikator.RestResponse;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

/// <summary>
/// Service to call the Modifikator API endpoints: Artikel, their Varianten, Fassungen, Steine, Kerben, Scheiben and files.
/// </summary>
public class ModifikatorService : IModifikatorService
{
    /// <summary>
    /// Prefix joined to every path by plain string concatenation, so each path must start with a
    /// slash. For example, "/variante/5" becomes "/api/v1/modifikator/variante/5", which is then
    /// resolved against the HttpClient's BaseAddress.
    /// </summary>
    private const string Basis = "/api/v1/modifikator";

    private readonly ILogger<ModifikatorService> _logger;
    private readonly HttpClient _client;

    /// <summary>
    /// Both dependencies come from the caller; the logger is used only for the creation trace.
    /// </summary>
    public ModifikatorService(ILogger<ModifikatorService> logger, HttpClient client)
    {
        this._logger = logger;
        this._client = client;

        this._logger.LogTrace("ModifikatorService created.");
    }

    // Artikel
    public Task<ArtikelDto> LoadArtikelAsync(int id) => GetAsync<ArtikelDto>($"/artikel/{id}");
    public Task<ArtikelDto> LoadArtikelSimpleAsync(int id) => GetAsync<ArtikelDto>($"/artikel/simple/{id}");
    public Task<ArtikelDto> LoadArtikelForPreislisteAsync(int id) => GetAsync<ArtikelDto>($"/artikel/preisliste/{id}");
    /// <summary>
    /// Uri.EscapeDataString keeps an Artikelnummer containing a slash or space inside one path
    /// segment; for example, "12/3" is sent as "12%2F3".
    /// </summary>
    public Task<ArtikelDto> LoadArtikelFromArtnrAsync(string artikelnummer) => GetAsync<ArtikelDto>($"/artikel/artnr/{Uri.EscapeDataString(artikelnummer)}");
    public Task<ArtikelDto> LoadArtikelFromArtnrSimpleAsync(string artikelnummer) => GetAsync<ArtikelDto>($"/artikel/artnr/simple/{Uri.EscapeDataString(artikelnummer)}");
    public Task<ArtikelDto> LoadArtikelFromFileIdAsync(int fileId) => GetAsync<ArtikelDto>($"/artikel/byfile/{fileId}");
    /// <summary>
    /// Answered by a plain GET whose JSON body is a boolean; an error status throws instead of
    /// returning false.
    /// </summary>
    public Task<bool> CheckIfArtikelExistsAsync(string artikelnummer) => GetAsync<bool>($"/artikel/exists/{Uri.EscapeDataString(artikelnummer)}");
    public Task<List<ModifizierbareArtikelResponse>> ListArtikelAsync() => GetAsync<List<ModifizierbareArtikelResponse>>("/artikel/list");
    public Task<List<ModifizierbareArtikelResponse>> ListArtikelActiveAsync() => GetAsync<List<ModifizierbareArtikelResponse>>("/artikel/list/active");
    /// <summary>
    /// The reply is deserialized back into the request type, so the caller receives the server's
    /// version of the request object.
    /// </summary>
    public Task<CreateConfiArtikelRequest> CreateConfiArtikelAsync(CreateConfiArtikelRequest request) => PostAsync<CreateConfiArtikelRequest>("/artikel/confi/create", request);
    /// <summary>
    /// Unlike the Put-based saves, this goes through UpdateAsync: no body is read, and a non-2xx
    /// status yields false rather than an exception.
    /// </summary>
    public Task<bool> SaveArtikelAsync(ArtikelDto artikel) => UpdateAsync("/artikel/save", artikel);
    public Task<bool> DeleteArtikelAsync(int id) => DeleteAsync($"/artikel/delete/{id}");
    public Task<ArtikelDto> ImportArtikelAsync(ImportArtikelDataRequest request) => PostAsync<ArtikelDto>("/artikel/import", request);

    // Varianten
    public Task<VarianteDto> LoadVarianteAsync(int id) => GetAsync<VarianteDto>($"/variante/{id}");
    public Task<bool> IsFileInUseAsync(int fileid) => GetAsync<bool>($"/file/inuse/{fileid}");
    public Task<VarianteDto> CreateVarianteAsync(VarianteDto variante) => PostAsync<VarianteDto>("/variante/create", variante);
    public Task<bool> UpdateVarianteAsync(VarianteDto variante) => UpdateAsync("/variante/update", variante);
    public Task<bool> DeleteVarianteAsync(int variantid) => DeleteAsync($"/variante/delete/{variantid}");

    // Oberflaechen-Configs
    public Task<List<OberflaechenConfigDto>> LoadOberflaechenConfigsAsync() => GetAsync<List<OberflaechenConfigDto>>("/oberflaechen");
    public Task<OberflaechenConfigDto> LoadOberflaechenConfigByIdAsync(int id) => GetAsync<OberflaechenConfigDto>($"/oberflaechen/{id}");
    /// <summary>
    /// Has no Async suffix but returns a Task like the other methods; it PUTs the config and
    /// returns the stored copy.
    /// </summary>
    public Task<OberflaechenConfigDto> SaveOberflaechenConfig(OberflaechenConfigDto cfg) => PutAsync<OberflaechenConfigDto>("/oberflaechen/save", cfg);

    // Profile groups and their items
    public Task<List<ProfileGroupDto>> LoadProfileGroupsAsync() => GetAsync<List<ProfileGroupDto>>("/profilegroups");
    public Task<ProfileGroupDto> CreateProfileGroupAsync(ProfileGroupDto dto) => PostAsync<ProfileGroupDto>("/profilegroups/create", dto);
    public Task<bool> DeleteProfileGroupAsync(int id) => DeleteAsync($"/profilegroups/delete/{id}");
    public Task<List<ProfileGroupItemDto>> LoadProfileGroupItemsAsync(int id) => GetAsync<List<ProfileGroupItemDto>>($"/profilegroups/items/{id}");
    public Task<ProfileGroupItemDto> SaveProfileGroupItemAsync(ProfileGroupItemDto dto) => PutAsync<ProfileGroupItemDto>("/profilegroups/items/save", dto);
    public Task<bool> DeleteProfileGroupItemAsync(int id) => DeleteAsync($"/profilegroups/items/delete/{id}");
    /// <summary>
    /// Existence is checked with a POST that carries a SimpleStringRequest body; ReadAsync reads
    /// the reply as a JSON boolean.
    /// </summary>
    public Task<bool> ExistProfileGroupAsync(SimpleStringRequest request) => PostAsync<bool>("/profilegroups/exists", request);

    // Fassungen, Steine, Kerben and Scheiben of an Artikel
    public Task<ArtikelFassungDto> AddFassungToArtikelAsync(ArtikelFassungDto request) => PostAsync<ArtikelFassungDto>("/artikel/fassung/add", request);
    public Task<ArtikelFassungDto> SaveArtikelFassungAsync(ArtikelFassungDto request) => PutAsync<ArtikelFassungDto>("/artikel/fassung/save", request);
    public Task<bool> DeleteArtikelFassungAsync(int id) => DeleteAsync($"/artikel/fassung/delete/{id}");
    public Task<ArtikelSteinDto> AddSteinToFassungAsync(ArtikelSteinDto request) => PostAsync<ArtikelSteinDto>("/artikel/stein/add", request);
    public Task<ArtikelSteinDto> SaveArtikelSteinAsync(ArtikelSteinDto request) => PutAsync<ArtikelSteinDto>("/artikel/stein/save", request);
    public Task<bool> DeleteArtikelSteinAsync(int id) => DeleteAsync($"/artikel/stein/delete/{id}");
    public Task<ArtikelKerbeDto> AddKerbeToArtikelAsync(ArtikelKerbeDto request) => PostAsync<ArtikelKerbeDto>("/artikel/kerbe/add", request);
    public Task<ArtikelKerbeDto> SaveArtikelKerbeAsync(ArtikelKerbeDto request) => PutAsync<ArtikelKerbeDto>("/artikel/kerbe/save", request);
    public Task<bool> DeleteArtikelKerbeAsync(int id) => DeleteAsync($"/artikel/kerbe/delete/{id}");
    public Task<ArtikelScheibeDto> AddScheibeToArtikelAsync(ArtikelScheibeDto request) => PostAsync<ArtikelScheibeDto>("/artikel/scheibe/add", request);
    public Task<ArtikelScheibeDto> SaveArtikelScheibeAsync(ArtikelScheibeDto request) => PutAsync<ArtikelScheibeDto>("/artikel/scheibe/save", request);
    public Task<bool> DeleteArtikelScheibeAsync(int id) => DeleteAsync($"/artikel/scheibe/delete/{id}");

    // Fassungen, Steine, Kerben and Scheiben of a Variante
    public Task<VariantFassungDto> AddFassungToVarianteAsync(VariantFassungDto request) => PostAsync<VariantFassungDto>("/variante/fassung/add", request);
    public Task<VariantFassungDto> SaveVariantFassungAsync(VariantFassungDto request) => PutAsync<VariantFassungDto>("/variante/fassung/save", request);
    public Task<bool> DeleteVariantFassungAsync(int id) => DeleteAsync($"/variante/fassung/delete/{id}");
    public Task<VariantSteinDto> AddSteinToVariantFassungAsync(VariantSteinDto request) => PostAsync<VariantSteinDto>("/variante/stein/add", request);
    public Task<VariantSteinDto> SaveVariantSteinAsync(VariantSteinDto request) => PutAsync<VariantSteinDto>("/variante/stein/save", request);
    public Task<bool> DeleteVariantSteinAsync(int id) => DeleteAsync($"/variante/stein/delete/{id}");
    public Task<VariantKerbeDto> AddKerbeToVarianteAsync(VariantKerbeDto request) => PostAsync<VariantKerbeDto>("/variante/kerbe/add", request);
    public Task<VariantKerbeDto> SaveVariantKerbeAsync(VariantKerbeDto request) => PutAsync<VariantKerbeDto>("/variante/kerbe/save", request);
    public Task<bool> DeleteVariantKerbeAsync(int id) => DeleteAsync($"/variante/kerbe/delete/{id}");
    public Task<VariantScheibeDto> AddScheibeToVarianteAsync(VariantScheibeDto request) => PostAsync<VariantScheibeDto>("/variante/scheibe/add", request);
    public Task<VariantScheibeDto> SaveVariantScheibeAsync(VariantScheibeDto request) => PutAsync<VariantScheibeDto>("/variante/scheibe/save", request);
    public Task<bool> DeleteVariantScheibeAsync(int id) => DeleteAsync($"/variante/scheibe/delete/{id}");

    // Files and render files
    public Task<FileDto> AddFileToArtikelAsync(FileDto file, int artikelId) => PostAsync<FileDto>($"/artikel/file/add/{artikelId}", file);
    public Task<bool> DeleteFileAsync(int fileId) => DeleteAsync($"/artikel/file/delete/{fileId}");
    public Task<FileDto> AddFileToVarianteAsync(FileDto file, int variantid) => PostAsync<FileDto>($"/variante/file/add/{variantid}", file);
    public Task<bool> DeleteVariantFileAsync(int fileid) => DeleteAsync($"/variante/file/delete/{fileid}");
    public Task<ArtikelRenderFileModelDto> AddRenderFileToArtikelAsync(ArtikelRenderFileModelDto file, int artikelid) => PostAsync<ArtikelRenderFileModelDto>($"/artikel/renderfile/add/{artikelid}", file);
    /// <summary>
    /// The parameters arrive as file id, then Artikel id, but the path puts the Artikel id first;
    /// for example, fileid 7 and artikelid 3 give "/artikel/renderfile/delete/3/7".
    /// </summary>
    public Task<bool> DeleteRenderFileAsync(int fileid, int artikelid) => DeleteAsync($"/artikel/renderfile/delete/{artikelid}/{fileid}");

    // Facon-Preise
    public Task<List<VariantFaconDto>> LoadFaconPreiseAsync() => GetAsync<List<VariantFaconDto>>("/facon");
    public Task<VariantFaconDto> SaveFaconPreisAsync(VariantFaconDto facon) => PutAsync<VariantFaconDto>("/facon/save", facon);
    public Task<bool> DeleteFaconPreisAsync(int id) => DeleteAsync($"/facon/delete/{id}");

    /// <summary>
    /// GetFromJsonAsync throws HttpRequestException on a non-2xx status and uses its own web
    /// serializer defaults rather than JsonSettings.Options. The ! only silences the nullable
    /// warning, so a JSON null body is returned as null.
    /// </summary>
    private async Task<T> GetAsync<T>(string path) => (await this._client.GetFromJsonAsync<T>(Basis + path))!;

    /// <summary>
    /// The HTTP call starts here and is handed as a Task to ReadAsync, which awaits it, checks the
    /// status and deserializes the reply.
    /// </summary>
    private Task<T> PostAsync<T>(string path, object body) => ReadAsync<T>(this._client.PostAsync(Basis + path, Json(body)));

    private Task<T> PutAsync<T>(string path, object body) => ReadAsync<T>(this._client.PutAsync(Basis + path, Json(body)));

    /// <summary>
    /// Used where only success matters: the response body is never read, and transport failures
    /// still throw.
    /// </summary>
    private async Task<bool> UpdateAsync(string path, object body) => (await this._client.PutAsync(Basis + path, Json(body))).IsSuccessStatusCode;

    private async Task<bool> DeleteAsync(string path) => (await this._client.DeleteAsync(Basis + path)).IsSuccessStatusCode;

    /// <summary>
    /// Serializes with default JsonSerializer options. Because body is typed as object, the
    /// serializer uses its runtime type, so members of derived DTOs are included.
    /// </summary>
    private static StringContent Json(object body) => new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");

    /// <summary>
    /// Awaits the already started request, throws HttpRequestException for any non-2xx status, then
    /// streams the body into T with JsonSettings.Options. A body that cannot be parsed as T throws
    /// JsonException, and a JSON null is passed through despite the !.
    /// </summary>
    private static async Task<T> ReadAsync<T>(Task<HttpResponseMessage> call)
    {
        var response = await call;
        response.EnsureSuccessStatusCode();

        return (await JsonSerializer.DeserializeAsync<T>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options))!;
    }
}
