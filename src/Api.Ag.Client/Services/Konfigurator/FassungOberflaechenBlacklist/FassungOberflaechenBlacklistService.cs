/*
 * Loads, adds and removes blacklisted Oberflaeche types for one Fassung through a single v4 route.
 * A GET with the Fassung id lists the entries, and POST and DELETE append the type number to that
 * path. All three calls unwrap the server's Result envelope but read different parts of it: the
 * list and the add read Data, the remove reads Succeeded.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.FassungOberflaechenBlacklist
{
    public class FassungOberflaechenBlacklistService : IFassungOberflaechenBlacklistService
    {

        private readonly ILogger<FassungOberflaechenBlacklistService> _logger;
        private readonly HttpClient _client;

        public FassungOberflaechenBlacklistService(ILogger<FassungOberflaechenBlacklistService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(FassungOberflaechenBlacklistService)} created.");
        }

        public async Task<List<KonfiguratorOberflaecheBlacklistItemDto>?> LoadBlacklistOberflaechenItemsAsync(int fassungId)
        {
            // GetFromJsonAsync throws on a non-success status, so the Result is read only from a
            // success reply; it uses the web defaults rather than JsonSettings.Options.
            Result<List<KonfiguratorOberflaecheBlacklistItemDto>>? result = await _client.GetFromJsonAsync<Result<List<KonfiguratorOberflaecheBlacklistItemDto>>>($"/api/v4/konfigurator/kunde/fassungen/blacklist/{fassungId}");
            return result!.Data!;
        }
        public async Task<bool> AddOberflaechenToBlacklistAsync(int fassungId, int typ)
        {
            // Sends no body; both ids travel in the path, e.g. Fassung 12 and type 3 post to
            // .../blacklist/12/3.
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/kunde/fassungen/blacklist/{fassungId}/{typ}", null);
            response.EnsureSuccessStatusCode();
            Result<bool>? result = await JsonSerializer.DeserializeAsync<Result<bool>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns the server's Data flag, so a success status can still yield false.
            return result!.Data;
        }

        public async Task<bool> RemoveOberflaecheFromBlacklistAsync(int fassungId, int typ)
        {
            HttpResponseMessage response = await _client.DeleteAsync($"/api/v4/konfigurator/kunde/fassungen/blacklist/{fassungId}/{typ}");
            response.EnsureSuccessStatusCode();
            Result? result = await JsonSerializer.DeserializeAsync<Result>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Reads Succeeded from the non-generic envelope instead of a Data value.
            return result!.Succeeded;
        }
    }
}
