/*
 * Measures the local photo, document and video folders off the UI thread and lets the user empty
 * them after a confirmation. Loading the form runs ShowSizesAsync, which disables the clear button
 * while GetDirSize walks each folder on a worker thread, then fills the three size labels and a
 * total. The clear button empties the folders one after another through CleanDir on the worker
 * pool, setting the status label before each one. Whether cleaning succeeds or throws, the sizes
 * are measured again at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Shows how much room the local photos, documents and videos take, and deletes them (the
    /// cloud keeps its copies) once the user confirms. The folders themselves stay.
    /// </summary>
    public partial class CleanStorageForm : Form
    {
        public CleanStorageForm()
        {
            InitializeComponent();
            // Runs before the title is copied from buttonClearStorage, so the title takes the
            // button's text as it stands after translation.
            Translator.TranslateFormControls(this.Controls);
            this.Text = buttonClearStorage.Text;
            buttonClose.Text = TextKeys.BUTTON_CANCEL;
        }

        private async void CleanStorageForm_Load(object sender, EventArgs e)
        {
            await ShowSizesAsync();
        }

        private async Task ShowSizesAsync()
        {
            labelStatus.Text = Messages.FETCHING_SIZE;
            buttonClearStorage.Enabled = false;
            // The folder order here fixes the indexes read below: 0 photos, 1 documents, 2 videos.
            // Walking the trees runs on the worker pool so the form stays responsive, and a
            // missing folder counts as 0.
            var sizes = await Task.Run(() => new[] { Paths.PHOTOS_DIR_NAME, Paths.DOCS_DIR_NAME, Paths.VIDEOS_DIR_NAME }.Select(GetDirSize).ToArray());
            labelPhotosSize.Text = $"{TextKeys.PHOTOS}: {ToMB(sizes[0])}";
            labelDocsSize.Text = $"{TextKeys.DOCS}: {ToMB(sizes[1])}";
            labelVideosSize.Text = $"{TextKeys.CLIPS}: {ToMB(sizes[2])}";
            labelStatus.Text = $"{TextKeys.TOTAL}: {ToMB(sizes.Sum())}";
            buttonClearStorage.Enabled = true;
        }

        private static string ToMB(long bytes)
        {
            // Divides by 1024 twice and keeps one decimal: 1572864 bytes gives "1.5 MB" and 0
            // gives "0.0 MB". The decimal separator follows the current culture.
            return $"{bytes / (1024.0 * 1024.0):0.0} MB";
        }

        /// <summary>
        /// The size of all files under the folder, 0 when it does not exist.
        /// </summary>
        private static long GetDirSize(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return 0;
            }

            // Counts the files in every subfolder too; folder entries themselves add nothing to
            // the sum.
            return new DirectoryInfo(dir).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
        }

        /// <summary>
        /// Deletes everything inside the folder and keeps the folder.
        /// </summary>
        private static void CleanDir(string dir)
        {
            if (!Directory.Exists(dir))
            {
                return;
            }

            // Subfolders are removed first, each with all its content, and then the top-level
            // files, so the folder itself is never removed.
            foreach (var sub in Directory.GetDirectories(dir))
            {
                Directory.Delete(sub, true);
            }

            foreach (var file in Directory.GetFiles(dir))
            {
                File.Delete(file);
            }
        }

        private async void buttonClearStorage_Click(object sender, EventArgs e)
        {
            // Anything but Yes leaves every file untouched.
            if (MessageBox.Show(Messages.CLEAN_STORAGE_CONFIRMATION, buttonClearStorage.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            // Stays disabled during the run; ShowSizesAsync turns it back on after measuring, on
            // both the success path and the failure path.
            buttonClearStorage.Enabled = false;
            try
            {
                labelStatus.Text = Messages.CLEANING_PHOTOS;
                // Each folder is emptied in its own worker task, which is awaited before the next
                // status text is set, so the label always names the folder being cleaned.
                await Task.Run(() => CleanDir(Paths.PHOTOS_DIR_NAME));
                labelStatus.Text = Messages.CLEANING_DOCS;
                await Task.Run(() => CleanDir(Paths.DOCS_DIR_NAME));
                labelStatus.Text = Messages.CLEANING_VIDEOS;
                await Task.Run(() => CleanDir(Paths.VIDEOS_DIR_NAME));
                // Measures again so the labels show what is left; the done message then replaces
                // the total that ShowSizesAsync wrote into the status label.
                await ShowSizesAsync();
                labelStatus.Text = Messages.CLEANING_DONE;
                Logger.Debug("Local storage cleaned");
            }
            catch (Exception ex)
            {
                Logger.Error("Cleaning the local storage failed: " + ex.Message);
                // A delete that throws can leave some folders partly emptied, so the sizes are
                // measured again before the failure message is shown.
                await ShowSizesAsync();
                labelStatus.Text = Messages.CLEANING_FAILED;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
