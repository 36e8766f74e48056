/*
 * Maintains which Profilformen are blocked for an Oberflaeche. Entries are listed and added by
 * Oberflaeche id, plus the Profilform id for adds. They are removed by the blacklist entry id. The
 * add returns that entry id as the int Data of a Result envelope.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.OberflaecheProfilformBlacklist
{
    public class OberflaecheProfilformBlacklistService : IOberflaecheProfilformBlacklistService
    {

        private readonly ILogger<OberflaecheProfilformBlacklistService> _logger;
        private readonly HttpClient _client;

        public OberflaecheProfilformBlacklistService(ILogger<OberflaecheProfilformBlacklistService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(OberflaecheProfilformBlacklistService)} created.");
        }

        public async Task<List<KonfiguratorOberflaecheProfilBlacklistItemDto>?> LoadOberflaecheProfilformBlacklistForKundeAsync(int oberflaecheId)
        {
            // The route key is the Oberflaeche id passed in; GetFromJsonAsync throws on a
            // non-success status.
            Result<List<KonfiguratorOberflaecheProfilBlacklistItemDto>>? result = await _client.GetFromJsonAsync<Result<List<KonfiguratorOberflaecheProfilBlacklistItemDto>>>($"/api/v4/konfigurator/kunde/oberflaechen/profilform/blacklist/{oberflaecheId}");
            return result!.Data;
        }
        public async Task<int> AddOberflaecheProfilformBlacklistItemsAsync(int oberflaecheId, int profilformId)
        {
            // No body; e.g. Oberflaeche 4 and Profilform 9 post to .../profilform/blacklist/4/9.
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/kunde/oberflaechen/profilform/blacklist/{oberflaecheId}/{profilformId}",null);
            response.EnsureSuccessStatusCode();
            Result<int>? result = await JsonSerializer.DeserializeAsync<Result<int>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns Data, the new entry's id that removal expects; a JSON null body makes this
            // dereference throw.
            return result!.Data;
        }

        public async Task<bool> RemoveOberflaecheProfilformBlacklistItemAsync(int blacklistId)
        {
            // Takes the entry id; a non-2xx status yields false.
            return (await _client.DeleteAsync($"/api/v4/konfigurator/kunde/oberflaechen/profilform/blacklist/{blacklistId}")).IsSuccessStatusCode;
        }
    }
}
