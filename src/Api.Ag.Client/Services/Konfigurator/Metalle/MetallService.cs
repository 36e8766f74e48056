/*
 * Reads and saves a customer's metals over the v4 API. No Result envelope is involved: responses
 * are bare JSON, and the save reports only the status code.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestResponse;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.Metalle
{
    public class MetallService : IMetallService
    {

        private readonly ILogger<MetallService> _logger;
        private readonly HttpClient _client;

        public MetallService(ILogger<MetallService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(MetallService)} created.");
        }

        public async Task<List<KonfiguratorMetallDto>?> LoadMetalleFromKundeAsync(int kundeid)
        {
            return await _client.GetFromJsonAsync<List<KonfiguratorMetallDto>>($"/api/v4/konfigurator/kunde/metalle/{kundeid}");
        }

        public async Task<KonfiguratorMetallDto?> LoadMetallAsync(int kundeId, int metallId)
        {
            // The single-metal route answers with a list, so the method takes its first element.
            var res =await _client.GetFromJsonAsync<List<KonfiguratorMetallDto>>($"/api/v4/konfigurator/kunde/metalle/{kundeId}/{metallId}");
            // An empty list throws ArgumentOutOfRangeException and a null body throws
            // NullReferenceException; e.g. a reply of [] for customer 3, metal 7 fails here
            // instead of returning null.
            return res![0];
        }
        
        public async Task<bool> SaveMetallAsync(KonfiguratorMetallDto metall)
        {
            var content = new StringContent(JsonSerializer.Serialize(metall), Encoding.UTF8, "application/json");
            // Any non-2xx status returns false; the body is not read.
            return (await _client.PutAsync("/api/v4/konfigurator/kunde/metalle/save", content)).IsSuccessStatusCode;
        }

    }
}
