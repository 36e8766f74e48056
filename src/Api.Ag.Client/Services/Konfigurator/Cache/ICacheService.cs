/*
 * Contract for clearing the configurator cache; true means the server answered with a success
 * status.
 */
namespace Api.Ag.Client.Services.Konfigurator.Cache
{
    public interface ICacheService
    {
        Task<bool> ClearCacheAsync();
    }
}
