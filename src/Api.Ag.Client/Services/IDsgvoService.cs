/*
 * Contract to log DSGVO entries and check them per customer number.
 */
using Api.Core.Models;

namespace Api.Ag.Client.Services;

public interface IDsgvoService
{
    Task<SuccessModel> LogDsgvoAsync(DsgvoLogModel model);
    Task<SuccessModel> CheckDsgvoAsync(int kdnr);
}
