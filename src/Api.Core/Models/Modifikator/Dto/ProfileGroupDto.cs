/*
 * Pairs an integer Id with a nullable Name string.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class ProfileGroupDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
