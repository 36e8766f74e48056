/*
 * Calls the v4 Kerben endpoints for one customer. Reads come back as bare JSON. Adding posts the
 * Kerbe under the customer id and unwraps the stored Kerbe from a Result envelope. Save and delete
 * turn the HTTP status into a bool without reading the body.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.Konfigurator.Kerben
{
    public class KerbenService : IKerbenService
    {

        private readonly ILogger<KerbenService> _logger;
        private readonly HttpClient _client;

        public KerbenService(ILogger<KerbenService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(KerbenService)} created.");
        }
        public async Task<List<KonfiguratorKerbeDto>?> LoadKerbenForKundeAsync(int kundeId)
        {
            // The plural "kerben" route takes a customer id; a non-success status throws.
            return await _client.GetFromJsonAsync<List<KonfiguratorKerbeDto>>($"/api/v4/konfigurator/kunde/kerben/{kundeId}");
        }
        public async Task<KonfiguratorKerbeDto?> LoadKerbeAsync(int kerbeId)
        {
            // The singular "kerbe" route takes a Kerbe id, not a customer id.
            return await _client.GetFromJsonAsync<KonfiguratorKerbeDto>($"/api/v4/konfigurator/kunde/kerbe/{kerbeId}");
        }
        public async Task<KonfiguratorKerbeDto?> AddKerbeToKundeAsync(KonfiguratorKerbeDto kerbe,int kundeid)
        {
            var content = new StringContent(JsonSerializer.Serialize(kerbe), Encoding.UTF8, "application/json");
            // The customer id travels in the path, not in the Kerbe body.
            HttpResponseMessage response = await _client.PostAsync($"/api/v4/konfigurator/kunde/kerben/{kundeid}", content);
            // Throws on an error status before the body is read.
            response.EnsureSuccessStatusCode();
            Result<KonfiguratorKerbeDto>? result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorKerbeDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns the Kerbe from Data as the server sent it; a JSON null body makes this
            // dereference throw.
            return result!.Data;
        }
        public async Task<bool> SaveKerbeAsync(KonfiguratorKerbeDto kerbe)
        {
            var content = new StringContent(JsonSerializer.Serialize(kerbe), Encoding.UTF8, "application/json");
            // The body is not read; any status outside 2xx returns false.
            return (await _client.PutAsync("/api/v4/konfigurator/kunde/kerben/save", content)).IsSuccessStatusCode;
        }
        public async Task<bool> DeleteKerbeAsync(int kundeid, int kerbeId)
        {
            // Customer id comes first, then the Kerbe id; any non-2xx status returns false.
            return (await _client.DeleteAsync($"/api/v4/konfigurator/kunde/kerben/remove/{kundeid}/{kerbeId}")).IsSuccessStatusCode;
        }
    }
}
