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
        private List<Google.Apis.Storage.v1.Data.Object> foundFiles = new List<Google.Apis.Storage.v1.Data.Object>();

        public DownloadPicturesForm()
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            this.Text = buttonCloudSearch.Text;
            labelAccidentId.Text = TextKeys.ACC_ID;
            labelStatus.Text = "";
            buttonDownload.Enabled = false;
        }

        private async void buttonCloudSearch_Click(object sender, EventArgs e)
        {
            string accidentId = textBoxAccidentId.Text.Trim();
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
                Logger.Error($"Cloud search of {accidentId} failed: {ex.Message}");
                labelStatus.Text = Messages.FAILED;
            }

            buttonCloudSearch.Enabled = true;
        }

        private async void buttonDownload_Click(object sender, EventArgs e)
        {
            string accidentId = textBoxAccidentId.Text.Trim();
            buttonDownload.Enabled = false;
            buttonCloudSearch.Enabled = false;
            progressBar1.Maximum = foundFiles.Count;
            progressBar1.Value = 0;
            int failed = 0;
            labelStatus.Text = Messages.PULLING_IMAGES;
            foreach (var file in foundFiles)
            {
                // Cloud names are "<user>/<accident>/<photo>", ".../Docs/<doc>", ".../Videos/<video>".
                string name = file.Name.ToLower();
                bool isDoc = name.Contains("/" + Paths.DOCS_DIR_NAME + "/");
                bool isVideo = name.Contains("/" + Paths.VIDEOS_DIR_NAME + "/");
                string dir = Path.Combine(isDoc ? Paths.DOCS_DIR_NAME : isVideo ? Paths.VIDEOS_DIR_NAME : Paths.PHOTOS_DIR_NAME, accidentId);
                bool ok = await Task.Run(() =>
                {
                    try
                    {
                        Directory.CreateDirectory(dir);
                        DataBase.DownloadFile(file.Name, dir, true, pullFromDocs: isDoc, pullFromVideos: isVideo);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error($"Downloading {file.Name} failed: {ex.Message}");
                        return false;
                    }
                });
                failed += ok ? 0 : 1;
                progressBar1.Value++;
            }

            labelStatus.Text = failed == 0 ? Messages.IMPORTING_DONE : $"{Messages.FAILED}: {failed}";
            buttonDownload.Enabled = true;
            buttonCloudSearch.Enabled = true;
        }
    }
}
