/*
 * Queries and maintains V3 Konfigurator profiles. All four lookups return lists, whether filtered
 * by name, by id or by both. Names are percent-escaped with Uri.EscapeDataString so that slashes
 * or spaces stay inside one path segment. Both SaveAsync overloads PUT the profile and read an int
 * from the reply body; the second adds a Juwelier id to the path. DeleteAsync reports only
 * success.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3ProfilService : IV3ProfilService
    {

        private readonly ILogger<V3ProfilService> _logger;
        private readonly HttpClient _client;

        public V3ProfilService(ILogger<V3ProfilService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3ProfilService created.");
        }
        public async Task<List<V3Profil>?> LoadAsync()
        {
            return await _client.GetFromJsonAsync<List<V3Profil>>("/api/v3/konfigurator/profile");
        }
        public async Task<List<V3Profil>?> LoadByNameAsync(string name)
        {
            // Example: the name "A/B 1" becomes "A%2FB%201", so the server sees one segment rather
            // than two.
            return await _client.GetFromJsonAsync<List<V3Profil>>($"/api/v3/konfigurator/profile/name/{Uri.EscapeDataString(name)}");
        }
        public async Task<List<V3Profil>?> LoadByIdAsync(int id)
        {
            return await _client.GetFromJsonAsync<List<V3Profil>>($"/api/v3/konfigurator/profile/id/{id}");
        }
        public async Task<List<V3Profil>?> LoadByNameAndIdAsync(string name, int id)
        {
            return await _client.GetFromJsonAsync<List<V3Profil>>($"/api/v3/konfigurator/profile/name/{Uri.EscapeDataString(name)}/{id}");
        }
        public async Task<List<string>?> LoadNamesAsync()
        {
            return await _client.GetFromJsonAsync<List<string>>("/api/v3/konfigurator/profile/names");
        }
        /// <summary>
        /// The reply must be a bare JSON number. A non-2xx status throws before anything is
        /// deserialized, and a body that is not a number throws JsonException.
        /// </summary>
        public async Task<int> SaveAsync(V3Profil profile)
        {
            var content = new StringContent(JsonSerializer.Serialize(profile), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PutAsync("/api/v3/konfigurator/profile", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<int>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }
        /// <summary>
        /// Same as the one-argument overload, except that the Juwelier id is appended as an extra
        /// path segment.
        /// </summary>
        public async Task<int> SaveAsync(V3Profil profile, int juwelierId)
        {
            var content = new StringContent(JsonSerializer.Serialize(profile), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PutAsync($"/api/v3/konfigurator/profile/{juwelierId}", content);
            response.EnsureSuccessStatusCode();
            return await JsonSerializer.DeserializeAsync<int>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
        }
        public async Task<bool> DeleteAsync(int id)
        {
            return (await _client.DeleteAsync($"/api/v3/konfigurator/profile/{id}")).IsSuccessStatusCode;
        }
    }
}
