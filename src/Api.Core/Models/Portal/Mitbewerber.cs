/*
 * Has no members, so System.Text.Json writes an instance as {}.
 */
namespace Api.Core.Models.Portal;

public class Mitbewerber
{
}
