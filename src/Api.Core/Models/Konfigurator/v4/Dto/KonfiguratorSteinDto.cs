/*
 * Holds two settable integers, Id and Typ, each defaulting to 0.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorSteinDto
{
    public int Id { get; set; }
    public int Typ { get; set; }
}
