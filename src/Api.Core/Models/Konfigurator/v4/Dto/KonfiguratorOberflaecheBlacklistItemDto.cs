/*
 * Holds a single integer Typ, zero unless set or deserialized.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorOberflaecheBlacklistItemDto
{
    public int Typ { get; set; }
}
