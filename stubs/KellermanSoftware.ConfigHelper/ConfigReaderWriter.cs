// Stand-in for the maker's KellermanSoftware.ConfigHelper library: reads and writes the program's
// App.config appSettings through System.Configuration.
using System.Configuration;

namespace KellermanSoftware.ConfigHelper
{
    public class ConfigReaderWriter
    {
        /// <summary>The company and application names key the maker's encryption of values; values are kept plain here.</summary>
        public ConfigReaderWriter(string companyName, string appName)
        {
        }

        public string ReadAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        public void WriteAppSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
