/*
 * Pairs an integer Id with a nullable Name string.
 */
namespace Api.Core.Models.V3;

public class V3Profil
{
    public int Id { get; set; }
    public string? Name { get; set; }
}
