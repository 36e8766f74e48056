/*
 * Holds two integers, Id and ProfileGroupId, both zero by default.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class ProfileGroupItemDto
{
    public int Id { get; set; }
    public int ProfileGroupId { get; set; }
}
