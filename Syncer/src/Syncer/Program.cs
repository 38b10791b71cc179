using Google.Cloud.Firestore;
using System;
using System.Windows.Forms;
using Google.Apis.Auth.OAuth2;
using Google.Cloud.Storage.V1;
using System.IO;
using Google.Apis.Storage.v1;
using Google.Apis.Storage.v1.Data;
using System.Diagnostics;
using Dir = System.IO.Directory;
using Drawing = System.Drawing;

namespace Syncer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Slashes, spaces and colons from the culture-dependent date text are replaced,
            // because "/" and ":" are not allowed in Windows file names. This runs before the
            // single-copy check, so a second copy also writes a log.
            Logger.StartLogger($"c:\\temp\\Syncer_{DateTime.Now.ToString().Replace('/', '.').Replace(" ", "_").Replace(':','-')}.log");
            var currentProcess = Process.GetCurrentProcess();

            var processes = Process.GetProcesses();
            int cntProcess = 0;
            foreach (var process in processes)
            {
                // The count includes this process, and any process with the same name counts. A
                // process that ends meanwhile has no name left to read, and is not counted.
                try
                {
                    if (process.ProcessName == currentProcess.ProcessName)
                    {
                        cntProcess++; ;
                    }
                }
                catch (InvalidOperationException) { }
            }

            if (cntProcess > 1)
            {
                return;
            }

            ApplicationConfiguration.Initialize();
            // The first command-line argument is the user id; without it there is no user to sync.
            if (args.Length == 0)
            {
                return;
            }
            Application.Run(new Form1(args[0]));
        }
    }
}
