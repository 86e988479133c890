// Stand-in for SaciReferences, the client of the maker's configuration service (not available here): only the
// members ContentManager calls. It serves each value from the running program's own config (appSettings).
using System.Configuration;

namespace SaciReferences.ConfigurationServices
{
    public class ConfigurationClient
    {
        public string GetValue(string application, string section, string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
