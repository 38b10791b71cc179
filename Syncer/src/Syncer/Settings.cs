/*
 * Reads and writes the appSettings section of the executable's configuration file. Reads go
 * through ConfigurationManager.AppSettings. Writes open the exe configuration, change it, save
 * only modified entries and refresh the section, so a later ReadSetting sees the new value.
 * Configuration errors are reported through Logger or the console instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Syncer
{
    public static class Settings
    {
        public static int TextBoxFontSize = 12; // Main data text Font Size
        public static int ButtonFontSize = 14; // Main buttons Font Size

        public static void ReadAllSettings()
        {
            try
            {
                var appSettings = ConfigurationManager.AppSettings;

                if (appSettings.Count == 0)
                {
                    Console.WriteLine("AppSettings is empty.");
                }
                else
                {
                    foreach (var key in appSettings.AllKeys)
                    {
                        Console.WriteLine("Key: {0} Value: {1}", key, appSettings[key]);
                    }
                }
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error reading app settings");
            }
        }
        /// <summary>
        /// Gives the stored value, a fallback for a missing key, or an empty string when the
        /// configuration cannot be read. With returnDefault true the fallback is
        /// Paths.TEMP_ACCIDENT_DIR_PATH for any key; otherwise it is SettingsKeys.NOT_FOUND. For
        /// example, ReadSetting("user_id") with no such key gives "Not Found".
        /// </summary>
        public static string ReadSetting(string key, bool returnDefault = false)
        {
            try
            {
                Logger.Debug("Reading " + key + " from app settings");
                string result = ConfigurationManager.AppSettings[key];
                if (result == null)
                {
                    result = returnDefault ? Paths.TEMP_ACCIDENT_DIR_PATH : SettingsKeys.NOT_FOUND;
                }

                Logger.Debug("key =  result");
                return result;
            }
            catch (ConfigurationErrorsException)
            {
                Logger.Error("Error reading app settings");
                return "";
            }
        }

        public static void AddUpdateAppSettings(string key, string value)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                // Indexing a missing key gives null, so a new entry is added; an existing entry
                // has its value replaced.
                if (settings[key] == null)
                {
                    settings.Add(key, value);
                }
                else
                {
                    settings[key].Value = value;
                }
                configFile.Save(ConfigurationSaveMode.Modified);
                // Without this refresh, ConfigurationManager.AppSettings keeps serving cached
                // values, and ReadSetting would not see the change.
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (ConfigurationErrorsException)
            {
                Console.WriteLine("Error writing app settings");
            }
        }


        public static void RemoveAppSettings(string key)
        {
            try
            {
                var configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                var settings = configFile.AppSettings.Settings;
                settings.Remove(key);
                configFile.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            }
            catch (Exception e)
            {
                Logger.Error($"Failed to remove key: {key} from setting due to {e.ToString()}");
            }
        }
    }
}
