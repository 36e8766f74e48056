/*
 * Holds one integer Id, zero unless assigned or read from JSON.
 */
namespace Api.Core.Models.Modifikator.Dto.Varianten;

public class VarianteDto
{
    public int Id { get; set; }
}
