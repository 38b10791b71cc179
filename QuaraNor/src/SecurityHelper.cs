using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace QuaraNor
{
    /// <summary>
    /// The callers allow for photos stored encrypted on disk, but nothing in this program
    /// encrypts a photo, so every photo is plain: IsEncryptedPhoto says so, and each member passes
    /// the file through as it is (loaded, copied or moved). This is what the callers need for the
    /// photos that this program itself imports and downloads.
    /// </summary>
    public static class SecurityHelper
    {
        public static bool IsEncryptedPhoto(string path)
        {
            return false;
        }

        /// <summary>
        /// The bitmap is read from a copy of the bytes, so the file is not held open and the
        /// EXIF items (rotation) stay readable.
        /// </summary>
        public static Bitmap DecryptFileToBitmap(string path)
        {
            return new Bitmap(new MemoryStream(File.ReadAllBytes(path)));
        }

        public static void DecryptAndSaveFile(string src, string dst)
        {
            File.Copy(src, dst, true);
        }

        /// <summary>
        /// Returns the paths to use in place of the given ones: plain photos need no decrypted
        /// copy, so these are the same paths (documents and videos pass through anyway).
        /// </summary>
        public static List<string> CopyAndDecryptPhotos(List<string> files)
        {
            return new List<string>(files);
        }

        public static void MoveAndDecryptPhotos(string src, string dst)
        {
            File.Move(src, dst);
        }
    }
}
