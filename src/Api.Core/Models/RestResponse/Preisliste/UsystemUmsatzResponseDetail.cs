/*
 * Has no members, so System.Text.Json writes an instance as {}.
 */
namespace Api.Core.Models.RestResponse.Preisliste;

public class UsystemUmsatzResponseDetail
{
}
