/*
 * Main window controller for a borderless, right-to-left form. The constructor runs
 * ReloadAllResources, which loads the user's settings and builds the controls, then
 * MigrateSettings and ShowAppropriateTitle, which both rely on that state. FormMain_Load then
 * translates and rearranges the controls, picks the visible tabs and the working mode, adds tender
 * buttons for supplier and insurance users, and starts a BackgroundWorker that connects, syncs and
 * checks for updates. The uiType field is the shared state: the tab handlers and Load write it,
 * and the create, search and contacts buttons read it to decide which dialog to open. Most dialogs
 * are modal, and the main form is hidden while they are open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuaraNor.Properties;

namespace QuaraNor
{
    public partial class FormMain : Form
    {
        #region Fields

        /// <summary>
        /// Used both as the key into currentSettings.usersDict and as a directory name relative to
        /// the working directory, which ReloadAllResources creates.
        /// </summary>
        private string? userId;

        /// <summary>
        /// Read from DataBase before InitializeComponent; it picks the title text and which tabs
        /// ShowHideTabs shows.
        /// </summary>
        private UserType userType;

        /// <summary>
        /// True only when a debugger is attached; its negation is passed to PasswordDialog by the
        /// cloud search and settings buttons.
        /// </summary>
        private bool debugMode;

        private string? _accidentsPath;

        private string? _accidentsPathNew;

        /// <summary>
        /// Counts clicks on the form surface; FormMain_MouseClick resets it after it opens
        /// InputDialog.
        /// </summary>
        private int clicks;

        /// <summary>
        /// Loaded once per FormMain. Every lookup through usersDict[userId] assumes the current
        /// user has an entry and throws KeyNotFoundException if it does not.
        /// </summary>
        private UserData currentSettings;

        /// <summary>
        /// Written on the sync worker thread in BGW_DoSync and read by the logout prompt, so it
        /// stays null until the background fetch has finished.
        /// </summary>
        private string? userMailAddress;
        /// <summary>
        /// Set by FitUIToScreenSize from the display scale and divided into every font size.
        /// </summary>
        private float scaleFactor;

        /// <summary>
        /// Current working mode. It starts as none, and FormMain_Load and the tab handlers
        /// overwrite it; buttonCreateNew, buttonSearch and buttonContacts read it.
        /// </summary>
        private UiType uiType = UiType.none;

        private string langKey;

        /// <summary>
        /// Drag state for moving the window by panelUpper, which the form needs because
        /// FormBorderStyle is None and there is no system title bar.
        /// </summary>
        private bool isDragging;
        private Point lastCursor;
        private Point lastForm;
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Filled from Helper.GetLangs in ReloadAllResources.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> loadedLangJson = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Computed in FormMain_Load and shown by double-clicking the logo.
        /// </summary>
        private string? thisDeviceID = "";

        #endregion Fields
        /// <summary>
        /// Both points are recorded in screen coordinates, so moving the form during the drag does
        /// not shift the reference.
        /// </summary>
        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            lastCursor = Cursor.Position;
            lastForm = this.Location;
        }

        /// <summary>
        /// Worked example: the cursor starts at (100,50) with the form at (300,200). When the
        /// cursor reaches (130,40) the delta is (30,-10), so the form moves to (330,190). The
        /// offset is always taken from the starting points, so errors do not build up.
        /// </summary>
        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point currentCursor = Cursor.Position;
                Point delta = Point.Subtract(currentCursor, new Size(lastCursor));
                this.Location = Point.Add(lastForm, new Size(delta));
            }
        }

        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        #region Constructor

        /// <summary>
        /// The order matters. ReloadAllResources loads currentSettings and userType and calls
        /// InitializeComponent. MigrateSettings then writes the per-user SupportCarPool key that
        /// ShowHideTabs later casts. ShowAppropriateTitle adds its label to panelTitle, which
        /// exists only after InitializeComponent.
        /// </summary>
        public FormMain()
        {
            ReloadAllResources();
            MigrateSettings();
            ShowAppropriateTitle();
        }

        #endregion Constructor

        #region Controller

        /// <summary>
        /// Looks up lastDownloadAt for the current user. TryGetValue leaves lastDownloadString null
        /// when the key is missing, while the usersDict indexer throws if the user id itself is
        /// missing. It is also called from pool threads after syncs.
        /// </summary>
        private void UpdateToolTip()
        {
            object lastDownloadString = null;
            var getLastUpdateFromMachine = currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("lastDownloadAt", out lastDownloadString);
        }

        /// <summary>
        /// The user id, user type, settings and language are read before InitializeComponent,
        /// because the steps that follow use currentSettings and userId.
        /// </summary>
        public void ReloadAllResources()
        {
            userId = DataBase.GetUserID();
            userType = DataBase.GetUserType();
            this.currentSettings = Settings.LoadUserData();
            langKey = currentSettings.LanguageKey;
            loadedLangJson = QuaraNor.Helper.GetLangs();
            debugMode = Debugger.IsAttached;

            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Keeps the quickAccess entry in step with TempDirPath. A missing, null or empty entry
            // pins TempDirPath and stores it. A stored path that differs, for example C:\A while
            // TempDirPath is C:\B, calls PinDirectoryToQuickAccess with C:\A and then with C:\B,
            // and stores C:\B. A matching entry does nothing.
            object tempDirPath = null;
            if (currentSettings.usersDict[userId].TryGetValue("quickAccess", out tempDirPath))
            {
                if (tempDirPath == null || tempDirPath.ToString() == "")
                {
                    Helper.PinDirectoryToQuickAccess(currentSettings.TempDirPath);
                    currentSettings.usersDict[userId]["quickAccess"] = currentSettings.TempDirPath;
                    Settings.SaveUserData(currentSettings, false);
                }
                else if (tempDirPath.ToString() != currentSettings.TempDirPath)
                {
                    Helper.PinDirectoryToQuickAccess(tempDirPath.ToString());
                    Helper.PinDirectoryToQuickAccess(currentSettings.TempDirPath);
                    currentSettings.usersDict[userId]["quickAccess"] = currentSettings.TempDirPath;
                    Settings.SaveUserData(currentSettings, false);
                }
            }
            else
            {
                Helper.PinDirectoryToQuickAccess(currentSettings.TempDirPath);
                currentSettings.usersDict[userId]["quickAccess"] = currentSettings.TempDirPath;
                Settings.SaveUserData(currentSettings, false);
            }

            // The directory is relative to the process working directory, so it holds per-user
            // upload lists next to wherever the app was started.
            if (!System.IO.Directory.Exists(userId))
            {
                System.IO.Directory.CreateDirectory(userId);
            }

            // File.Create returns an open FileStream. It is disposed at once so that the empty
            // TO_UPLOAD file is not left locked for other code that opens it.
            if (!System.IO.File.Exists(System.IO.Path.Combine(userId, FilesNames.TO_UPLOAD)))
            {
                System.IO.File.Create(System.IO.Path.Combine(userId, FilesNames.TO_UPLOAD)).Dispose();
            }

            if (!System.IO.File.Exists(System.IO.Path.Combine(userId, FilesNames.TO_UPLOAD_WIP)))
            {
                System.IO.File.Create(System.IO.Path.Combine(userId, FilesNames.TO_UPLOAD_WIP)).Dispose();
            }

            // When the stored size is 0 it ends up as 14 (12 + 2). This change is only in memory,
            // because no save follows it here.
            int fontSizeDefault = 12;
            if (currentSettings.TextboxFontSize == 0)
            {
                currentSettings.TextboxFontSize = fontSizeDefault;
                currentSettings.TextboxFontSize = fontSizeDefault + 2;
            }
        }

        /// <summary>
        /// The cast to Boolean throws if SupportCarPool is missing or null. MigrateSettings, run in
        /// the constructor, writes that key first. Users who are not mekhonaot and lack car pool
        /// support lose the whole tab strip. Rental users also lose it and go straight into
        /// car-pool labels. Other car-pool users keep only the Accidents and car pool tabs, with
        /// Accidents selected.
        /// </summary>
        private void ShowHideTabs()
        {
            object supportCarPool = null;
            var getCarPool = currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("SupportCarPool", out supportCarPool);
            var carPoolSupported = (Boolean)supportCarPool;

            if (userType != UserType.mekhonaot)
            {
                if (!carPoolSupported)
                {
                    panelTabs.Visible = false;
                }
                else
                {
                    panelCaptureBeforeTab.Visible = false;
                    panelAvodaTab.Visible = false;
                    if (userType != UserType.rental)
                    {
                        // The tab handlers use only sender, so passing null EventArgs is fine.
                        // FormMain_Load runs the user_type switch after this and overwrites the
                        // uiType set here.
                        tabAccidents_Click(tabAccidents, null);
                    }
                    else
                    {
                        panelTabs.Visible = false;
                        uiType = UiType.carPool;
                        this.buttonCreateNew.Visible = false;
                        this.buttonSearchAccident.Text = TextKeys.SEARCH_MSERA;
                        this.buttonThird.Text = TextKeys.CARS;
                    }
                }
                return;
            }

            // Mekhonaot users start on the warranty tab with the Accidents tab hidden. The car
            // pool tab button follows the setting, and the capture-before tab stays visible.
            tabMekhona2ot_Click(tabMekhona2ot, null);
            panelAccidentTab.Visible = false;
            tabCarPool.Visible = carPoolSupported;
            return;
        }

        private void ShowAppropriateTitle()
        {
            // Garage users get the body-shop title. Any type not listed falls through to
            // the car-rental title.
            Label labelToCreate = new Label()
            {
                Text = userType == UserType.garage ? TextKeys.LABEL_BODY_SHOP :
                       userType == UserType.mekhonaot ? TextKeys.LABEL_MECHANICS :
                       userType == UserType.appraiser ? TextKeys.LABEL_ASSESSMENTS :
                       userType == UserType.supplier ? TextKeys.SUPPLIER :
                       userType == UserType.insurance ? TextKeys.INSURANCE :
                       TextKeys.LABEL_CAR_RENTAL
            };
            // For example, a garage user whose settings name is Dana gets LABEL_BODY_SHOP + " -
            // Dana". The "name" lookup throws if the key is absent.
            labelToCreate.Text += $" - {currentSettings.usersDict[userId]["name"]}";
            panelTitle.Controls.Add(labelToCreate);
            labelToCreate.Dock = System.Windows.Forms.DockStyle.Fill;
            // The label is added to panelTitle before this line, so Font.Name is the family it
            // inherits from its parents; the size becomes 20 in bold.
            labelToCreate.Font = new Font(labelToCreate.Font.Name, 20, System.Drawing.FontStyle.Bold);
            labelToCreate.AutoSize = false;
            labelToCreate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs once the controls exist. It translates and rearranges them, chooses tabs and mode,
        /// adds the role-specific buttons, and only then scales the fonts, so the added buttons and
        /// badges are scaled as well.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(Controls);
            SwitchToLeft2Right();
            ShowHideTabs();
            // The drag handlers are attached in code because the designer wires only Paint on
            // panelUpper.
            panelUpper.MouseDown += new MouseEventHandler(topPanel_MouseDown);
            panelUpper.MouseMove += new MouseEventHandler(topPanel_MouseMove);
            panelUpper.MouseUp += new MouseEventHandler(topPanel_MouseUp);
            // The version is appended to the designer text, so the label shows "Version" followed
            // by the value from Helper.GetVersion.
            this.labelVersion.Text += $"{Helper.GetVersion()}";
            this.UpdateToolTip();


            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 500;

            // The app temp directory is deleted recursively and recreated on every start, so
            // nothing left in it from an earlier run survives.
            if (System.IO.Directory.Exists(Paths.TEMP_APP_DIR))
            {
                System.IO.Directory.Delete(Paths.TEMP_APP_DIR, true);
            }

            System.IO.Directory.CreateDirectory(Paths.TEMP_APP_DIR);

            if (!System.IO.Directory.Exists(Paths.PHOTOS_DIR_NAME))
            {
                System.IO.Directory.CreateDirectory(Paths.PHOTOS_DIR_NAME);
            }

            // The sync runs on a worker thread with no completion handler. BGW_DoSync ends by
            // calling CheckForUpdate itself.
            BackgroundWorker bwSync = new BackgroundWorker();
            bwSync.DoWork += new DoWorkEventHandler(this.BGW_DoSync);

            bwSync.RunWorkerAsync();

            thisDeviceID = Helper.GetUniqueDeviceID(currentSettings, userId);
            try
            {
                // The stored user_type is unboxed to UserType. If the lookup or the cast throws,
                // the catch falls back to the garage mode, the same as the default case for
                // unlisted types.
                switch ((UserType)currentSettings.usersDict[DataBase.GetUserID()]["user_type"])
                {
                    case UserType.appraiser:
                        uiType = UiType.appraiser;
                        break;

                    case UserType.mekhonaot:
                        uiType = UiType.avodaBeahrayout;
                        break;

                    case UserType.rental:
                        uiType = UiType.rental;
                        break;

                    case UserType.supplier:
                        uiType = UiType.supplier;
                        break;

                    case UserType.insurance:
                        uiType = UiType.insurance;
                        break;

                    default:
                        uiType = UiType.garage;
                        break;
                }
            }
            catch (Exception x)
            {
                Logger.Error("Cannot parse the user type from the app data settings file, seeting the default ui type (UiType.garage) - Error: " + x.Message);
                uiType = UiType.garage;
            }

            // handling the supplier case -
            //               in this case we add a new set of tender buttons
            if (uiType == UiType.supplier)
            {

                // The supplier copies take position, size and font from the three designer buttons
                // but carry no image, because CopyControl does not copy Image. The hidden
                // originals stay in panelContainer beneath them.
                Button copiedCreateNewButton = CopyControl(buttonCreateNew, "activeTendersButton", TextKeys.ACTIVE_TENDERS);
                Button copiedSearchAccidentButton = CopyControl(buttonSearchAccident, "previousTendersButton", TextKeys.PREVIOUS_TENDERS);
                Button copiedThirdButton = CopyControl(buttonThird, "preferencesButton", TextKeys.PREFERENCES);
                buttonCreateNew.Visible = false;
                buttonSearchAccident.Visible = false;
                buttonThird.Visible = false;
                panelContainer.Controls.Add(copiedCreateNewButton);
                panelContainer.Controls.Add(copiedSearchAccidentButton);
                panelContainer.Controls.Add(copiedThirdButton);
                copiedThirdButton.Click += PreferencesButton_Click;
                copiedCreateNewButton.Click += activeTendersButtonForSupplier_Click;
                copiedSearchAccidentButton.Click += previousTendersButtonForSupplier_Click;
                // The badge is added after the copies and brought to the front so it draws over
                // the Active Tenders button it marks.
                Label edit_badge = CreateEditBadge(copiedCreateNewButton);
                panelContainer.Controls.Add(edit_badge);
                edit_badge.BringToFront();
                // Started without awaiting, so Load carries on. Blocked users get only a warning
                // logged. Other users fetch their car brands without refreshing and hand the badge
                // and brands to RegisterTendersAndListen.
                Task.Run(async () =>
                {
                    var blocked = await DataBase.AmIBlocked();
                    if (!blocked)
                    {
                        List<string> brands = await DataBase.GetSupplierCarBrands(refresh: false);
                        await DataBase.RegisterTendersAndListen(edit_badge, brands);
                    }
                    else
                    {
                        Logger.Warning("Tender will not be shown for this user due to its existence in the global black List");
                    }
                });
            }

            // handling the insurance case -
            //               in this case we add a new set of tender buttons
            if (uiType == UiType.insurance)
            {
                // With the designer height of 63 this is 56, and both tender images are resized to
                // 56x56. The copies take the Search and Contacts slots (y 148 and 217), and the
                // original Search button moves into the Create slot at y 79, so the three visible
                // buttons stack with no gap.
                int buttonSize = (int)(buttonCreateNew.Height * 0.9);
                Button copiedCreateNewButton = CopyControl(buttonSearchAccident, "activeTendersButton", TextKeys.ACTIVE_TENDERS);
                Button copiedSearchAccidentButton = CopyControl(buttonThird, "previousTendersButton", TextKeys.PREVIOUS_TENDERS);
                copiedCreateNewButton.Image = Helper.ResizeImage(Resources.tender, new System.Drawing.Size(buttonSize, buttonSize));
                copiedSearchAccidentButton.Image = Helper.ResizeImage(Resources.tender_done, new System.Drawing.Size(buttonSize, buttonSize));
                buttonCreateNew.Visible = false;
                buttonSearchAccident.Location = buttonCreateNew.Location;
                buttonSearchAccident.Image = Helper.ResizeImage(Resources.file_search, new System.Drawing.Size(buttonSize, buttonSize));
                buttonThird.Visible = false;
                panelContainer.Controls.Add(copiedCreateNewButton);
                panelContainer.Controls.Add(copiedSearchAccidentButton);
                copiedCreateNewButton.Click += activeTendersButton_Click;
                copiedSearchAccidentButton.Click += previousTendersButton_Click;
                Label edit_badge = CreateEditBadge(copiedCreateNewButton);
                panelContainer.Controls.Add(edit_badge);
                edit_badge.BringToFront();
                Task.Run(async () =>
                {
                    // Insurance users register with null brands, and this path has no blocked
                    // check.
                    await DataBase.RegisterTendersAndListen(edit_badge, null);
                });
            }

            // Called after the supplier and insurance controls are added, so their fonts are
            // scaled together with the designer controls.
            FitUIToScreenSize();
            this.Activate();
        }

        /// <summary>
        /// Each of the four tender handlers opens TendesForm modally with a fixed pair of form type
        /// and user type, hiding the main form until the dialog closes.
        /// </summary>
        private void activeTendersButton_Click(object? sender, EventArgs e)
        {
            TendesForm SupplierForm = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.insurance);
            this.Hide();
            SupplierForm.ShowDialog();
            this.Show();
        }
        private void previousTendersButton_Click(object? sender, EventArgs e)
        {
            TendesForm SupplierForm = new TendesForm(TendesForm.FormType.PreviousTenders, UserType.insurance);
            this.Hide();
            SupplierForm.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// The supplier pair differs from the insurance pair above only in the UserType passed.
        /// </summary>
        private void activeTendersButtonForSupplier_Click(object? sender, EventArgs e)
        {
            TendesForm SupplierForm = new TendesForm(TendesForm.FormType.ActiveTenders, UserType.supplier);
            this.Hide();
            SupplierForm.ShowDialog();
            this.Show();
        }
        private void previousTendersButtonForSupplier_Click(object? sender, EventArgs e)
        {
            TendesForm SupplierForm = new TendesForm(TendesForm.FormType.PreviousTenders, UserType.supplier);
            this.Hide();
            SupplierForm.ShowDialog();
            this.Show();
        }

        /// <summary>
        /// Opened only from the supplier Preferences copy; the main form is hidden until the dialog
        /// closes.
        /// </summary>
        private void PreferencesButton_Click(object? sender, EventArgs e)
        {
            SupplierPreferences PreferencesMenu = new SupplierPreferences();
            this.Hide();
            PreferencesMenu.ShowDialog();
            this.Show();
        }

        private void CheckForUpdate(object? sender, RunWorkerCompletedEventArgs? e)
        {
            // not updating anything while debugging
            String codeBase = Assembly.GetExecutingAssembly().Location;
            // For example, an assembly in ...\bin\Debug\QuaraNor.dll gives the folder name
            // "Debug", which matches case-insensitively and skips the update check.
            String exectionFolderName = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(codeBase));
            if (exectionFolderName.ToLower().Equals("debug"))
            {
                return;
            }

            Logger.Debug("Checking for updates");
            var updater = new FormUpdater();
            var currentVersion = updater.GetCurrentVersion();
            var latestVersion = "0.0.0.0";
            var criticalUpdate = false;
            Task.Run(() =>
            {
                latestVersion = DataBase.GetLatestVersion().Result;
                criticalUpdate = DataBase.IsLatestUpdateCritical().Result;
                updater.latestVersion = latestVersion;
                if (updater.IsNewVersion(currentVersion, latestVersion))
                {
                    Logger.Debug("Newer version avilable");
                    if (criticalUpdate)
                    {
                        Logger.Debug("The Newer version counted as critical update, sugesting auto update");
                        // This runs on a pool thread: the dialog is shown on the form's thread.
                        this.Invoke((Action)(() => updater.ShowDialog()));
                    }

                    Logger.Debug("The Newer version update is not critical yet, skipping auto update");

                    // Invoke blocks until the dialog returns, so IsUpdateStarted is read after the
                    // user has answered. Close is also marshalled to the form's thread.
                    if (updater.IsUpdateStarted)
                    {
                        Logger.Debug("Closing this app and starting update");
                        this.Invoke((Action)this.Close);
                    }
                }
            });
        }

        /// <summary>
        /// perfomr syncing action in background
        /// </summary>
        private void BGW_DoSync(object? sender, DoWorkEventArgs? e)
        {
            // Runs on the BackgroundWorker thread; Connect comes before every other DataBase call
            // here.
            DataBase.Connect();

            userMailAddress = DataBase.GetUserMailAddressAsync().Result;
            // Controls must be touched on the thread that created them, so the label update is
            // posted to the UI thread with BeginInvoke.
            labelEmail.BeginInvoke(new System.Action(() => { labelEmail.Text = userMailAddress; }));

            // The label and progress bar are passed in for the sync to report on, and the call is
            // not awaited.
            DataBase.TriggerSyncAsync(labelLoading, progressBar1, false);
            UpdateToolTip();
            // Called directly with nulls, although its signature matches a RunWorkerCompleted
            // handler.
            CheckForUpdate(null, null);
        }

        private void FormMain_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks raised on the form itself count, not those on child controls. The sixth
            // click (clicks > 5) opens InputDialog, and the count then resets.
            clicks++;
            if (clicks > 5)
            {
                var inputDialog = new InputDialog();
                inputDialog.ShowDialog();
                clicks = 0;
            }
        }

        private void buttonRemoteDesktop_Click(object sender, EventArgs e)
        {
            // Starts the external remote-desktop executable by bare file name; Process.Start
            // throws if it cannot be started.
            Process.Start("AnyDesk.exe");
        }

        private void buttonSupport_Click(object sender, EventArgs e)
        {
            TechnicalSupportForm tf = new TechnicalSupportForm();
            tf.ShowDialog();
        }

        private void buttonCloudSearch_Click(object sender, EventArgs e)
        {
            string[] authorized = { "NPeCtyykfJWSctEt9H9o3GZIsaMx0E3YAqfhY1M7xfU=" };
            // The dialog gets !debugMode and the list of accepted entries. Only a DialogResult of
            // OK opens DownloadPicturesForm.
            var passwordDialog = new PasswordDialog(!debugMode, authorized);

            passwordDialog.ShowDialog();

            if (passwordDialog.DialogResult == DialogResult.OK)
            {
                DownloadPicturesForm downLoadPicturesForm = new DownloadPicturesForm();
                this.Hide();
                downLoadPicturesForm.ShowDialog();
                this.Show();
            }
        }

        private void buttonLogout_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Messages.LOGOUT_MESSAGE + " " + userMailAddress, Messages.ADDING_CONFIRMATION_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // LogOut returns how many users remain. With none left the login screen opens;
                // otherwise the settings are reloaded from storage for the user picker. The main
                // form closes in both cases once the dialog returns.
                var remainingUsers = DataBase.LogOut();
                if (remainingUsers == 0)
                {
                    var logInForm = new LoginScreen(false, false);
                    this.Hide();
                    logInForm.ShowDialog();
                    this.Close();
                }
                else
                {
                    var loadFile = Settings.LoadUserData();
                    this.Hide();
                    var usersSelectdForm = new SelectUserForm(loadFile.usersDict);
                    usersSelectdForm.ShowDialog();
                    this.Close();
                }
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            string[] authorized = { "NPeCtyykfJWSctEt9H9o3GZIsaMx0E3YAqfhY1M7xfU=" };
            var passwordDialog = new PasswordDialog(!debugMode, authorized);

            passwordDialog.ShowDialog();

            if (passwordDialog.DialogResult == DialogResult.OK)
            {
                this.Hide();
                var settingsForm = new SettingsForm();
                settingsForm.ShowDialog();
                if (settingsForm.SettingsChanged)
                {
                    // A language change restarts the executable and exits this process at once, so
                    // nothing after it runs.
                    if (settingsForm.LangChanged)
                    {
                        this.Hide();
                        Process.Start(Application.ExecutablePath);
                        Environment.Exit(0);
                        return;
                    }

                    // Other changes rebuild the main form: a fresh FormMain is handed to
                    // IntermediateForm together with this one, which closes once it returns.
                    var intermediate = new IntermediateForm(new FormMain(), this);
                    intermediate.ShowDialog();
                    this.Close();
                }
                else
                {
                    // When the settings did not change, the same form is shown again as it was.
                    this.Show();
                }
            }
        }

        private void buttonCreateNew_Click(object sender, EventArgs e)
        {
            var newAccidentForm = new NewAccidentForm(uiType);
            newAccidentForm.ShowDialog();
            // A sync runs only when the dialog reports an added accident. It runs on a pool
            // thread, which connects again first.
            if (newAccidentForm.AccidentAdded)
            {
                Task.Run(() =>
                   {
                       DataBase.Connect();
                       DataBase.TriggerSyncAsync(labelLoading, progressBar1, false);
                       UpdateToolTip();
                   });
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            this.Hide();
            // The using block disposes the search form once its dialog closes. A sync follows
            // every search, whatever happened in it.
            using (var locateAcc = new LocateAccidentForm(General.Operation.Search, uiType: uiType))
            {
                locateAcc.ShowDialog();
            }

            this.Show();
            Task.Run(() =>
            {
                DataBase.Connect();
                DataBase.TriggerSyncAsync(labelLoading, progressBar1, false);
                UpdateToolTip();
            });
        }

        private void labelAppName_DoubleClick(object sender, EventArgs e)
        {
            Task.Run(() =>
            {
                // On a pool thread it connects, prepares a Process whose argument is the user id,
                // triggers a sync and refreshes UpdateToolTip.
                DataBase.Connect();
                var process = new Process();
                process.StartInfo.Arguments = DataBase.GetUserID();
                process.StartInfo.FileName = "syncer.exe";
                DataBase.TriggerSyncAsync(labelLoading, progressBar1, false);
                UpdateToolTip();
            });
        }

        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            // Unlike the logout path, LoginScreen gets true as its first argument here. The main
            // form closes after the login dialog returns.
            var logInForm = new LoginScreen(true, false);
            this.Hide();
            logInForm.ShowDialog();
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each tab handler underlines its own tab through TurnOffOtherTabs, sets uiType and
        /// relabels the three main buttons. Appraisers choosing Accidents get the appraiser mode
        /// instead of garage.
        /// </summary>
        private void tabAccidents_Click(object sender, EventArgs e)
        {
            TurnOffOtherTabs((Button)sender);
            uiType = UiType.garage;
            if (userType == UserType.appraiser)
            {
                uiType = UiType.appraiser;
            }
            buttonCreateNew.Visible = true;
            buttonCreateNew.Text = TextKeys.NEW_ACC;
            buttonSearchAccident.Text = TextKeys.SEARCH_ACC;
            buttonThird.Text = TextKeys.CONTACTS;
        }

        private void tabCarPool_Click(object sender, EventArgs e)
        {
            TurnOffOtherTabs((Button)sender);
            // In car-pool mode there is nothing to create, so the Create button is hidden and the
            // other two are relabeled.
            uiType = UiType.carPool;
            buttonCreateNew.Visible = false;
            buttonSearchAccident.Text = TextKeys.SEARCH_MSERA;
            buttonThird.Text = TextKeys.CARS;
        }

        private void tabCaptureBefore_Click(object sender, EventArgs e)
        {
            TurnOffOtherTabs((Button)sender);
            uiType = UiType.captureBefore;
            buttonCreateNew.Visible = true;
            buttonCreateNew.Text = TextKeys.NEW_CAPTURE;
            buttonSearchAccident.Text = TextKeys.SEARCH;
            buttonThird.Text = TextKeys.CONTACTS;
        }

        private void tabMekhona2ot_Click(object sender, EventArgs e)
        {
            TurnOffOtherTabs((Button)sender);
            uiType = UiType.avodaBeahrayout;
            buttonCreateNew.Visible = true;
            buttonCreateNew.Text = TextKeys.NEW_TVIA;
            buttonSearchAccident.Text = TextKeys.SEARCH_TVIA;
            buttonThird.Text = TextKeys.CONTACTS;
        }

        private void buttonContacts_Click(object sender, EventArgs e)
        {
            // Rental users reach this branch through the uiType set in FormMain_Load, even though
            // they never click a tab.
            if (uiType == UiType.carPool || uiType == UiType.rental)
            {
                var carPoolForm = new FormCarsPool();
                carPoolForm.ShowDialog();
                Task.Run(() =>
                {
                    DataBase.Connect();
                    DataBase.TriggerSyncAsync(labelLoading, progressBar1, false);
                    UpdateToolTip();
                });
                return;
            }

            // Adjusters are read from disk. A sync follows on a pool thread once the dialog
            // closes.
            var adjustersForm = new AdjusterDetailsForm(DataBase.GetAdjustersFromDisk(), standAloneWindow: true);
            adjustersForm.ShowDialog();
            Task.Run(() =>
            {
                DataBase.Connect();
                DataBase.TriggerSyncAsync(labelLoading, progressBar1, false);
                UpdateToolTip();
            });
        }

        /// <summary>
        /// The await resumes on the UI thread, so ShowDialog and Close run without Invoke. Unlike
        /// CheckForUpdate, it does not skip Debug builds or read the critical flag.
        /// </summary>
        private async void buttonCheckUpdates_ClickAsync(object sender, EventArgs e)
        {
            Logger.Debug("Checking for updates");
            var updater = new FormUpdater();
            var currentVersion = updater.GetCurrentVersion();
            var latestVersion = await DataBase.GetLatestVersion();
            updater.latestVersion = latestVersion;
            if (updater.IsNewVersion(currentVersion, latestVersion))
            {
                Logger.Debug("Update found, suggesting the user to update");
                updater.ShowDialog();
            }

            if (updater.IsUpdateStarted)
            {
                Logger.Debug("Closing this app and starting update");
                this.Close();
            }
        }

        private void panelUpper_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion Events

        #region Helpers
        private void TurnOffOtherTabs(Button sender)
        {
            // The sender must sit in a Panel that holds a Label, or this throws. For example,
            // clicking Accidents sets label5 to 3 px and every other tab's underline to 0.
            var parentPanel = (sender.Parent as Panel);
            parentPanel.Controls.OfType<Label>().FirstOrDefault().Height = 3;
            foreach (Control control in panelTabs.Controls)
            {
                if (parentPanel != control)
                {
                    var label = control.Controls.OfType<Label>().FirstOrDefault();
                    if (label != null)
                    {
                        label.Height = 0;
                    }
                }
            }
        }

        private void FitUIToScreenSize()
        {
            // For example, a display scale of 1.25 turns a 12-point font into 9.6.
            scaleFactor = (float)Helper.GetDisplayScale();
            AdjustFontSizes(this, scaleFactor);
        }

        /// <summary>
        /// Recurses depth-first, so every descendant is resized exactly once. A control's children
        /// are resized before it, so a child that inherits its font takes the unscaled one. The
        /// form's own Font is left as it is.
        /// </summary>
        private void AdjustFontSizes(Control control, float scaleFactor)
        {
            foreach (Control childControl in control.Controls)
            {
                // Apply scaling recursively to child controls
                AdjustFontSizes(childControl, scaleFactor);
                AdjustFontSize(childControl, scaleFactor);
            }
        }

        private void pictureBoxLogo_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the logo shows the id from Helper.GetUniqueDeviceID.
            MessageBox.Show(thisDeviceID, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void AdjustFontSize(Control control, float scaleFactor)
        {
            // Apply scaling to the control's font
            if (control.Font != null)
            {
                float newSize = control.Font.Size / scaleFactor;
                // Assigning the font sets it explicitly on the control, so the control no longer
                // follows later changes to its parent's font.
                control.Font = new Font(control.Font.FontFamily, newSize, control.Font.Style);
            }
        }

        /// <summary>
        /// Copies the global SupportCarPool value into the current user's entry only when the key
        /// is missing, then saves. This guarantees the key that ShowHideTabs casts.
        /// </summary>
        private void MigrateSettings()
        {
            object supportCarPool = null;
            var getCarPool = currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("SupportCarPool", out supportCarPool);
            if (!getCarPool)
            {
                currentSettings.usersDict[DataBase.GetUserID()]["SupportCarPool"] = currentSettings.SupportCarPool;
                Settings.SaveUserData(currentSettings, false);
            }
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // TopMost stays on for about 500 ms so the new window appears above others.
            this.TopMost = true;  // Set to top at the start
            this.BringToFront(); // Ensure it comes to the front
            this.Activate();

            // After a short delay, revert TopMost to false to allow normal interactions
            Task.Delay(500).ContinueWith(t =>
            {
                // Run the change on the UI thread
                this.Invoke(new Action(() =>
                {
                    this.TopMost = false;
                }));
            });
        }

        private void pictureBoxMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void pictureBoxMinimize_MouseEnter(object sender, EventArgs e)
        {
            // Hover darkens the green channel from 150 to 130; MouseLeave restores the 76,150,80
            // of panelUpper.
            this.pictureBoxMinimize.BackColor = Color.FromArgb(76, 130, 80);
        }

        private void pictureBoxMinimize_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxMinimize.BackColor = Color.FromArgb(76, 150, 80);
        }

        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            // Same hover colours as the minimize box.
            this.closeButton.BackColor = Color.FromArgb(76, 130, 80);
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            this.closeButton.BackColor = Color.FromArgb(76, 150, 80);
        }

        private Button CopyControl(Button original, string name, string text)
        {
            // Copies only the listed properties. Image, FlatStyle, FlatAppearance and Click
            // handlers are not copied, so callers add images and handlers themselves. The Font
            // object is shared with the original.
            return new Button
            {
                Name = name,
                Text = text,
                Width = original.Width,
                Height = original.Height,
                Location = original.Location,
                Enabled = original.Enabled,
                Visible = original.Visible,
                BackColor = original.BackColor,
                ForeColor = original.ForeColor,
                Font = original.Font,
                TextImageRelation = original.TextImageRelation,
                ImageAlign = original.ImageAlign,
                TextAlign = original.TextAlign,
                RightToLeft = original.RightToLeft
            };
        }

        private Label CreateEditBadge(Button forButton, Label? currentBadge = null, int number = 0)
        {
            if (currentBadge == null)
            {
                // With the designer Create button (341x63 at 150,79) the badge is 56x56 at
                // (155,84) and its image 50x50 (0.9 of 56). When an existing badge is passed, only
                // its text changes.
                currentBadge = new Label
                {
                    Height = (int)(0.9 * forButton.Height),
                    Width = (int)(0.9 * forButton.Height),                    
                    Left = forButton.Left+5,
                    Top = forButton.Top+5
                };
                int BadgeImageSize = (int)(0.9 * currentBadge.Height);
                currentBadge.Image = Helper.ResizeImage(Resources.yellow_circle_48, new Size(BadgeImageSize, BadgeImageSize));
                currentBadge.TextAlign = ContentAlignment.MiddleCenter;
                currentBadge.Font = new Font(familyName: "Segoe UI", emSize: 13, style: FontStyle.Bold);
                currentBadge.Text = number.ToString();
            }
            else
            {
                currentBadge.Text = number.ToString();
            }

            return currentBadge;
        }

        private void SwitchToLeft2Right()
        {
            // This reads the static Translator.langKey, not the langKey field, and matches any key
            // containing "en", case-insensitively. All other languages keep the designer layout.
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }

            // Set RightToLeft property for buttons
            foreach (var control in panelContainer.Controls)
            {
                if (control is Button button)
                {
                    // This runs before FormMain_Load adds the supplier or insurance copies, and
                    // CopyControl copies RightToLeft, so the copies take the switched value.
                    button.RightToLeft = RightToLeft.Yes;
                }
            }

            //Reverse buttons in sideMenu
            foreach (var control in panelMenu.Controls)
            {
                if (control is Button button)
                {
                    button.TextAlign = ContentAlignment.MiddleLeft;
                    button.ImageAlign = ContentAlignment.MiddleRight;
                }
            }

            // Set Dock property for panels
            foreach (var control in panelTabs.Controls)
            {
                if (control is Panel panel)
                {
                    // Docking the tab panels left instead of right reverses their on-screen order.
                    panel.Dock = DockStyle.Left;
                }
            }
        }
    }
    #endregion Helpers
}
