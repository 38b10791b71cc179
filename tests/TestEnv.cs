using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Every test runs in a fresh working folder (the programs keep their files relative to it),
    /// with the cloud stand-ins' folders inside it, so tests never share data.
    /// The folder holds lang.json and the other files that ship beside the programs.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string RepoRoot = FindRepoRoot();

        public static string NewWorkDir(string name)
        {
            // A sync that an earlier test started works in the current folder: let it end first.
            var inProgress = typeof(QuaraNor.DataBase).GetField("syncInProgress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            for (int i = 0; i < 300 && (bool)inProgress.GetValue(null); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            string dir = Path.Combine(Path.GetTempPath(), "qn-tests", name + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            foreach (string file in new[] { "lang.json", "video_icon.bmp" })
            {
                string src = Path.Combine(RepoRoot, "QuaraNor", file);
                if (File.Exists(src))
                {
                    File.Copy(src, Path.Combine(dir, file), true);
                }
            }
            Environment.SetEnvironmentVariable("FIRESTORE_STUB_DIR", Path.Combine(dir, "cloud", "firestore"));
            Environment.SetEnvironmentVariable("STORAGE_STUB_DIR", Path.Combine(dir, "cloud", "storage"));
            Environment.SetEnvironmentVariable("STUB_OUTBOX_DIR", Path.Combine(dir, "cloud", "outbox"));
            Environment.CurrentDirectory = dir;
            return dir;
        }

        private static string FindRepoRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "QuaraNor.sln")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }
    }
}
