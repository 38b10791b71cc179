/*
 * Fills the accident form's controls from the accidentDetails dictionary, and copies or mails the
 * accident's photos, videos and documents. Copying starts from a button handler that settles
 * whether to compress, then calls CopyPictures. CopyPictures builds sourceFilesPaths from the
 * selected thumbnails, or from all of them after asking, and picks a destination folder. It then
 * shows a CopyDialog and, on a background task, records the copied names and reloads thumbnails.
 * Mailing picks a recipient and the attachments, and sums their sizes in MB. If the total is
 * within the per-user limit (20 by default) it sends one mail; otherwise SplitFilesByLimit groups
 * the files and each group goes out as a numbered mail. Thumbnail positions are used directly as
 * indexes into photosRealNames.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {
        /// <summary>
        /// Each of the three dates is parsed in its own try block, so a missing or unparsable date
        /// leaves only that box unchanged and the rest of the form still fills. The other fields
        /// are read directly by key. The method ends by setting the adjuster, the snif combo box
        /// and the report kind.
        /// </summary>
        private void FillTextBoxes()
        {


             try
             {
                 // DateTime.Parse reads the stored text in the current culture, and the result is
                 // always shown as dd/MM/yyyy, which drops any time part.
                 textAccDate.Text = DateTime.Parse(accidentDetails[TextKeys.ACC_DATE_GARAGE]).ToString("dd/MM/yyyy");
             }
             catch
             {
             }

             try
             {
                 textCheckDate.Text = DateTime.Parse(accidentDetails[TextKeys.CHECKUP_DATE]).ToString("dd/MM/yyyy");
             }
             catch
             {
             }

             try
             {
                 textPurchaseDate.Text = DateTime.Parse(accidentDetails[TextKeys.PURCHASE_DATE]).ToString("dd/MM/yyyy");
             }
             catch
             {
             }
              textBoxCreatedByName.Text = this.accidentDetails[TextKeys.CREATED_BY_NAME];


            textBoxPlateNum.Text = this.accidentDetails[TextKeys.CAR_NUMBER];
            textBoxTicketNum.Text = this.accidentDetails[TextKeys.TICKET_NUM];
            textBoxCustomerName.Text = this.accidentDetails[TextKeys.CLIENT_NAME];
            textBoxEmail.Text = this.accidentDetails[TextKeys.CLIENT_EMAIL];
            textBoxCarMF.Text = this.accidentDetails[TextKeys.CAR_MODEL];
            textBoxCarColor.Text = this.accidentDetails[TextKeys.CAR_COLOR];
            textBoxInsAgent.Text = this.accidentDetails[TextKeys.INS_AGENT];
            textBoxInsCompany.Text = this.accidentDetails[TextKeys.INS_COMPANY];
            textBoxNotes.Text = this.accidentDetails[TextKeys.NOTES];
            // Sets both the readable status text and the label of the toggle that switches the
            // status.
            FillAccidentStatusArea(this.accidentDetails[TextKeys.ACCIDENT_STATUS]);
            textBoxMokedNezek.Text = this.accidentDetails[TextKeys.MOKED_NEZEK];
            textBoxTviaaNum.Text = this.accidentDetails[TextKeys.TVIAA_NUM];
            textBoxThirdPartyCarNum.Text = this.accidentDetails[TextKeys.THIRD_PARTY_CAR_NUM];
            textBoxThirdPartyCustomer.Text = this.accidentDetails[TextKeys.THIRD_PARTY_CUSTOMER];
            textBoxThirdPartyInsurance.Text = this.accidentDetails[TextKeys.THIRD_PARTY_INSURANCE];
            textBoxPhoneNum.Text = this.accidentDetails[TextKeys.PHONE_NUM];
            textBoxCheckupLocation.Text = this.accidentDetails[TextKeys.CHECKUP_LOCATION];
            textBoxKM.Text = this.accidentDetails[TextKeys.KM];
            textBoxChassisNum.Text = this.accidentDetails[TextKeys.CHASSIS_NUM];
            textBoxMfYear.Text = this.accidentDetails[TextKeys.MF_YEAR];

            // The adjuster is looked up among availableAdjusters by the value stored under the
            // ADJUSTER_NAME key. A null result leaves the adjuster box empty.
            selectedAdjuster = DataBase.GetAdjusterByID(accidentDetails[TextKeys.ADJUSTER_NAME], this.availableAdjusters);

            textBoxAdjusterName.Text = selectedAdjuster != null ? selectedAdjuster.Name : "";

    
            // The list is cleared before it is filled from snifimDict, so calling this method
            // again adds no duplicates. The stored SNIF_NAME is matched against each item's
            // ToString. With no match, FirstOrDefault gives null and nothing is selected.
            if(currentSettings.SupportSnifim)
            {
                comboBoxSnif.Items.Clear();
                this.comboBoxSnif.Items.AddRange( snifimDict.Values.ToArray() );
                comboBoxSnif.SelectedItem = comboBoxSnif.Items.Cast<Object>()
                        .FirstOrDefault(item => item.ToString() == this.accidentDetails[TextKeys.SNIF_NAME]);
            }



            SetComboBoxFromHebrew(this.accidentDetails[TextKeys.REPORT_KIND]);

        }


        /// <summary>
        /// displayToKeyMap maps the text shown in the combo box to a translation key. Each key is
        /// translated with "He" and compared to the stored value, and the first match puts its
        /// display text into comboBoxRepKind. For example, if the stored value equals GetText(k,
        /// "He") for the entry (d, k), the combo box shows d. A stored value that matches no key
        /// shows a message box and leaves the combo box as it was.
        /// </summary>
        public void SetComboBoxFromHebrew(string hebrewValue)
        {

            // An empty string means no report kind was stored, so the method returns without
            // showing a message.
            if (hebrewValue == "")
            {
                return;
            }

            foreach (KeyValuePair<string, string> entry in displayToKeyMap)
            {
                string displayText = entry.Key;
                string key = entry.Value;

                if (Translator.GetText(key, "He").Equals(hebrewValue))
                {
                    comboBoxRepKind.Text = displayText;
                    return;
                }
            }
            MessageBox.Show("Value not recognized: " + hebrewValue);
        }


        /// <summary>
        /// The label shows the opposite action to the current status. Only the exact,
        /// case-sensitive value "open" counts as open; any other value, including null, sets
        /// accidentStatus to "done".
        /// </summary>
        private void FillAccidentStatusArea(String status)
        {
            textBoxAccidentStatus.Text = TextKeys.GetStatusString(status);
            if (status == "open")
            {
                this.labelSwitchProgress.Text = TextKeys.CLOSE;
                accidentStatus = "open";
            }
            else
            {
                this.labelSwitchProgress.Text = TextKeys.OPEN;
                accidentStatus = "done";
            }


        }


        /// <summary>
        /// The focused item's ImageIndex is used as the index into fileNames. This relies on each
        /// thumbnail's image index matching its file's position in that list.
        /// </summary>
        void listViewThumbnails_ItemActivate(Object sender, EventArgs e)
        {
            if (listViewThumbnails.FocusedItem != null)
            {
                int focusedItemIndex = listViewThumbnails.FocusedItem.ImageIndex;
                String filePath = fileNames[focusedItemIndex];
                // Videos are detected by ".mov" or ".mp4" appearing anywhere in the lower-cased
                // path. Such files go to Process.Start; every other file opens in ImagePreview.
                if (filePath.ToLower().Contains(".mov") || filePath.ToLower().Contains(".mp4"))
                {
                    Process.Start(filePath);
                }
                else
                {
                    var imagePreview = new ImagePreview(focusedItemIndex, this.fileNames, accidentId);
                    // The form is hidden while the modal preview is open and shown again once it
                    // closes. Thumbnails are reloaded and the form is marked as edited only if the
                    // preview reports a rotation, an edit or a deletion.
                    this.Hide();
                    imagePreview.ShowDialog();
                    this.Show();
                    if (imagePreview.ImagesRotated || imagePreview.ImageEdited || imagePreview.ImageDeleted)
                    {
                        LoadThumbnails(true);
                        ContentEdited = true;
                    }
                }
            }
        }
        /// <summary>
        /// tempDir chooses between a folder the user picks and the configured temp folder, and
        /// compress is passed on to CopyDialog. The list of paths is always built before the
        /// destination is chosen, so cancelling either dialog returns before any copying starts.
        /// </summary>
        private void CopyPictures(bool tempDir, bool compress=false)
        {
            // The list is replaced on every call, so paths gathered by an earlier copy are never
            // copied again.
            this.sourceFilesPaths = new List<String>();

            ListView.SelectedListViewItemCollection items = this.listViewThumbnails.SelectedItems;
            for (int i = 0; i < items.Count; i++)
            {


                // The item's position in the list view indexes photosRealNames, so both must stay
                // in the same order.
                int index = items[i].Index;
                String fileName = photosRealNames[index];
                String currentPath = "";
                // The file name decides the folder, case-insensitively: "clip.MP4" is read from
                // videosDirPath and every other name from photosDirPath.
                if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                {
                    currentPath = Path.Combine(this.videosDirPath, fileName);
                }
                else
                {
                    currentPath = Path.Combine(this.photosDirPath, fileName);
                }
                sourceFilesPaths.Add(currentPath);

            }
            // With nothing selected, a three-button dialog asks the user for uncopied files only,
            // all files, or cancel.
            if (items.Count == 0)
            {
                ConfirmationDialog copyConfirmationDialog = new ConfirmationDialog();
                copyConfirmationDialog.SetLabelText(Messages.WHICH_PHOTOS_TO_COPY);

                // Only files whose bare name is not already in the copiedFilesNames field are
                // added. The comparison is by file name alone, not by full path.
                copyConfirmationDialog.SetButton1Method(TextKeys.BUTTON_UNCOPIED_PHOTOS, () =>
                {

                    ListView.ListViewItemCollection allItems = this.listViewThumbnails.Items;

                    for (int i = 0; i < allItems.Count; i++)
                    {
                        String fileName = photosRealNames[i];
                        String currentPath = "";

                        if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                        {
                            currentPath = Path.Combine(this.videosDirPath, fileName);
                        }
                        else
                        {
                            currentPath = Path.Combine(this.photosDirPath, fileName);
                        }
                        string name = Path.GetFileName(currentPath);
                        if (!copiedFilesNames.Contains(name))
                        {
                            sourceFilesPaths.Add(currentPath);
                        }
                    }

                    copyConfirmationDialog.Close();
                });

                copyConfirmationDialog.SetButton2Method(TextKeys.BUTTON_ALL_PHOTOS, () =>
                {
                    ListView.ListViewItemCollection allItems = this.listViewThumbnails.Items;
                    for (int i = 0; i < allItems.Count; i++)
                    {
                        String fileName = photosRealNames[i];
                        String currentPath = "";
                        if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                        {
                            currentPath = Path.Combine(this.videosDirPath, fileName);
                        }
                        else
                        {
                            currentPath = Path.Combine(this.photosDirPath, fileName);
                        }
                        sourceFilesPaths.Add(currentPath);
                    }

                    copyConfirmationDialog.Close();
                });
                // The lambda captures this flag, and only the cancel button sets it. It is checked
                // after the modal dialog returns.
                bool copyCanceled = false;
                copyConfirmationDialog.SetButton3Method(TextKeys.BUTTON_CANCEL, () =>
                {
                    copyCanceled = true;
                    copyConfirmationDialog.Close();
                });
                copyConfirmationDialog.ShowDialog();
                if (copyCanceled)
                {
                    return;
                }

            }

            string copyToPath = "";
            if (!tempDir)
            {
                using (var folderBrowserDialog = new FolderBrowserDialog() { ShowNewFolderButton = true })
                {
                    // A cancelled dialog or a blank path returns before anything is copied.
                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                    {
                        copyToPath = folderBrowserDialog.SelectedPath;
                    }
                    else
                    {
                        return;
                    }
                }


            }
            else
            {
                try
                {

                    // On first use, the temp path defaults to Paths.TEMP_ACCIDENT_DIR_PATH and is
                    // saved with Settings.SaveUserData, so later runs reuse it.
                    if(this.currentSettings.TempDirPath == null)
                    {
                        this.currentSettings.TempDirPath = Paths.TEMP_ACCIDENT_DIR_PATH;
                        Settings.SaveUserData(this.currentSettings, false);
                    }


                    string path = this.currentSettings.TempDirPath;
                    object supportSubTempDirObj;
                    // The current user's SupportSubTempDir entry is read from usersDict. When it
                    // is present and true, the car number becomes a subfolder: temp path "T" and
                    // car number "12" give "T\12". A stored value that is not a bool makes the
                    // cast throw, which the outer catch reports.
                    this.currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("SupportSubTempDir", out supportSubTempDirObj);

                    if ((supportSubTempDirObj != null) &&  (bool)(supportSubTempDirObj))
                    {
                        string carNumber = this.accidentDetails[TextKeys.CAR_NUMBER];
                        path = Path.Combine(path, carNumber);
                    }

                    // An existing destination is deleted recursively so it holds only this copy's
                    // files, and delete failures are ignored. CreateDirectory then makes sure the
                    // folder exists.
                    if (Directory.Exists(path))
                    {
                        try
                        {
                            Directory.Delete(path, true);
                        }
                        catch { }
                    }
                    Directory.CreateDirectory(path);
                    copyToPath = path;
                }
                catch (Exception)
                {
                    MessageBox.Show(Messages.DELETE_TEMP_PICS_FILED, Messages.SYSTEM_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;

                }
            }

            // CopyDialog receives the source paths, the destination and the compress flag, with
            // GenerateNewName set. It is shown modelessly, so this method continues at once.
            var progressForm = new CopyDialog(sourceFilesPaths, copyToPath, Messages.COPYING_PHOTOS_PLEASE_WAIT, true, false,compress, CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Export){GenerateNewName = true};
            progressForm.Show();


            // This task runs alongside the CopyDialog and does not wait for it. It passes "Temp"
            // and the bare file names to UpdateFirestoreCopiedFilesMDAsync, blocks until that
            // finishes, and then calls LoadThumbnails(false). The local copiedFilesNames hides the
            // field of the same name.
            Task.Run(() =>
            {

                List<string> copiedFilesNames = this.sourceFilesPaths.Select(Path.GetFileName).ToList();
                Logger.Debug($"Added {copiedFilesNames.Count} files");

                Task firebaseUpdated = DataBase.UpdateFirestoreCopiedFilesMDAsync(this.accidentId, "Temp", copiedFilesNames);
                firebaseUpdated.Wait();
                Logger.Debug($"Firebase {copiedFilesNames.Count} files updated");


                LoadThumbnails(false);
            });

           

        }

        private void OpenDir(string dirPath)
        {
            // Process.Start is called only for a folder that exists; otherwise an error box is
            // shown.
            if (Directory.Exists(dirPath))
            {
                Process.Start(dirPath);
            }
            else
            {
                MessageBox.Show(Messages.DIR_NOT_FOUND_CAPTION, Messages.DIR_NOT_FOUND_MESSAGE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        { 

            // Under AlwaysAsk, each button runs CopyPictures while the confirmation dialog is
            // still open and closes it afterwards. All and ForCopyTo always compress. Any other
            // setting, ForTempDir included, copies without compression.
            if (currentSettings.Compress == CompressBeforeCopy.AlwaysAsk) //if the user didnt selected to "remmember" the parameter, will be opened a confirmation dialog
            {
                ConfirmationDialog CompressConfirmationDialog = new ConfirmationDialog();
                CompressConfirmationDialog.SetLabelText(Messages.IS_TO_COMPRESS_BEFORE_COPY);
                CompressConfirmationDialog.SetButton1Method(TextKeys.COMPRESS, () =>
                {
                    CopyPictures(false, true);
                    CompressConfirmationDialog.Close();
                });

                CompressConfirmationDialog.SetButton3Method(TextKeys.DONT_COMPRESS, () =>
                {
                    CopyPictures(false, false);
                    CompressConfirmationDialog.Close();
                    
                });
                CompressConfirmationDialog.ShowDialog();


            }
            else if (currentSettings.Compress == CompressBeforeCopy.All || currentSettings.Compress == CompressBeforeCopy.ForCopyTo)
            {
                CopyPictures(false, true);
            }
            else
            {
                CopyPictures(false);
            }


        }

        private void buttoncopyToTemp_Click(object sender, EventArgs e)
        {
            // Does the same as the copy handler, except that ForTempDir replaces ForCopyTo as the
            // setting that forces compression for the temp copy.
            if (currentSettings.Compress == CompressBeforeCopy.AlwaysAsk) //if the user didnt selected to "remmember" the parameter, will be opened a confirmation dialog
            {
                ConfirmationDialog CompressConfirmationDialog = new ConfirmationDialog();
                CompressConfirmationDialog.SetLabelText(Messages.IS_TO_COMPRESS_BEFORE_COPY);
                CompressConfirmationDialog.SetButton1Method(TextKeys.COMPRESS, () =>
                {
                    CopyPictures(true, true);
                    CompressConfirmationDialog.Close();
                });

                CompressConfirmationDialog.SetButton3Method(TextKeys.DONT_COMPRESS, () =>
                {
                    CopyPictures(true, false);
                    CompressConfirmationDialog.Close();

                });
                CompressConfirmationDialog.ShowDialog();
            }
            else if (currentSettings.Compress == CompressBeforeCopy.All || currentSettings.Compress == CompressBeforeCopy.ForTempDir)
            {
                CopyPictures(true, true);
            }
            else
            {
                CopyPictures(true, false);
            }
        }

        /// <summary>
        /// Null or "" gives "". Any other input must match "dd/MM/yyyy HH:mm:ss" exactly, with the
        /// current culture because the provider is null, and the time part is dropped from the
        /// result. Input in another format throws a FormatException, which this method does not
        /// catch.
        /// </summary>
        private string ParseDate(string dateStr)
        {
            if (dateStr == null || dateStr.Equals(""))
                return "";
            DateTime dt = new DateTime();
            dt = DateTime.ParseExact(dateStr, "dd/MM/yyyy HH:mm:ss", null);
            return dt.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Runs as an async event handler. The mail work runs on Task.Run and is awaited, so the
        /// form stays responsive. SendMail receives the files, the total size, a follow-up flag,
        /// photo and document flags, and the part number and part count.
        /// </summary>
        private  async void buttonSendToMail_Click(object sender, EventArgs e)
        {
            SelectRecipient sr = new SelectRecipient(selectedAdjuster);
            sr.ShowDialog();
            // Anything but OK from the recipient dialog stops the process before any balloon or
            // attachment prompt appears.
            if (sr.DialogResult != DialogResult.OK) //user canceled mail sending
            {
                Logger.Warning("Appraiser not selected - aborting the sending process");
                return;
            }
            this.selectedAdjuster = sr.SelectedAdjuster;

            if (this.mailMethod != MailMethod.Outlook)
            {
                this.notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_IS_BEING_SENT_IN_BG, ToolTipIcon.Info);
            }
            else
            {
                this.notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.OUTLOOK_OPENNING, ToolTipIcon.Info);
            }
            // The type defaults to ALL and docsToSend stays null unless the confirmation form
            // returns DOCS_ONLY or ALL. When attachedFilesCount is 0 no form is shown, so only
            // photos are gathered.
            String docsToSendType = AttachmentsType.ALL;
            List<String> docsToSend = null;

            List<string> photosToSend = null;
            if (attachedFilesCount > 0) //have photos taken
            {
                SendAttachmentConfirmationForm saf = new SendAttachmentConfirmationForm(Path.Combine(Paths.DOCS_DIR_NAME, accidentId));
                saf.ShowDialog();
                docsToSendType = saf.DesiredAttachmentsType;
                if (docsToSendType == AttachmentsType.DOCS_ONLY || docsToSendType == AttachmentsType.ALL)
                {
                    docsToSend = saf.docsToSend;
                }

            }

            object mailSignatureObject;
            // A per-user MailSignature counts only if it still has text after spaces are removed.
            // Otherwise ReadSignature supplies the value stored in mailSignature.
            this.currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("MailSignature", out mailSignatureObject);

            if ((mailSignatureObject != null) && mailSignatureObject.ToString().Replace(" ", "") != "")
            {
                this.mailSignature = mailSignatureObject.ToString();
            }
            else
            {
                this.mailSignature = this.ReadSignature();
            }

            
            
        try
            {
                // GetPhotosToSend may ask whether to attach every photo, and it throws if a listed
                // file cannot be read; the catch at the end of this method reports such a failure.
                if (docsToSendType == AttachmentsType.ALL || docsToSendType == AttachmentsType.PHOTOS_ONLY)
                    photosToSend = GetPhotosToSend();
                // Both sizes are in MB. A null list counts as 0, and a list with an unreadable
                // file returns -1, which is added into the total.
                double docSize =  checkAttahcmentsSize(docsToSend);
                double photosSize = checkAttahcmentsSize(photosToSend);
                // The limit is in MB. It stays 20 when the user has no MaxMailSize entry; when the
                // entry exists, its string form is parsed with int.TryParse.
                int mailSizeLimit = 20;
                if (this.currentSettings.usersDict[currentUserID].TryGetValue("MaxMailSize", out object maxMailSizeObj))
                {
                    
                    if (int.TryParse(this.currentSettings.usersDict[currentUserID]["MaxMailSize"].ToString(), out mailSizeLimit))
                    {
                        Logger.Debug($"MaxMailSize format (int) is correct: {mailSizeLimit}");
                    }
                    else
                    {
                        Logger.Warning($"MaxMailSize not a integer. Using the default value: {mailSizeLimit}");
                    }
                }
                else
                {
                    Logger.Warning($"MaxMailSize not valid could be not configured in the settings, usign the default: {mailSizeLimit}");
                }




                double attahcmentsSize = docSize + photosSize;

                // Above the limit, photos and documents are split separately and never share a
                // mail. Photo mails go out first on a background task. Document mails follow on
                // this handler's thread after the await.
                if (attahcmentsSize > mailSizeLimit)
                {
                    Logger.Warning("Attahcments exceeds the mail limit, splitting the mail");

                    var listOfLists = SplitFilesByLimit(photosToSend, mailSizeLimit);
                    if (listOfLists != null)
                    {
                        bool followUpMail = false;
                        int index = 1;
                        try
                        {
                            // The token passed to Task.Run only prevents the task from starting.
                            // Between mails, the loop checks IsCancellationRequested itself. This
                            // branch uses whatever _cts already holds; only the single-mail branch
                            // creates a new one. With three groups, SendMail gets parts 1, 2 and 3
                            // of 3, and the follow-up flag is true from the second mail on.
                            this._sendMailTask = Task.Run(()  =>
                            {
                                foreach (var list in listOfLists)
                                {
                                    SendMail(list, attahcmentsSize, followUpMail, true, false, index++, listOfLists.Count);
                                    followUpMail = true;
                                    if (this._cts.IsCancellationRequested)
                                    {
                                        return;
                                    }
                                }
                            }, this._cts.Token);

                            await this._sendMailTask;
                            // The sent balloon is skipped for Outlook, where the user finishes
                            // sending in the mail program.
                            if (this.mailMethod != MailMethod.Outlook)
                            {
                                this.notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_SENT, ToolTipIcon.Info);
                            }

                        }
                        catch (OperationCanceledException ex)
                        {
                            this.notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_CANCELED, ToolTipIcon.Warning);
                        }
                    }
                    // A null result, from no documents or an unreadable file, sends no document
                    // mails.
                    listOfLists = SplitFilesByLimit(docsToSend, mailSizeLimit);
                    if (listOfLists != null)
                    {
                        bool followUpMail = false;
                        int index = 1;
                        foreach (var list in listOfLists)
                        {
                            SendMail(list, attahcmentsSize, followUpMail, false, true, index++, listOfLists.Count);
                            followUpMail = true;
                        }
                    }

                }
                else
                {
                    // A fresh CancellationTokenSource is created for this send. Documents and
                    // photos are merged into one list and go out as part 1 of 1, with both the
                    // photo and document flags set.
                    this._cts = new CancellationTokenSource();
                    try
                    {
                        this._sendMailTask = Task.Run(() =>
                        {
                            Logger.Debug("Attachment size is fine - within the limitation of mail size");
                            List<string> attachments = MergeLists(docsToSend, photosToSend);
                            SendMail(attachments, attahcmentsSize, false, true, true, 1, 1);
                        }, this._cts.Token);
                        await this._sendMailTask;
                        if (this.mailMethod != MailMethod.Outlook)
                        {
                            this.notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_SENT, ToolTipIcon.Info);
                        }
                    }
                    catch (OperationCanceledException ex)
                    {
                        this.notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_CANCELED, ToolTipIcon.Warning);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("Mail sending failed on " + ex.Message + " - " + ex.StackTrace);
                MessageBox.Show(Messages.MAIL_APP_OPEN_ERR +  " - " + ex.Message, Messages.SYSTEM_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// When l1 is null or empty, returns l2, or a new empty list if l2 is null. When only l2 is
        /// empty, returns the l1 instance itself. Otherwise returns a new list with l1's items
        /// before l2's.
        /// </summary>
        private static List<string> MergeLists(List<string> l1, List<string> l2)
        {
            if (l1 == null || l1.Count == 0) return l2 ?? new List<string>();
            if (l2 == null || l2.Count == 0) return l1;

            // Avoid modifying the original lists and potential nulls
            return l1.Concat(l2).ToList();
        }


        /// <summary>
        /// Returns the full paths of the selected thumbnails. With nothing selected, a Yes/No box
        /// decides between every thumbnail and an empty list. FileInfo.Length throws for a missing
        /// file, so one missing file aborts the whole gathering.
        /// </summary>
        private List<string> GetPhotosToSend()
        {
            double attachmentSize = 0;

            List<String> attachedFiles = new List<String>();
            ListView.SelectedListViewItemCollection items = listViewThumbnails.SelectedItems;
            for (int i = 0; i < items.Count; i++)
            {
                // The list-view position indexes photosRealNames, in the same way as in
                // CopyPictures.
                int index = items[i].Index;
                String fileName = photosRealNames[index];
                String currentPath = "";
                if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                {
                    currentPath = Path.Combine(this.videosDirPath, fileName);
                }
                else
                {
                    currentPath = Path.Combine(this.photosDirPath, fileName);
                }
                FileInfo info = new FileInfo(currentPath);
                long length = info.Length;
                attachmentSize += length / 1024d;
                attachedFiles.Add(currentPath);
            }
            if (items.Count == 0)
            {
                DialogResult result = MessageBox.Show(Messages.ATTACH_ALL_PIC_CONFIRMATION, Messages.AUTO_OP
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                if (result == DialogResult.Yes)
                {

                    ListView.ListViewItemCollection allItems = listViewThumbnails.Items;
                    for (int i = 0; i < allItems.Count; i++)
                    {
                        String fileName = photosRealNames[i];
                        // Videos are read from the videos folder, as in the selected-items branch.
                        String currentPath = "";
                        if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                        {
                            currentPath = Path.Combine(this.videosDirPath, fileName);
                        }
                        else
                        {
                            currentPath = Path.Combine(this.photosDirPath, fileName);
                        }
                        FileInfo info = new FileInfo(currentPath);
                        long length = info.Length;
                        attachmentSize += length / 1024d;
                        attachedFiles.Add(currentPath);
                    }
                }
            }

            return attachedFiles;


        }

        /// <summary>
        /// Sums file sizes in MB, dividing bytes by 1024 twice: a file of 1,572,864 bytes adds 1.5.
        /// A null list returns 0. The first file that fails stops the loop and returns -1.
        /// </summary>
        public double checkAttahcmentsSize(List<string> filesPath)
        {
            Logger.Debug("Checking attachments size");
            double attachmentsSize = 0;

            if (filesPath == null)
            {
                return 0;
            }
            foreach (var filePath in filesPath)
            {

                try
                {
                    FileInfo info = new FileInfo(filePath);
                    double length = info.Length;
                    double fileSize = length / (1024d * 1024d);
                    attachmentsSize += fileSize;
                }
                catch (Exception ex)
                {
                    Logger.Error("Error processing file " + filePath + ": " + ex.Message);
                    return -1;
                }

            }
            return attachmentsSize;
        }

        /// <summary>
        /// Groups files in their given order, filling each group up to the limit in MB. When adding
        /// a file pushes the running total over the limit, the current group is closed and the file
        /// starts a new group, with the total reset to that file's size. With a limit of 20 and
        /// files of 8, 9, 5 and 12 MB: 8+9=17 stays, +5=22 closes [8,9], and 5+12=17 gives the
        /// result [[8,9],[5,12]]. A file larger than the limit is never split and ends up in a
        /// group by itself.
        /// </summary>
        public List<List<string>> SplitFilesByLimit(List<string> filesPath, int limit)
        {

            if(filesPath == null)
            {
                return null;
            }
            Logger.Debug($"Splitting attachments - Limit = {limit} MB");
            var mailsList = new List<List<string>>();
            double attachmentsSize = 0;
            List<string> currentMail = new List<string>();
            foreach (var file in filesPath)
            {

                try
                {
                    FileInfo info = new FileInfo(file);
                    double length = info.Length;
                    double fileSize = length / (1024d * 1024d);
                    attachmentsSize += fileSize;
                    if (attachmentsSize > limit)
                    {
                        attachmentsSize = fileSize;
                        mailsList.Add(currentMail);
                        currentMail = new List<string>();
                    }
                    currentMail.Add(file);

                }
                catch (Exception ex)
                {
                    // A failure on any file discards every group, and the caller then skips that
                    // list.
                    return null;
                }
            }
            // The last open group is always added, so a non-null list, even an empty one, yields
            // at least one group.
            mailsList.Add(currentMail);
            return mailsList;
        }
    }
}
