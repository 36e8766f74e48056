/*
 * CRUD client for a customer's Fassungen on the v4 configurator API. Loading returns a bare JSON
 * list, and creation unwraps the created item from a Result envelope. Save and delete report only
 * whether the HTTP status was successful, so errors on those two come back as false rather than as
 * exceptions.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
namespace Api.Ag.Client.Services.Konfigurator.Fassungen
{
    public class FassungsService : IFassungsService
    {

        private readonly ILogger<FassungsService> _logger;
        private readonly HttpClient _client;

        public FassungsService(ILogger<FassungsService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(FassungsService)} created.");
        }
        public async Task<List<KonfiguratorFassungDto>?> LoadFassungenForKundeAsync(int kundeid)
        {
            // The list arrives without a Result envelope; a non-success status throws, and a JSON
            // null body yields null.
            return await _client.GetFromJsonAsync<List<KonfiguratorFassungDto>>($"/api/v4/konfigurator/kunde/fassungen/{kundeid}");
        }
        public async Task<KonfiguratorFassungDto?> AddFassungAsync(CreateKonfiguratorFassungRequest request)
        {
            var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PostAsync("/api/v4/konfigurator/kunde/fassungen/create", content);
            // Throws on an error status before the body is read.
            response.EnsureSuccessStatusCode();
            Result<KonfiguratorFassungDto>? result = await JsonSerializer.DeserializeAsync<Result<KonfiguratorFassungDto>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns the created Fassung from the envelope's Data; a JSON null body makes this
            // dereference throw.
            return result!.Data;
        }
        public async Task<bool> SaveFassungenAsync(KonfiguratorFassungDto fassung)
        {
            var content = new StringContent(JsonSerializer.Serialize(fassung), Encoding.UTF8, "application/json");
            // The response body is not read; any status outside 2xx gives false.
            return (await _client.PutAsync("/api/v4/konfigurator/kunde/fassungen/save", content)).IsSuccessStatusCode;
        }
        public async Task<bool> DeleteFassungAsync(int kundeId, int fassungId)
        {
            // The customer id and the Fassung id both go in the path, customer first.
            return (await _client.DeleteAsync($"/api/v4/konfigurator/kunde/fassungen/remove/{kundeId}/{fassungId}")).IsSuccessStatusCode;
        }
    }
}
