using System;
using System.IO;

namespace QuaraNor
{
    /// <summary>
    /// Writes timestamped lines to the log file named by StartLogger, and to the console.
    /// Before StartLogger is called (or when the file cannot be written) lines go to the console only.
    /// Both programs use this class.
    /// </summary>
    public static class Logger
    {
        private static readonly object logLock = new object();
        private static string logFilePath;

        public static void StartLogger(string path)
        {
            try
            {
                string dir = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                logFilePath = path;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Cannot open log file " + path + ": " + ex.Message);
            }
        }

        public static void Debug(string message) => WriteLine(message, Types.LogLevel.DEBUG);

        public static void Warning(string message) => WriteLine(message, Types.LogLevel.WARNING);

        public static void Error(string message) => WriteLine(message, Types.LogLevel.ERROR);

        public static void WriteLine(string message, Types.LogLevel level = Types.LogLevel.DEBUG)
        {
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}";
            lock (logLock)
            {
                Console.WriteLine(line);
                if (logFilePath == null)
                {
                    return;
                }
                try
                {
                    File.AppendAllText(logFilePath, line + Environment.NewLine);
                }
                catch (Exception)
                {
                    // A log line that cannot be written must not stop the program.
                }
            }
        }
    }
}
