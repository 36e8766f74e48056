/*
 * Clears the configurator's server-side cache with a DELETE and reports only whether the returned
 * status was successful.
 */
using Microsoft.Extensions.Logging;

namespace Api.Ag.Client.Services.Konfigurator.Cache
{
    public class CacheService : ICacheService
    {

        private readonly ILogger<CacheService> _logger;
        private readonly HttpClient _client;

        public CacheService(ILogger<CacheService> logger, HttpClient client)
        {
            _logger = logger;
            _client = client;
            _logger.LogTrace($"{nameof(CacheService)} created.");
        }

        public async Task<bool> ClearCacheAsync()
        {
            // An error status does not throw here; it becomes false, while transport failures
            // still throw from DeleteAsync.
            return (await _client.DeleteAsync("/api/v4/konfigurator/cache")).IsSuccessStatusCode;
        }
    }
}
