// Stand-ins for the Google.Cloud.Firestore and Google.Cloud.Storage.V1 client libraries: file helpers of their local stores.
// Name encoding for path segments, reads that tolerate concurrent writers, atomic writes
// (temp file + move/replace) and a lock file that serialises writers across processes.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace CloudStub.Internal
{
    internal static class LocalFiles
    {
        private static readonly Encoding Utf8 = new UTF8Encoding(false);
        private const string InvalidChars = "<>:\"/\\|?*%";
        private const int Retries = 200;
        private const int RetryDelayMs = 15;
        private static readonly bool OnWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Turns one path segment into a file name that is valid on Windows and Unix and never
        /// starts with '.', so the store's own files (".~...tmp", ".lock") are never mistaken
        /// for data. Reversible with <see cref="DecodeSegment"/>.
        /// </summary>
        internal static string EncodeSegment(string segment)
        {
            if (segment.Length == 0) return "%";
            var sb = new StringBuilder(segment.Length + 8);
            bool reserved = IsWindowsReservedName(segment);
            for (int i = 0; i < segment.Length; i++)
            {
                char c = segment[i];
                bool escape = c < 0x20 || c == 0x7f || InvalidChars.IndexOf(c) >= 0
                              || (i == 0 && (c == '.' || reserved))
                              || (i == segment.Length - 1 && (c == '.' || c == ' '));
                if (escape && c < 0x100)
                    sb.Append('%').Append(((int)c).ToString("X2"));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        internal static string DecodeSegment(string name)
        {
            if (name == "%") return string.Empty;
            if (name.IndexOf('%') < 0) return name;
            var sb = new StringBuilder(name.Length);
            for (int i = 0; i < name.Length; i++)
            {
                if (name[i] == '%' && i + 2 < name.Length && IsHex(name[i + 1]) && IsHex(name[i + 2]))
                {
                    sb.Append((char)Convert.ToInt32(name.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                {
                    sb.Append(name[i]);
                }
            }
            return sb.ToString();
        }

        private static bool IsHex(char c) => (c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f');

        private static bool IsWindowsReservedName(string segment)
        {
            int dot = segment.IndexOf('.');
            string stem = (dot >= 0 ? segment.Substring(0, dot) : segment).TrimEnd(' ').ToUpperInvariant();
            switch (stem)
            {
                case "CON": case "PRN": case "AUX": case "NUL":
                    return true;
            }
            return stem.Length == 4 && (stem.StartsWith("COM") || stem.StartsWith("LPT")) && stem[3] >= '1' && stem[3] <= '9';
        }

        /// <summary>True for names the store writes for itself (temp and lock files).</summary>
        internal static bool IsInternalName(string fileName) => fileName.StartsWith(".", StringComparison.Ordinal);

        /// <summary>Reads a whole file, or returns null when it does not exist. Retries while
        /// another process holds the file.</summary>
        internal static string ReadAllTextOrNull(string path)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (var reader = new StreamReader(fs, Utf8))
                    {
                        return reader.ReadToEnd();
                    }
                }
                catch (FileNotFoundException) { return null; }
                catch (DirectoryNotFoundException) { return null; }
                catch (IOException) when (attempt < Retries) { Thread.Sleep(RetryDelayMs); }
                catch (UnauthorizedAccessException) when (attempt < Retries && !Directory.Exists(path)) { Thread.Sleep(RetryDelayMs); }
            }
        }

        /// <summary>Writes a file so that readers see either the old or the new content: the
        /// text goes to a temp file in the same folder, which then replaces the target.</summary>
        internal static void WriteAllTextAtomic(string path, string text)
        {
            string dir = Path.GetDirectoryName(path);
            Directory.CreateDirectory(dir);
            string tmp = Path.Combine(dir, ".~" + Guid.NewGuid().ToString("N") + ".tmp");
            try
            {
                File.WriteAllText(tmp, text, Utf8);
                Retry(() =>
                {
                    if (File.Exists(path))
                        File.Replace(tmp, path, null, true);
                    else
                        File.Move(tmp, path);
                });
            }
            finally
            {
                try { if (File.Exists(tmp)) File.Delete(tmp); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            }
        }

        /// <summary>Moves a finished temp file over the target (atomic replace), retrying while
        /// another process holds the target.</summary>
        internal static void MoveIntoPlace(string tmp, string path)
        {
            Retry(() =>
            {
                if (File.Exists(path))
                    File.Replace(tmp, path, null, true);
                else
                    File.Move(tmp, path);
            });
        }

        internal static void DeleteIfExists(string path)
        {
            Retry(() =>
            {
                if (File.Exists(path)) File.Delete(path);
            });
        }

        /// <summary>Runs an action, retrying on sharing violations and similar transient errors.</summary>
        internal static void Retry(Action action)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    action();
                    return;
                }
                catch (IOException) when (attempt < Retries) { Thread.Sleep(RetryDelayMs); }
                catch (UnauthorizedAccessException) when (attempt < Retries) { Thread.Sleep(RetryDelayMs); }
            }
        }

        /// <summary>
        /// Takes an exclusive lock shared by all threads and processes: a lock file created with
        /// CreateNew (atomic on every file system) and removed on release. A lock left behind by a
        /// process that died is broken when its owner is gone or it is older than 15 s.
        /// </summary>
        internal static IDisposable AcquireLock(string lockPath)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(lockPath));
            var sw = Stopwatch.StartNew();
            int myPid = Process.GetCurrentProcess().Id;
            while (true)
            {
                try
                {
                    // Windows removes the file when the handle closes (also when the process dies);
                    // elsewhere the owner unlinks it just before closing.
                    var options = OnWindows ? FileOptions.DeleteOnClose : FileOptions.None;
                    var fs = new FileStream(lockPath, FileMode.CreateNew, FileAccess.Write, FileShare.Read, 64, options);
                    byte[] pid = Encoding.ASCII.GetBytes(myPid.ToString());
                    fs.Write(pid, 0, pid.Length);
                    fs.Flush();
                    return new LockHandle(fs, lockPath);
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }

                TryBreakStaleLock(lockPath, myPid);
                if (sw.Elapsed > TimeSpan.FromSeconds(60))
                    throw new TimeoutException("Timed out waiting for the lock " + lockPath);
                Thread.Sleep(5);
            }
        }

        private static void TryBreakStaleLock(string lockPath, int myPid)
        {
            try
            {
                var info = new FileInfo(lockPath);
                if (!info.Exists) return;
                bool stale = DateTime.UtcNow - info.LastWriteTimeUtc > TimeSpan.FromSeconds(15);
                if (!stale && DateTime.UtcNow - info.LastWriteTimeUtc > TimeSpan.FromMilliseconds(500))
                {
                    string text;
                    using (var fs = new FileStream(lockPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (var reader = new StreamReader(fs))
                        text = reader.ReadToEnd();
                    if (int.TryParse(text, out int pid) && pid != myPid && !ProcessAlive(pid))
                        stale = true;
                }
                if (stale) File.Delete(lockPath);
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        private static bool ProcessAlive(int pid)
        {
            try
            {
                using (var p = Process.GetProcessById(pid))
                    return !p.HasExited;
            }
            catch (ArgumentException) { return false; }
            catch (InvalidOperationException) { return false; }
            catch (Exception) { return true; }
        }

        private sealed class LockHandle : IDisposable
        {
            private FileStream _stream;
            private readonly string _path;

            internal LockHandle(FileStream stream, string path)
            {
                _stream = stream;
                _path = path;
            }

            public void Dispose()
            {
                var s = Interlocked.Exchange(ref _stream, null);
                if (s == null) return;
                if (!OnWindows)
                {
                    // Unlinking while still holding the file: nobody else can have created a new
                    // lock at this path yet, so this removes our own lock only.
                    try { File.Delete(_path); } catch (IOException) { } catch (UnauthorizedAccessException) { }
                }
                s.Dispose();
            }
        }
    }
}
