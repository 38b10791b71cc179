// Stand-in for MediaToolkit's Engine (the MediaToolkit package is a Windows wrapper around a
// bundled ffmpeg.exe and cannot be had here). It hands the work to Debian's ffmpeg/ffprobe:
//  - GetMetadata(input) runs /usr/bin/ffprobe on the input and throws when the file is missing
//    or is not a media file ffprobe can read. No caller reads the result, so nothing is kept.
//  - GetThumbnail(input, output, options) runs /usr/bin/ffmpeg to write one video frame, taken
//    at options.Seek (0 when null), to output.Filename; the image format follows the output
//    file's extension (.bmp, .jpg, .png ...). The output folder is created when missing.
//    Windows drive-letter paths: QuaraNor's Helper.GetThumbnailFromMov writes to the fixed
//    path "C:\temp\output.bmp", which Mono (even with MONO_IOMAP=all) cannot open on Linux.
//    When not running on Windows, an output name that starts with a drive letter ("C:\x\y.bmp")
//    is mapped to Path.GetTempPath() + "x/y.bmp" (e.g. /tmp/temp/output.bmp), and the mapped
//    name is written back into output.Filename, so the caller's `new Bitmap(outputFile.Filename)`
//    opens the file that was written. Other names are used as given.
using System;
using System.Globalization;
using System.IO;
using MediaToolkit.Model;
using MediaToolkit.Options;
using MediaToolkit.Tasks;
using MediaToolkit.Util;

namespace MediaToolkit
{
    public class Engine : IDisposable
    {
        private bool disposed;

        public Engine()
        {
        }

        /// <summary>Probes the input with ffprobe; throws when it is not a readable media file.</summary>
        public void GetMetadata(MediaFile inputFile)
        {
            CheckNotDisposed();
            if (inputFile == null) throw new ArgumentNullException(nameof(inputFile));
            RequireExistingInput(inputFile);

            ToolResult r = ToolRunner.Run(ToolRunner.FfprobePath,
                "-v error -show_entries format=duration,format_name -of default=noprint_wrappers=1 "
                + ToolRunner.Quote(inputFile.Filename));
            if (r.ExitCode != 0)
            {
                throw new InvalidOperationException(
                    "ffprobe could not read '" + inputFile.Filename + "': " + r.StdErr.Trim());
            }
        }

        /// <summary>Writes one frame of the input, at options.Seek, to output.Filename.</summary>
        public void GetThumbnail(MediaFile inputFile, MediaFile outputFile, ConversionOptions options)
        {
            CheckNotDisposed();
            if (inputFile == null) throw new ArgumentNullException(nameof(inputFile));
            if (outputFile == null) throw new ArgumentNullException(nameof(outputFile));
            if (string.IsNullOrEmpty(outputFile.Filename))
                throw new ArgumentException("outputFile.Filename is empty", nameof(outputFile));
            RequireExistingInput(inputFile);

            string outPath = PathMapper.MapForThisHost(outputFile.Filename);
            outputFile.Filename = outPath;
            string dir = Path.GetDirectoryName(Path.GetFullPath(outPath));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);

            TimeSpan seek = options?.Seek ?? TimeSpan.Zero;
            if (seek < TimeSpan.Zero) seek = TimeSpan.Zero;
            string seekArg = seek.TotalSeconds.ToString("0.###", CultureInfo.InvariantCulture);

            // -update 1: write a single image file rather than a numbered sequence.
            string args = "-hide_banner -loglevel error -y -ss " + seekArg
                + " -i " + ToolRunner.Quote(inputFile.Filename)
                + " -frames:v 1 -an -update 1";
            string ext = Path.GetExtension(outPath).ToLowerInvariant();
            if (ext == ".jpg" || ext == ".jpeg") args += " -q:v 2";
            args += " " + ToolRunner.Quote(outPath);

            if (File.Exists(outPath)) File.Delete(outPath);
            ToolResult r = ToolRunner.Run(ToolRunner.FfmpegPath, args);
            if (r.ExitCode != 0 || !File.Exists(outPath) || new FileInfo(outPath).Length == 0)
            {
                throw new InvalidOperationException(
                    "ffmpeg wrote no frame at " + seekArg + "s of '" + inputFile.Filename + "' to '"
                    + outPath + "' (exit " + r.ExitCode + "): " + r.StdErr.Trim());
            }
        }

        public void Dispose()
        {
            disposed = true;
        }

        private void CheckNotDisposed()
        {
            if (disposed) throw new ObjectDisposedException(nameof(Engine));
        }

        private static void RequireExistingInput(MediaFile inputFile)
        {
            if (string.IsNullOrEmpty(inputFile.Filename) || !File.Exists(inputFile.Filename))
                throw new FileNotFoundException("Input media file not found", inputFile.Filename);
        }
    }
}
