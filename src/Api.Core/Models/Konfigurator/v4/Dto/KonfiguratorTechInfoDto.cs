/*
 * Holds a single integer KundeId property, 0 when not assigned.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorTechInfoDto
{
    public int KundeId { get; set; }
}
