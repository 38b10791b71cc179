/*
 * Shows one accident record in a Windows Forms window: its detail fields, the photo and video
 * thumbnails kept on local disk, and a count of attached documents. The constructor reads the
 * record dictionary and the current user's stored settings. The Load handler translates and styles
 * the controls, hides panels that don't apply to the user type, and creates the accident's local
 * photo and video folders. It then shows what is already on disk and syncs it with the cloud: the
 * photo pull is awaited, and the docs and videos pulls follow on the thread pool. The three pulls
 * take turns through three shared boolean flags, and their control updates from worker threads go
 * through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using File = System.IO.File;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {
        public bool ContentEdited = false;
        private List<String> fileNames = new List<string>();
        private List<String> elements = new List<string>();
        private string photosDirPath;
        private string videosDirPath;
        /// <summary>
        /// Set from the number of files in the accident's local docs folder by
        /// updateAttachedFilesCount, which keeps the previous value when that folder does not
        /// exist.
        /// </summary>
        private int attachedFilesCount = 0;
        private List<string> sourceFilesPaths;
        Dictionary<string, string> accidentDetails;
        List<Adjuster> availableAdjusters;
        PrintDocument printDoc;
        PrintPreviewDialog printPreview;
        int ElementCounter = 0;
        int page = 0;
        Adjuster selectedAdjuster;
        FileInfo[] photos, videos;
        List<string> photosRealNames;
        bool selectAllClicked;
        string accidentId;
        string accidentStatus = "";
        /// <summary>
        /// Field initializers run before the constructor body, so this ID is ready when the
        /// constructor looks up currentSettings.usersDict[currentUserID]; a user missing from that
        /// dictionary makes the indexer throw KeyNotFoundException there and in the Load handler.
        /// </summary>
        string currentUserID = DataBase.GetUserID();
        string mailSignature = "";
        private readonly string uniqueID;
        /// <summary>
        /// These three flags are read and written by thread-pool tasks. Each pull waits while the
        /// other two flags are set, then sets its own and clears it when it finishes or throws, so
        /// the pulls normally run one after another.
        /// </summary>
        private bool photosPullingInProgress = false;
        private bool docsPullingInProgress = false;
        private bool videosPullingInProgress = false;
        private long selectedFilesSizeKB;
        private UserData currentSettings;
        private UserType userType;
        private UiType uiType;
        MailMethod mailMethod;
        MailLang mailLang;
        private List<string> sentFilesNames;
        private List<string> copiedFilesNames;
        private Dictionary<string, string> snifimDict;
        MesiraItem loadedMesira;
        /// <summary>
        /// Created in the constructor, so one token source belongs to each form instance.
        /// </summary>
        private CancellationTokenSource _cts;
        private Task _sendMailTask;
        private Task _syncTask;
        /// <summary>
        /// Created visible in the constructor, so the tray icon appears as soon as the form is
        /// constructed.
        /// </summary>
        private NotifyIcon notifyIcon;
        private int f6Clicks;
        private int f7Clicks;
        private bool rightToLeft;
        private List<Part> parts;
        private bool tenderOpened;
        private string tenderId;
        private DateTimePicker hiddenDatePicker;
        private TextBox currentTextBoxBeingEdited;

        /// <summary>
        /// Maps the translated text shown in comboBoxRepKind back to its untranslated key. AddItem
        /// fills it, and two keys that translate to the same text leave only the later key in the
        /// map.
        /// </summary>
        private readonly Dictionary<string, string> displayToKeyMap = new Dictionary<string, string>();
        /// <summary>
        /// Static with a single slot, so it is shared by every instance of this form; PullNewImages
        /// uses its own local five-slot semaphore instead.
        /// </summary>
        static SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);

        private IContainer components;
        private ImageList itemsList;
        private Button buttonCopy;
        private Button buttonSendToMail;
        private Button buttonAttach;
        private Button buttoncopyToTemp;
        private OpenFileDialog openFileDialog1;
        private PictureBox openTempFolderButton;
        private PictureBox deletePhotosButton;
        private PictureBox PrintButton;
        private ColorDialog colorDialog1;
        private Button buttonShowFiles;
        private Button buttonSelectAll;
        private Label labelTotalPhotos;
        private Button buttonMoveToAccident;
        private Label labelPlateNum;
        private Label labelCustomerName;
        private Label labelCarMF;
        private Label labelRepType;
        private Label labelInsCom;
        private Label labelInsAgent;
        private TextBox textBoxPlateNum;
        private TextBox textBoxCustomerName;
        private TextBox textBoxCarMF;
        private TextBox textBoxInsCompany;
        private TextBox textBoxInsAgent;
        private ComboBox comboBoxRepKind;
        private Label labelAdjuster;
        private TextBox textBoxAdjusterName;
        private ProgressBar progressBar1;
        private Label labelCheckingNewImgaes;
        private Label labelMfYear;
        private Panel panelButtons;
        private Button editButton;
        private Button buttonSave;
        private Button buttonDiscard;
        private Label labelphoneNum;
        private Label labelchassisNum;
        private TextBox textBoxMfYear;
        private Label labelKM;
        private TextBox textBoxPhoneNum;
        private TextBox textBoxChassisNum;
        private TextBox textBoxKM;
        private Label labelcheckupLocation;
        private TextBox textBoxCheckupLocation;
        private Label labelNotes;
        private TextBox textBoxNotes;
        private Panel panelStatus;
        private TextBox textBoxAccidentStatus;
        private Label labelStatus;
        private GroupBox groupBoxDetails;
        private ListView listViewThumbnails;
        private Label labelImageSize;
        private PictureBox exportToPdfButton;
        private Panel panel1;
        private Panel panel2;
        private Button buttonZoomIn;
        private Button buttonZoomOut;
        private Button buttonSync;
        private Panel panel3;
        private Panel panelBelowButtons;
        private Panel panel5;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panelPlateNum;
        private Panel panelCustomerName;
        private Panel panelCarMF;
        private Panel panelRepType;
        private Panel panelInsCom;
        private Panel panelInsAgent;
        private Panel panelAppraiser;
        private Panel panelYearMF;
        private Panel panelPhoneNum;
        private Panel panelChassisNum;
        private Panel panelKM;
        private Panel panelCheckupLocation;
        private Panel panelNotes;
        private Panel panelTicketNum;
        private TextBox textBoxTicketNum;
        private Label labelTicket;
        private Panel panelMail;
        private TextBox textBoxEmail;
        private Label label2;
        private Panel panelSentPhotos;
        private Label labelPhotosSentCnt;
        private Label labelSentItemsCount;
        private Panel panelProgress;
        private Panel panelSnif;
        private ComboBox comboBoxSnif;
        private Label labelSnif;
        private Panel panelMokedNezek;
        private TextBox textBoxMokedNezek;
        private Label labelMokedNezek;
        private Panel panelMesparTviea;
        private TextBox textBoxTviaaNum;
        private Label labelMesparTviea;
        private Panel panel8;
        private TextBox textBoxCreatedByName;
        private Label labelCreatedBy;
        private Panel panelThirdPartyInsurance;
        private TextBox textBoxThirdPartyInsurance;
        private Label labelThirdPartyInsurance;
        private Panel panelThirdPartyCustomer;
        private TextBox textBoxThirdPartyCustomer;
        private Label labelThirdPartyCustomer;
        private Panel panelThirdPartCarNum;
        private TextBox textBoxThirdPartyCarNum;
        private Label labelThirdPartCarNum;
        private Panel panelCarColor;
        private TextBox textBoxCarColor;
        private Label labelCarColor;
        private Panel panel6;
        private Panel panelReplacementCar;
        private Label labelReplacementCarInfo;
        private Label labelReplacementCar;
        private PictureBox pictureBoxShowReplacementCar;
        private Label labelSwitchProgress;
        private Panel panelAccStatus;
        private Button buttonDistribute;
        private Panel panelAccDate;
        private Label labelAccDate;
        private TextBox textAccDate;
        private PictureBox pictureBoxDeleteAccDate;
        private Panel panelCheckDate;
        private TextBox textCheckDate;
        private PictureBox pictureBoxDeleteCheckDate;
        private Label labelcheckupDate;
        private Panel panelPurchaseDate;
        private TextBox textPurchaseDate;
        private PictureBox pictureBoxDeletePurchaseDate;
        private Label labelPurchaseDate;


        /// <summary>
        /// Requires accidentDetails to contain TextKeys.ACC_ID and TextKeys.UNIQUE_ID, or the
        /// dictionary indexer throws. Control-dependent work such as updateAttachedFilesCount,
        /// which writes buttonShowFiles.Text, has to come after InitializeComponent. The mail
        /// method defaults to Outlook and the mail language to AskAlways, and each is replaced only
        /// when the user's settings hold a value. That value must unbox to the enum, as a boxed
        /// enum or its underlying integer type, or the cast throws InvalidCastException.
        /// </summary>
        public AccidentsDetailsForm(Dictionary<string, string> accidentDetails, UiType uiType = UiType.none, Dictionary<string, string> snifimList = null)
        {
            InitializeComponent();
            // Lets form-level key handlers see key presses before the focused control does.
            this.KeyPreview = true;
            this.accidentDetails = accidentDetails;
            this.accidentId = this.accidentDetails[TextKeys.ACC_ID];
            uniqueID = this.accidentDetails[TextKeys.UNIQUE_ID];
            _cts = new CancellationTokenSource();
            // Runs here so the documents button shows the local count before any cloud pull has
            // run.
            updateAttachedFilesCount();
            availableAdjusters = DataBase.GetAdjustersFromDisk();
            userType = DataBase.GetUserType();
            sentFilesNames = new List<string>();
            copiedFilesNames = new List<string>();

            currentSettings = Settings.LoadUserData();
            this.uiType = uiType;
            snifimDict = snifimList;
            object tmp;
            mailMethod = MailMethod.Outlook;
            if (currentSettings.usersDict[currentUserID].TryGetValue("MailMethod", out tmp))
            {
                mailMethod = (MailMethod)tmp;
            }
            tmp = null;
            mailLang = MailLang.AskAlways;
            if (currentSettings.usersDict[currentUserID].TryGetValue("MailLang", out tmp))
            {
                mailLang = (MailLang)tmp;
            }
            notifyIcon = new NotifyIcon
            {
                Icon = SystemIcons.Information, // optional icon
                Visible = true
            };
        }

        /// <summary>
        /// Handler is async void, so an exception thrown after the first await is not returned to
        /// any caller. Order matters: controls are translated and styled first, and the
        /// per-accident folders are created before LoadThumbnails reads them. Thumbnails from disk
        /// appear before the network pull, and the awaited photo pull finishes before PullNewDocs
        /// and the videos pull are started.
        /// </summary>
        private async void AccidentsDetailsForm_Load(object sender, EventArgs e)
        {
            #region Translation
            Translator.TranslateFormControls(this.Controls);
            // Any language key that does not contain "en" counts as right-to-left. For example,
            // "he" gives true and "en-US" gives false.
            rightToLeft = !Translator.langKey.ToLower().Contains("en");
            SwitchToLeft2Right();
            // Customize ListView Thumbnails color
            if (currentSettings.usersDict[currentUserID].TryGetValue("ThumbnailsBackground", out object tmp))
            {
                // The stored value is parsed as an HTML-style color, such as "#202020" or a named
                // color like "Black".
                listViewThumbnails.BackColor = ColorTranslator.FromHtml(tmp.ToString());
            }
            if (currentSettings.usersDict[currentUserID].TryGetValue("ThumbnailsForeColor", out tmp))
            {
                listViewThumbnails.ForeColor = ColorTranslator.FromHtml(tmp.ToString());
            }
            // Appraisers get a different caption for the accident date. HidePanels leaves this
            // label alone for them, so the caption stays.
            if (userType == UserType.appraiser)
            {
                labelAccDate.Text = Translator.loadedLangJson["ACC_DATE_ADJ"][Translator.langKey];
            }
            // Translate Tender Distribution Companies
            AddItem("PRIVATE");
            AddItem("COMPANY");
            AddItem("POLICY_ACTIVATION");
            AddItem("THIRD_PARTY");
            AddItem("PROPERTY_TAX");
            AddItem("CLIENT_PAYMENT");
            AddItem("REPAIR_RETURN");
            // Hide Tender button
            if (userType == UserType.insurance)
            {
                buttonDistribute.Visible = true;
            }
            else
            {
                buttonDistribute.Visible = false;
            }

            // Initialize Gui Styling components
            InitializeDatePickers();
            // Each button in the two button panels, and buttonSelectAll and buttonDistribute, must
            // already have an Image, because each one is rebuilt from its current image.
            AdaptIconsSize();
            // Runs before FillTextBoxes, so panel visibility is set by user type before the values
            // are filled in.
            HidePanels();
            FillTextBoxes();
            AdaptTextboxesText();
            InitializeOpenFileDialog();
            // This paint handler draws the button. The tender check further down calls Invalidate,
            // so the button is painted again after tenderOpened is known.
            buttonDistribute.Paint += buttonDistribute_Paint;
            #endregion
            // watch and download if needed from cloud.
            panelProgress.Left = this.listViewThumbnails.Left + this.listViewThumbnails.Width / 2 - this.panelProgress.Width / 2;
            panelProgress.Top = listViewThumbnails.Top + listViewThumbnails.Height / 2 - panelProgress.Height / 2;
            if (!Directory.Exists(Paths.PHOTOS_DIR_NAME))
            {
                Directory.CreateDirectory(Paths.PHOTOS_DIR_NAME);
            }
            // Both folders are named by the accident ID, so each accident keeps its own photos and
            // videos under the shared roots.
            photosDirPath = Path.Combine(Paths.PHOTOS_DIR_NAME, accidentId);
            videosDirPath = Path.Combine(Paths.VIDEOS_DIR_NAME, accidentId);
            if (!Directory.Exists(photosDirPath))
            {
                Directory.CreateDirectory(photosDirPath);
            }
            if (!Directory.Exists(videosDirPath))
            {
                Directory.CreateDirectory(videosDirPath);
            }
            // Shows the files already on disk right away, before any network work starts.
            LoadThumbnails(false);
            // Awaited, so PullNewDocs and the videos pull are only started once the photo pull has
            // returned, whether it succeeded or failed.
            await PullNewImages();
            PullNewDocs();
            _ = Task.Run(() => PullVideosAsync());
            //Check Tender
            _ = Task.Run(async () =>
            {
                tenderId = await DataBase.GetTenderDocumentIdByAccidentId(accidentId);
                tenderOpened = tenderId != null;
                buttonDistribute.Invalidate();
            });
        }

        /// <summary>
        /// Adds the translated text for a key to the repair-kind combo box and records which key it
        /// came from.
        /// </summary>
        private void AddItem(string key)
        {
            var display = Translator.GetText(key);
            comboBoxRepKind.Items.Add(display);
            displayToKeyMap[display] = key;
        }

        /// <summary>
        /// Waits for the docs and videos pulls, connects, and lists every cloud object for the
        /// accident. Objects under docs or videos are skipped. Each remaining object is deleted
        /// locally when its metadata marks it deleted, and otherwise downloaded, with at most five
        /// handled at once. The progress bar and status label are then hidden, and the thumbnails
        /// are reloaded only if a local file changed. Any exception is logged and clears the photos
        /// flag.
        /// </summary>
        private async Task PullNewImages(int delayStartingMs = 100)
        {
            try
            {
                while (docsPullingInProgress || videosPullingInProgress)
                {
                    await Task.Delay(100);
                }
                photosPullingInProgress = true;
                DataBase.Connect();
                DataBase.InitDataBucket();

                // The delay comes after the connection setup and before the first status message,
                // so callers can hold back the start of the pull by delayStartingMs milliseconds,
                // 100 by default.
                await Task.Delay(delayStartingMs);

                bool photosUpdated = false;

                updateStatusLabel(Messages.CHECKING_NEW_IMAGES);

                // When called from the Load handler the code is back on the UI thread after the
                // await, so the direct branch runs; the BeginInvoke branch covers calls from
                // worker threads.
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() =>
                    {
                        progressBar1.Visible = true;
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        progressBar1.Value = 0;
                    }));
                }
                else
                {
                    progressBar1.Visible = true;
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    progressBar1.Value = 0;
                }


                var files = DataBase.GetListCouldFiles(accidentId);
                // The total includes docs and videos objects, and these are not counted as
                // processed, so the bar can end below 100 when such objects exist.
                int totalFiles = files.Count;
                int photosCnt = files.Count;
                int delPhotos = 0;
                int fileCntr = 0;

                updateStatusLabel(Messages.PULLING_IMAGES);

                // At most five of the tasks below work on a file at the same time; the rest wait
                // at WaitAsync.
                SemaphoreSlim semaphore = new SemaphoreSlim(5);
                var tasks = new List<Task>();

                foreach (var file in files)
                {
                    // Names are lowercased first, so any object whose name contains "docs" or
                    // "videos" anywhere is left to PullNewDocs and PullVideosAsync.
                    if (file.Name.ToLower().Contains(Paths.DOCS_DIR_NAME))
                    {
                        photosCnt--;
                        continue;
                    }
                    if (file.Name.ToLower().Contains(Paths.VIDEOS_DIR_NAME))
                    {
                        photosCnt--;
                        continue;
                    }
                    bool isDeleted = false;
                    try
                    {
                        // The deleted flag is true unless the metadata value equals "false" in any
                        // letter case: "False" gives false, while "true" or "" give true. When the
                        // lookup throws, the warning is logged and isDeleted stays false, so the
                        // object is downloaded.
                        isDeleted = file.Metadata["isDeletedPhoto"].ToString().ToLower().Equals("false") ? false : true;
                    }
                    catch (Exception e)
                    {
                        Logger.Warning($"Querying {file.Name} MD Failed on {e.Message}");
                    }

                    // A foreach variable is new on each pass, so every task captures its own file
                    // and isDeleted value.
                    tasks.Add(Task.Run(async () =>
                    {
                        await semaphore.WaitAsync();
                        try
                        {
                            // Interlocked keeps the shared count right while several tasks add to
                            // it at once; the count drives the progress percentage.
                            Interlocked.Increment(ref fileCntr);

                            if (isDeleted)
                            {
                                Interlocked.Increment(ref delPhotos);
                                // Path.GetFileName keeps only the part after the last separator,
                                // so the local copy sits flat inside the accident's photo folder.
                                var path = Path.Combine(Paths.PHOTOS_DIR_NAME, accidentId, Path.GetFileName(file.Name));
                                if (File.Exists(path))
                                {
                                    Logger.Debug($"Deleting local photo from: {path}");
                                    File.Delete(path);
                                    photosUpdated = true;
                                }
                                Interlocked.Decrement(ref photosCnt);
                                //Update progress
                                int newVal = (int)((float)fileCntr / (float)totalFiles * 100);
                                if (progressBar1.InvokeRequired)
                                {
                                    progressBar1.BeginInvoke(new Action(() => { progressBar1.Value = Math.Min(newVal, progressBar1.Maximum); }));
                                }
                                else
                                {
                                    progressBar1.Value = Math.Min(newVal, progressBar1.Maximum);
                                }
                                // Returning inside the try still runs the finally block, so the
                                // semaphore slot is released for deleted photos too.
                                return;
                            }

                            //Update progress
                            int newVal2 = (int)((float)fileCntr / (float)totalFiles * 100);
                            if (progressBar1.InvokeRequired)
                            {
                                progressBar1.BeginInvoke(new Action(() => { progressBar1.Value = Math.Min(newVal2, progressBar1.Maximum); }));
                            }
                            else
                            {
                                progressBar1.Value = Math.Min(newVal2, progressBar1.Maximum);
                            }

                            // The boolean result reports whether the local copy changed; any true
                            // result makes the thumbnails reload after all tasks end.
                            var isUpdate = DataBase.DownloadFile(file.Name, "photos\\" + accidentId, true);
                            photosUpdated = (isUpdate) ? true : photosUpdated;
                            Interlocked.Decrement(ref photosCnt);
                        }
                        catch (Exception e)
                        {
                            Logger.Error($"Error processing {file.Name}: {e.Message}");
                            return;
                        }
                        finally
                        {
                            semaphore.Release();
                        }
                    }));
                }

                // Waits until every per-file task has finished before the UI is reset.
                await Task.WhenAll(tasks);
                if (progressBar1.InvokeRequired)
                {
                    // The 50 ms sleep runs on the UI thread, just before the bar is hidden.
                    progressBar1.BeginInvoke(new Action(() => { Thread.Sleep(50); progressBar1.Visible = false; }));
                }
                else
                {
                    Thread.Sleep(50);
                    progressBar1.Visible = false;
                }
                if (panelProgress.InvokeRequired)
                {
                    panelProgress.BeginInvoke(new Action(() => { panelProgress.Visible = false; }));
                }
                else
                {
                    panelProgress.Visible = false;
                }

                // BeginInvoke can be called from any thread once the control has a handle, so this
                // call needs no InvokeRequired check.
                labelCheckingNewImgaes.BeginInvoke(new Action(() => { labelCheckingNewImgaes.Visible = false; }));

                // The thumbnails are rebuilt only when at least one local photo was deleted or
                // downloaded.
                if (photosUpdated)
                {
                    LoadThumbnails(false);
                }
                // Cleared after the thumbnail reload, so the waiting docs and videos pulls start
                // only once the photo list is up to date.
                photosPullingInProgress = false;
                Logger.Debug($"Download process completed for all missing files.");
            }
            catch (Exception e)
            {
                // Control calls made after the form closes throw while the pull is still running.
                // They land here and are logged, and the flag is cleared so the docs and videos
                // pulls still run.
                photosPullingInProgress = false;
                Logger.Warning("PullNewImages crashes on: " + e.Message + " - could be due to closing form before completion");
                return;
            }
        }

        /// <summary>
        /// Same flow as PullNewImages, but it is started on the thread pool and returns at once,
        /// and it handles files one at a time with no per-file task.
        /// </summary>
        private void PullNewImages_old(int delayStartingMs = 100)
        {
            _ = Task.Run(async () =>
            {
                while (docsPullingInProgress || videosPullingInProgress)
                {
                    await Task.Delay(100);
                }

                photosPullingInProgress = true;
                DataBase.Connect();
                DataBase.InitDataBucket();
                await Task.Delay(delayStartingMs);
                bool photosUpdated = false;
                updateStatusLabel(Messages.CHECKING_NEW_IMAGES);
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() => { progressBar1.Visible = true; progressBar1.Style = ProgressBarStyle.Blocks; progressBar1.Value = 0; }));
                }
                else
                {
                    progressBar1.Visible = true;
                    progressBar1.Style = ProgressBarStyle.Blocks;
                    progressBar1.Value = 0;
                }

                var files = DataBase.GetListCouldFiles(accidentId);
                int totalFiles = files.Count;
                int photosCnt = files.Count;

                int delPhotos = 0;
                int fileCntr = 0;
                updateStatusLabel(Messages.PULLING_IMAGES);
                foreach (var file in files)
                {
                    if (file.Name.ToLower().Contains(Paths.DOCS_DIR_NAME))
                    {
                        photosCnt--;
                        continue;
                    }
                    if (file.Name.ToLower().Contains(Paths.VIDEOS_DIR_NAME))
                    {
                        photosCnt--;
                        continue;
                    }
                    bool isDeleted = false;
                    try
                    {
                        // bool.Parse accepts "true" or "false" in any letter case. Any other value
                        // throws, and the catch below leaves isDeleted false.
                        isDeleted = bool.Parse(file.Metadata["isDeletedPhoto"].ToString()) ? true : false;
                    }
                    catch (Exception e)
                    {
                        Logger.Warning($"Querying {file.Name} MD Failed on {e.Message}");
                    }
                    fileCntr++;
                    if (isDeleted == true)
                    {
                        delPhotos++;
                        var path = Path.Combine(Paths.PHOTOS_DIR_NAME, accidentId, Path.GetFileName(file.Name));
                        if (File.Exists(path))
                        {
                            Logger.Debug($"Deleting local photo from: {path}");
                            File.Delete(path);
                            photosUpdated = true;
                        }
                        photosCnt -= 1;
                        continue;
                    }
                    Logger.Debug($"Downloading photo completed for {file.Name} to " + Path.Combine(Paths.PHOTOS_DIR_NAME, accidentId, file.Name));
                    // In this version the bar only advances for downloaded files; deleted ones
                    // raise fileCntr without updating the bar.
                    int newVal = (int)((float)fileCntr / (float)totalFiles * 100);

                    if (progressBar1.InvokeRequired)
                    {
                        progressBar1.BeginInvoke(new Action(() => progressBar1.Value = Math.Min(newVal, progressBar1.Maximum)));
                    }
                    else
                    {
                        progressBar1.Value = Math.Min(newVal, progressBar1.Maximum);
                    }

                    var isUpdate = DataBase.DownloadFile(file.Name, Path.Combine(Paths.PHOTOS_DIR_NAME, accidentId), true);
                    photosUpdated = (isUpdate) ? true : photosUpdated;
                    photosCnt -= 1;
                }

                if (progressBar1.InvokeRequired)
                {
                    progressBar1.BeginInvoke(new Action(() => { Thread.Sleep(50); progressBar1.Visible = false; }));
                }
                else
                {
                    Thread.Sleep(50);
                    progressBar1.Visible = false;
                }
                if (panelProgress.InvokeRequired)
                {
                    panelProgress.BeginInvoke(new Action(() => { panelProgress.Visible = false; }));
                }
                else
                {
                    panelProgress.Visible = false;
                }
                labelCheckingNewImgaes.BeginInvoke(new Action(() => labelCheckingNewImgaes.Visible = false));

                if (photosUpdated)
                {
                    LoadThumbnails(false);
                }
                photosPullingInProgress = false;
                Logger.Debug($"Download process completed for all missing files.");
            });

        }


        /// <summary>
        /// Returns at once, and the pull runs on the thread pool after the photo and video pulls
        /// finish. With triggerSync, a sync runs once the docs are down.
        /// </summary>
        private void PullNewDocs(bool triggerSync = false)
        {
            _ = Task.Run(async () =>
            {
                while (photosPullingInProgress || videosPullingInProgress)
                {
                    await Task.Delay(100);
                }
                docsPullingInProgress = true;
                try
                {
                    bool docUpdated = false;

                    // The listing is requested for the docs folder, and the name check below keeps
                    // only objects whose lowercased name contains the docs folder name.
                    var files = DataBase.GetListCouldFiles(accidentId, Paths.DOCS_DIR_NAME);
                    foreach (var file in files)
                    {
                        if (!file.Name.ToLower().Contains(Paths.DOCS_DIR_NAME))
                        {
                            continue;
                        }

                        // The accident's docs folder is created only when at least one matching
                        // object exists.
                        if (!Directory.Exists(Path.Combine(Paths.DOCS_DIR_NAME, accidentId)))
                        {
                            Directory.CreateDirectory(Path.Combine(Paths.DOCS_DIR_NAME, accidentId));
                        }

                        bool isUpdate = DataBase.DownloadFile(file.Name, Path.Combine(Paths.DOCS_DIR_NAME, accidentId), true, pullFromDocs: true);
                        docUpdated = (isUpdate) ? true : docUpdated;
                    }

                    // Refreshes the count on the documents button only when a download changed a
                    // local file.
                    if (docUpdated == true)
                    {
                        updateAttachedFilesCount();
                    }
                    if (triggerSync)
                    {
                        // The sync is started but not awaited, so the flag below is cleared while
                        // the sync may still be running.
                        _ = RunSync("After pulling from the cloud");
                    }
                    docsPullingInProgress = false;
                    Logger.Debug($"Download Docs process completed for all missing files.");
                }
                catch (Exception e)
                {
                    // Without this the flag stays set and the other pulls wait for it forever.
                    docsPullingInProgress = false;
                    Logger.Warning("PullNewDocs crashes on: " + e.Message);
                }
            });
        }

        /// <summary>
        /// Follows the same steps as PullNewDocs for the accident's videos folder, waiting on the
        /// photos and docs flags. When any video changes locally it reloads the thumbnail list, and
        /// with triggerSync it starts a sync afterwards without awaiting it.
        /// </summary>
        private void PullNewVideos(bool triggerSync = false)
        {
            _ = Task.Run(async () =>
            {
                while (photosPullingInProgress || docsPullingInProgress)
                {
                    await Task.Delay(100);
                }
                videosPullingInProgress = true;
                try
                {
                    bool videosUpdated = false;
                    string targetPath = Path.Combine(Paths.VIDEOS_DIR_NAME, accidentId);
                    var files = DataBase.GetListCouldFiles(accidentId, Paths.VIDEOS_DIR_NAME);
                    foreach (var file in files)
                    {
                        if (!file.Name.ToLower().Contains(Paths.VIDEOS_DIR_NAME))
                        {
                            continue;
                        }
                        if (!Directory.Exists(targetPath))
                        {
                            Directory.CreateDirectory(targetPath);
                        }
                        bool isUpdate = DataBase.DownloadFile(file.Name, targetPath, true, pullFromVideos: true);
                        videosUpdated = (isUpdate) ? true : videosUpdated;
                    }

                    if (videosUpdated == true)
                    {
                        LoadThumbnails(false);
                    }
                    if (triggerSync)
                    {
                        _ = RunSync("After pulling from the cloud");
                    }
                    videosPullingInProgress = false;
                    Logger.Debug($"Download Videos process completed for all missing files.");
                }
                catch (Exception e)
                {
                    // Without this the flag stays set and the other pulls wait for it forever.
                    videosPullingInProgress = false;
                    Logger.Warning("PullNewVideos crashes on: " + e.Message);
                }
            });
        }


        /// <summary>
        /// Every update goes through BeginInvoke, so the method can be called from any thread once
        /// the controls have handles. The changes are queued and shown when the UI thread processes
        /// them.
        /// </summary>
        private void updateStatusLabel(string msg)
        {
            panelProgress.BeginInvoke(new Action(() => panelProgress.Visible = true));
            labelCheckingNewImgaes.BeginInvoke(new Action(() =>
            {
                labelCheckingNewImgaes.Visible = true;
                labelCheckingNewImgaes.Text = msg;
            }));
        }

        /// <summary>
        /// Resizes each button image to a square 70% of its button's height. For example, a
        /// 40-pixel-high button gets a 28 by 28 image. Only direct Button children of
        /// panelBelowButtons and panelButtons, plus buttonSelectAll and buttonDistribute, are
        /// resized.
        /// </summary>
        private void AdaptIconsSize()
        {
            var size = (int)(buttonSelectAll.Height * 0.7);
            buttonSelectAll.Image = new Bitmap(buttonSelectAll.Image, new Size(size, size));
            buttonDistribute.Image = new Bitmap(buttonDistribute.Image, new Size(size, size));

            foreach (var control in panelBelowButtons.Controls)
            {
                if (control is Button)
                {
                    Button b = (Button)control;
                    var s = (int)(b.Height * 0.7);
                    b.Image = new Bitmap(b.Image, new Size(s, s));
                }

            }
            foreach (var control in panelButtons.Controls)
            {
                if (control is Button)
                {
                    Button b = (Button)control;
                    var s = (int)(b.Height * 0.7);
                    b.Image = new Bitmap(b.Image, new Size(s, s));
                }
            }

        }

        /// <summary>
        /// Hides the field panels that don't apply to the current user type, and the sent-photos
        /// panel when mail is turned off. Then it sets the replacement-car panel and shows the
        /// branch panel only when branches are supported. For mekhonaot users, uiType none hides
        /// the mail panel, and any other uiType hides the ticket panel instead; each case also sets
        /// its own date caption.
        /// </summary>
        private void HidePanels()
        {
            if (mailMethod == MailMethod.None)
            {
                panelSentPhotos.Visible = false;
            }
            if (userType == UserType.mekhonaot)
            {
                panelCheckDate.Visible = false;
                panelCheckupLocation.Visible = false;
                panelAppraiser.Visible = false;
                panelRepType.Visible = false;
                panelInsCom.Visible = false;
                panelInsAgent.Visible = false;
                panelMokedNezek.Visible = false;
                panelMesparTviea.Visible = false;
                if (uiType == UiType.none)
                {
                    panelMail.Visible = false;
                    labelAccDate.Text = TextKeys.TVEAA_DATE;
                }
                else
                {
                    panelTicketNum.Visible = false;
                    labelAccDate.Text = TextKeys.RECEIVE_DATE;
                }

            }
            else if (userType == UserType.appraiser)
            {
                panelPurchaseDate.Visible = false;
                panelTicketNum.Visible = false;
                panelMail.Visible = false;
                panelAppraiser.Visible = false;
            }
            else if (userType == UserType.insurance)
            {
                panelTicketNum.Visible = false;
                panelCheckDate.Visible = false;
                panelPurchaseDate.Visible = false;
                panelMail.Visible = false;
                panelCheckupLocation.Visible = false;
                panelMokedNezek.Visible = false;
                panelMesparTviea.Visible = false;

            }
            updateMesiraInfo();
            panelSnif.Visible = currentSettings.SupportSnifim;
        }

        /// <summary>
        /// The replacement-car panel is hidden first and shown only when every step succeeds: car
        /// pool support is on, the record has a mesira ID, that mesira is found on disk, and its
        /// car is in the replacement-car list. Each failed step logs the reason and leaves the
        /// panel hidden. The stored support value must be a boxed bool for the cast to work.
        /// </summary>
        private void updateMesiraInfo()
        {
            panelReplacementCar.Visible = false;
            if (currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("SupportCarPool", out object carPoolSupport) && carPoolSupport != null && (bool)carPoolSupport)
            {
                // The indexer throws if the record has no MESIRA_ID key; a null or empty value
                // hides the panel.
                var mesiraID = this.accidentDetails[TextKeys.MESIRA_ID];
                if (mesiraID == null || mesiraID == "")
                {
                    Logger.Debug("Hiding panelReplacementCar since mesiraID is empty");
                    return;
                }
                List<MesiraItem> mesirot = DataBase.GetMesirotFromDisk();
                if (mesirot == null || mesirot.Count == 0)
                {
                    Logger.Debug("Hiding panelReplacementCar since mesirot list is empty or null");
                    return;
                }
                List<CarItem> cars = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.ByAvailablelity);
                if (cars == null || cars.Count == 0)
                {
                    Logger.Debug("Hiding panelReplacementCar since cars list is empty or null");
                    return;
                }
                // When several mesirot share the ID, the first one in the loaded list is used.
                loadedMesira = mesirot.Where(m => m.id == mesiraID).FirstOrDefault();
                if (loadedMesira == null)
                {
                    Logger.Debug("Hiding panelReplacementCar since loadedMesira is null");
                    return;
                }

                var wantedCar = cars.Where(c => c.carID == loadedMesira.carID).FirstOrDefault();
                if (wantedCar != null)
                {
                    // For example, a car with manufacturer M and plate 1234567 is shown as "M",
                    // then the TextKeys.NUM text, a colon and "1234567".
                    labelReplacementCarInfo.Text = $"{wantedCar.carManufacturer} {TextKeys.NUM}: {wantedCar.plateNumber}";
                    panelReplacementCar.Visible = true;
                }
                else
                {
                    Logger.Warning("wantedCar is Null -> Hiding Mesira info");
                }
            }

        }

        /// <summary>
        /// Counts only the files directly inside the accident's docs folder, since
        /// Directory.GetFiles does not search subfolders, and writes the count onto the documents
        /// button. For example, three files show as the Documents text followed by " (3)". A
        /// missing folder leaves the previous count in place.
        /// </summary>
        private void updateAttachedFilesCount()
        {
            var dir = Path.Combine(Paths.DOCS_DIR_NAME, accidentId);
            if (Directory.Exists(dir))
            {
                attachedFilesCount = Directory.GetFiles(dir).Count();
            }
            buttonShowFiles.Text = TextKeys.Documents + $" ({attachedFilesCount})";
        }

        /// <summary>
        /// Shows the photo count with an orange-red background when it is zero and a pale green one
        /// otherwise. All changes are queued through BeginInvoke, so the method can be called from
        /// worker threads.
        /// </summary>
        private void updatePhotosCountLabel(int num)
        {
            labelTotalPhotos.BeginInvoke(new Action(() => labelTotalPhotos.Text = Messages.LABEL_PHOTOS_CNT_PREFIX + num.ToString()));

            if (num == 0)
            {
                labelTotalPhotos.BeginInvoke(new Action(() => { labelTotalPhotos.BackColor = Color.OrangeRed; labelTotalPhotos.ForeColor = Color.Black; }));
                return;
            }

            labelTotalPhotos.BeginInvoke(new Action(() => { labelTotalPhotos.BackColor = Color.PaleGreen; labelTotalPhotos.ForeColor = Color.Black; }));

        }
        /// <summary>
        /// The image filter matches only the BMP, JPG, GIF and JPEG extensions; other files can be
        /// picked through the "All files" entry. Multiselect allows several files to be chosen at
        /// once.
        /// </summary>
        private void InitializeOpenFileDialog()
        {
            openFileDialog1.Filter = "Images (*.BMP;*.JPG;*.GIF;*.JPEG)|*.BMP;*.JPG;*.GIF;*.JPEG|All files (*.*)|*.*";
            openFileDialog1.Multiselect = true;
            openFileDialog1.Title = "My Image Browser";
        }

        /// <summary>
        /// Only mekhonaot users get different text on the move-to-accident button; other user types
        /// keep the text the button already has.
        /// </summary>
        private void AdaptTextboxesText()
        {
            if (userType == UserType.mekhonaot)
            {
                buttonMoveToAccident.Text = TextKeys.MOVE_ACC;
            }
        }
    }

}
