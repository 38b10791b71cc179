/*
 * Runs a borderless settings window in which each control writes one user preference into a
 * UserData object, persists it through Settings.SaveUserData and briefly shows a coloured status
 * line. The constructor loads the settings. Load translates and lays out the form, reads the user
 * type and fills every control from the settings, and only then sets firstChangeDone, so the
 * change handlers ignore the values written while filling. nowChanging does the same job during a
 * language switch, which re-translates the form and refills it. Rows that do not apply to the user
 * type or mail method are hidden, and the form height is reduced by their heights. ShowStatus
 * replaces a BackgroundWorker on each call, and that worker shows and then hides the status line.
 */
using QuaraNor.Properties;
using Google.Cloud.Firestore;
using Google.Cloud.Firestore.V1;
using MediaToolkit.Tasks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Timers;

namespace QuaraNor {
    public partial class SettingsForm : Form {
        /// <summary>
        /// Loaded in the constructor and changed in place by every handler. It is replaced as a
        /// whole only when the manual mail dialog returns OK. Most per-user values live in
        /// usersDict under the current user ID rather than in typed properties.
        /// </summary>
        UserData currentSettings = null;
        /// <summary>
        /// Stays false until Load has filled the controls, so the SelectedIndex and Checked
        /// assignments made while filling are not treated as user edits and do not trigger saves.
        /// The snif list refill sets it to false around its own item changes.
        /// </summary>
        bool firstChangeDone = false;
        /// <summary>
        /// True while the form changes control values itself: during a language refill, or while
        /// writing a dialog result into the static mail box. Every change handler checks it and
        /// skips saving.
        /// </summary>
        bool nowChanging = false;

        Dictionary<String, String> loadedSnifim = null;
        Dictionary<String, String> loadedLanguages = null;
        /// <summary>
        /// These flags are only ever set to true here. SettingsChanged is set when the
        /// sub-temp-dir, car-pool or language setting is saved; LangChanged is set for the language
        /// save alone.
        /// </summary>
        public bool SettingsChanged = false;
        public bool LangChanged = false;

        /// <summary>
        /// Each mode decides both the caption of its sign-in button and what a click does: SignIn
        /// starts a login and SignOut logs out. FillControls sets them from the helpers' logged-in
        /// state.
        /// </summary>
        private SignInButtonMode googleSignInMode = SignInButtonMode.SignIn;
        private SignInButtonMode msSignInMode = SignInButtonMode.SignIn;
        private UserType userType;

        /// <summary>
        /// The mail method last applied to the buttons. It lets the handler ignore a re-selection
        /// of the same item and tells ShowHideMailButtons whether the mail row is coming back from
        /// the hidden Outlook state.
        /// </summary>
        MailMethod lastSelectedMailMethod;

        // Timer for delayed save
        private System.Timers.Timer textChangeTimer;

        /// <summary>
        /// Replaced on every ShowStatus call; the previous instance is only asked to cancel.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// Time of the latest status. The worker keeps the label visible for 3 seconds after it.
        /// </summary>
        private DateTime lastEdit;

        #region Top Bar Drag
        /// <summary>
        /// Drag state for moving the borderless form by its title label. Load attaches the three
        /// handlers below to labelTitle.
        /// </summary>
        bool isDragging = false;
        Point lastCursor;
        Point lastForm;
        /// <summary>
        /// Records where the cursor and the form were when the button went down. Movement is
        /// measured from these fixed points, not step by step, so no drift builds up.
        /// </summary>
        private void topPanel_MouseDown(object sender, MouseEventArgs e) {
            isDragging = true;
            lastCursor = Cursor.Position;
            lastForm = this.Location;
        }

        private void topPanel_MouseMove(object sender, MouseEventArgs e) {
            if (isDragging) {
                // Example: the button was pressed at (500,300) with the form at (100,50). With the
                // cursor now at (520,310) the offset is (20,10), and the form moves to (120,60).
                Point offset = Point.Subtract(Cursor.Position, new Size(lastCursor));
                this.Location = Point.Add(lastForm, new Size(offset));
            }
        }

        private void topPanel_MouseUp(object sender, MouseEventArgs e) {
            isDragging = false;
        }
        #endregion

        // Variables to store changes
        private Color lastColor = Color.White;
        /// <summary>
        /// Text and colour of the latest status. The worker loop reads them each second, so a newer
        /// call shows up even on a worker that is already running.
        /// </summary>
        private string lastText = string.Empty;

        public SettingsForm() {
            InitializeComponent();
            currentSettings = Settings.LoadUserData();

            // Initialize timer
            textChangeTimer = new System.Timers.Timer(500); // 500ms delay
            // Debounces the tender hours box. Each change restarts the timer, and with AutoReset
            // off it fires once, 500 ms after the last change.
            textChangeTimer.AutoReset = false;
            // Elapsed runs on a thread-pool thread, so SaveAsync is marshalled onto the UI thread
            // with Invoke because it reads the text boxes.
            textChangeTimer.Elapsed += (sender, e) => this.Invoke((Action)SaveAsync);
        }

        /// <summary>
        /// The order matters. Controls are translated first, then re-docked for the language's
        /// direction, then the combo items are rebuilt from translated strings. Rebuilding clears
        /// each combo's selection, so callers must refill the controls afterwards.
        /// </summary>
        void TranslateForm() {
            Translator.TranslateFormControls(this.Controls);
            ChangeLayoutDirection();
            translateDropDownLists();
        }

        /// <summary>
        /// Copies currentSettings into the controls and hides rows that do not apply. sender is the
        /// Load sender on the first fill and null on a refill after a language change. Only a
        /// non-null sender reduces the form height, because on a refill those heights were already
        /// removed.
        /// </summary>
        void FillControls(Object sender) {
            // Load Language
            if (Helper.GetLangs() != null) {
                // Maps each language key to its display name. The combo is bound to the names, and
                // the key is recovered by reverse lookup when the user picks one.
                loadedLanguages = Helper.GetLangs()["SupportedLanguages"];
                comboBoxLanguage.DataSource = new BindingSource(loadedLanguages.Values, null);

                // With no stored language key, the entry under "Ar" is shown.
                if (currentSettings.LanguageKey != null)
                    comboBoxLanguage.Text = loadedLanguages[currentSettings.LanguageKey];
                else {
                    // show a default language
                    comboBoxLanguage.Text = loadedLanguages["Ar"];
                };
            }
            else // hide Language
            {
                Logger.Debug("No Lang.json found in the installation dir, hiding the language option from settings");
                // Without the language table the whole language row is hidden, but its height is
                // kept.
                panelLang.Visible = false;
            }

            // CompressBeforeCopy
            var cbc = currentSettings.Compress;
            // Enum values are cast straight to combo indexes here and back again in the handlers.
            // The item order in translateDropDownLists must therefore match each enum's numbering.
            comboBoxCompress.SelectedIndex = (int)cbc;

            // AccidentsToShow
            var ats = currentSettings.ShowAccidents;
            comboBoxAccidentToShow.SelectedIndex = (int)ats;

            // VideoSize
            var vid = currentSettings.VideoSize;
            comboBoxVidSize.SelectedIndex = (int)vid;

            // ImagesOrder
            var imgOrder = currentSettings.ImagesOrder;
            comboBoxImagesOrder.SelectedIndex = (int)imgOrder;

            // SupportSubTempDir
            currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("SupportSubTempDir", out object isSubTempDir);
            // A missing entry reads as unchecked.
            checkBoxSubTempDir.Checked = isSubTempDir != null && (bool)isSubTempDir;

            // Only insurance clients can access suppliers
            // A refill (null sender) leaves the height alone: these panels were already subtracted at
            // load.
            if (userType != UserType.insurance) {
                panelSuppliers.Visible = false;
                if (sender != null)
                    this.Height -= panelSuppliers.Height;
            }

            // Insurance users are in this list too, so besides the suppliers row above they also
            // lose the car pool and snif rows. Only the other user types see snif support and car
            // pool.
            if (userType == UserType.rental || userType == UserType.appraiser || userType == UserType.insurance) {
                panel1CarsPool.Visible = false;
                panelSnifim.Visible = false;
                if (sender != null) {
                    this.Height -= panel1CarsPool.Height;
                    this.Height -= panelSnifim.Height;
                }
            }
            else {
                var sup = currentSettings.SupportSnifim;
                checkBoxSupportSnifim.Checked = sup;
                comboBoxSnifim.Visible = sup;
                // Sending the three controls to the back in this order docks the label first at
                // the outer edge, then the check box, then the combo inside them. WinForms docks
                // controls starting from the back of the z-order.
                comboBoxSnifim.SendToBack();
                checkBoxSupportSnifim.SendToBack();
                labelSnifimSupport.SendToBack();

                currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("SupportCarPool", out object supportCarPool);
                checkBoxCarPool.Checked = (bool)supportCarPool;
            }

            // Fill Snifim Combobox from the Collection
            Task.Run(async () => {
                // Runs off the UI thread; the combo is refilled through Invoke. firstChangeDone is
                // set to false for the refill, so clearing the items and restoring the saved snif
                // do not reach the password-protected handler. The leading empty item allows no
                // default snif.
                var snifimData = await DataBase.GetSnifimNames();
                this.Invoke((Action)delegate {
                    firstChangeDone = false;
                    comboBoxSnifim.Items.Clear();
                    comboBoxSnifim.Items.Add("");
                    comboBoxSnifim.Items.AddRange(snifimData.Values.ToArray());
                    // Setting Text selects the item whose text matches the stored snif name.
                    comboBoxSnifim.Text = currentSettings.defaultSnif;
                    firstChangeDone = true;
                });
            });

            // TempDir
            var tmpLoc = currentSettings.TempDirPath;
            textBoxTempDir.Text = tmpLoc;

            // MailMethod
            currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("MailMethod", out object mailMethodObj);
            // Setting SelectedIndex raises comboBoxMailMethod_SelectedIndexChanged, which sizes
            // the mail button row. On the first fill with no stored method, the whole row is
            // hidden and its height removed.
            if (mailMethodObj != null) {
                int mailMethodIndex = (int)mailMethodObj;
                comboBoxMailMethod.SelectedIndex = mailMethodIndex;

                // Update lastMailMethod to match the loaded value
                lastSelectedMailMethod = (MailMethod)comboBoxMailMethod.SelectedIndex;
            }
            else if (mailMethodObj == null && sender != null) {
                panel4.Visible = false;
                this.Height -= panel4.Height;
            }

            // StaticMail
            currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("StaticMail", out object staticMail);
            if (staticMail != null)
                textBoxStaticMail.Text = staticMail.ToString();

            // MailSignature
            currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("MailSignature", out object mailSignature);
            if (mailSignature != null)
                textBoxMailSignature.Text = mailSignature.ToString();

            // MailLang
            currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("MailLang", out object mailLang);
            if (mailLang != null) {
                int mailLangIndex = (int)mailLang;
                comboBoxLanguage.SelectedIndex = mailLangIndex;
            }

            // Gmail
            googleSignInMode = GmailHelper.IsLoggedIn() ? SignInButtonMode.SignOut : SignInButtonMode.SignIn;
            // The modes follow the helpers' stored login state, so the captions set by
            // RefreshButtonsText match it.
            msSignInMode = OAuthHelper.IsLoggedIn() ? SignInButtonMode.SignOut : SignInButtonMode.SignIn;

            // Suppliers Tender validation hours
            currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("TenderValidityHours", out object tenderValidityHours);
            // The local value wins. Otherwise the value is fetched from the database once, shown,
            // and stored locally as text, saved with the false flag.
            if (tenderValidityHours != null) {
                textBoxTenderValidityHours.Text = tenderValidityHours.ToString();
            }
            else {
                Logger.Debug($"Couldn't find local settings for TenderValidityHours, getting value from firestore");
                // Suppliers Tender validation hours
                Task.Run(async () => {
                    var tenderValidityHourss = await DataBase.GetTenderValidityHours();
                    textBoxTenderValidityHours.Invoke((Action)(() => {
                        textBoxTenderValidityHours.Text = tenderValidityHourss.ToString();
                        // Stored as a string here, while SaveAsync stores an int. Later
                        // comparisons therefore go through ToString.
                        currentSettings.usersDict[DataBase.GetUserID()]["TenderValidityHours"] = tenderValidityHourss.ToString();
                        Settings.SaveUserData(currentSettings, false);
                    }));
                });
            }
        }

        /// <summary>
        /// Translation and icon sizing run before the fonts are adjusted and the controls filled,
        /// so the values written by FillControls land in combos that already hold the translated
        /// items.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e) {
            try {
                TranslateForm();
                AdaptIconsSize();

                labelTitle.MouseDown += new MouseEventHandler(topPanel_MouseDown);
                labelTitle.MouseMove += new MouseEventHandler(topPanel_MouseMove);
                labelTitle.MouseUp += new MouseEventHandler(topPanel_MouseUp);
                labelStatus.Visible = false;

                // Insurance
                userType = UserType.garage;
                // userType starts as garage and keeps that value if the stored entry is missing or
                // cannot be cast. The user is told in a message box, and loading continues.
                try {
                    userType = (UserType)currentSettings.usersDict[DataBase.GetUserID()]["user_type"];
                }
                catch (Exception ex) {
                    Logger.Error("Error getting User Type " + ex.Message);
                    MessageBox.Show("Failed to get user_type");
                }

                // adjusting proper font sizes
                var displayScale = (float)Helper.GetDisplayScale();
                Helper.AdjustFontSizes(this, displayScale);

                // Adust Mail Button
                buttonMailSettings.Image?.Dispose();
                // The old image is disposed before it is replaced by the mail resource, scaled to
                // a square as tall as the button.
                buttonMailSettings.Image = Helper.ResizeImage(Properties.Resources.mail, new Size(buttonMailSettings.Height, buttonMailSettings.Height));

                // Passing the non-null Load sender lets FillControls subtract hidden rows from the
                // form height. firstChangeDone is set only afterwards, so the values FillControls
                // writes are not saved back.
                FillControls(sender);
                RefreshButtonsText();

                firstChangeDone = true;
            }
            catch (Exception ex) {
                // Any failure stops the rest of loading. firstChangeDone then stays false, and no
                // later control change is saved.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each button takes its sign-in or sign-out caption from the language table for the
        /// current key, according to its mode. Call this after a mode changes.
        /// </summary>
        void RefreshButtonsText() {
            var btnGmailSignIn = Translator.loadedLangJson["buttonGmailSIgnIn"][Translator.langKey];
            var btnGmailSignOut = Translator.loadedLangJson["buttonGmailSignOut"][Translator.langKey];
            buttonGmailSIgnIn.Text = googleSignInMode == SignInButtonMode.SignIn ? btnGmailSignIn : btnGmailSignOut;

            var btnMSSignIn = Translator.loadedLangJson["buttonMicrosoftSignIn"][Translator.langKey];
            var btnMSSignOut = Translator.loadedLangJson["buttonMicrosoftSignOut"][Translator.langKey];
            buttonMicrosoftSignIn.Text = msSignInMode == SignInButtonMode.SignIn ? btnMSSignIn : btnMSSignOut;
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void comboBoxAccidentToShow_SelectedIndexChanged(object sender, EventArgs e) {
            // The same guard opens every change handler: nothing is saved while loading or while
            // the form rewrites its own controls.
            if (firstChangeDone && !nowChanging) {
                try {
                    // The selected index becomes the enum value, so item 0 maps to the enum's
                    // first member.
                    currentSettings.ShowAccidents = (AccidentsToShow)comboBoxAccidentToShow.SelectedIndex;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"Show Accidents Settings changed sucessfully to {currentSettings.ShowAccidents}");
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change AccidentToShow user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void comboBoxCompress_SelectedIndexChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    currentSettings.Compress = (CompressBeforeCopy)comboBoxCompress.SelectedIndex;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"Compress Settings changed sucessfully to {currentSettings.Compress}");
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change AccidentToShow user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        /// <summary>
        /// Each call overwrites the shared text and colour, cancels the worker stored in bw and
        /// starts a new one there, which shows the latest status.
        /// </summary>
        private void ShowStatus(string status, Color color) {
            lastColor = color; lastText = status; lastEdit = DateTime.Now;
            bw?.CancelAsync();
            bw = new System.ComponentModel.BackgroundWorker();
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(this.Bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // A cancelled worker was replaced by a newer status, so it leaves the label alone.
            // Only a worker that ran out its 3 seconds hides the label.
            if (e.Cancelled || e.Error != null)
                return;

            labelStatus.BeginInvoke(
                (Action)delegate {
                    labelStatus.Visible = false;
                });
        }

        /// <summary>
        /// Runs off the UI thread, so the label is updated through BeginInvoke. It repeats every
        /// second until this worker has cancellation requested, or for 3 seconds after the last
        /// status, when it ends and the label is hidden.
        /// </summary>
        void Bw_DoWork(object sender, DoWorkEventArgs e) {
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            // Example: a status posted at 10:00:00 is redrawn at 0, 1 and 2 seconds. When the
            // sleep ends near 10:00:03, 3 seconds have passed and the loop ends. A newer status in
            // between cancels this worker instead.
            while (!worker.CancellationPending && DateTime.Now - lastEdit < TimeSpan.FromSeconds(3)) {
                labelStatus.BeginInvoke(
                    (Action)delegate {
                        labelStatus.ForeColor = lastColor;
                        labelStatus.Text = lastText;
                        labelStatus.Visible = true;
                    });
                Thread.Sleep(1000);
            }
            // Marking the result as cancelled makes Bw_RunWorkerCompleted skip hiding the label.
            if (worker.CancellationPending) {
                e.Cancel = true;
                return;
            }
        }

        private void buttonImportAcc_Click(object sender, EventArgs e) {

        }

        private void comboBoxVidSize_SelectedIndexChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    // Same index-to-enum cast as the other combos. An index of 0 is the first
                    // VideoSize member.
                    currentSettings.VideoSize = (VideoSize)comboBoxVidSize.SelectedIndex;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"Show Accidents Settings changed sucessfully to {currentSettings.ShowAccidents}");
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change AccidentToShow user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void buttonMailSettings_Click(object sender, EventArgs e) {
            // The dialog receives the current settings and returns its own Settings object on OK.
            // That object becomes currentSettings and is saved; on any other result nothing
            // changes.
            MailCredentials mailCredentialsForm = new MailCredentials(currentSettings);
            mailCredentialsForm.ShowDialog();

            if (mailCredentialsForm.DialogResult == DialogResult.OK) {
                currentSettings = mailCredentialsForm.Settings;
                Settings.SaveUserData(mailCredentialsForm.Settings, true);
            }
        }

        private void comboBoxMailMethod_SelectedIndexChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                // If user selected same selected current value, don't do anything
                if ((int)lastSelectedMailMethod == comboBoxMailMethod.SelectedIndex) {
                    Logger.Debug("Skip Entering comboBoxMailMethod_SelectedIndexChanged(), user selected same selected current value");
                    return;
                }

                try {
                    // The enum value itself is stored, not the index.
                    currentSettings.usersDict[DataBase.GetUserID()]["MailMethod"] = (MailMethod)comboBoxMailMethod.SelectedIndex;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug("MailMethod Settings changed sucessfully to " + comboBoxMailMethod.Text);
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change MailMethod user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }

            // Only change maill buttons visibility if user selected another item manually
            if (!nowChanging) {
                MailMethod selectedMailMethod = (MailMethod)comboBoxMailMethod.SelectedIndex;
                // On load this runs with firstChangeDone still false, which tells
                // ShowHideMailButtons to shrink the form. Afterwards the method is recorded so the
                // next change knows where it came from.
                ShowHideMailButtons(selectedMailMethod, firstChangeDone);
                lastSelectedMailMethod = selectedMailMethod;
            }
        }


        /// <summary>
        /// Outlook hides the mail button row and shortens the form by its height. Each other method
        /// shows only its own button and sets the row and its label to that button's height, for
        /// example 34 instead of the designed 114. The form grows by the new row height only when
        /// switching from Outlook after load, and shrinks by it while loading.
        /// </summary>
        void ShowHideMailButtons(MailMethod selectedMailMethod, bool firstChangeDone) {
            if (selectedMailMethod == MailMethod.Outlook) //OUTLOOK 
            {
                panel4.Visible = false;
                this.Height -= panel4.Height;
            }
            else {
                panel4.Visible = true;
                // Gmail
                if (selectedMailMethod == MailMethod.Gmail) {
                    buttonMicrosoftSignIn.Visible = false;
                    buttonMailSettings.Visible = false;
                    buttonGmailSIgnIn.Visible = true;
                    panel4.Height = buttonGmailSIgnIn.Height;
                    labelMailSettings1.Height = buttonGmailSIgnIn.Height;

                    // adjust form size accordingly
                    if (lastSelectedMailMethod == MailMethod.Outlook & firstChangeDone == true) {
                        this.Height += panel4.Height + 0;
                    }

                    if (firstChangeDone == false)
                        this.Height -= panel4.Height;
                }
                // Microsoft
                else if (selectedMailMethod == MailMethod.MS) {
                    buttonGmailSIgnIn.Visible = false;
                    buttonMailSettings.Visible = false;
                    buttonMicrosoftSignIn.Visible = true;
                    panel4.Height = buttonMicrosoftSignIn.Height;
                    labelMailSettings1.Height = buttonMicrosoftSignIn.Height;

                    // adjust form size accordingly
                    if (lastSelectedMailMethod == MailMethod.Outlook & firstChangeDone == true) {
                        this.Height += panel4.Height + 0;
                    }

                    if (firstChangeDone == false)
                        this.Height -= panel4.Height;
                }
                else if (selectedMailMethod == MailMethod.Direct) //Direct mail
                {
                    buttonGmailSIgnIn.Visible = false;
                    buttonMicrosoftSignIn.Visible = false;
                    buttonMailSettings.Visible = true;

                    // adjust form size accordingly
                    panel4.Height = buttonMailSettings.Height;
                    labelMailSettings1.Height = buttonMailSettings.Height;
                    if (lastSelectedMailMethod == MailMethod.Outlook & firstChangeDone == true) {
                        this.Height += panel4.Height + 0;
                    }
                    if (firstChangeDone == false)
                        this.Height -= panel4.Height;
                }
            }
        }

        private void textBoxStaticMail_TextChanged(object sender, EventArgs e) {
            // Not while loading or refilling, and not for the text it sets itself.
            if (firstChangeDone && !nowChanging) {
                // The raised flag stops the TextChanged caused by writing the dialog result from
                // opening the dialog again.
                nowChanging = true;
                textBoxStaticMail.Text = retrieveText(textBoxStaticMail.Text, Messages.TYPE_EMAIL_ADDRESS);
                nowChanging = false;
                SaveAsync();
            }
        }

        /// <summary>
        /// Shows a modal text-entry dialog preset with the current text. It returns the edited text
        /// on OK and the unchanged text otherwise, so callers can assign the result either way.
        /// </summary>
        private string retrieveText(string currentText, string prompt, int lines = 1) {
            RetriveText retriveText = new RetriveText(currentText, prompt, lines);
            if (retriveText.ShowDialog() == DialogResult.OK)
                return retriveText.Text;
            else
                return currentText;
        }

        /// <summary>
        /// Writes the static mail, the signature and the tender hours together from their text
        /// boxes, whichever one changed. An empty or out-of-range tender value makes int.Parse
        /// throw before the save call, which ends in the failure status.
        /// </summary>
        private async void SaveAsync() {
            try {
                // Read before it is overwritten, so the remote update below can be skipped when
                // the value has not changed.
                currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("TenderValidityHours", out object previousTenderValidityHours);
                currentSettings.usersDict[DataBase.GetUserID()]["StaticMail"] = textBoxStaticMail.Text;
                currentSettings.usersDict[DataBase.GetUserID()]["MailSignature"] = textBoxMailSignature.Text;
                currentSettings.usersDict[DataBase.GetUserID()]["TenderValidityHours"] = int.Parse(textBoxTenderValidityHours.Text);
                Settings.SaveUserData(currentSettings, true);
                ShowStatus(Messages.SETTINGS_SAVED, Color.Green);

                // Don't execute  DataBase.SetTendersValidityHours(); unless value actual changed
                if (previousTenderValidityHours == null || !previousTenderValidityHours.ToString().Equals(textBoxTenderValidityHours.Text)) {
                    await DataBase.SetTendersValidityHours(int.Parse(textBoxTenderValidityHours.Text));
                }
            }
            catch (Exception ex) {
                Logger.Error("Cannot Save settings due to the error: " + ex.Message);
                ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
            }
        }

        private void labelStatus_Click(object sender, EventArgs e) {

        }

        private void labelTitle_Click(object sender, EventArgs e) {

        }

        private void checkBoxSupportSnifim_CheckedChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    currentSettings.SupportSnifim = checkBoxSupportSnifim.Checked;
                    // The snif combo appears or disappears as soon as the box is toggled, before
                    // the save.
                    comboBoxSnifim.Visible = checkBoxSupportSnifim.Checked;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"support Snifim Settings changed sucessfully to {currentSettings.SupportSnifim}");

                    // Restores the back-to-front docking order used in FillControls after the
                    // visibility change.
                    comboBoxSnifim.SendToBack();
                    checkBoxSupportSnifim.SendToBack();
                    labelSnifimSupport.SendToBack();
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change support Snifim user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void comboBoxImagesOrder_SelectedIndexChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    currentSettings.ImagesOrder = (ImagesOrder)comboBoxImagesOrder.SelectedIndex;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"Images Order Settings changed sucessfully to {currentSettings.ImagesOrder}");
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change Images Order user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void textBoxStaticMail_MouseClick(object sender, MouseEventArgs e) {
            textBoxStaticMail.Text = retrieveText(textBoxStaticMail.Text, Messages.TYPE_EMAIL_ADDRESS);
            SaveAsync();
        }

        private void textBoxTempDir_MouseClick(object sender, MouseEventArgs e) {
            var fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();

            if (result == DialogResult.OK) {
                textBoxTempDir.Text = fbd.SelectedPath;
                // save to settings
                try {
                    currentSettings.TempDirPath = textBoxTempDir.Text;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug("TempDirPath Settings changed sucessfully to " + currentSettings.TempDirPath);
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change TempDirPath user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void checkBoxSubTempDir_CheckedChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    currentSettings.usersDict[DataBase.GetUserID()]["SupportSubTempDir"] = checkBoxSubTempDir.Checked;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"support Sub Temp Dirs Settings changed sucessfully to {checkBoxSubTempDir.Checked}");
                    SettingsChanged = true;
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change Sub Temp Dirs Settings user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void comboBoxSnifim_SelectedIndexChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    // first, check password for entering this setting again after login
                    PasswordDialog passwordDialog = new PasswordDialog(true, new string[] { "9NDhi9Y5mCbCWhiaOck36aAAeXG01HZH+OQzHFTG3fL=" });
                    passwordDialog.ShowDialog();
                    if (passwordDialog.DialogResult == DialogResult.OK) {
                        currentSettings.defaultSnif = (comboBoxSnifim.SelectedItem as string);
                        // Saving and the status message run on a worker task. ShowStatus only
                        // creates the BackgroundWorker there, and its label updates go through
                        // BeginInvoke.
                        Task.Run(() => {
                            Settings.SaveUserData(currentSettings, false); // Avoid save to DB twice in a row
                            ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                            Logger.Debug("comboBoxSnifim Settings changed sucessfully to " + currentSettings.defaultSnif);
                        });
                    }
                    else {
                        comboBoxSnifim.SelectedItem = currentSettings.defaultSnif;
                    }

                }
                catch (Exception ex) {
                    Logger.Error("Cannot change comboBoxSnifim user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    // Stores the language key found by reverse lookup of the shown name.
                    currentSettings.LanguageKey = Helper.GetKeyByValue(loadedLanguages, comboBoxLanguage.Text);
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug("Language Settings changed sucessfully to " + currentSettings.LanguageKey);
                    SettingsChanged = true;
                    LangChanged = true;

                    Translator.SetLangKey(currentSettings.LanguageKey);
                    // Re-translating rebuilds the combo items and clears their selections, so
                    // FillControls(null) restores them. nowChanging keeps those writes from being
                    // saved or from resizing the mail row, and the null sender keeps row heights
                    // from being subtracted twice.
                    nowChanging = true;
                    TranslateForm();
                    FillControls(null);
                    nowChanging = false;
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change Language user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }

        private void buttonCleanMD_Click(object sender, EventArgs e) {
            // The message appears only when the clear reports success.
            if (DataBase.ClearMDOnly()) {
                Logger.Debug("Clear MD process ended sucessfully");
                MessageBox.Show(Messages.CASH_NOW_EMPTY);
            }
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Stops the status loop at its next check, so it does not keep posting updates to the
            // label after the form closes.
            bw?.CancelAsync();
        }

        private void checkBoxCarPool_CheckedChanged(object sender, EventArgs e) {
            if (firstChangeDone && !nowChanging) {
                try {
                    // Stored in usersDict, while the log line reads the typed SupportCarPool
                    // property.
                    currentSettings.usersDict[DataBase.GetUserID()]["SupportCarPool"] = checkBoxCarPool.Checked;
                    Settings.SaveUserData(currentSettings, true);
                    ShowStatus(Messages.SETTINGS_SAVED, Color.Green);
                    Logger.Debug($"support Car Pool Settings changed sucessfully to {currentSettings.SupportCarPool}");
                    SettingsChanged = true;
                }
                catch (Exception ex) {
                    Logger.Error("Cannot change support Car Pool user settings due to the error: " + ex.Message);
                    ShowStatus(Messages.CANNOT_SAVE_SETTINGS, Color.Red);
                }
            }
        }


        /// <summary>
        /// Sizes the form to a third of the screen width and keeps its shape by multiplying by the
        /// larger side over the smaller. Example: a 1920-pixel screen gives width 640; for the
        /// designed 626 by 957 form the ratio is about 1.529, so the height becomes about 978.
        /// Fonts are then rescaled for the display scale.
        /// </summary>
        void FitUIToScreenScale() {
            var screen = Screen.FromControl(this);
            // Get scaling factors
            int logicalWidth = screen.Bounds.Width;
            int logicalHeight = screen.Bounds.Height;

            var ratio = this.Width > this.Height ? (float)this.Width / (float)this.Height : (float)this.Height / (float)this.Width;
            var maomitWidth = logicalWidth / 3;
            var maomitHeight = maomitWidth * ratio;
            this.Width = maomitWidth;
            this.Height = (int)maomitHeight;

            // adjusting proper font sizes
            float display_scale = (float)Helper.GetDisplayScale();
            Helper.AdjustFontSizes(this, display_scale);
            Helper.AdjustFontSize(this, display_scale);
        }

        private void buttonClearStorage_Click(object sender, EventArgs e) {
            CleanStorageForm cleanStorageForm = new CleanStorageForm();
            cleanStorageForm.ShowDialog();
        }

        private void buttonGmail_Click(object sender, EventArgs e) {
            string recipientEmail = "test.recipient@mail.example";
            string subject = "Test Email with Attachments";
            string body = "This is a test email with multiple attachments.";

            // Signing in is done by sending a message through GmailHelper on a worker task, and
            // the mode becomes SignOut only after that call finishes. Signing out clears the login
            // and switches the mode at once.
            if (googleSignInMode == SignInButtonMode.SignIn) {
                Task.Run(async () => {
                    await GmailHelper.SendEmailWithAttachmentsAsync("", recipientEmail, subject, body, null);
                    googleSignInMode = SignInButtonMode.SignOut;
                });
            }
            else {
                GmailHelper.Logout();
                googleSignInMode = SignInButtonMode.SignIn;
                Logger.Debug("Google Account log out done");
            }

            RefreshButtonsText();
        }

        private async void buttonMicrosoftSignIn_Click(object sender, EventArgs e) {
            // Sign-in requests an access token, keeps it under MS_AccessToken in the user's
            // dictionary and saves with the false flag. On failure a message is shown and the
            // return skips the caption refresh. Sign-out removes the token entry and switches the
            // mode back.
            if (msSignInMode == SignInButtonMode.SignIn) {
                try {
                    Logger.Debug("Logging-In to Microsoft Account....");

                    var oAuthHelper = new OAuthHelper("YOUR_MICROSOFT_CLIENT_ID");
                    var accessToken = await oAuthHelper.GetAccessTokenAsync();
                    currentSettings.usersDict[DataBase.GetUserID()]["MS_AccessToken"] = accessToken;
                    Settings.SaveUserData(currentSettings, false);
                    msSignInMode = SignInButtonMode.SignOut;
                }
                catch (Exception ex) {
                    MessageBox.Show("Error acquiring token: " + ex.Message);
                    return;
                }
            }
            else {
                OAuthHelper.LogOut();
                currentSettings.usersDict[DataBase.GetUserID()].Remove("MS_AccessToken");
                msSignInMode = SignInButtonMode.SignIn;
                Logger.Debug("MS Account log out done");
            }

            RefreshButtonsText();
        }

        /// <summary>
        /// Rebuilds each fixed combo from keys made of the combo name plus the item index. The
        /// language table needs an entry for every index, and the order must match the enum casts
        /// in the handlers.
        /// </summary>
        private void translateDropDownLists()
        {
            // Translate AccidentToShow dropdown
            comboBoxAccidentToShow.Items.Clear();
            comboBoxAccidentToShow.Items.AddRange(new string[]
            {
                Translator.loadedLangJson["comboBoxAccidentToShow_0"][Translator.langKey],
                Translator.loadedLangJson["comboBoxAccidentToShow_1"][Translator.langKey],
                Translator.loadedLangJson["comboBoxAccidentToShow_2"][Translator.langKey],
                Translator.loadedLangJson["comboBoxAccidentToShow_3"][Translator.langKey]
            });

            // Translate Compress dropdown
            comboBoxCompress.Items.Clear();
            comboBoxCompress.Items.AddRange(new string[]
            {
                Translator.loadedLangJson["comboBoxCompress_0"][Translator.langKey],
                Translator.loadedLangJson["comboBoxCompress_1"][Translator.langKey],
                Translator.loadedLangJson["comboBoxCompress_2"][Translator.langKey],
                Translator.loadedLangJson["comboBoxCompress_3"][Translator.langKey],
                Translator.loadedLangJson["comboBoxCompress_4"][Translator.langKey]
            });

            // Translate MaxVidSize dropdown
            comboBoxVidSize.Items.Clear();
            comboBoxVidSize.Items.AddRange(new string[]
            {
                Translator.loadedLangJson["comboBoxVidSize_0"][Translator.langKey],
                Translator.loadedLangJson["comboBoxVidSize_1"][Translator.langKey],
                Translator.loadedLangJson["comboBoxVidSize_2"][Translator.langKey],
                Translator.loadedLangJson["comboBoxVidSize_3"][Translator.langKey],
                Translator.loadedLangJson["comboBoxVidSize_4"][Translator.langKey]
            });

            // Translate Images Order dropdown
            comboBoxImagesOrder.Items.Clear();
            comboBoxImagesOrder.Items.AddRange(new string[]
            {
                Translator.loadedLangJson["comboBoxImagesOrder_0"][Translator.langKey],
                Translator.loadedLangJson["comboBoxImagesOrder_1"][Translator.langKey]
            });

            // Translate Mail Method dropdown
            comboBoxMailMethod.Items.Clear();
            comboBoxMailMethod.Items.AddRange(new string[]
            {
                Translator.loadedLangJson["comboBoxMailMethod_0"][Translator.langKey],
                Translator.loadedLangJson["comboBoxMailMethod_1"][Translator.langKey],
                Translator.loadedLangJson["comboBoxMailMethod_2"][Translator.langKey],
                Translator.loadedLangJson["comboBoxMailMethod_3"][Translator.langKey]
            });
        }

        private void textBoxMailSignuture_MouseClick(object sender, MouseEventArgs e) {
            // Allows 4 lines for the signature. The result is saved along with the other text
            // fields.
            textBoxMailSignature.Text = retrieveText(textBoxMailSignature.Text, Messages.INSERT_SIGNATURE, 4);
            SaveAsync();
        }

        private void textBoxMailSignature_MouseCaptureChanged(object sender, EventArgs e)
        {

        }

        // Adjusting icons size on buttons
        private void AdaptIconsSize() {
            // Scales each mail button's icon to 70% of the button height. For example, a 34-pixel
            // button gets a 23-pixel icon (34 × 0.7 = 23.8, truncated).
            foreach(var control in panelMailButtons.Controls) {
                Button b = control as Button;
                if (b != null) {
                    int imageSize = (int)(b.Height * 0.7);

                    // Set the icon size (optional)
                    Image img = new Bitmap(b.Image, new Size(imageSize, imageSize));
                    b.Image = img;
                }
            }

            // Both supplier buttons use the list button's height: 28 × 0.7 = 19.6 gives 19-pixel
            // icons.
            int supplierImageSize = (int)(buttonSuppliersList.Height * 0.7);

            buttonSuppliersList.Image = Helper.ResizeImage(buttonSuppliersList.Image, new Size(supplierImageSize, supplierImageSize));
            buttonWorkingHours.Image = Helper.ResizeImage(buttonWorkingHours.Image, new Size(supplierImageSize, supplierImageSize));
        }

        private void buttonSuppliersList_Click(object sender, EventArgs e) {
            FormEditSuppliersList formEditSuppliersList = new FormEditSuppliersList();
            formEditSuppliersList.ShowDialog();
        }

        private void buttonWorkingHours_Click(object sender, EventArgs e) {
            FormWorkingHours formWorkingHours = new FormWorkingHours();
            formWorkingHours.ShowDialog();
        }

        private void textBoxTenderValidityHours_KeyPress(object sender, KeyPressEventArgs e) {
            // Check if the key pressed is not a digit and not a control character
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) {
                e.Handled = true; // Prevent the character from being entered
            }
        }

        private void textBoxTenderValidityHours_TextChanged(object sender, EventArgs e) {
            // Reset timer on each change
            if (firstChangeDone) {
                textChangeTimer.Stop();
                textChangeTimer.Start();
            }
        }

        /// <summary>
        /// Switches docking and reading direction for the form depending on whether the language
        /// key contains "en". The loop reaches only panels placed directly on the form and their
        /// direct children, so the mail button panel is set separately. The snif row is redone
        /// after the loop so its check box docks on the label's side.
        /// </summary>
        private void ChangeLayoutDirection() {
            // Ensure the form handle is created before calling Invoke
            if (!this.IsHandleCreated)
                return;

            try {
                // Invoke runs the body on the UI thread. Layout is suspended so the many dock
                // changes are laid out once, at ResumeLayout.
                this.Invoke(new MethodInvoker(() => {
                    this.SuspendLayout();

                    bool isEnglish = Translator.langKey.ToLower().Contains("en");

                    panelMailButtons.Dock = DockStyle.None;
                    // Setting None first and then the side makes each control be docked again in
                    // the new direction.
                    panelMailButtons.Dock = isEnglish ? DockStyle.Left : DockStyle.Right;

                    // Iterate through all panels
                    foreach (Control control in this.Controls) {
                        if (control is Panel panel) {
                            // Iterate through controls in each panel
                            foreach (Control c in panel.Controls) {
                                if (c is Label label) {
                                    label.Dock = DockStyle.None;
                                    label.Dock = isEnglish ? DockStyle.Left : DockStyle.Right;
                                    label.RightToLeft = isEnglish ? RightToLeft.Yes : RightToLeft.No;
                                }
                                else if (c is ComboBox cb) {
                                    cb.Dock = DockStyle.None;
                                    cb.Dock = isEnglish ? DockStyle.Left : DockStyle.Right;
                                    cb.RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
                                }
                                else if (c is CheckBox checkBox) {
                                    checkBox.Dock = DockStyle.None;
                                    // Check boxes dock on the side opposite their labels, matching
                                    // the designer's Hebrew layout of label right and check box
                                    // left.
                                    checkBox.Dock = isEnglish ? DockStyle.Right : DockStyle.Left;
                                    checkBox.RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
                                }
                            }
                        }
                    }
                    
                    // special cases
                    labelSnifimSupport.Dock = DockStyle.None;
                    checkBoxSupportSnifim.Dock = DockStyle.None;
                    comboBoxSnifim.Dock = DockStyle.None;

                    labelSnifimSupport.Dock = isEnglish ? DockStyle.Left : DockStyle.Right;
                    checkBoxSupportSnifim.Dock = isEnglish ? DockStyle.Left : DockStyle.Right;
                    comboBoxSnifim.Dock = isEnglish ? DockStyle.Left : DockStyle.Right;

                    // Same back-to-front order as in FillControls, so the label stays outermost.
                    comboBoxSnifim.SendToBack();
                    checkBoxSupportSnifim.SendToBack();
                    labelSnifimSupport.SendToBack();

                    // The mail buttons always keep left-to-right layout, whatever the language.
                    buttonGmailSIgnIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
                    buttonMicrosoftSignIn.RightToLeft = System.Windows.Forms.RightToLeft.No;
                    buttonMailSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;


                    this.ResumeLayout(true);
                }));
            }
            catch (Exception ex) {
                Logger.Error("Error in ChangeLayoutDirection: " + ex.Message);
            }
        }
    }
}
