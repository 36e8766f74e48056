/*
 * Client for the v4 configurator customer endpoints. Every call except delete unwraps a Result
 * envelope and returns its Data. The GETs do this through GetFromJsonAsync; save and create first
 * check the status, then deserialize with JsonSettings.Options. Delete alone reports success as a
 * bool taken from the status code.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.Konfigurator.Kunden
{
    public class KundenService : IKundenService
    {

        private readonly ILogger<KundenService> _logger;
        private readonly HttpClient _client;

        public KundenService(ILogger<KundenService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(KundenService)} created.");
        }

        public async Task<KonfiguratorKundeDto?> GetKundeAsync(int kundenId)
        {
            // The basic and complete loads differ only in route, config/{id} versus
            // config/komplete/{id}; either throws on a non-success status.
            Result<KonfiguratorKundeDto>? result = await _client.GetFromJsonAsync<Result<KonfiguratorKundeDto>>($"/api/v4/konfigurator/kunde/config/{kundenId}");
            return result!.Data;
        }
        public async Task<KonfiguratorKundeDto?> GetKundeCompleteAsync(int kundenId)
        {
            Result<KonfiguratorKundeDto>? result = await _client.GetFromJsonAsync<Result<KonfiguratorKundeDto>>($"/api/v4/konfigurator/kunde/config/komplete/{kundenId}");
            return result!.Data;
        }
        public async Task<List<KonfiguratorKundeResponse>?> LoadAllKundenAsync()
        {
            // The same config route without an id lists every customer.
            Result<List<KonfiguratorKundeResponse>>? result = await _client.GetFromJsonAsync<Result<List<KonfiguratorKundeResponse>>>($"/api/v4/konfigurator/kunde/config");
            // The null-forgiving operator only silences the compiler; a null Data is returned as
            // is.
            return result!.Data!;
        }
        public async Task<KonfiguratorKundeDto?> SaveKundeCompleteAsync(KonfiguratorKundeSaveRequest kunde)
        {
            var content = new StringContent(JsonSerializer.Serialize(kunde), Encoding.UTF8, "application/json");
            // PUT with the full save request; the route has no id, so the body carries it.
            HttpResponseMessage response = await _client.PutAsync($"/api/v4/konfigurator/kunde/save", content);
            // Throws on an error status before the body is read.
            response.EnsureSuccessStatusCode();
            Result<KonfiguratorKundeDto>? result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorKundeDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns the customer as the server sends it back after saving.
            return result!.Data!;
        }

        public async Task<KonfiguratorKundeDto?> CreateKundeAsync(KonfiguratorCreateKundeRequest request)
        {
            var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
            // POST to create; the following line throws on an error status.
            HttpResponseMessage response = await _client.PostAsync("/api/v4/konfigurator/kunde/create", content);
            response.EnsureSuccessStatusCode();
            Result<KonfiguratorKundeDto>? result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorKundeDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            return result!.Data!;

         }

        public async Task<bool> DeleteKundeAsync(int kdnr)
        {
            // Deletes by customer number; failure yields false, not an exception.
            return (await _client.DeleteAsync($"/api/v4/konfigurator/kunde/delete/{kdnr}")).IsSuccessStatusCode;
        }
    }
}
