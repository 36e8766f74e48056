/*
 * Holds two integers, Id and ListId, both zero by default.
 */
namespace Api.Core.Models.Stammdaten;

public class KundenListeItem
{
    public int Id { get; set; }
    public int ListId { get; set; }
}
