using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Models.Konfigurator.v4.Dto;

namespace Api.Ag.Client.Services.Konfigurator.SubKunden;

/// <summary>
/// Sub-customers belong to a main Kunde. SaveSubKundeAsync needs that mainKundenId and returns an
/// int, not a bool.
/// </summary>
public interface ISubKundenService
{
    /**
     * Load SubKunden for Kunde
     */
    Task<List<KonfiguratorSubKundeDto>> LoadSubKundenAsync(int mainKundenId);

    /**
     * Save SubKunde
     */
    Task<int> SaveSubKundeAsync(KonfiguratorSubKundeDto request, int mainKundenId);

    /**
     * Delete SubKunde
     */
    Task<bool> DeleteSubKundeAsync(int subKundenId);

    /**
     * Check for existing BKSB
     */
    Task<int> CheckSubKundeAsync(int subKundeId);
}
