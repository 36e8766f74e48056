/*
 * Posts a ring configuration to the v4 calculation endpoint and unwraps the price result from the
 * server's Result envelope.
 */
using Api.Ag.Client.Settings;
using Api.Core.Models.RestRequests.Konfigurator;
using Api.Core.Models.RestResponse.Preisliste;
using Api.Core.Models.Wrapper;
using Microsoft.Extensions.Logging;
using System.Text;
using System.Text.Json;

namespace Api.Ag.Client.Services.Konfigurator.Calculation
{
    public class CalculationService : ICalculationService
    {

        private readonly ILogger<CalculationService> _logger;
        private readonly HttpClient _client;

        public CalculationService(ILogger<CalculationService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(CalculationService)} created.");
        }

        public async Task<SimpleCalculationResult?> CalculateKonfiRingAsync(V4KonfiRingCalculationRequest request)
        {
            // The request is serialized with the serializer's default options, while the reply
            // below is read with JsonSettings.Options.
            var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
            HttpResponseMessage response = await _client.PostAsync("/api/v4/konfigurator/calculation/ring", content);
            // A non-success status throws HttpRequestException here, so only success bodies reach
            // deserialization.
            response.EnsureSuccessStatusCode();
            Result<SimpleCalculationResult>? result = await JsonSerializer.DeserializeAsync<Result<SimpleCalculationResult>>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
            // Returns the envelope's Data, which may itself be null; a JSON null body leaves
            // result null and this dereference throws.
            return result!.Data;
        }
    }
}
