// Stand-in helper for the MediaToolkit stand-in (namespace MediaToolkit.Tasks exists because
// QuaraNor names it in a using). Runs ffmpeg/ffprobe and collects exit code and output.
using System;
using System.Diagnostics;
using System.Text;

namespace MediaToolkit.Tasks
{
    internal sealed class ToolResult
    {
        internal int ExitCode;
        internal string StdOut;
        internal string StdErr;
    }

    internal static class ToolRunner
    {
        internal const string FfmpegPath = "/usr/bin/ffmpeg";
        internal const string FfprobePath = "/usr/bin/ffprobe";

        internal static string Quote(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        internal static ToolResult Run(string exe, string args)
        {
            var psi = new ProcessStartInfo(exe, args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                CreateNoWindow = true,
            };
            var stdout = new StringBuilder();
            var stderr = new StringBuilder();
            using (var p = new Process { StartInfo = psi })
            {
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (stdout) stdout.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (stderr) stderr.AppendLine(e.Data); };
                try
                {
                    p.Start();
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException("Cannot start " + exe + " (install Debian's ffmpeg package): " + ex.Message, ex);
                }
                p.StandardInput.Close();
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                p.WaitForExit();
                return new ToolResult { ExitCode = p.ExitCode, StdOut = stdout.ToString(), StdErr = stderr.ToString() };
            }
        }
    }
}
