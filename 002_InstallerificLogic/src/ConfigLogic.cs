using System.IO;
using Newtonsoft.Json;

namespace Installerific.Logic
{
    /// <summary>
    /// The user's settings, kept as JSON in the program's folder of the user's application data, and the copy of the
    /// application's configuration files for the uninstaller.
    /// </summary>
    public class ConfigLogic
    {
        private const string SettingsFileName = "settings.json";

        private ConfigSettings _settings;

        /// <summary>The settings saved last, or new ones; changes are kept by <see cref="SaveSettings"/>.</summary>
        public ConfigSettings GetSettings()
        {
            if (_settings == null)
            {
                string file = GetSettingsFile();
                _settings = File.Exists(file)
                    ? JsonConvert.DeserializeObject<ConfigSettings>(File.ReadAllText(file)) ?? new ConfigSettings()
                    : new ConfigSettings();
            }

            return _settings;
        }

        public void SaveSettings()
        {
            File.WriteAllText(GetSettingsFile(), JsonConvert.SerializeObject(GetSettings(), Formatting.Indented));
        }

        /// <summary>Copies the application's *.config files into the uninstall folder.</summary>
        public static void CopyApplicationConfigsToUninstall(string uninstallDirectory, string applicationDirectory)
        {
            foreach (string file in Directory.GetFiles(applicationDirectory, "*.config"))
            {
                File.Copy(file, Path.Combine(uninstallDirectory, Path.GetFileName(file)), true);
            }
        }

        private static string GetSettingsFile()
        {
            return Path.Combine(Util.GetAppDataDirectory(), SettingsFileName);
        }
    }
}
