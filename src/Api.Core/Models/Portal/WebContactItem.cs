/*
 * Carries one integer Kdnr and nothing else, zero by default.
 */
namespace Api.Core.Models.Portal;

public class WebContactItem
{
    public int Kdnr { get; set; }
}
