/*
 * Contract for Steine: list Steinformen by id, list a customer's Steine by a LoadSteinRequest,
 * save, delete by Stein id, and add a Stein to a customer; listing and adding may return null.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.Konfigurator.v4.RestRequests;
using Api.Core.Models.Konfigurator.v4.RestResponse;

namespace Api.Ag.Client.Services.Konfigurator.Steine
{
    public interface ISteinService
    {
        Task<List<KonfiguratorSteinformenResponse>?> LoadSteinformenAsync(int id);
        Task<List<KonfiguratorSteinDto>> LoadSteineFromKundeTypAsync(LoadSteinRequest request);
        Task<bool> SaveSteinForKundeAsync(KonfiguratorSteinDto request);
        Task<bool> DeleteSTeinAsync(int steinId);
        Task<KonfiguratorSteinDto?> AddSteinToKundeAsync(KonfiguratorSteinDto stein, int kundeId);
    }
}
