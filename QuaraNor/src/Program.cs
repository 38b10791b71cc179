using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    static class Program
    {
        /// <summary>
        /// The main entry point. The working directory is the install folder: lang.json, the
        /// user folders and photos\ are relative to it, and the settings folder is named after it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Started from another folder (a shortcut's or a shell's), it works in its install folder all the same.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // A Unix host (Mono) has no drive c: and takes backslashes as part of a name: the log
            // and the temp app folder go to the host's temp folder there.
            string tempRoot = @"c:\temp";
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                tempRoot = System.IO.Path.GetTempPath();
                Paths.TEMP_APP_DIR = System.IO.Path.Combine(tempRoot, "AdjusterApp");
            }

            // As the Syncer names its log: "/" and ":" of the culture's date text are not allowed
            // in Windows file names.
            Logger.StartLogger(System.IO.Path.Combine(tempRoot, $"QuaraNor_{DateTime.Now.ToString().Replace('/', '.').Replace(" ", "_").Replace(':', '-')}.log"));
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Messages and TextKeys read their texts once, so the translator must be ready first.
            Translator.Init();
            Application.Run(GetStartForm(Settings.LoadUserData()));
        }

        /// <summary>
        /// The saved active user opens the main window; other saved users open the user picker;
        /// with none the sign-in opens. The login and picker forms open FormMain themselves.
        /// </summary>
        public static Form GetStartForm(UserData userData)
        {
            var usersDict = userData.usersDict;
            if (usersDict == null || usersDict.Count == 0)
            {
                return new LoginScreen(false, false);
            }

            string userId = DataBase.GetUserID();
            if (userId != null && usersDict.ContainsKey(userId))
            {
                return new FormMain();
            }

            return new SelectUserForm(usersDict);
        }
    }
}
