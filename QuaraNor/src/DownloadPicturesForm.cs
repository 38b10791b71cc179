/*
 * Searches the cloud for the files of one accident and downloads them. The search handler connects
 * and lists on a worker thread, stores the result in foundFiles and shows the names. Download is
 * enabled only when the search found something. The download handler works only from that stored
 * list: it sorts it into photos and docs and into video chunks grouped by video name and part
 * number, then downloads each item on a worker thread and counts failures. Both buttons stay
 * disabled while either handler runs.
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
    /// Cloud search: lists the files the cloud keeps for an accident of this user and downloads
    /// them into the local photos, docs and videos folders of that accident.
    /// </summary>
    public partial class DownloadPicturesForm : Form
    {
        /// <summary>
        /// Replaced as a whole by each search and read by the download handler.
        /// </summary>
        private List<Google.Apis.Storage.v1.Data.Object> foundFiles = new List<Google.Apis.Storage.v1.Data.Object>();

        public DownloadPicturesForm()
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            // Uses the button's translated text, so it must come after TranslateFormControls.
            this.Text = buttonCloudSearch.Text;
            labelAccidentId.Text = TextKeys.ACC_ID;
            labelStatus.Text = "";
            buttonDownload.Enabled = false;
        }

        private async void buttonCloudSearch_Click(object sender, EventArgs e)
        {
            string accidentId = textBoxAccidentId.Text.Trim();
            // An empty or whitespace-only ID returns before any control is changed.
            if (accidentId == "")
            {
                return;
            }

            buttonCloudSearch.Enabled = false;
            buttonDownload.Enabled = false;
            listBoxFiles.Items.Clear();
            labelStatus.Text = Messages.CHECKING_NEW_IMAGES;
            try
            {
                // After the await the handler is back on the UI thread, so the list box and label
                // can be set directly.
                foundFiles = await Task.Run(() =>
                {
                    DataBase.Connect();
                    return DataBase.GetListCouldFiles(accidentId);
                });
                listBoxFiles.Items.AddRange(foundFiles.Select(f => (object)f.Name).ToArray());
                labelStatus.Text = foundFiles.Count == 0 ? Messages.NO_PHOTOS_FOUND : $"{TextKeys.TOTAL}: {foundFiles.Count}";
                buttonDownload.Enabled = foundFiles.Count > 0;
            }
            catch (Exception ex)
            {
                // On failure the list stays empty and Download stays disabled, because both were
                // reset before the try.
                Logger.Error($"Cloud search of {accidentId} failed: {ex.Message}");
                labelStatus.Text = Messages.FAILED;
            }

            // Reached after success and after a caught failure alike.
            buttonCloudSearch.Enabled = true;
        }

        private async void buttonDownload_Click(object sender, EventArgs e)
        {
            string accidentId = textBoxAccidentId.Text.Trim();
            buttonDownload.Enabled = false;
            buttonCloudSearch.Enabled = false;
            // Cloud names are "<user>/<accident>/<photo>", ".../Docs/<doc>", ".../Videos/<part number>";
            // a video's chunks carry its name in the "videoName" metadata.
            bool IsVideo(Google.Apis.Storage.v1.Data.Object file) => file.Name.ToLower().Contains("/" + Paths.VIDEOS_DIR_NAME + "/");
            bool IsDoc(Google.Apis.Storage.v1.Data.Object file) => file.Name.ToLower().Contains("/" + Paths.DOCS_DIR_NAME + "/");
            // Photos and docs the cloud marks deleted are skipped, as deleted video chunks are.
            bool IsDeleted(Google.Apis.Storage.v1.Data.Object file) => file.Metadata != null
                && file.Metadata.TryGetValue(IsDoc(file) ? "isDeletedDoc" : "isDeletedPhoto", out string deleted) && deleted.ToLower().Equals("true");
            // A download that returns false failed unless the file is already in place (the same size as in the cloud).
            bool InPlace(string path, long size) => File.Exists(path) && new FileInfo(path).Length == size;
            // A photo or doc with no metadata counts as not deleted.
            var files = foundFiles.Where(f => !IsVideo(f) && !IsDeleted(f)).ToList();
            var videos = new Dictionary<string, Dictionary<int, Google.Apis.Storage.v1.Data.Object>>();
            foreach (var chunk in foundFiles.Where(IsVideo))
            {
                try
                {
                    // Only chunks whose isDeletedVideo is "false" are kept. Missing metadata or
                    // keys, or a last name segment that is not a number, throws and skips the
                    // chunk. A repeated part number replaces the earlier chunk.
                    if (!chunk.Metadata["isDeletedVideo"].ToLower().Equals("false")) continue;
                    string videoName = chunk.Metadata["videoName"];
                    if (!videos.ContainsKey(videoName)) videos[videoName] = new Dictionary<int, Google.Apis.Storage.v1.Data.Object>();
                    videos[videoName][Int32.Parse(Path.GetFileName(chunk.Name))] = chunk;
                }
                catch (Exception ex)
                {
                    Logger.Debug($"Fetching {chunk.Name} Failed on {ex.Message}");
                }
            }
            // There is one step per photo or doc and one per whole video. For example, 3 photos, 1
            // doc and 2 videos give a Maximum of 6.
            progressBar1.Maximum = files.Count + videos.Count;
            progressBar1.Value = 0;
            int failed = 0;
            labelStatus.Text = Messages.PULLING_IMAGES;
            foreach (var file in files)
            {
                bool isDoc = IsDoc(file);
                string dir = Path.Combine(isDoc ? Paths.DOCS_DIR_NAME : Paths.PHOTOS_DIR_NAME, accidentId);
                bool ok = await Task.Run(() => DataBase.DownloadFile(file.Name, dir, true, pullFromDocs: isDoc));
                // A missing cloud size counts as 0, so in that case only an existing empty file
                // counts as in place.
                failed += ok || InPlace(Path.Combine(dir, Path.GetFileName(file.Name)), (long)(file.Size ?? 0)) ? 0 : 1;
                progressBar1.Value++;
            }
            string videosDir = Path.Combine(Paths.VIDEOS_DIR_NAME, accidentId);
            foreach (var video in videos)
            {
                bool ok = await Task.Run(() => DataBase.DownloadVideo(video.Key, video.Value, videosDir));
                // The expected size is the sum of the chunk sizes. For example, chunks of
                // 4,000,000 and 1,500,000 bytes expect a 5,500,000-byte file named after the
                // video.
                failed += ok || InPlace(Path.Combine(videosDir, video.Key), video.Value.Values.Sum(c => (long)(c.Size ?? 0))) ? 0 : 1;
                progressBar1.Value++;
            }

            // The status reports done only when no item failed; otherwise it shows the failure
            // count.
            labelStatus.Text = failed == 0 ? Messages.IMPORTING_DONE : $"{Messages.FAILED}: {failed}";
            buttonDownload.Enabled = true;
            buttonCloudSearch.Enabled = true;
        }
    }
}
