/*
 * Writes a thumbnail of a photo into the given folder under the same file name, at a tenth of its
 * width and height by integer division, e.g. 4000×3000 becomes 400×300. The abort callback always
 * returns false, so the scaling is never cancelled. A failed read or save is only logged as an
 * error, and nothing is thrown to the caller.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Image = System.Drawing.Image;

namespace QuaraNor
{
    public static class ImageUtility
    {
        public static void SaveThumbnail(string photoFilePath, string thumbnailDirPath)
        {

            try
            {
                Logger.WriteLine("Saving thumbnail from new photo", Types.LogLevel.DEBUG);
                int Scale = 10;
                using (var originalImage = new Bitmap(photoFilePath))
                {
                    using (Image thumb = new Bitmap(originalImage))
                    {
                        System.Drawing.Image.GetThumbnailImageAbort myCallback = () => false;
                        using (var image = thumb.GetThumbnailImage(thumb.Width / Scale, thumb.Height / Scale, myCallback, IntPtr.Zero))
                        {
                            var fileName = Path.GetFileName(photoFilePath);
                            string newPath = Path.Combine(thumbnailDirPath, fileName);
                            image.Save(newPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteLine($"Saving thumbnail Failed On: {ex.Message}", Types.LogLevel.ERROR);
            }
        }
    }
}
