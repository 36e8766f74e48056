/*
 * Holds an integer Id and a nullable string Name, null by default.
 */
namespace Api.Core.Models.Konfigurator.v4.Dto;

public class KonfiguratorProfilFormDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
