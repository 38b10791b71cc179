/*
 * Sends a case's photos and documents by mail, prints selected photos, and handles importing,
 * deleting, moving and editing for the accident details form. SendMail builds a localized subject
 * and body from the form's fields and picks the recipients. It then swaps the files for decrypted
 * copies and sends them through one of four routes chosen by mailMethod: a Gmail helper, a
 * Microsoft OAuth helper, an Outlook draft, or direct SMTP. Photo handlers read photosRealNames by
 * each list view item's index, so that list must stay parallel to listViewThumbnails. Import,
 * delete and document changes start RunSync on the thread pool and keep the task in _syncTask.
 * Edit mode is signalled by buttonSave being visible, which FormClosing checks before letting the
 * form close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuaraNor;
using System.Security.Cryptography;
using System.Text;
using Google.Cloud.Firestore;
using Firebase.Auth;
using Task = System.Threading.Tasks.Task;
using System.Drawing.Printing;
using Google.Cloud.Storage.V1;
using System.Text.RegularExpressions;
using System.Management;

using System.Net.Http;
using MediaToolkit.Model;
using Action = System.Action;
using System.Diagnostics;
using ProgressBar = System.Windows.Forms.ProgressBar;
using OutlookApp = Microsoft.Office.Interop.Outlook.Application;
using Newtonsoft.Json;
using MimeKit.Encodings;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {
        /// <summary>
        /// Sends one mail, which is part "part" of "outOf"; both numbers appear at the end of the
        /// subject. Failures inside the sending block are caught at the end and shown as a balloon
        /// and a message box, so no sending error leaves this method. Only the Gmail and Direct
        /// routes record the sent files and reload thumbnails on success.
        /// </summary>
        public void SendMail(List<string> filesToSend, double attachmentsSize, bool followUpMail, bool photosIncluded, bool docsIncluded, int part = 1, int outOf = 1)
        {
            Logger.Debug("SendMail() Method started");
            // Encoding and language key start here and are overridden by mailLang. With AskAlways
            // and the dialog closed without a button, these starting values stay in effect.
            System.Text.Encoding selectedEncoding = System.Text.Encoding.GetEncoding("Windows-1252");
            string langKey = "Ar";
            if (mailLang == MailLang.Arabic)
            {
                selectedEncoding = System.Text.Encoding.GetEncoding("Windows-1256");
                langKey = "Ar";
            }
            else if (mailLang == MailLang.Hebrew)
            {
                selectedEncoding = System.Text.Encoding.GetEncoding("Windows-1255");
                langKey = "He";
            }
            else if (mailLang == MailLang.AskAlways)
            {
                // The button lambdas assign the captured locals. Once the modal ShowDialog
                // returns, the choice is already in selectedEncoding and langKey: the first button
                // sets the Arabic key with code page 1256, the third sets the Hebrew key with code
                // page 1255.
                var selectLangDialog = new ConfirmationDialog();
                selectLangDialog.SetLabelText(Messages.SELECT_MAIL_TEXT_LANG);
                selectLangDialog.SetButton1Method("العربية", () =>
                {
                    selectedEncoding = System.Text.Encoding.GetEncoding("Windows-1256");
                    langKey = "Ar";
                    selectLangDialog.Close();
                });
                selectLangDialog.SetButton3Method("العبرية", () =>
                {
                    selectedEncoding = System.Text.Encoding.GetEncoding("Windows-1255");
                    langKey = "He";
                    selectLangDialog.Close();
                });
                selectLangDialog.ShowDialog();
            }

            // The balloon appears before any sending starts; it does not wait for a result.
            notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_IS_BEING_SENT_IN_BG, ToolTipIcon.Info);

            string checkupDate = textCheckDate.Text;

            // When ParseDate throws, the raw text is kept, so a date it cannot parse goes into the
            // body exactly as typed.
            try
            {
                checkupDate = ParseDate(textCheckDate.Text);

            }
            catch { }

            string accidentDate = textAccDate.Text;
            try
            {
                accidentDate = ParseDate(textAccDate.Text);
            }
            catch { }


            // The subject is joined with single spaces. For a follow-up photo mail of part 2 of 3
            // it reads: follow-up text, photos text, car model, part-2 text, plate, then " -
            // (2/3)".
            var subjectBuilder = new System.Text.StringBuilder("");
            if (followUpMail)
            {
                subjectBuilder.Append(Translator.GetText("FOLLOW_UP", langKey));
                subjectBuilder.Append(" ");
            }
            subjectBuilder.Append(photosIncluded ? Translator.GetText("SUBJECT_PHOTOS_PART1", langKey) : Translator.GetText("SUBJECT_DOCS_PART1", langKey));
            subjectBuilder.Append(" ");
            subjectBuilder.Append(textBoxCarMF.Text);
            subjectBuilder.Append(" ");
            subjectBuilder.Append(Translator.GetText("SUBJECT_PART2", langKey));
            subjectBuilder.Append(" ");
            subjectBuilder.Append(textBoxPlateNum.Text);
            subjectBuilder.Append(string.Format(" - ({0}/{1})", part, outOf));

            // Every body line ends in "\n". Empty fields are detected by removing spaces only, so
            // a field holding just a tab still counts as filled.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("");

            sb.Append(string.Format("{0} {1}\n", Translator.GetText("HI", langKey), selectedAdjuster == null ? "" : selectedAdjuster.Name));
            sb.Append(string.Format("{0}\n", photosIncluded ? Translator.GetText("SUBJECT_PHOTOS_PART1", langKey) : Translator.GetText("SUBJECT_DOCS_PART1", langKey)));
            // Appraisers see the checkup date in the date line; every other user type sees the
            // accident date.
            if (userType == UserType.appraiser)
            {
                if (checkupDate.Replace(" ", "") != "")
                {
                    sb.Append(string.Format("{0} {1}\n", Translator.GetText("FROM_DATE", langKey), checkupDate));
                }
            }
            else
            {
                if (accidentDate.Replace(" ", "") != "")
                {
                    sb.Append(string.Format("{0} {1}\n", Translator.GetText("FROM_DATE", langKey), accidentDate));
                }

            }
            sb.Append(string.Format("{0} {1}\n", Translator.GetText("CAR_PLATE_NUM", langKey), (textBoxPlateNum.Text)));
            if (textBoxCustomerName.Text.Replace(" ", "") != "")
            {
                sb.Append(string.Format("{0} {1}\n", Translator.GetText("CAR_OWNER", langKey), (textBoxCustomerName.Text)));
            }
            if (textBoxCarMF.Text.Replace(" ", "") != "")
            {
                sb.Append(string.Format("{0} {1}\n", Translator.GetText("CAR_MODEL", langKey), (textBoxCarMF.Text)));
            }
            sb.Append("\n");

            // The built-in signature lines are added only when no custom signature is set. The
            // Gmail, Microsoft and Outlook routes append mailSignature after the body; the Direct
            // route sends the body alone.
            if (mailSignature == null || mailSignature.Replace(" ", "") == "")
            {
                sb.Append(Translator.GetText("SIGNUTRE_LINE1", langKey));
                sb.Append(Translator.GetText("SIGNUTRE_LINE2", langKey));
            }

            // Encoding to the chosen code page and decoding back means any character outside that
            // code page reaches the mail as the encoding's fallback character.
            byte[] encodedBytes = selectedEncoding.GetBytes(subjectBuilder.ToString());
            string subject = selectedEncoding.GetString(encodedBytes);
            encodedBytes = selectedEncoding.GetBytes(sb.ToString());
            string body = selectedEncoding.GetString(encodedBytes);

            string mailTo = "";
            mailTo = selectedAdjuster == null ? "" : selectedAdjuster.EMail;
            // Falls back to the case's own email box when there is no adjuster or it has no
            // address. An empty result returns before any photo is copied or decrypted.
            if (string.IsNullOrEmpty(mailTo))
            {
                mailTo = textBoxEmail.Text;
                if (mailTo == "")
                {
                    Logger.Error(Messages.MAIL_SENDING_ERROR_TO_EMPTY);
                    System.Windows.Forms.MessageBox.Show(Messages.MAIL_SENDING_ERROR_TO_EMPTY, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The direct method adds the static address itself, once it is checked.
            if (mailMethod != MailMethod.Direct && currentSettings.usersDict[currentUserID].TryGetValue("StaticMail", out object staticMail))
            {
                string staticMailstr = staticMail.ToString();
                mailTo += ";" + staticMailstr;
            }
            Logger.Debug("Preparing mail to send to: " + mailTo);
            try
            {
                // copy photos & decrypt
                filesToSend = SecurityHelper.CopyAndDecryptPhotos(filesToSend);

                // sendPaths holds the decrypted copies returned above; these, not the originals,
                // are attached on every route.
                string[] sendPaths = filesToSend.ToArray();
                int attachmentsCount = sendPaths.Length;
                double cnt = 0;


                // An exception thrown on this route, such as no logged-in account, reaches the
                // catch at the end and shows the generic settings error.
                if (mailMethod == MailMethod.Gmail)
                {
                    Logger.Debug("Selected Mail method is: Gmail");
                    if (!GmailHelper.IsLoggedIn())
                    {
                        throw new Exception("Mail Method set to Gmail but no Logged in Gmail account found!");
                    }
                    // A missing MailFrom entry passes an empty sender.
                    currentSettings.usersDict[currentUserID].TryGetValue("MailFrom", out object from);
                    string html = body + this.mailSignature;
                    (bool isSent, string failReason) = GmailHelper.SendEmailWithAttachments(from?.ToString() ?? "", mailTo, subject, html, filesToSend);
                    if (isSent)
                    {
                        // Runs on the thread pool, so SendMail returns without waiting. The
                        // Firestore record stores the attached file names against mailTo, waits
                        // for that write, then reloads thumbnails and updates the adjuster's sent
                        // count.
                        Task.Run(() =>
                        {
                            List<string> fileNames = filesToSend.Select(path => Path.GetFileName(path)).ToList();
                            Logger.Debug($"Added {fileNames.Count} files");
                            DataBase.UpdateFirestoreMailSentMDAsync(accidentId, mailTo, fileNames).Wait();
                            Logger.Debug($"Firebase {fileNames.Count} files updated");
                            LoadThumbnails(false);
                            // update upload allowance cnt if Adjuster is not null
                            if (selectedAdjuster != null)
                            {
                                UpdatePhotosSentCnt(accidentId, selectedAdjuster);
                            }
                        });
                    }
                    else
                    {
                        // The helper's reason is logged by the catch below; the user sees only the
                        // settings message.
                        throw new Exception(failReason);
                    }
                }
                else if (mailMethod == MailMethod.MS)
                {
                    // On success this route shows a confirmation and updates the adjuster's count.
                    // It writes no Firestore record and does not reload thumbnails, and a failure
                    // is reported here rather than thrown.
                    Logger.Debug("Selected Mail method is: Microsoft");
                    string microsoftAppId = "YOUR_MICROSOFT_APP_ID";
                    if (!OAuthHelper.IsLoggedIn())
                    {
                        throw new Exception("Mail Method set to Microsoft but no Logged in Microsoft account found!");
                    }
                    var oauthHelper = new OAuthHelper(microsoftAppId);

                    string accessToken = OAuthHelper.GetLoggedInAccessToken();
                    currentSettings.usersDict[currentUserID].TryGetValue("MailFrom", out object from);
                    string sender = from == null ? "" : from.ToString();
                    string html = body + this.mailSignature;
                    (bool isSent, string failReason) = OAuthHelper.SendEmailAsync(accessToken, sender, mailTo, subject, html, filesToSend);

                    if (isSent)
                    {
                        System.Windows.Forms.MessageBox.Show(Messages.SENT_SUCCESSFULLY ?? "");

                        // update upload allowance cnt if Adjuster is not null
                        if (selectedAdjuster != null)
                        {
                            UpdatePhotosSentCnt(accidentId, selectedAdjuster);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Messages.MAIL_SEND_ERR + " : " + failReason);
                    }


                }
                else if (mailMethod == MailMethod.Outlook)
                {
                    Logger.Debug("Selected Mail method is: Outlook");
                    // Builds an Outlook draft and displays it for the user to send, so nothing is
                    // recorded as sent.
                    Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.Application();
                    Microsoft.Office.Interop.Outlook.MailItem outlookMail = (Microsoft.Office.Interop.Outlook.MailItem)outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);

                    Logger.Debug("Iterating photos to be sent");
                    foreach (String path in sendPaths)
                    {
                        // Path.Combine returns path unchanged when it is already absolute; only a
                        // relative path is resolved against the current directory.
                        String sFullPath = System.IO.Path.Combine(System.Environment.CurrentDirectory, path);
                        cnt += 1;
                        double progressPercents = cnt / attachmentsCount;

                        var fileName = System.IO.Path.GetFileNameWithoutExtension(sFullPath);
                        // Each file is attached by value, with its name without extension as the
                        // display name.
                        outlookMail.Attachments.Add(sFullPath,
                    Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, 1, fileName);
                    }

                    outlookMail.To = mailTo;
                    outlookMail.Subject = subject;
                    outlookMail.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain;
                    outlookMail.Body = body + this.mailSignature;
                    outlookMail.Display(Type.Missing);

                }
                else if (mailMethod == MailMethod.Direct)
                {
                    if (mailTo == null || mailTo == "")
                    {
                        Logger.Error("Sending mail failed - mail to is empty");
                        System.Windows.Forms.MessageBox.Show(Messages.MAIL_SENDING_ERROR_TO_EMPTY, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The settings are read with the indexer, so a missing key throws and
                        // lands in the catch at the end. An unparsable MailPort such as "abc"
                        // falls back to 587, and MailSSL must hold a boolean for the cast to
                        // succeed.
                        string from = currentSettings.usersDict[currentUserID]["MailFrom"].ToString();
                        string username = currentSettings.usersDict[currentUserID]["MailUserName"].ToString();
                        string password = currentSettings.usersDict[currentUserID]["MailUserPassword"].ToString();
                        string host = currentSettings.usersDict[currentUserID]["MailSmtpHost"].ToString();
                        int port;
                        if (!int.TryParse(currentSettings.usersDict[currentUserID]["MailPort"].ToString(), out port))
                        {
                            port = 587;
                        }
                        bool ssl = (bool)currentSettings.usersDict[currentUserID]["MailSSL"];

                        MailSender.SetCredentials(username, password, host, ssl);
                        string mailSubject = subject;
                        string mailBody = body;
                        string mailToFinal = mailTo;
                        List<string> attachments = sendPaths.ToList();
                        object staticMailTo = null;
                        currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("StaticMail", out staticMailTo);
                        if (staticMailTo != null)
                        {
                            if (!Helper.IsValidEmail(staticMailTo.ToString()))
                            {
                                Logger.Warning("Static Mail is invalid and does not match any mail format");
                            }
                            else
                            {
                                mailToFinal += "," + staticMailTo.ToString();
                            }
                        }
                        var isSent = MailSender.SendEmailWithAttachments(username, from, mailToFinal, mailSubject, mailBody, port, attachments);
                        // The result is PHOTOS_AND_DOCS when both flags are set and PHOTOS when
                        // only photos are; every other case, including neither, gives DOCS.
                        var mailContains = photosIncluded && docsIncluded ? TextKeys.PHOTOS_AND_DOCS : photosIncluded && !docsIncluded ? TextKeys.PHOTOS : TextKeys.DOCS;
                        if (isSent)
                        {
                            Logger.Debug($"{Messages.MAIL_CONTAINS} {mailContains} {Messages.PART} ({part}/{outOf}) {Messages.SENT_SUCCESSFULLY}");

                            // Same background record as the Gmail route. The Firestore entry uses
                            // mailTo, without the static address.
                            Task.Run(() =>
                            {
                                List<string> fileNames = attachments.Select(path => Path.GetFileName(path)).ToList();
                                Logger.Debug($"Added {fileNames.Count} files");
                                DataBase.UpdateFirestoreMailSentMDAsync(accidentId, mailTo, fileNames).Wait();
                                Logger.Debug($"Firebase {fileNames.Count} files updated");
                                LoadThumbnails(false);
                                // update upload allowance cnt if Adjuster is not null
                                if (selectedAdjuster != null)
                                {
                                    UpdatePhotosSentCnt(accidentId, selectedAdjuster);
                                }
                            });

                        }
                        else
                        {
                            // The user sees the generic settings error, while the log names which
                            // part failed.
                            var mailFailMsg = $"{Messages.MAIL_CONTAINS} {mailContains} {Messages.PART} ({part}/{outOf}) {Messages.UNSENT}";

                            System.Windows.Forms.MessageBox.Show(Messages.MAIL_SENDING_ERROR_CHECK_SETTINGS, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Logger.Error(mailFailMsg);
                        }
                    }

                }
            }

            catch (Exception e)
            {
                // The balloon and the message box both show the settings message; the exception
                // text goes only to the log.
                notifyIcon.ShowBalloonTip(5000, "PixCar", Messages.MAIL_SENDING_ERROR_CHECK_SETTINGS, ToolTipIcon.Error);
                Logger.Error("Sending mail failed on " + e.Message);
                System.Windows.Forms.MessageBox.Show(Messages.MAIL_SENDING_ERROR_CHECK_SETTINGS, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }




        }

        /// <summary>
        /// Starts Outlook with a minimized window style and does not wait for it.
        /// </summary>
        private void StartOutlookMinimized()
        {
            Process process = new Process();
            process.StartInfo.FileName = "outlook.exe";
            process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
            process.Start();
        }


        /// <summary>
        /// Returns the first *.htm signature, in GetFiles order, from the roaming Microsoft
        /// Signatures folder, converted to plain text. A missing folder or no file gives an empty
        /// string, yet the "found" line is still logged.
        /// </summary>
        private string ReadSignature()
        {
            Logger.Debug("Reading User Signature");
            var appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var signaturesPath = appDataPath + @"\Microsoft\Signatures";

            string htmlSignature = string.Empty;
            // signature files dir
            DirectoryInfo dir = new DirectoryInfo(signaturesPath);

            if (dir.Exists)
            {
                var files = dir.GetFiles("*.htm");
                if (files.Length != 0)
                {
                    // Using default signature (first signature in folder)
                    htmlSignature = new StreamReader(files[0].FullName, Encoding.Default).ReadToEnd(); ;
                    if (!string.IsNullOrEmpty(htmlSignature))
                    {
                        // "Work.htm" gives "Work", so the relative "Work_files/" references are
                        // rewritten to point inside the signatures folder.
                        var fileNameWithoutExtension = files[0].Name.Replace(files[0].Extension, string.Empty);
                        htmlSignature = htmlSignature.Replace(
                            fileNameWithoutExtension + @"_files/", signaturesPath + @"/" + fileNameWithoutExtension + @"_files/");
                    }
                }
            }
            Logger.Debug("User Signature Found");
            return HTMLToText(htmlSignature);
        }

        /// <summary>
        /// Order matters here. All whitespace, including newlines, is collapsed to single spaces
        /// first, so the only line breaks in the result are the ones inserted before "&lt;br&gt;",
        /// "&lt;br " and "&lt;p ". For example, "&lt;p class=x&gt;Hi&lt;/p&gt;&lt;br&gt;Bob"
        /// becomes "\nHi\nBob". These replacements are case-sensitive, so "&lt;BR&gt;" or
        /// "&lt;br/&gt;" get no line break.
        /// </summary>
        public string HTMLToText(string HTMLCode)
        {
            // Remove new lines since they are not visible in HTML
            HTMLCode = HTMLCode.Replace("\n", " ");

            // Remove tab spaces
            HTMLCode = HTMLCode.Replace("\t", " ");

            // Remove multiple white spaces from HTML
            HTMLCode = Regex.Replace(HTMLCode, "\\s+", " ");

            // Remove HEAD tag
            HTMLCode = Regex.Replace(HTMLCode, "<head.*?</head>", ""
                                , RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // Remove any JavaScript
            HTMLCode = Regex.Replace(HTMLCode, "<script.*?</script>", ""
              , RegexOptions.IgnoreCase | RegexOptions.Singleline);

            // Replace special characters like &, <, >, " etc.
            StringBuilder sbHTML = new StringBuilder(HTMLCode);
            // OldWords and NewWords are paired by index and must stay the same length.
            string[] OldWords = {"&nbsp;", "&amp;", "&quot;", "&lt;",
   "&gt;", "&reg;", "&copy;", "&bull;", "&trade;","&#39;"};
            string[] NewWords = { " ", "&", "\"", "<", ">", "Â®", "Â©", "â€¢", "â„¢", "'" };
            for (int i = 0; i < OldWords.Length; i++)
            {
                sbHTML.Replace(OldWords[i], NewWords[i]);
            }

            // Insert newlines in better places for <BR> and <P>
            sbHTML.Replace("<br>", "\n<br>");
            sbHTML.Replace("<br ", "\n<br ");
            sbHTML.Replace("<p ", "\n<p ");

            // Finally, remove all HTML tags and return plain text
            return Regex.Replace(
              sbHTML.ToString(), "<[^>]*>", "");
        }

        /// <summary>
        /// CopyDialog imports the chosen files into photosDirPath while it is modal, so the
        /// thumbnails reload after the files are in place. _cts.Token only prevents the sync from
        /// starting if it is already cancelled.
        /// </summary>
        private async void buttonAttach_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string destinationDir = photosDirPath;
                var copyDialog = new CopyDialog(openFileDialog1.FileNames.ToList(), destinationDir, Messages.IMPORTING_PHOTOS_PLEASE_WAIT,
                    false, true, true, CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Import);
                copyDialog.ShowDialog();
                MessageBox.Show(Messages.IMPORTING_DONE);
                ContentEdited = true;
                LoadThumbnails(true);
                // sync after photos import
                _syncTask = Task.Run(() => RunSync("After attaching photos"), _cts.Token);
                await _syncTask;
            }
        }

        /// <summary>
        /// Writes a tenth-size copy under the same file name into thumbnailDirPath; a 4000x3000
        /// photo gives 400x300. Any failure is logged and swallowed.
        /// </summary>
        private void SaveThumbnail(string photoFilePath, string thumbnailDirPath)
        {

            try
            {
                Logger.WriteLine("Saving thumbnail from new photo", Types.LogLevel.DEBUG);
                // The smaller your image, the better.
                int existingImageSizeDivider = 10;
                Image img;
                Bitmap imageFile;
                using ((imageFile = new Bitmap(photoFilePath)))
                {
                    img = new Bitmap(imageFile);
                    Image smallImage = img.GetThumbnailImage(
                        img.Width / existingImageSizeDivider,
                        img.Height / existingImageSizeDivider,
                        new Image.GetThumbnailImageAbort(delegate { return false; }), IntPtr.Zero);
                    var filename = Path.GetFileName(photoFilePath);
                    var thumbnailFilePath = Path.Combine(thumbnailDirPath, filename);
                    smallImage.Save(thumbnailFilePath);
                    smallImage.Dispose();
                    img.Dispose();

                }
            }
            catch (Exception ex)
            {
               Logger.WriteLine("Saving thumbnail Failed On: " + ex.Message, Types.LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Matches by substring of the whole path, so "a.jpg" also matches "C:\p\ba.jpg".
        /// </summary>
        private bool isFileNameExists(string fileName, List<String> filesPaths)
        {
            foreach (String fPath in filesPaths)
            {
                if (fPath.Contains(fileName))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Enables or disables every editable case field at once; edit mode turns them on and
        /// discard turns them off.
        /// </summary>
        private void SetTextBoxEnabled(bool isEnabled)
        {
            comboBoxSnif.Enabled = isEnabled;
            textBoxPlateNum.Enabled = isEnabled;
            textBoxTicketNum.Enabled = isEnabled;
            textAccDate.Enabled = isEnabled;
            textCheckDate.Enabled = isEnabled;
            textPurchaseDate.Enabled = isEnabled;
            textBoxCustomerName.Enabled = isEnabled;
            textBoxEmail.Enabled = isEnabled;
            textBoxCarMF.Enabled = isEnabled;
            textBoxCarColor.Enabled = isEnabled;
            comboBoxRepKind.Enabled = isEnabled;
            textBoxInsCompany.Enabled = isEnabled;
            textBoxInsAgent.Enabled = isEnabled;
            textBoxAdjusterName.Enabled = isEnabled;
            textBoxMfYear.Enabled = isEnabled;
            textBoxPhoneNum.Enabled = isEnabled;
            textBoxChassisNum.Enabled = isEnabled;
            textBoxKM.Enabled = isEnabled;
            textBoxNotes.Enabled = isEnabled;
            textBoxCheckupLocation.Enabled = isEnabled;
            textBoxMokedNezek.Enabled = isEnabled;
            textBoxTviaaNum.Enabled = isEnabled;
            textBoxThirdPartyCarNum.Enabled = isEnabled;
            textBoxThirdPartyCustomer.Enabled = isEnabled;
            textBoxThirdPartyInsurance.Enabled = isEnabled;


        }

        /// <summary>
        /// Removes each item and its path, photosDirPath joined with the item text, from fileNames.
        /// When no path in fileNames matches, the item is still removed from the view.
        /// </summary>
        private void RemoveItemsFromListView(List<ListViewItem> items)
        {
            foreach (ListViewItem item in items)
            {
                listViewThumbnails.Items.Remove(item);
                string fullPath = Path.Combine(photosDirPath, item.Text);
                fileNames.Remove(fullPath);
            }
        }

        /// <summary>
        /// The Delete key removes the selected photos after confirmation. Videos are skipped with a
        /// message. Each remaining file is deleted locally and marked deleted in the database, then
        /// the view reloads and a sync runs.
        /// </summary>
        private async void listViewThumbnails_KeyDown(object sender, KeyEventArgs e)
        {

            List<ListViewItem> itemsToBeDeleted = new List<ListViewItem>();
            ListView.SelectedListViewItemCollection selectedItems = listViewThumbnails.SelectedItems;

            if (selectedItems.Count == 0)
            {
                return; 
            }
                

            if (e.KeyCode == Keys.Delete)
            {
                if (MessageBox.Show(Messages.DELETE_CONFIMATION_QUESTION, Messages.DELETE_CONFIMATION_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        var itemIndex = selectedItems[i].Index;
                        // Selection indexes map into photosRealNames, which must be in the same
                        // order as the list view items.
                        var fileName = photosRealNames[itemIndex];
                        var photoFullPath = Path.Combine(photosDirPath, fileName);
                        if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                        {
                            Logger.Warning("Video Delete Skipped");
                            MessageBox.Show("Video Delete isn't supported yet! Skipping it");
                            continue;
                        }
                        // The item is counted before the delete is tried, so a failed delete still
                        // lowers the counter below.
                        itemsToBeDeleted.Add(selectedItems[i]);
                        try
                        {
                            File.Delete(photoFullPath);
                            DataBase.Connect();
                            DataBase.MarkPhotoAsDeleted(accidentId, fileName);
                        }
                        catch (Exception ee)
                        {
                            MessageBox.Show($"Deleting {photoFullPath} failed due to: {ee.Message}");
                            Logger.WriteLine($"Deleting {photoFullPath} failed due to: {ee.Message}", Types.LogLevel.DEBUG);
                        }
                    }

                    // The counter drops by the number of non-video items; three selected with one
                    // video gives -2.
                    DataBase.IncPhotoCounter2ToUploadFile(accidentId, itemsToBeDeleted.Count * -1);
                    ContentEdited = true;
                    LoadThumbnails(true);
                    // sync after photo delete
                    _syncTask = Task.Run(() => RunSync("After Deleting photos"), _cts.Token);
                    await _syncTask;
                }
            }
        }


        private void openTempFolderButton_Click(object sender, EventArgs e)
        {
            // Opens the temp folder only when it exists; otherwise the click does nothing.
            var tempFolderPath = currentSettings.TempDirPath;
            if (Directory.Exists(tempFolderPath))
            {
                OpenDir(tempFolderPath);
            }
        }

        private void deletePhotosButton_Click(object sender, EventArgs e)
        {
            // The key goes to whichever control has focus, so the delete path runs only when the
            // thumbnail list has it.
            SendKeys.Send("{DELETE}");
        }

        private void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Page is reset at the start of every print job, so printing after the preview starts
            // again from the first image.
            page = 0;
        }
        /// <summary>
        /// Draws one image per page, stretched to the margin bounds. With three elements, pages 0,
        /// 1 and 2 print, and the third sets HasMorePages to false.
        /// </summary>
        private void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Disposed at once, so the decrypted copy is not held open until it is deleted.
            using (var image = System.Drawing.Image.FromFile(elements[page]))
            {
                e.Graphics.DrawImage(image, e.MarginBounds);
            }
            page++;
            e.HasMorePages = (page < elements.Count);
        }
        /// <summary>
        /// With one photo selected, a decrypted copy is printed through the shell's Print verb.
        /// With several, the decrypted copies are gathered into elements and shown in a print
        /// preview. The temp folder gets a fresh GUID name under local app data and is created on
        /// every click, even when nothing is selected.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection selectedItems = listViewThumbnails.SelectedItems;

            int count = selectedItems.Count;

            var tempPrintDir = Path.Combine(
                           Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                           Guid.NewGuid().ToString());

            Directory.CreateDirectory(tempPrintDir);
            // The decrypted copies are deleted when the form closes: the shell's print of a single
            // photo goes on after this handler returns.
            this.FormClosed += (s, a) =>
            {
                try { Directory.Delete(tempPrintDir, true); } catch { }
            };
            
            if (count == 0)
            {
                return; 
            }
            else if (count == 1)
            {
                int itemIndex = selectedItems[0].Index;
                var fileName = photosRealNames[itemIndex];
                // A video is no photo to print.
                if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                {
                    return;
                }
                var encFilePath = Path.Combine(photosDirPath, fileName);

                var tempFilePath = Path.Combine(tempPrintDir, Path.GetFileName(encFilePath));
                SecurityHelper.DecryptAndSaveFile(encFilePath, tempFilePath);

                var psi = new ProcessStartInfo(tempFilePath);
                psi.Verb = "Print";
                var process = new System.Diagnostics.Process();
                process.StartInfo = psi;
                process.Start();
            }
            else
            {
                // elements is cleared so paths from an earlier print job are not printed again. A
                // new PrintDocument is used each time, so handlers do not pile up.
                elements.Clear();

                printDoc = new PrintDocument();
                printDoc.DefaultPageSettings.Landscape = true;
                printDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
                printDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);

                for (int i = 0; i < selectedItems.Count; i++)
                {
                    int itemIndex = selectedItems[i].Index;
                    var fileName = photosRealNames[itemIndex];
                    // Selected videos are left out of the printed pages.
                    if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                    {
                        continue;
                    }
                    var encFilePath = Path.Combine(photosDirPath, fileName);

                    var tempFilePath = Path.Combine(tempPrintDir, Path.GetFileName(encFilePath));
                    SecurityHelper.DecryptAndSaveFile(encFilePath, tempFilePath);

                    elements.Add(tempFilePath);
                    ElementCounter++;
                }
                // When every selected item is a video, no preview opens.
                if (elements.Count == 0)
                {
                    return;
                }

                printPreview = new PrintPreviewDialog();
                printPreview.Document = printDoc;
                printPreview.ShowDialog();
            }

        }



        /// <summary>
        /// Opens the adjuster picker. The TextChanged handler is detached while the text is set,
        /// because that handler reopens this dialog when the box is enabled and would otherwise
        /// loop. On Cancel the box is cleared but selectedAdjuster keeps its old value.
        /// </summary>
        private void textBoxAdjusterName_Click(object sender, EventArgs e)
        {
            var oldAdjuster = selectedAdjuster;
            AdjusterDetailsForm addAdjusterDetailsForm = new AdjusterDetailsForm(availableAdjusters, selectedAdjuster, false);
            addAdjusterDetailsForm.ShowDialog();

            this.textBoxAdjusterName.TextChanged -= new System.EventHandler(this.textBoxAdjusterName_TextChanged);

            if (addAdjusterDetailsForm.selectedAdjuster != null) // returns null if Adjuster Management dialog closed with Cancel
            {

                selectedAdjuster = addAdjusterDetailsForm.selectedAdjuster;
                textBoxAdjusterName.Text = selectedAdjuster.Name;
                // A first choice, or an adjuster with a different email, recomputes the sent-photo
                // count in the background from the files already recorded as sent to that email.
                if (oldAdjuster == null || selectedAdjuster.EMail != oldAdjuster.EMail)
                {
                    Task.Run(async () =>
                    {
                        LoadThumbnails(false);
                        // The last-sent time is looked up by adjuster ID, while the sent file
                        // names are looked up by email.
                        var sentTime = await DataBase.GetLastSent(accidentId, selectedAdjuster.ID);
                    
                        List<string> fileNames = await DataBase.GetSentFilesNames(accidentId, selectedAdjuster.EMail);

                        var phontsSentCnt = fileNames.Count;
                        await DataBase.updateAccidentSentPhotosCountAsync(accidentId, phontsSentCnt, sentTime);
                    });
                }
            }
            else
            {
                textBoxAdjusterName.Text = "";
            }

            this.textBoxAdjusterName.TextChanged += new System.EventHandler(this.textBoxAdjusterName_TextChanged);
        }



        private void editButton_Click(object sender, EventArgs e)
        {
            // Also shows Save, whose visibility FormClosing treats as unsaved edits, and enables
            // the date-clear pictures.
            SetTextBoxEnabled(true);
            buttonSave.Visible = true;
            buttonDiscard.Visible = true;

            pictureBoxDeleteAccDate.Enabled = true;
            pictureBoxDeleteCheckDate.Enabled = true;
            pictureBoxDeletePurchaseDate.Enabled = true;
        }


        private void buttonSave_Click(object sender, EventArgs e)
        {
            SaveChanges();

        }
        private void buttonDiscard_Click(object sender, EventArgs e)
        {
            // Refills the fields from the stored case and hides Save, so closing no longer asks
            // for confirmation.
            SetTextBoxEnabled(false);
            FillTextBoxes();
            this.buttonDiscard.Visible = false;
            this.buttonSave.Visible = false;

            pictureBoxDeleteAccDate.Enabled = false;
            pictureBoxDeleteCheckDate.Enabled = false;
            pictureBoxDeletePurchaseDate.Enabled = false;
        }



        private void textBoxAdjusterName_TextChanged(object sender, EventArgs e)
        {
            // The if covers the call below, so typing into the enabled box opens the picker; a
            // name can only be set through the dialog.
            if (textBoxAdjusterName.Enabled)


                textBoxAdjusterName_Click(null, null);

        }

        /// <summary>
        /// Toggles between selecting and clearing every item and swaps the button text to match; an
        /// empty list leaves the toggle unchanged.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            if (listViewThumbnails.Items.Count == 0)
            {
                return;
            }
            selectAllClicked = !selectAllClicked;

            if (selectAllClicked)
            {
                buttonSelectAll.Text = TextKeys.UNSELECT_ALL;
            }
            else
            {
                buttonSelectAll.Text = TextKeys.SELECT_ALL;
            }

            for (int i = 0; i < listViewThumbnails.Items.Count; i++)
            {
                listViewThumbnails.Items[i].Selected = selectAllClicked;
                this.listViewThumbnails.Select();
            }

        }

        /// <summary>
        /// Clicking so that nothing is selected resets the toggle to its select-all state.
        /// </summary>
        private void listViewThumbnails_Click(object sender, EventArgs e)
        {
            if (listViewThumbnails.SelectedItems.Count == 0)
            {
                selectAllClicked = false;
                buttonSelectAll.Text = TextKeys.SELECT_ALL;
            }
        }

        /// <summary>
        /// Passes the non-video selected paths to the move dialog while this form is hidden. The
        /// early return checks the selection, not the list, so selecting only videos still opens
        /// the dialog with an empty list. ContentEdited is set whether or not the move completed.
        /// </summary>
        private void buttonMoveToAccident_Click(object sender, EventArgs e)
        {
            sourceFilesPaths = new List<string>();
            ListView.SelectedListViewItemCollection selectedItems = listViewThumbnails.SelectedItems;
            for (int i = 0; i < selectedItems.Count; i++)
            {
                int itemIndex = selectedItems[i].Index;
                var fileName = photosRealNames[itemIndex];
                // Only photos move; a video is skipped, as the delete key skips it.
                if (fileName.ToLower().Contains(".mov") || fileName.ToLower().Contains(".mp4"))
                {
                    continue;
                }
                var fullPath = Path.Combine(photosDirPath, fileName);
                sourceFilesPaths.Add(fullPath);
            }
            if (selectedItems.Count == 0)
            {
                return;
            }

            this.Hide();
            LocateAccidentForm locateAccidentForm = new LocateAccidentForm(General.Operation.Move, sourceFilesPaths, this.uiType);
            locateAccidentForm.ShowDialog();
            if (locateAccidentForm.PhotosMoveDone)
            {
                LoadThumbnails(false);
            }

            ContentEdited = true;
            this.Show();
        }


        private async void buttonShowFiles_Click(object sender, EventArgs e)
        {
            // The docs path is relative, with Paths.DOCS_DIR_NAME joined to accidentId. After the
            // dialog closes, the count is refreshed and a sync runs.
            var docsDirPath = Path.Combine(Paths.DOCS_DIR_NAME, accidentId);
            ShowDocsDialog docDrowser = new ShowDocsDialog(docsDirPath, accidentId, ShowDocsDialog.DocType.Accident);
            docDrowser.ShowDialog();
            updateAttachedFilesCount();

            _syncTask = Task.Run(() => RunSync("After adding/ removing documents"), _cts.Token);
            await _syncTask;
        }

        private void AccidentsDetailsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A visible Save button means edit mode. Any answer other than Yes cancels the close.
            if (this.buttonSave.Visible)
            {

                string message = Messages.CANCEL_EDITING_CONFIRMATION_MESSAGE;
                string caption = Messages.CANCEL_EDITING_CONFIRMATION_CAPTION;
                var result = MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

                if (result != System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }
    }

}
