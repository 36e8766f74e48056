/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorSternenhimmelDto
{
    public int Id { get; set; }
}
