/*
 * Holds a single settable integer Id property that defaults to 0.
 */
namespace Api.Core.Models.Modifikator.Dto;

public class FileDto
{
    public int Id { get; set; }
}
