/*
 * Contract for a Fassung's metal blacklist; adding returns the new entry id that removal expects.
 */
using Api.Core.Models.Konfigurator.v4.Dto;
namespace Api.Ag.Client.Services.Konfigurator.FassungenMetallBlacklist;

public interface IFassungenMetallBlacklistService
{
    Task<List<KonfiguratorFassungMetallBlacklistItemDto>> LoadFassungMetallBlacklistItemsAsync(int fassungId);
    Task<int> AddFassungMetallBlacklistItemsAsync(int fassungId, int metallId);
    Task<bool> RemoveFassungMetallBlacklistItemsAsync(int id);
}
