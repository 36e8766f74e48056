/*
 * Carries one integer LaenderId and nothing else, zero by default.
 */
namespace Api.Core.Models.Usysteme;

public class UsystemTextbaustein
{
    public int LaenderId { get; set; }
}
