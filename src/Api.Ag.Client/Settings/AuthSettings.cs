/*
 * Holds the token endpoint, client credentials and scopes as plain strings, with no validation
 * here.
 */
namespace Api.Ag.Client.Settings
{
    public class AuthSettings
    {
        public string TokenEndpoint { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string Scopes { get; set; }
    }
}
