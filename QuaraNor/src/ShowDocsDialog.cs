/*
 * Shows the files of one folder as a list and lets the user open, attach, delete and copy them for
 * one record. Attaching copies a picked file into the folder under a name from SaveDialog.
 * Deleting removes a file from disk. Both of these record the change through the DataBase call
 * that matches docType and set AnythingChanged. Every action builds file paths by joining wD with
 * the list entry's text, so the list must hold bare file names. The Load handler fills the list
 * and loads currentSettings, and copying to the temp folder reads those settings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class ShowDocsDialog : Form
    {
        /// <summary>
        /// Folder whose files are listed; every open, delete and copy path is Path.Combine(wD,
        /// entry name).
        /// </summary>
        private string wD;
        /// <summary>
        /// Record key handed to each DataBase attach and delete call.
        /// </summary>
        private string ID;
        /// <summary>
        /// Picks which DataBase methods are called; with None, files are still copied or deleted
        /// but nothing is recorded.
        /// </summary>
        private DocType docType = DocType.None;
        /// <summary>
        /// Set to true after any successful attach or delete, so a caller can read it once the
        /// dialog closes.
        /// </summary>
        public bool AnythingChanged = false;

        /// <summary>
        /// Loaded in the Load handler; buttonCopyToTempDir_Click reads it and may write to it.
        /// </summary>
        private UserData currentSettings;
        public ShowDocsDialog(string wD, string id, DocType dT = DocType.Accident)
        {
            InitializeComponent();
            this.wD = wD;
            this.ID = id;
            this.docType = dT;
        }

        private void ShowDocsDialog_Load(object sender, EventArgs e)
        {
            // Translation runs first, so that SwitchToLeft2Right later adjusts controls that
            // already hold their final text.
            Translator.TranslateFormControls(this.Controls);
            this.Text = Translator.GetText(this.Name);
            ApadtIconsSize();
            SwitchToLeft2Right();
            FillFilesList();
            // Loaded after the list is filled; the copy buttons stay disabled until a selection is
            // made, so the temp copy cannot run before this is set.
            currentSettings = Settings.LoadUserData();
        }

        private void FillFilesList()
        {
            listBoxDocs.Items.Clear();
            // Runs on every refill, including the one after a delete, and keeps the window from
            // being maximized.
            MaximizeBox = false;
            if (!Directory.Exists(wD)) { Logger.Warning("Sacned Dir not found"); return; }
            // A missing or empty folder leaves the list cleared and only logs a warning.
            if (Directory.GetFiles(wD).Count() == 0) { Logger.Warning("Sacned Dir is empty"); return; }
            foreach (var filePath in Directory.GetFiles(wD))
            {
                listBoxDocs.Items.Add(Path.GetFileName(filePath));
            }
        }

        /// <summary>
        /// Opens only the item at SelectedIndex; in multi-select mode that is the lowest selected
        /// index.
        /// </summary>
        private void listBoxDocs_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = this.listBoxDocs.SelectedIndex;
            if (index < 0) return;

            string fName = listBoxDocs.Items[index].ToString();          
            string currFilePath = Path.Combine(wD, fName);
            openFile(currFilePath);          
        }

        private void openFile(string filePath)
        {
            try
            {
                // Failures are logged and not shown to the user.
                Process.Start(filePath);
            }
            catch (Exception ex) { Logger.Error("Cannot Open File: " + ex.Message); }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hooked to the attach button. Example: picking C:\a\scan.pdf and typing "report" copies
        /// it to wD\report.pdf and records "report.pdf" under ID.
        /// </summary>
        private void buttonScan_Click(object sender, EventArgs e)
        {
            try
            {
                string fullPath = "";
                using OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Multiselect = false;
                openFileDialog.InitialDirectory = @"C:\";
                openFileDialog.Filter = "All files (*.*)|*.*";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fullPath = openFileDialog.FileName;

                    string ext = Path.GetExtension(fullPath);
                    using SaveDialog saveDialog = new SaveDialog();
                    saveDialog.ShowDialog();

                    // The result is read from the dialog's DialogResult after ShowDialog returns;
                    // any other result leaves disk and database untouched.
                    if (saveDialog.DialogResult == DialogResult.OK)
                    {
                        // wD is created on first attach, because FillFilesList tolerates a missing
                        // folder.
                        if (!Directory.Exists(wD)) { Directory.CreateDirectory(wD); }

                        string toFile = Path.Combine(wD, (saveDialog.FileName + ext));
                        // File.Copy without overwrite throws if the name already exists; the catch
                        // below logs it and shows a message, and the database call is then
                        // skipped.
                        File.Copy(fullPath, toFile);

                        if (docType == DocType.Accident)
                            DataBase.AddDoc2ToUploadFile(ID, saveDialog.FileName + ext);
                        else if (docType == DocType.Mesira)
                            DataBase.AddMesiraDoc2ToUploadFile(ID, saveDialog.FileName + ext);
                        else if (docType == DocType.ReplacementCar)
                            DataBase.AddReplacementCarDoc2ToUploadFile(ID, saveDialog.FileName + ext);
                        Logger.Debug(Messages.ATTACHMENT_DONE);
                         
                        AnythingChanged = true;
                        FillFilesList();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Messages.ATTACHMENT_ERROR + ex.Message);
                MessageBox.Show(Messages.ATTACHMENT_ERROR + ex.Message, Messages.SYSTEM_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        private void listBoxDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // pictureBoxDelete_Click passes two nulls; the || short-circuits, so e.KeyCode is
            // never read in that case.
            if ((sender == null && e == null) || e.KeyCode == Keys.Delete)
            {
                if (MessageBox.Show(
                         Messages.ARE_YOU_SURE_DELETE_FILE, Messages.DELETE_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)

                {
                    // Only the file at SelectedIndex is deleted, even when several items are
                    // selected.
                    int index = this.listBoxDocs.SelectedIndex;
                    if (index < 0) return;
                    string fName = listBoxDocs.Items[index].ToString();
                    string currFilePath = Path.Combine(wD, fName);
                    File.Delete(currFilePath);

                    if (docType == DocType.Accident)
                        DataBase.MarkDocAsDeleted(ID, fName);
                    else if (docType == DocType.Mesira)
                        DataBase.MarkMesiraDocAsDeleted(ID, fName);
                    else if (docType == DocType.ReplacementCar)
                        DataBase.MarkReplacementCarDocAsDeleted(ID, fName);

                    AnythingChanged = true;
                    // Reruns the whole Load sequence: translation, icon resizing, list refill and
                    // settings reload.
                    ShowDocsDialog_Load(null, null);
                }
            }
        }
        private void buttonCopyTo_Click(object sender, EventArgs e)
        {
            List<string> userSelectedFiles = new List<string>();
            var list = listBoxDocs.SelectedItems;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                string filePath = Path.Combine(wD, item.ToString());
                userSelectedFiles.Add(filePath);
            }
            string selected = "";
            using (var dlg = new FolderBrowserDialog())
            {
                // A cancelled dialog or a blank path returns without copying.
                if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(dlg.SelectedPath))
                {
                    selected = dlg.SelectedPath;
                }
                else return;
            }

            // Full paths of all selected items go to CopyDialog, which does the copying.
            var cpD = new CopyDialog(userSelectedFiles, selected, Messages.COPYING_PHOTOS_PLEASE_WAIT,
                merge: true, showLink: false, compress: false, photoType: CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Export);
            cpD.Show();
        }
        private void buttonCopyToTempDir_Click(object sender, EventArgs e)
        {
            List<string> userSelectedFiles = new List<string>();
            var list = listBoxDocs.SelectedItems;
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                string filePath = Path.Combine(wD, item.ToString());
                userSelectedFiles.Add(filePath);
            }
            // Only null triggers the default; once saved, later runs reuse the stored path.
            if (currentSettings.TempDirPath == null)
            {
                currentSettings.TempDirPath = Paths.TEMP_ACCIDENT_DIR_PATH;
                Settings.SaveUserData(currentSettings, overrideBkp: true);
            }
            var selected = currentSettings.TempDirPath;
            var cpD = new CopyDialog(userSelectedFiles, selected, Messages.COPYING_PHOTOS_PLEASE_WAIT,
                merge: true, showLink: false, compress: false, photoType: CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Export);
            cpD.Show();
        }

        private void listBoxDocs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both buttons start disabled in the designer and are enabled only while at least one
            // item is selected.
            buttonCopyToTempDir.Enabled = listBoxDocs.SelectedItems.Count > 0;
            buttonCopyTo.Enabled = listBoxDocs.SelectedItems.Count > 0;
        }

        private void pictureBoxDelete_Click(object sender, EventArgs e)
        {
            listBoxDocs_KeyDown(null, null);
        }

        void ApadtIconsSize()
        {
            // Icons are scaled to 70% of the button height; for example, a 43-pixel-high button
            // gives (int)30.1 = 30, so a 30x30 bitmap.
            int dim = (int)(buttonCopyTo.Height * (0.7));
            // Each run replaces the images of the run before, so those are released.
            var image = new Bitmap(this.buttonCopyTo.Image, new Size(dim, dim));
            var previousImage = buttonCopyTo.Image;
            buttonCopyTo.Image = image;
            previousImage.Dispose();

            dim = (int)(buttonCopyToTempDir.Height * (0.7));
            image = new Bitmap(this.buttonCopyToTempDir.Image, new Size(dim, dim));
            previousImage = buttonCopyToTempDir.Image;
            buttonCopyToTempDir.Image = image;
            previousImage.Dispose();
        }

        private void SwitchToLeft2Right()
        {
            // Any language key containing "en", in any case, switches the controls to
            // left-to-right; the form's own RightToLeft setting is not changed here.
            if (!Translator.langKey.ToLower().Contains("en")) return;
            buttonAttachDoc.RightToLeft = RightToLeft.No;
            buttonAttachDoc.Dock = DockStyle.Left;
            pictureBoxDelete.Dock = DockStyle.Right;
            listBoxDocs.RightToLeft = RightToLeft.No;
            buttonCopyTo.RightToLeft = RightToLeft.No;
            buttonCopyTo.Dock = DockStyle.Left;
            buttonCopyToTempDir.RightToLeft = RightToLeft.No;
            buttonCopyToTempDir.Dock = DockStyle.Left;
        }

        /// <summary>
        /// The constructor defaults to Accident; None is only the field's value before the
        /// constructor assigns it, or what a caller passes explicitly.
        /// </summary>
        public enum DocType
        {
            Accident = 0,
            Mesira = 1,
            ReplacementCar = 2,
            None = 3
        }
    }
}
