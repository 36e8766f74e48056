using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Konfigurator.v4.Dto;
using Api.Core.Models.RestRequests.Konfigurator;

namespace Api.Ag.Client.Services.Konfigurator.Sternenhimmel;

/// <summary>
/// Client contract for the Sternenhimmel data of a Kunde. Steine and Perlierer are added with the
/// owning sternenhimmelId passed next to the DTO, but are saved by their DTO and deleted by their
/// own id alone. Creating takes a request type and returns the full DTO.
/// </summary>
public interface ISternenhimmelService
{
    /**
 * Load Sternenhimmel
     */
    Task<List<KonfiguratorSternenhimmelDto>> LoadSternenhimmelForKundeAsync(int kundeid);

    /**
     * Save Sternenhimmel
     */
    Task<bool> SaveSternenhimmelAsync(KonfiguratorSternenhimmelDto sternenhimmel);

    /**
     * Create Sternenhimmel
     */
    Task<KonfiguratorSternenhimmelDto> CreateSternenhimmelAsync(KonfiguratorKundeSternenhimmelCreateRequest request);

    /**
     * Delete Sternenhimmel
     */
    Task<bool> DeleteSternenhimmelAsync(int sternenhimmelId);

    /**
     * Add Stein to Sternenhimmel
     */
    Task<KonfiguratorSternenhimmelSteinDto> AddSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein, int sternenhimmelId);

    /**
     * Save Stein in Sternenhimmel
     */
    Task<bool> SaveSternenhimmelSteinAsync(KonfiguratorSternenhimmelSteinDto stein);

    /**
     * Delete Stein from Sternenhimmel
     */
    Task<bool> DeleteSternenhimmelSteinAsync(int steinId);

    /**
     * Add Perlierer to Sternenhimmel
     */
    Task<KonfiguratorSternenhimmelPerliererDto> AddSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer, int sternenhimmelId);

    /**
     * Save Perlierer in Sternenhimmel
     */
    Task<bool> SaveSternenhimmelPerliererAsync(KonfiguratorSternenhimmelPerliererDto perlierer);

    /**
     * Delete Perlierer from Sternenhimmel
     */
    Task<bool> DeleteSternenhimmelPerliererAsync(int perliererId);
}
