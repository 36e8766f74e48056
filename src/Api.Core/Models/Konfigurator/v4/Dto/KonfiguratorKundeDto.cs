/*
 * Holds one integer Id, zero unless assigned or read from JSON.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorKundeDto
{
    public int Id { get; set; }
}
