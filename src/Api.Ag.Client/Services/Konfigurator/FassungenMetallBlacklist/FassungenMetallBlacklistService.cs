/*
 * Maintains the metals blocked for a Fassung. Entries are listed and added by Fassung id plus
 * metal id, but removed by the entry's own id. The add call returns that entry id as the Result's
 * int Data. A caller that wants to remove an entry it just added must therefore keep the returned
 * number.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.FassungenMetallBlacklist
{
    public class FassungenMetallBlacklistService : IFassungenMetallBlacklistService
    {

        private readonly ILogger<FassungenMetallBlacklistService> _logger;
        private readonly HttpClient _client;

        public FassungenMetallBlacklistService(ILogger<FassungenMetallBlacklistService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(FassungenMetallBlacklistService)} created.");
        }

        public async Task<List<KonfiguratorFassungMetallBlacklistItemDto>?> LoadFassungMetallBlacklistItemsAsync(int fassungId)
        {
            // GetFromJsonAsync throws on a non-success status and reads with the web defaults.
            Result<List<KonfiguratorFassungMetallBlacklistItemDto>>? result = await _client.GetFromJsonAsync<Result<List<KonfiguratorFassungMetallBlacklistItemDto>>>($"/api/v4/konfigurator/kunde/fassungen/metall/blacklist/{fassungId}");
            return result!.Data;
        }
        public async Task<int> AddFassungMetallBlacklistItemsAsync(int fassungId, int metallId)
        {
            // No body; e.g. Fassung 5 and metal 2 post to .../metall/blacklist/5/2.
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/kunde/fassungen/metall/blacklist/{fassungId}/{metallId}", null);
            response.EnsureSuccessStatusCode();
            Result<int>? result = await JsonSerializer.DeserializeAsync<Result<int>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns the new entry id from Data; a JSON null body makes this dereference throw.
            return result!.Data;
        }

        public async Task<bool> RemoveFassungMetallBlacklistItemsAsync(int id)
        {
            // Here id is the blacklist entry id, not a Fassung id; failure yields false rather
            // than an exception.
            return (await _client.DeleteAsync($"/api/v4/konfigurator/kunde/fassungen/metall/blacklist/{id}")).IsSuccessStatusCode;
        }
    }
}
