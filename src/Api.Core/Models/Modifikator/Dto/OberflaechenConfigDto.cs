/*
 * Holds one integer Id, which a new instance starts with as 0.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class OberflaechenConfigDto
{
    public int Id { get; set; }
}
