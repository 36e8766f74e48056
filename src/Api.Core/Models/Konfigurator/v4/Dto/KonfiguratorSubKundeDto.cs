/*
 * Holds one settable integer Id, which stays 0 until assigned.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorSubKundeDto
{
    public int Id { get; set; }
}
