/*
 * Holds two settable integers, Id and ProfilformId, each 0 until assigned.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorOberflaecheProfilBlacklistItemDto
{
    public int Id { get; set; }
    public int ProfilformId { get; set; }
}
