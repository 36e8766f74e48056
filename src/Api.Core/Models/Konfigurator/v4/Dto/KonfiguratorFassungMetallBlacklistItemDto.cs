/*
 * Holds two settable integers, Id and MetallId, each 0 until assigned.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorFassungMetallBlacklistItemDto
{
    public int Id { get; set; }
    public int MetallId { get; set; }
}
