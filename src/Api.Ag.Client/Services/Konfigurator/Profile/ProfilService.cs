/*
 * Client for the v4 Profil endpoints under a Profilform. Listing returns bare JSON. Save, create,
 * delete and set-default each throw on an error status, then read a Result envelope with
 * JsonSettings.Options. Save and set-default return Succeeded, delete returns the bool Data, and
 * create returns the new Profil from Data. A success status can therefore still yield false when
 * the envelope reports failure.
 */
namespace Api.Ag.Client.Services.Konfigurator.Profile;

using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Wrapper;

using Microsoft.Extensions.Logging;

using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

/// <summary>
/// Service to call Profil API endpoints for giving back profiles.
/// </summary>
public class ProfilService : IProfilService
{
    private readonly ILogger<ProfilService> _logger;
    private readonly HttpClient _client;

    public ProfilService(ILogger<ProfilService> logger, HttpClient client)
    {
        this._logger = logger;
        this._client = client;

        this._logger.LogTrace("ProfilService created.");
    }

    public async Task<List<KonfiguratorProfilDto>?> LoadProfileForProfilformAsync(int profilformid)
    {
        // The route key is a Profilform id; a non-success status throws.
        return await this._client.GetFromJsonAsync<List<KonfiguratorProfilDto>>($"/api/v4/konfigurator/kunde/profile/{profilformid}");
    }

    public async Task<bool> SaveProfileAsync(KonfiguratorProfilDto profil)
    {
        var data = new StringContent(JsonSerializer.Serialize(profil), Encoding.UTF8, "application/json");

        var response = await this._client.PutAsync($"/api/v4/konfigurator/kunde/profile/save", data);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // A JSON null body leaves result null and this dereference throws.
        return result.Succeeded;
    }

    public async Task<KonfiguratorProfilDto> CreateProfileAsync(KonfiguratorCreateProfilRequest request)
    {
        var data = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await this._client.PostAsync($"/api/v4/konfigurator/kunde/profile/create", data);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorProfilDto>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // Returns the created Profil as the server sent it in Data.
        return result.Data;
    }

    public async Task<bool> DeleteProfileAsync(int profilId)
    {
        var response = await this._client.DeleteAsync($"/api/v4/konfigurator/kunde/profile/delete/{profilId}");
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result<bool>>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // Returns Data, not Succeeded, from a Result<bool>.
        return result.Data;
    }

    public async Task<bool> SetDefautProfileAsync(int profilId)
    {
        // PUT with no body; the Profil id in the path selects the profile to mark as default.
        var response = await this._client.PutAsync($"/api/v4/konfigurator/kunde/profile/default/{profilId}", null);
        response.EnsureSuccessStatusCode();

        var result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), Settings.JsonSettings.Options);

        // Succeeded of the envelope decides the result, as in the save.
        return result.Succeeded;
    }
}
