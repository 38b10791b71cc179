/*
 * Implements the save, status, thumbnail, PDF export and tender actions of the accident details
 * form. SaveChanges gathers the edited fields into a dictionary, writes it through
 * DataBase.updateAccidentLocally, locks the editors and starts a background sync, and ChangeStatus
 * flips the status and then reuses SaveChanges. exportToPdfButton_Click builds label and value
 * text from the non-empty fields and the selected non-video photos, then GeneratePdf decrypts
 * those photos into a temporary folder, lays them out in rows and opens the result.
 * buttonDistribute_Click loads parts for a chosen key into the shared parts field and shows a
 * popup whose button publishes a tender, setting tenderId and tenderOpened for later clicks and
 * for painting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {
        /// <summary>
        /// Builds the full field dictionary first and validates afterwards, so a failed check
        /// returns before anything is written or any editor is locked. async void means callers
        /// such as ChangeStatus cannot await it, and the method returns to them at its first await,
        /// the sync.
        /// </summary>
        private async void SaveChanges()
        {
            // Keys are the stored field names. A key that is never set, such as a date that failed
            // to parse, is simply absent from the update.
            var dict = new Dictionary<string, object>();
            dict["accidentID"] = accidentId;
            try
            {
                // Input must be exactly day/month/four-digit year with slashes, for example
                // 31/12/YYYY. It becomes a midnight timestamp of the form yyyy-MM-ddT00:00:00.000.
                // Any other text throws, the empty catch swallows it, and accidentDate is left out
                // of the dictionary.
                DateTime result = DateTime.ParseExact(textAccDate.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dict["accidentDate"] = result.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            }
            catch { }
            
                
            // Every double quote is replaced by two single quotes. The same replacement is applied
            // to the other free-text fields below, while phone, plate and ticket numbers are
            // passed unchanged.
            dict["agentName"] = (textBoxInsAgent.Text.Replace("\"", "''"));

            // Appraiser users never write the appraiser field. Other users write it only once an
            // adjuster has been selected.
            if (userType != UserType.appraiser)
            {
                if (selectedAdjuster != null)
                {
                    dict["appraiser"] = selectedAdjuster.ID;
                }
            }

            dict["carManufacturer"] = textBoxCarMF.Text.Replace("\"", "''");
            dict["customerName"] = (textBoxCustomerName.Text.Replace("\"", "''"));
            dict["customerMail"] = (textBoxEmail.Text.Replace("\"", "''"));
            dict["phone"] = textBoxPhoneNum.Text;
            dict["insuranceCompany"] = (textBoxInsCompany.Text.Replace("\"", "''"));
            dict["plateNumber"] = textBoxPlateNum.Text;
            dict["ticketNum"] = textBoxTicketNum.Text;
            // This raw combo text is a fallback and is overwritten just below when the selected
            // item has a mapped key.
            dict["reportType"] = comboBoxRepKind.Text;
            dict["accidentStatus"] = accidentStatus;
            dict["isDeleted"] = false;
            // Windows line breaks in the notes are encoded as the token _n_ before quotes are
            // replaced, so multi-line notes are stored on one line.
            dict["comments"] = textBoxNotes.Text.Replace("\r\n", "_n_").Replace("\"", "''");
            dict["manufacturingYear"] = textBoxMfYear.Text;
            dict["kilometers"] = textBoxKM.Text;
            dict["color"] = textBoxCarColor.Text;
            dict["shelda"] = textBoxChassisNum.Text;
            dict["mokedNezek"] = textBoxMokedNezek.Text;
            dict["tviaaNum"] = textBoxTviaaNum.Text;
            dict["thirdPartCarNum"] = textBoxThirdPartyCarNum.Text;
            dict["thirdPartyCustomer"] = textBoxThirdPartyCustomer.Text;
            dict["thirdPartyInsurance"] = textBoxThirdPartyInsurance.Text;


            // The displayed item text is mapped back to its key and stored as the Hebrew text for
            // that key, whatever the UI language is. Items missing from displayToKeyMap keep the
            // raw text from above.
            string selectedDisplayText = comboBoxRepKind.SelectedItem?.ToString();
            if (selectedDisplayText != null && displayToKeyMap.ContainsKey(selectedDisplayText))
            {
                string key = displayToKeyMap[selectedDisplayText];
                dict["reportType"] = Translator.GetText(key, "He");
            }


            // The branch code and uniqueID are written only when the settings enable branch
            // support. The code comes from looking up comboBoxSnif.Text in snifimDict.
            if (currentSettings.SupportSnifim)
            {
                string snifCode = Helper.GetKeyByValue(snifimDict, comboBoxSnif.Text);
                dict["snif"] = snifCode;
                dict["uniqueID"] = uniqueID;
            }

            // Only mokedNezek users must supply an accident date. The check compares the raw text
            // to an empty string, so a value of spaces passes.
            if (userType == UserType.mokedNezek && textAccDate.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(Messages.ACC_DATE_CANNOT_BE_EMPTY_MSG);
                return;
            }

            // Appraiser and insurance users must have a check date. A non-empty value that fails
            // to parse is still accepted, and checkDate is then simply omitted.
            if (userType == UserType.appraiser || userType == UserType.insurance)
            {
                if (textCheckDate.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show(Messages.CHECK_DATE_CANNOT_BE_EMPTY_MSG);
                    return;
                }
                try
                {
                    DateTime result = DateTime.ParseExact(textCheckDate.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    dict["checkDate"] = result.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                }
                catch { }
                dict["checkLocation"] = (textBoxCheckupLocation.Text.Replace("\"", "''"));
            }

            // For mekhonaot users the purchase date follows the same silent-parse rule as the
            // other dates.
            if (userType == UserType.mekhonaot)
            {
                try
                {
                    DateTime result = DateTime.ParseExact(textPurchaseDate.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    dict["purchaseDate"] = result.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                }
                catch { }
                // isTipol is true only when the form was opened in captureBefore mode.
                dict["isTipol"] = uiType == UiType.captureBefore ? true : false;
            }

            // The local record is updated first, and only then does the form switch to read-only
            // mode, hiding Save and Discard and disabling the three date-clear icons.
            DataBase.updateAccidentLocally(accidentId, dict);
            SetTextBoxEnabled(false);
            // Marks the form as changed so whoever opened it can tell that something was saved.
            ContentEdited = true;
            buttonDiscard.Visible = false;
            buttonSave.Visible = false;
            pictureBoxDeleteAccDate.Enabled = false;
            pictureBoxDeleteCheckDate.Enabled = false;
            pictureBoxDeletePurchaseDate.Enabled = false;

            // Running Sync in BG by CancellationToken
            _syncTask = Task.Run(() => RunSync("After Saving accident MD changes"), _cts.Token);
            // Task.Run honours _cts.Token only before the delegate starts. If the token is already
            // cancelled the sync never runs and awaiting it throws; once RunSync has started, the
            // token does not stop it.
            await _syncTask;
        }

        /// <summary>
        /// Proceeds only when the passed adjuster's name equals the name shown in
        /// textBoxAdjusterName; otherwise it logs and returns. The count of files sent to that
        /// adjuster's e-mail is written twice: per adjuster, and on the accident together with the
        /// current local time.
        /// </summary>
        private async void UpdatePhotosSentCnt(string accidentId, Adjuster selectedAdjuster)
        {
            if (selectedAdjuster.Name != textBoxAdjusterName.Text)
            {
                Logger.Debug("Skipping updating PhotosSentCnt due to the fact that adjuster wasn't changed");
                return;
            }
            // The list is fetched once, so both updates below use the same count.
            List<string> sentPhotos = await DataBase.GetSentFilesNames(accidentId, selectedAdjuster.EMail);
            string lastSent = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");

            await DataBase.updateLastSentPhotosAsync(accidentId, selectedAdjuster.ID, sentPhotos.Count);
            await DataBase.updateAccidentSentPhotosCountAsync(accidentId, sentPhotos.Count, lastSent);
        }

        private void buttonRefreshPhotos_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Item indexes are assumed to line up with photosRealNames. An index outside that list
        /// throws, and the tooltip is then left as it was with only a warning logged.
        /// </summary>
        private void listViewThumbnails_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            try
            {
                e.Item.ToolTipText = this.photosRealNames[e.Item.Index];
            }
            catch(Exception ex)
            {
                Logger.Warning("Cannot update tooltip due to: " + ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the combined size of all selected items on every selection change. Sizes are
        /// read from disk, so this depends on the files still existing in the photo or video
        /// folder.
        /// </summary>
        private void listViewThumbnails_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ListView.SelectedListViewItemCollection selectedItems = listViewThumbnails.SelectedItems;
            double size = 0;
            for (int i = 0; i < selectedItems.Count; i++)
            {
                int index = selectedItems[i].Index;
                string realName = this.photosRealNames[index];
                // The file is treated as a video when its lower-cased name contains .mov or .mp4
                // anywhere, not only at the end, and is then looked up in videosDirPath instead of
                // photosDirPath.
                if (realName.ToLower().Contains(".mov") || realName.ToLower().Contains(".mp4"))
                {
                    long fileSize = new FileInfo(Path.Combine(videosDirPath, realName)).Length;
                    // Bytes are divided by 1024 as a double, so size accumulates in KB without
                    // integer truncation.
                    size += fileSize / 1024d;
                }
                else
                {
                    long fileSize = new FileInfo(Path.Combine(photosDirPath, realName)).Length;
                    size += fileSize / 1024d;
                }
            }

            // Totals up to 1024 KB are shown in KB, larger ones in MB. For example, 1,572,864
            // bytes is 1536 KB, which is shown as 1.50 MB. With nothing selected the label reads
            // 0.00 KB.
            if (size <= 1024)
            {
                this.labelImageSize.Text = size.ToString("0.00") + " KB";
            }
            else
            {
                double SizeInMB = size / 1024;
                this.labelImageSize.Text = SizeInMB.ToString("0.00") + " MB";
            }

        }

        /// <summary>
        /// The current text of labelSwitchProgress decides the direction. OPEN sets the status to
        /// open and the switch to CLOSE; CLOSE sets the status to done and the switch to OPEN. If
        /// the label matches neither, all three values stay empty strings, and a Yes still applies
        /// them.
        /// </summary>
        private async void ChangeStatus()
        {
            string newLabel = "";
            string newSwitchLabel = "";
            string newStatus = "";

            if (labelSwitchProgress.Text == TextKeys.OPEN)
            {
                newLabel = "In progress";
                // The Hebrew check runs after the Arabic one, so a language key containing both he
                // and ar ends up with the Hebrew label.
                if (Translator.langKey.ToLower().Contains("ar")) { newLabel = "قيد المعالجة"; }
                if (Translator.langKey.ToLower().Contains("he")) { newLabel = "בטיפול"; }
                newSwitchLabel = TextKeys.CLOSE;
                newStatus = "open";
            }
            else if (labelSwitchProgress.Text == TextKeys.CLOSE)
            {
                newLabel = "Processed";
                if (Translator.langKey.ToLower().Contains("ar")) { newLabel = "تم المعالجة"; }
                if (Translator.langKey.ToLower().Contains("he")) { newLabel = "טופל";}
                newSwitchLabel = TextKeys.OPEN;
                newStatus = "done";
            }

            string caption = Messages.CHANGE_ACCIDENT_STATUS_CONFIRMATION_CAPTION;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = System.Windows.Forms.MessageBox.Show(
                Messages.CHANGE_ACCIDENT_STATUS_Question, caption, buttons, MessageBoxIcon.Question);

            // Nothing changes unless the user confirms. On Yes, accidentStatus is set before
            // SaveChanges runs, because SaveChanges reads that field into the dictionary.
            if (result == DialogResult.Yes)
            {
                this.textBoxAccidentStatus.Text = newLabel;
                this.labelSwitchProgress.Text = newSwitchLabel;
                accidentStatus = newStatus;
                SaveChanges();
                ContentEdited = true;
            }
        }

        /// <summary>
        /// Adds value to the stored thumbnail size and clamps the result to the range 50 to 250.
        /// For example, 240 + 20 gives 250, and 60 - 20 gives 50. When the stored size is 0 it
        /// becomes 100 and value is ignored for that call. Settings are saved on every call.
        /// </summary>
        private int setSettingsZoom(int value)
        {
            int defaultsize = 100;
            if (currentSettings.ThumbnailsSize == 0)
            {
                currentSettings.ThumbnailsSize = defaultsize;
                Settings.SaveUserData(currentSettings);
            }
            else
            {
                currentSettings.ThumbnailsSize = (currentSettings.ThumbnailsSize + value > 250) ? 250 : (currentSettings.ThumbnailsSize + value < 50) ? 50 : currentSettings.ThumbnailsSize + value;
                Settings.SaveUserData(currentSettings);
            }

            return currentSettings.ThumbnailsSize;
        }

        /// <summary>
        /// Returns the stored thumbnail size. An unset size of 0 is replaced by 100 and saved, so
        /// later calls see 100.
        /// </summary>
        private int GetCurrentThumbnailsSize()
        {
            int defaultsize = 100;
            if (currentSettings.ThumbnailsSize == 0)
            {
                currentSettings.ThumbnailsSize = defaultsize;
                Settings.SaveUserData(currentSettings);
            }
            return currentSettings.ThumbnailsSize;
        }

        /// <summary>
        /// Draws right-to-left text on a white bitmap three times the requested size and returns it
        /// as a PNG XImage. Callers draw it at width by height in the PDF, so the extra pixels give
        /// sharper text.
        /// </summary>
        public PdfSharp.Drawing.XImage CreateImageFromRtlText(string text, bool bold, int width, int height, int rightMargin = 5, int upperMargin = 5)
        {
            // All pixel sizes, the font size and the margins are scaled by this factor. A width of
            // 100 with rightMargin 5 gives a 300-pixel bitmap and a start x of 285.
            int multipler = 3;
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width * multipler, height * multipler))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                // Set background to white
                graphics.Clear(System.Drawing.Color.White);

                // Set up drawing settings
                System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 11 * multipler, bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
                System.Drawing.Brush brush = System.Drawing.Brushes.Black;
                System.Drawing.PointF drawingPoint = new System.Drawing.PointF((width * multipler) - (rightMargin * multipler), upperMargin * multipler); // Adjust as needed
                System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                // With the right-to-left flag, the drawing point acts as the right edge of the
                // text, so lines run leftward from width minus rightMargin.
                stringFormat.FormatFlags |= System.Drawing.StringFormatFlags.DirectionRightToLeft;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // Draw text
                graphics.DrawString(text, font, brush, drawingPoint, stringFormat);

                // Return the image
                using (MemoryStream ms = new MemoryStream())
                {
                    // The image is encoded into the memory stream as PNG and read back from there
                    // into an XImage for PdfSharp.
                    bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    return PdfSharp.Drawing.XImage.FromStream(ms);
                }
            }
        }

        /// <summary>
        /// textRight fills the bold right quarter and textLeft the regular left three quarters.
        /// exportToPdfButton_Click passes the labels as textRight and the values as textLeft.
        /// Landscape photos follow two per row, then portrait photos three per row, starting a new
        /// page whenever a row would run past the bottom.
        /// </summary>
        public void GeneratePdf(string textRight, string textLeft, string[] imagePaths, string outputPath)
        {
            using (var document = new PdfSharp.Pdf.PdfDocument())
            {
                int upperMargin = 20;
                int padding = 5;
                // Add a page
                PdfSharp.Pdf.PdfPage page = document.AddPage();
                var gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);

                /////////////////////////////////
                //////// 1st part text //////////
                ////////////////////////////////
                double linesRatio = 0.03;
                // The row height grows with the number of lines in textLeft. Text built with
                // AppendLine ends in a newline, so four entries split into five parts and give
                // 0.03 × 5 = 15% of the page height. Multi-line notes add to this count.
                int lines = textLeft.Split('\n').Count();
                int rowHeight = (int)(page.Height * linesRatio * lines);

                // Both columns share rowHeight so they line up. The right column uses a 20-point
                // right margin, the left only 1.
                PdfSharp.Drawing.XImage imageRight = CreateImageFromRtlText(textRight, true, (int)(page.Width * 0.25), rowHeight, 20, 7);
                PdfSharp.Drawing.XImage imageLeft = CreateImageFromRtlText(textLeft, false, (int)(page.Width * 0.75), rowHeight, 1, 7);

                // Specify where to draw the image
                gfx.DrawImage(imageLeft, 0, upperMargin, (int)(page.Width * 0.75), rowHeight);
                gfx.DrawImage(imageRight, (int)(page.Width * 0.75), upperMargin, (int)(page.Width * 0.25), rowHeight);




                ////////////////////////////////////
                //////// The rest of images /////////
                ///////////////////////////////////
                List<PdfSharp.Drawing.XImage> images = new List<PdfSharp.Drawing.XImage>();
                // Square and landscape images (width at least height) go to images for two-per-row
                // layout, portrait images to imgages_for3 for three-per-row.
                List<PdfSharp.Drawing.XImage> imgages_for3 = new List<PdfSharp.Drawing.XImage>();

                int i = 0;
                // Decrypted copies go into a fresh GUID-named folder under local application data,
                // so each export has its own folder. Two paths with the same file name share one
                // temporary file.
                string tmpDir = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    Guid.NewGuid().ToString());
                Directory.CreateDirectory(tmpDir);
                for (i = 0; i < imagePaths.Length; i++)
                {
                    string tmpFilePath = Path.Combine(tmpDir, Path.GetFileName(imagePaths[i]));
                    // Source files are stored encrypted, so each one is decrypted to the temporary
                    // folder before PdfSharp can load it.
                    SecurityHelper.DecryptAndSaveFile(imagePaths[i], tmpFilePath);
                    PdfSharp.Drawing.XImage image = PdfSharp.Drawing.XImage.FromFile(tmpFilePath);
                    if (image.PixelWidth >= image.PixelHeight)
                        images.Add(image);
                    else
                        imgages_for3.Add(image);

                }

                // The photos start just below the text band: its height, plus padding, plus the
                // top margin.
                int currentY = rowHeight + padding + upperMargin;

                // Draw images for tow
                for (i = 0; i < images.Count; i += 2)
                {
                    PdfSharp.Drawing.XImage image = images[i];
                    // Each of the two columns is half the page width minus 10 points. The height
                    // keeps the pixel aspect ratio.
                    double imageWidth = ((double)page.Width / 2) - (padding * 2);
                    double originalImageHeight = imageWidth * ((double)image.PixelHeight / image.PixelWidth);

                    // Only the first image of a row is checked against the page height. A new page
                    // restarts at y 0 with no top margin.
                    if (currentY + originalImageHeight > page.Height) // If the image goes beyond the page height
                    {
                        PdfSharp.Pdf.PdfPage newPage = document.AddPage();
                        gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(newPage);
                        currentY = 0;
                    }
                    gfx.DrawImage(image, padding * 1, currentY, imageWidth, originalImageHeight);

                    // A second image exists only when the count reaches i + 2. It sits one column
                    // width plus 10 points from the left.
                    if (images.Count >= i + 2)
                    {
                        PdfSharp.Drawing.XImage image2 = images[i + 1];
                        double imageWidth2 = ((double)page.Width / 2) - (padding * 2);
                        double originalImageHeight2 = imageWidth2 * ((double)image2.PixelHeight / image2.PixelWidth);
                        gfx.DrawImage(image2, imageWidth + (padding * 2), currentY, imageWidth2, originalImageHeight2);
                    }
                    // The next row starts after the first image's height, truncated to whole
                    // points, plus padding. A taller partner image in the same row is not
                    // considered.
                    currentY += (int)originalImageHeight + padding;
                }

                // Draw images for three
                for (i = 0; i < imgages_for3.Count; i += 3)
                {
                    PdfSharp.Drawing.XImage image = imgages_for3[i];
                    // Three columns share the width left after four padding gaps. The x positions
                    // are 5, w + 10 and 2w + 15, where w is imageWidth.
                    double imageWidth = ((double)page.Width - (padding * 4)) /3;
                    double originalImageHeight = imageWidth * ((double)image.PixelHeight / image.PixelWidth);

                    if (currentY + originalImageHeight > page.Height) // If the image goes beyond the page height
                    {
                        PdfSharp.Pdf.PdfPage newPage = document.AddPage();
                        gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(newPage);
                        currentY = 0;
                    }
                    gfx.DrawImage(image, (padding * 1), currentY, imageWidth, originalImageHeight);

                    // The second and third slots are filled only when the list holds that many
                    // images from i onward, so a final row may have one or two images.
                    if (imgages_for3.Count >= i + 2)
                    {
                        PdfSharp.Drawing.XImage image2 = imgages_for3[i + 1];
                        double imageWidth2 = imageWidth;
                        double originalImageHeight2 = imageWidth2 * ((double)image2.PixelHeight / image2.PixelWidth);
                        gfx.DrawImage(image2, imageWidth + (padding * 2), currentY, imageWidth2, originalImageHeight2);
                    }
                    if (imgages_for3.Count >= i + 3)
                    {
                        PdfSharp.Drawing.XImage image3 = imgages_for3[i + 2];
                        double imageWidth3 = imageWidth;
                        double originalImageHeight3 = imageWidth3 * ((double)image3.PixelHeight / image3.PixelWidth);
                        gfx.DrawImage(image3, (imageWidth * 2) + (padding * 3), currentY, imageWidth3, originalImageHeight3);
                    }
                    currentY += (int)originalImageHeight + padding;
                }

                // Save the document
                document.Save(outputPath);
                // The decrypted copies are no longer needed once the document is saved.
                Directory.Delete(tmpDir, true);

                // The saved file is handed to Process.Start so it opens right after export.
                Process.Start(outputPath);
            }

        }

        /// <summary>
        /// Collects the selected photos, skipping videos, and builds matching label and value lines
        /// from the form fields. It then writes the PDF to a timestamped file in the temp folder.
        /// </summary>
        private void exportToPdfButton_Click(object sender, EventArgs e)
        {

            List<string> imgs = new List<string>();
            ListView.SelectedListViewItemCollection selectedItems = listViewThumbnails.SelectedItems;
            for (int i = 0; i < selectedItems.Count; i++)
            {
                int index = selectedItems[i].Index;
                string realName = this.photosRealNames[index];
                // A video is no image for the PDF, so selected videos are left out.
                if (realName.ToLower().Contains(".mov") || realName.ToLower().Contains(".mp4"))
                {
                    continue;
                }
                string photoPath = Path.Combine(photosDirPath, realName);
                imgs.Add(photoPath);
            }

            var rightText = new StringBuilder();
            var leftText = new StringBuilder();

            // A field is included only when it has something besides spaces. Its value and its
            // label are appended together, so line n of each text belongs to the same field.
            if (textBoxPlateNum.Text.Replace(" ","") != "")
            {
                rightText.AppendLine(textBoxPlateNum.Text);
                leftText.AppendLine(TextKeys.CAR_NUMBER);
            }
            if (textBoxCustomerName.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxCustomerName.Text);
                leftText.AppendLine(TextKeys.CLIENT_NAME);
            }
            if (textBoxPhoneNum.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxPhoneNum.Text);
                leftText.AppendLine(TextKeys.PHONE_NUM);
            }
            if (textAccDate.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textAccDate.Text);
                leftText.AppendLine(TextKeys.ACC_DATE_GARAGE);
            }
            if (textBoxCarMF.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxCarMF.Text);
                leftText.AppendLine(TextKeys.CAR_MODEL);
            }
            if (textBoxInsCompany.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxInsCompany.Text);
                leftText.AppendLine(TextKeys.INS_COMPANY);
            }
            if (textBoxInsAgent.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxInsAgent.Text);
                leftText.AppendLine(TextKeys.INS_AGENT);
            }
            if (textBoxAdjusterName.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxAdjusterName.Text);
                leftText.AppendLine(TextKeys.ADJUSTER_NAME);
            }
            if (textBoxNotes.Text.Replace(" ", "") != "")
            {
                rightText.AppendLine(textBoxNotes.Text);
                leftText.AppendLine(TextKeys.NOTES);
            }


            // The timestamp goes down to milliseconds, so repeated exports get distinct file
            // names.
            string dt = DateTime.Now.ToString("ddMMyyyy_HHmmssfff");
            string path = Path.Combine(Path.GetTempPath(), $"output{dt}.pdf");

            // The labels go in as textRight, the bold right column, and the values as textLeft,
            // which also sets the row height.
            GeneratePdf(leftText.ToString(), rightText.ToString(), imgs.ToArray(), path);
        }

        private void comboBoxRepKind_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listViewThumbnails_DragEnter(object sender, DragEventArgs e)
        {
            // This event is triggered when something is dragged over the ListView.
            // It checks the type of data being dragged. In this case, it's checking for files.

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Explains: This checks if the data being dragged is a list of files. 
                // If it is, the operation is allowed to proceed; otherwise, it's not.

                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                // Check if all files are image files
                bool allImages = files.All(file => IsImageFile(file));

                // If all files are images, allow the drop; otherwise, do not
                e.Effect = allImages ? DragDropEffects.Copy : DragDropEffects.None;
            }
            else
            {
                // Drags that carry anything other than files are refused.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The copy dialog is modal, so the done message, the edit flag and the thumbnail reload
        /// happen only after the import has finished.
        /// </summary>
        private void listViewThumbnails_DragDrop(object sender, DragEventArgs e)
        {
            // This event is triggered when an item is dropped onto the ListView.

            // Explains: This retrieves the list of files that were dropped. 
            // "Dropped files" refers to the files that the user has chosen to move 
            // from their original location into the application's ListView.

            string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);

            // Dropped files are imported into the photos folder. Thumbnails are then reloaded with
            // probe so the new files appear.
            string destinationPath = photosDirPath;

            var copyDialog = new CopyDialog(droppedFiles.ToList(), destinationPath
                , Messages.IMPORTING_PHOTOS_PLEASE_WAIT,false,true,true, CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Import);
            copyDialog.ShowDialog();

            MessageBox.Show(Messages.IMPORTING_DONE);

            ContentEdited = true;
            // probe: true asks LoadThumbnails to pick up the newly imported files.
            LoadThumbnails(probe: true);
        }

        /// <summary>
        /// Checks only the extension, case-insensitively. A path without an extension yields an
        /// empty string, which is not in the list, so it returns false.
        /// </summary>
        private bool IsImageFile(string filePath)
        {
            string[] imageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tiff", ".svg" };
            string ext = Path.GetExtension(filePath).ToLowerInvariant();
            return imageExtensions.Contains(ext);
        }

        /// <summary>
        /// This form is hidden while the replacement car form is open as a modal dialog and shown
        /// again when that form closes. Without a loaded record the click only logs a warning.
        /// </summary>
        private void pictureBoxShowReplacementCar_Click(object sender, EventArgs e)
        {
            if (loadedMesira != null)
            {
                MesiraForm mesiraDetailsForm = new MesiraForm(loadedMesira, UiType.garage);
                this.Hide();
                mesiraDetailsForm.ShowDialog();
                this.Show();
            }
            else
            {
                Logger.Warning("loadedMesira is NULL");
            }
        }

        /// <summary>
        /// The counters are fields that other keys never reset, so the presses need not be
        /// consecutive. A counter returns to 0 when it reaches its threshold, and the dialog opens
        /// on that press.
        /// </summary>
        private void AccidentsDetailsForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F6 pressed 3 times picks the thumbnails background color
            // F7 pressed 7 times picks the thumbnails text color
            if (e.KeyCode == Keys.F6)
            {
                f6Clicks += 1;
                if (f6Clicks < 3) return;
                else f6Clicks = 0;

                using (ColorDialog colorDialog = new ColorDialog())
                {
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        System.Drawing.Color selectedColor = colorDialog.Color;
                        this.listViewThumbnails.BackColor = selectedColor;

                        // The colour is stored as #AARRGGBB in two-digit hex. For example, opaque
                        // red becomes #FFFF0000.
                        string A = selectedColor.A.ToString("X2");
                        string R = selectedColor.R.ToString("X2");
                        string G = selectedColor.G.ToString("X2");
                        string B = selectedColor.B.ToString("X2");
                        // The colour is kept per user under currentUserID and saved immediately.
                        currentSettings.usersDict[currentUserID]["ThumbnailsBackground"] = "#" + A + R + G + B;
                        Settings.SaveUserData(currentSettings);
                    }
                }
            }
            if (e.KeyCode == Keys.F7)
            {
                f7Clicks += 1;
                if (f7Clicks < 7) return;
                else f7Clicks = 0;
                using (ColorDialog colorDialog = new ColorDialog())
                {
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        System.Drawing.Color selectedColor = colorDialog.Color;
                        this.listViewThumbnails.ForeColor = selectedColor;

                        string A = selectedColor.A.ToString("X2");
                        string R = selectedColor.R.ToString("X2");
                        string G = selectedColor.G.ToString("X2");
                        string B = selectedColor.B.ToString("X2");
                        currentSettings.usersDict[currentUserID]["ThumbnailsForeColor"] = "#" + A + R + G + B;
                        Settings.SaveUserData(currentSettings);
                    }
                }
            }

        }

        private void labelSwitchProgress_Click(object sender, EventArgs e)
        {
            // Status changes are handled in ChangeStatus, which also asks for confirmation.
            ChangeStatus();
        }

        /// <summary>
        /// Loads the available keys, lets the user pick one and loads that key's parts into the
        /// parts field. That field is read later by SubmitTenderButton_ClickAsync when a tender is
        /// created. A dialog closed without a choice passes null on as the key.
        /// </summary>
        private async void buttonDistribute_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> filteredOmdanDict = await DataBase.GetAvailableOmdanKeys(accidentId);
            string choosenOmdanKey = ShowOmadanForm(filteredOmdanDict.Keys);
            parts = await DataBase.GetPartsByAccidentID(accidentId, choosenOmdanKey);

            // Column Headers
            var headers = new Dictionary<int, string>()
            {
                { 0, TextKeys.PART_NAME },
                { 1, TextKeys.PART_TYPE }
            };


            // The popup is built in code on every click: a title label, a read-only two-column
            // grid of part name and type, and the distribute button.
            Form newForm = new Form
            {
            Size = new Size(500, 500),
            BackColor = Color.White,
            StartPosition = FormStartPosition.CenterScreen
            };

            // Create DataGridView
            int rowCount = parts.Count;
            int columnCount = 2;
            Label label = new Label
            {
                Text = TextKeys.PARTS,
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.White,
                Font = new Font("Segoe UI", 15, FontStyle.Bold),
                Height = 40
            };
            // The grid gets one more row than there are parts, and only the first parts.Count rows
            // are filled below.
            DataGridView dataGridView = new DataGridView
            {
                RowCount = rowCount + 1,
                ColumnCount = columnCount,
                Dock = DockStyle.Fill,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AllowUserToAddRows = false,
                BackgroundColor = Color.White,
                BorderStyle = BorderStyle.None,
                ReadOnly = true,
                RightToLeft = rightToLeft?RightToLeft.Yes:RightToLeft.No,
                DefaultCellStyle = {
                    Font = new Font("Segoe UI", 14) }
            };
            
            
            // Adding column headers and custom styling
            for (int i = 0; i < columnCount; i++)
            {
                // Header text comes from the headers map by column index, so headers needs an
                // entry for every column index below columnCount.
                dataGridView.Columns[i].HeaderText = headers[i];
                dataGridView.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dataGridView.Columns[i].HeaderCell.Style.Font = new Font("Segoe UI", 14, FontStyle.Bold);
                dataGridView.Columns[i].HeaderCell.Style.BackColor = Color.LightGray; // Gray background for header
            }

            // Setting header and row height
            dataGridView.ColumnHeadersHeight = 40;
            dataGridView.RowTemplate.Height = 40;

            // Populate DataGridView with parts
            for (int i = 0; i < rowCount; i++)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                row.Cells[0].Value = parts[i].Name;
                row.Cells[1].Value = parts[i].Type;
                row.Height = 40;
            }

             Panel panel = new Panel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true
                };
            panel.Controls.Add(dataGridView);

            // Distribute Button
            Button distributeButton = new Button
            {
                Image = Helper.ResizeImage(QuaraNor.Properties.Resources.distribute_64, new Size(20, 20)),
                ImageAlign = ContentAlignment.MiddleRight,
                TextAlign = ContentAlignment.MiddleCenter,
                TextImageRelation = TextImageRelation.Overlay,
                BackColor = tenderOpened? Color.FromArgb(123, 136, 143): Color.FromArgb(126, 168, 163),
                ForeColor = tenderOpened? Color.FromArgb(255, 255, 255): Color.FromArgb(8, 28, 2),
                RightToLeft = rightToLeft?RightToLeft.Yes:RightToLeft.No,
                Text = TextKeys.DISTRIBUTE,
                Font = new Font("Segoe UI", 15, FontStyle.Bold),
                Dock = DockStyle.Bottom,
                Height = 40
            };
            // The handler finds this popup through the button's Parent in order to close it after
            // publishing.
            distributeButton.Click += SubmitTenderButton_ClickAsync;

            newForm.Controls.Add(distributeButton);
            // Add controls to the form
            newForm.Controls.Add(panel);
            newForm.Controls.Add(label);

            // Show the form
            newForm.ShowDialog();
        }


        /// <summary>
        /// Shows a modal drop-down of the given keys and returns the chosen one. It returns null on
        /// cancel or close, or after OK without a selection, in which case a message is shown
        /// first.
        /// </summary>
        private string ShowOmadanForm(IEnumerable<string> omdanKeys)
        {
            Form omadanForm = new Form
            {
                Size = new Size(300, 200),
                StartPosition = FormStartPosition.CenterScreen
            };

            Label label = new Label
            {
                Text = TextKeys.SELECT_ONE,
                Location = new Point(20, 20),
                AutoSize = true
            };
            omadanForm.Controls.Add(label);

            ComboBox omadanComboBox = new ComboBox
            {
                Location = new Point(20, 50),
                Width = 240,
                DropDownStyle = ComboBoxStyle.DropDownList
            };
            omadanComboBox.Items.AddRange(omdanKeys.ToArray());
            omadanForm.Controls.Add(omadanComboBox);

            Button okButton = new Button
            {
                Text = TextKeys.DISTRIBUTE,
                Location = new Point(100, 100),
                DialogResult = DialogResult.OK
            };
            omadanForm.Controls.Add(okButton);

            // Setting DialogResult on the OK button makes clicking it close the dialog with OK.
            omadanForm.AcceptButton = okButton; // Enter key accepts the dialog

            if (omadanForm.ShowDialog() == DialogResult.OK)
            {
                string selectedOmadan = omadanComboBox.SelectedItem?.ToString();
                if (!string.IsNullOrEmpty(selectedOmadan))
                {
                    // Close the form and return the selected string
                    omadanForm.Close();
                    return selectedOmadan;
                }
                else
                {
                    MessageBox.Show("Please select an item.");
                }
            }
            return null; // If cancel button clicked, it Returns null
        }


        /// <summary>
        /// Publishes a tender only while tenderId is null. Once created, tenderId is fetched back,
        /// so later clicks only show the message that a tender already exists.
        /// </summary>
        private async void SubmitTenderButton_ClickAsync(object sender, EventArgs e)
        {

            Form parentForm = ((Button)sender).Parent as Form;
            if (tenderId == null)
            {
                DialogResult result = MessageBox.Show(Messages.PUBLISH_TENDER_CONFIRMATION, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    Dictionary<string, (string, string)> workingHours = await DataBase.LoadWorkingHours();
                    int validityHours = await DataBase.GetTenderValidityHours();
                    // The proposed expiry lies 40 working hours ahead according to the loaded
                    // working hours. Cancelling the date dialog keeps this estimate.
                    var estimatedDate = DataBase.EstimateDateTimeAfterWorkingHours(40, workingHours); // Estimated date based on Working Hours + 40 working hours buffer
                    var estimateForForm = ShowDatePickerDialog(estimatedDate);
                    if (estimateForForm != null) estimatedDate = (DateTime)estimateForForm;



                    var validityUntil = await DataBase.GetTenderValidityHours();
                    // create new tender and update corresponding accident and save details
                    Logger.Debug("Publishing Tender for Accident "+accidentId);
                    // Uses the parts loaded by buttonDistribute_Click and formats the expiry as
                    // yyyy-MM-ddTHH:mm:ss.fff.
                    await DataBase.CreateTenderAsync(accidentId, accidentDetails, parts, validityHours, estimatedDate.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
                    tenderId = await DataBase.GetTenderDocumentIdByAccidentId(accidentId);

                    // tenderOpened controls the border color in buttonDistribute_Paint and the popup button
                    // colors the next time it opens.
                    tenderOpened = true;
                    // Closes the parts popup. The distribute button is then invalidated so its
                    // paint handler redraws the border in green.
                    parentForm.Close();

                    // update button Distribute
                    buttonDistribute.Invalidate(); // Refresh to re-run paint event
                }
            }
            else
            {
                MessageBox.Show(Messages.MSG_TENDER_EXIST_FOR_ACCIDENT, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }

        /// <summary>
        /// Returns the picked date and time, or null when the dialog is dismissed without OK. The
        /// picker starts at defaultDateTime and shows minutes but not seconds.
        /// </summary>
        public static DateTime? ShowDatePickerDialog(DateTime defaultDateTime)
        {
            DateTime? selectedDateTime = null;
            Form dialogForm = new Form
            {
                Width = 350,
                Height = 180,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false
            };

            Label label = new Label
            {
                Text = Messages.ENTER_TENDER_EXP_DATE,
                AutoSize = false,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Dock = DockStyle.Top,
                Height = 40,
                Padding = new Padding(10, 10, 10, 0) // Padding for spacing
            };

            DateTimePicker dateTimePicker = new DateTimePicker
            {
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "dd/MM/yyyy HH:mm",
                Value = defaultDateTime,
                Location = new System.Drawing.Point(20, 50),
                Width = 200
            };

            Button okButton = new Button
            {
                Text = TextKeys.DISTRIBUTE,
                DialogResult = DialogResult.OK,
                Width = 100,
                Height = 30,
                Location = new System.Drawing.Point((dialogForm.ClientSize.Width - 100) / 2, 90), // Center the button horizontally
                Anchor = AnchorStyles.Bottom // Anchor to the bottom
            };

            dialogForm.Controls.Add(label);
            dialogForm.Controls.Add(dateTimePicker);
            dialogForm.Controls.Add(okButton);
            dialogForm.AcceptButton = okButton;

            if (dialogForm.ShowDialog() == DialogResult.OK)
            {
                selectedDateTime = dateTimePicker.Value;
            }
            // The form is disposed after its value has been read, and the value survives because
            // it was copied into a DateTime first.
            dialogForm.Dispose();
            return selectedDateTime;

        }
        /// <summary>
        /// Draws a 1-pixel border over the button: green once a tender is open, red otherwise.
        /// </summary>
        private void buttonDistribute_Paint(object sender, PaintEventArgs e)
        {
            Button button = (Button)sender;

            // Set the border color based on the "opened" state
            Color borderColor = tenderOpened ? Color.Green : Color.Red;

            using (Pen pen = new Pen(borderColor, 1))
            {
                // Width and height are reduced by 1 because DrawRectangle covers x to x + width
                // inclusive, which would push the right and bottom edges outside the button.
                e.Graphics.DrawRectangle(pen, 0, 0, button.Width - 1, button.Height - 1);  // Adjust size slightly
            }
        }

        /// <summary>
        /// Images are awaited first. PullNewDocs is then called without awaiting it, and the video
        /// pull runs on the thread pool without being awaited, so the handler returns before videos
        /// finish.
        /// </summary>
        private async void buttonSync_Click(object sender, EventArgs e)
        {
            await PullNewImages(50);
            PullNewDocs(false);
            _ = Task.Run(() => PullVideosAsync(false));
        }
    }
}
