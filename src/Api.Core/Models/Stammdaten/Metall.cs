/*
 * Holds a single integer Id, zero until set or deserialized.
 */
namespace Api.Core.Models.Stammdaten;

public class Metall
{
    public int Id { get; set; }
}
