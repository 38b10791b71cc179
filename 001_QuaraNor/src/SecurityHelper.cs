using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public static class SecurityHelper
    {
        public static bool IsEncryptedPhoto(string path) { throw new NotImplementedException(); }
        public static System.Drawing.Bitmap DecryptFileToBitmap(string path) { throw new NotImplementedException(); }
        public static void DecryptAndSaveFile(string src, string dst) { throw new NotImplementedException(); }
        public static List<string> CopyAndDecryptPhotos(List<string> files) { throw new NotImplementedException(); }
        public static void MoveAndDecryptPhotos(string src, string dst) { throw new NotImplementedException(); }
    }
}
