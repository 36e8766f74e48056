/*
 * Handles the stone entries of a Juwelier on the V3 Konfigurator steine endpoints; each entry is
 * addressed by Juwelier id, type and carat. The LoadAsync overloads narrow down from all stones of
 * a Juwelier, to one type, to a single stone. DeleteAsync needs the full triple.
 */
using Api.Core.Models.V3;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.KonfiguratorV3
{
    public class V3SteinService : IV3SteinService
    {

        private readonly ILogger<V3SteinService> _logger;
        private readonly HttpClient _client;

        public V3SteinService(ILogger<V3SteinService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace("V3SteinService created.");
        }
        public async Task<List<V3Stein>?> LoadAsync(int juwelierid)
        {
            return await _client.GetFromJsonAsync<List<V3Stein>>($"/api/v3/konfigurator/steine/{juwelierid}");
        }
        public async Task<List<V3Stein>?> LoadAsync(int juwelierid, int typ)
        {
            return await _client.GetFromJsonAsync<List<V3Stein>>($"/api/v3/konfigurator/steine/{juwelierid}/{typ}");
        }
        public async Task<V3Stein?> LoadAsync(int juwelierid, int typ, double carat)
        {
            // FormattableString.Invariant formats the carat with the invariant culture, so 0.5
            // becomes "0.5" and not "0,5" under a German culture, which would change the path.
            return await _client.GetFromJsonAsync<V3Stein>(FormattableString.Invariant($"/api/v3/konfigurator/steine/{juwelierid}/{typ}/{carat}"));
        }
        /// <summary>
        /// Returns false on a non-2xx status; the response body is ignored.
        /// </summary>
        public async Task<bool> SaveAsync(V3Stein stone)
        {
            var content = new StringContent(JsonSerializer.Serialize(stone), Encoding.UTF8, "application/json");
            return (await _client.PutAsync("/api/v3/konfigurator/steine", content)).IsSuccessStatusCode;
        }
        public async Task<bool> DeleteAsync(int juwelierid, int typ, double carat)
        {
            return (await _client.DeleteAsync(FormattableString.Invariant($"/api/v3/konfigurator/steine/{juwelierid}/{typ}/{carat}"))).IsSuccessStatusCode;
        }
    }
}
