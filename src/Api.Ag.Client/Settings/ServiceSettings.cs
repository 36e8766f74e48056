/*
 * Plain string settings for a service URL and an app name, with no validation.
 */
namespace Api.Ag.Client.Settings
{
    public class ServiceSettings
    {
        public string ServiceUrl { get; set; }
        public string AppName { get; set; }
    }
}
