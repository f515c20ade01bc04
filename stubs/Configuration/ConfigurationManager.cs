// Stand-in for System.Configuration.ConfigurationManager's settings reading: under Mono,
// RefreshSection does not reload appSettings, so a setting saved while the program runs was
// never read back. This one hands every call on to the real class and reads appSettings from
// the .config file each time.
extern alias real;
using System.Collections.Specialized;

namespace System.Configuration
{
    internal static class ConfigurationManager
    {
        public static NameValueCollection AppSettings
        {
            get
            {
                var settings = new NameValueCollection();
                foreach (KeyValueConfigurationElement setting in OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings)
                    settings[setting.Key] = setting.Value;
                return settings;
            }
        }

        public static Configuration OpenExeConfiguration(ConfigurationUserLevel userLevel)
        {
            return real::System.Configuration.ConfigurationManager.OpenExeConfiguration(userLevel);
        }

        public static void RefreshSection(string sectionName)
        {
            real::System.Configuration.ConfigurationManager.RefreshSection(sectionName);
        }
    }
}
