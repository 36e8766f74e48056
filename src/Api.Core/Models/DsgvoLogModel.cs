/*
 * Carries one integer Kdnr and nothing else, zero by default.
 */
namespace Api.Core.Models;

public class DsgvoLogModel
{
    public int Kdnr { get; set; }
}
