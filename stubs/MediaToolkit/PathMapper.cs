// Stand-in helper for the MediaToolkit stand-in (namespace MediaToolkit.Util exists because
// QuaraNor names it in a using). Maps a Windows drive-letter path to a place under the temp
// folder when not running on Windows: "C:\temp\output.bmp" -> Path.GetTempPath()/temp/output.bmp.
using System;
using System.IO;

namespace MediaToolkit.Util
{
    internal static class PathMapper
    {
        internal static string MapForThisHost(string path)
        {
            if (Path.DirectorySeparatorChar == '\\' || path == null) return path;
            bool drive = path.Length >= 2 && char.IsLetter(path[0]) && path[1] == ':';
            if (!drive) return path;
            string rest = path.Substring(2).Replace('\\', '/').TrimStart('/');
            return Path.Combine(Path.GetTempPath(), rest);
        }
    }
}
