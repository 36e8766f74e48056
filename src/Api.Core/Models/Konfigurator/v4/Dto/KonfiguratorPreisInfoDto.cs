/*
 * Holds a single settable integer KundeId, which is 0 until assigned.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorPreisInfoDto
{
    public int KundeId { get; set; }
}
