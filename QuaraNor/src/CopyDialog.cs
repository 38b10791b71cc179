using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Shows the message and a progress bar while it copies the files into destDir, then closes
    /// itself (so ShowDialog returns when the copy is done; after Show the caller goes on).
    /// merge: a file that already exists in destDir is kept and not copied over (without merge
    /// it is overwritten). showLink: the path of the file being copied is shown under the bar.
    /// compress: JPEG photos are written smaller (at most MAX_SIDE px, JPEG quality
    /// JPEG_QUALITY); other files are copied as they are.
    /// GenerateNewName: the copies get new names "yyyyMMdd_HHmmss_N.ext" (N counting from 1,
    /// skipping names already in destDir), so copies of several accidents don't collide.
    /// Import: each copied photo is queued for upload under the folder it went to (destDir is
    /// photos\accidentId or photos\carID), and an accident's photo counter grows by the count.
    /// </summary>
    public partial class CopyDialog : Form
    {
        public enum PhotoType { Accident, ReplacementCar }
        public enum CopyType { Import, Export }
        public bool GenerateNewName { get; set; }

        private const int MAX_SIDE = 1600;
        private const long JPEG_QUALITY = 70;

        private List<string> files;
        private string destDir;
        private bool merge;
        private bool showLink;
        private bool compress;
        private PhotoType photoType;
        private CopyType copyType;

        public CopyDialog(List<string> files, string destDir, string message, bool merge, bool showLink, bool compress, PhotoType photoType, CopyType copyType)
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            this.files = files;
            this.destDir = destDir;
            this.merge = merge;
            this.showLink = showLink;
            this.compress = compress;
            this.photoType = photoType;
            this.copyType = copyType;
            labelCopyMessage.Text = message;
            progressBarCopy.Maximum = Math.Max(1, files.Count);
        }

        private void CopyDialog_Shown(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                CopyFiles();
                BeginInvoke(new Action(() =>
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }));
            });
        }

        private void CopyFiles()
        {
            Directory.CreateDirectory(destDir);
            string folderId = Path.GetFileName(destDir.TrimEnd('\\', '/'));
            string stamp = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            int nameIndex = 1;
            int imported = 0;
            for (int i = 0; i < files.Count; i++)
            {
                string src = files[i];
                string name = Path.GetFileName(src);
                if (GenerateNewName)
                {
                    do
                    {
                        name = $"{stamp}_{nameIndex++}{Path.GetExtension(src)}";
                    } while (File.Exists(Path.Combine(destDir, name)));
                }
                string dst = Path.Combine(destDir, name);
                int done = i + 1;
                BeginInvoke(new Action(() =>
                {
                    progressBarCopy.Value = done;
                    if (showLink)
                    {
                        labelCopyFile.Text = src;
                    }
                }));
                if (merge && File.Exists(dst))
                {
                    continue;
                }
                try
                {
                    string ext = Path.GetExtension(src).ToLower();
                    if (compress && (ext == ".jpg" || ext == ".jpeg"))
                    {
                        CompressPhoto(src, dst);
                    }
                    else
                    {
                        File.Copy(src, dst, true);
                    }
                    if (copyType == CopyType.Import)
                    {
                        DataBase.AddPhoto2ToUploadFile(photoType == PhotoType.ReplacementCar ? "ReplacementCars/" + folderId : folderId, name);
                        imported++;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error($"Copying {src} to {dst} failed: {ex.Message}");
                }
            }
            if (imported > 0 && photoType == PhotoType.Accident)
            {
                DataBase.IncPhotoCounter2ToUploadFile(folderId, imported);
            }
        }

        /// <summary>
        /// Writes the photo scaled down to MAX_SIDE on its longer side (if it is larger) as a
        /// JPEG of JPEG_QUALITY. The EXIF items (rotation) are carried over.
        /// </summary>
        private static void CompressPhoto(string src, string dst)
        {
            using (var original = new Bitmap(src))
            {
                double scale = Math.Min(1.0, (double)MAX_SIDE / Math.Max(original.Width, original.Height));
                var size = new Size((int)(original.Width * scale), (int)(original.Height * scale));
                using (var resized = (Bitmap)Helper.ResizeImage(original, size))
                {
                    foreach (PropertyItem item in original.PropertyItems)
                    {
                        resized.SetPropertyItem(item);
                    }
                    var encoder = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    var parameters = new EncoderParameters(1);
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, JPEG_QUALITY);
                    resized.Save(dst, encoder, parameters);
                }
            }
        }
    }
}
