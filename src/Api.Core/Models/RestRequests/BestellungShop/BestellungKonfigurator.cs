/*
 * Holds one integer Id, zero unless assigned or read from JSON.
 */
namespace Api.Core.Models.RestRequests.BestellungShop;

public class BestellungKonfigurator
{
    public int Id { get; set; }
}
