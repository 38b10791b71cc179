using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuaraNor
{
    public static class Settings
    {
        const string USER_APP_DATA_DAT = "userdata.dat";
        const string USER_APP_DATA_BKP_DAT = "userdata_bkp.dat";
        /// <summary>
        /// This lock serialises file reads and writes only within this process.
        /// </summary>
        private static readonly object fileLock = new object();
        /// <summary>
        /// The settings folder is named after the working folder the program started in (its
        /// install folder). It is read once, so a later change of the current directory, e.g. by
        /// a file dialog, does not move the settings elsewhere.
        /// </summary>
        private static readonly string appName = Path.GetFileName(Environment.CurrentDirectory);

        /// <summary>
        /// Whether both app data files exist
        /// </summary>
        /// <returns></returns>
        public static bool IsAppDataCreated()
        {
            var localApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string pathToUserSettings = Path.Combine(localApp, appName, USER_APP_DATA_DAT);
            string pathToUserSettingsBackup = Path.Combine(localApp, appName, USER_APP_DATA_BKP_DAT);
            return File.Exists(pathToUserSettings) && File.Exists(pathToUserSettingsBackup);
        }

        /// <summary>
        /// Returns the <see cref="UserData"/> object maped from the file in the given path
        /// </summary>
        /// <param name="path">The full path</param>
        /// <returns></returns>
        public static UserData GetDataFromFile(string path)
        {
            // Any failure returns null: a missing, locked or corrupt file, or an object of another
            // type. LoadUserData treats null as an unusable file.
            try
            {
                lock (fileLock)
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        return (UserData)bf.Deserialize(fs);
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Load user data
        /// </summary>
        public static UserData LoadUserData()
        {
            //get the path of local settings
            var localApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string pathToUserSettings = Path.Combine(localApp, appName, USER_APP_DATA_DAT);
            string pathToUserSettingsBackup = Path.Combine(localApp, appName, USER_APP_DATA_BKP_DAT);

            // The main file takes priority. The backup is used only when the main file cannot be
            // read, and whichever file is readable rewrites the other.
            UserData userData = GetDataFromFile(pathToUserSettings);
            UserData userDataBackup = GetDataFromFile(pathToUserSettingsBackup);

            if (userData != null)
            {
                if (userDataBackup == null)
                {
                    Logger.Debug("backup file not found, creating backup file from the user settings file");
                    // File.Copy without overwrite throws if the target exists, and an unreadable
                    // file may still be present.
                    if (File.Exists(pathToUserSettingsBackup))
                    {
                        File.Delete(pathToUserSettingsBackup);
                    }

                    File.Copy(pathToUserSettings, pathToUserSettingsBackup);
                }

                return userData;
            }
            else if (userDataBackup != null)
            {
                Logger.Debug("restoreing settings backup file from backup");

                if (File.Exists(pathToUserSettings))
                {
                    File.Delete(pathToUserSettings);
                }

                File.Copy(pathToUserSettingsBackup, pathToUserSettings);

                return userDataBackup;
            }
            else
            {

                // When neither file can be read, both are removed and a new default is written to
                // both. The defaults replace all earlier settings.
                if (File.Exists(pathToUserSettings))
                {
                    File.Delete(pathToUserSettings);
                }

                if (File.Exists(pathToUserSettingsBackup))
                {
                    File.Delete(pathToUserSettingsBackup);
                }

                UserData emptyUserData = new UserData();
                // Passing true makes both files exist again, which IsAppDataCreated requires.
                SaveUserData(emptyUserData, true);

                return emptyUserData;

            }
        }

        /// <summary>
        /// Save the given data to the user Settings file
        /// </summary>
        /// <param name="userData">The data to save</param>
        /// <param name="overrideBkp">Wether to force the backup to be updated</param>
        public static void SaveUserData(UserData userData, bool overrideBkp = false)
        {
            //get the path of local settings
            var localApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string pathToUserSettings = Path.Combine(localApp, appName, USER_APP_DATA_DAT);
            string pathToUserSettingsBackup = Path.Combine(localApp, appName, USER_APP_DATA_BKP_DAT);

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(pathToUserSettings));
                lock (fileLock)
                {
                    // FileMode.Create truncates any existing file.
                    using (FileStream fs = new FileStream(pathToUserSettings, FileMode.Create))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Serialize(fs, userData);
                    }

                    // Without this flag the backup keeps its older content. Load only refreshes
                    // the backup when it cannot be read.
                    if (overrideBkp)
                    {
                        Logger.Debug("overriding the settings backup file");
                        File.Copy(pathToUserSettings, pathToUserSettingsBackup, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller cannot tell a save failed.
                Logger.Error("Error while saving data to AppData: " + ex.Message);
            }

        }
    }
}
