/*
 * Holds one integer Kdnr property, defaulting to 0 until it is set.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorUmsatzUebersichtDto
{
    public int Kdnr { get; set; }
}
