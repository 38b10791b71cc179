/*
 * Searches locally stored accident records and lists them in a grid, where a user can open, delete
 * or, in Move mode, receive photos into one. In the carPool and rental UI types it lists vehicle
 * hand-over (mesira) records instead. The constructor loads user settings and wires watermark
 * hints; Load relabels controls per uiType, mirrors the layout for English, binds an empty column
 * layout and, in Search mode, starts a background sync. Searches and View All read combo boxes on
 * the UI thread, query DataBase on worker tasks, and hand results back to the grid through Invoke
 * or BeginInvoke. Double-click and delete find the chosen record by the serial in column 0 within
 * loadedAccidents or loadedMserot, so those lists must match what the grid shows. lastSync
 * throttles syncs across Load, View All and the sync button, and the zoom buttons save grid or
 * search-panel font sizes in the user settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace QuaraNor
{
    public partial class LocateAccidentForm : Form
    {
        /// <summary>
        /// formMode defaults to Search; photosToMovePath matters only in Move mode, where
        /// double-clicking an accident moves those files into it. Settings are loaded and the two
        /// lists are created before InitializeComponent, because SetTextBoxesHints fills
        /// allTextBoxes and needs both the list and the designer controls to exist.
        /// </summary>
        public LocateAccidentForm(General.Operation formMode = General.Operation.Search, List<string> photosToMovePath = null, UiType uiType = UiType.none)
        {
            currentSettings = Settings.LoadUserData();
            photosToMovePaths = photosToMovePath;
            this.formMode = formMode;
            headerClicked = false;
            allTextBoxes = new List<TextBox>();
            toBeChecked = new List<string>();
            InitializeComponent();
            // Translation runs after InitializeComponent so it replaces the designer's texts
            // rather than being overwritten by them.
            Translator.TranslateFormControls(Controls);
            this.Text = Translator.GetText(this.Name);
            // Kept for FillGridView, which turns each accident's AppraiserName into a display name
            // through DataBase.GetAdjusterByID.
            availableAdjusters = DataBase.GetAdjustersFromDisk();
            SetTextBoxesHints();
            // allTextBoxes holds the boxes just registered by SetTextBoxesHints, so pressing Enter
            // in any hinted search box runs the same search as the search button.
            foreach (var tb in allTextBoxes)
            {
                tb.KeyDown += tb_KeyDown;
            }

            // userType picks the row layout in FillGridView and the column set in
            // InitDataGridView(DataTable), while uiType picks labels and the initial column set;
            // both must agree for cell positions to line up.
            userType = DataBase.GetUserType();
            this.uiType = uiType;
        }

        /// <summary>
        /// This initial list is replaced by whatever the constructor receives, which may be null.
        /// </summary>
        private List<string> photosToMovePaths = new List<string>();
        /// <summary>
        /// Receives the same list as loadedAccidents after each accident search or View All.
        /// </summary>
        private List<AccidentItem> selectedList;
        /// <summary>
        /// Photo directories whose thumbnails HandleThumbnailsDeletation reconciles; the timer tick
        /// does nothing while this is empty.
        /// </summary>
        private List<string> toBeChecked;
        private List<TextBox> allTextBoxes;
        /// <summary>
        /// Result of the last accident search or View All. Double-click and delete look rows up
        /// here by serial, so it has to be the list the grid was filled from.
        /// </summary>
        private List<AccidentItem> loadedAccidents;
        /// <summary>
        /// Same role as loadedAccidents for the carPool and rental UI types.
        /// </summary>
        private List<MesiraItem> loadedMserot;
        private General.Operation formMode;
        private List<Adjuster> availableAdjusters;
        private UserType userType;
        private UserData currentSettings;
        private UiType uiType;
        /// <summary>
        /// Branch code to branch name map, filled asynchronously by InitView. It stays null until
        /// that load finishes, and search, View All and double-click read it from then on.
        /// </summary>
        Dictionary<string,string> loadedSnifim;
        /// <summary>
        /// False while InitView fills comboBoxSnifim, so comboBoxSnifim_SelectedIndexChanged
        /// ignores selections made by code rather than by the user.
        /// </summary>
        private bool firstChangeDone = false;

        /// <summary>
        /// Return in a search box triggers SearchItem; other keys are left to the text box.
        /// </summary>
        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchItem();
            }
        }

        /// <summary>
        /// DataSource is detached before Rows.Clear because WinForms refuses to clear the rows of a
        /// data-bound grid. A failure is logged and shown rather than thrown, so callers carry on.
        /// </summary>
        private void ClearDataGridView()
        {
            try
            {
                Logger.WriteLine("Clearing DataGridView");
                dataGridViewAccResults.DataSource = null;
                dataGridViewAccResults.Rows.Clear();
            }
            catch (Exception ex)
            {
                string errMsg = "Clearing DataGridView Failed On: " + ex.Message;
                Logger.WriteLine(errMsg, Types.LogLevel.ERROR);
                MessageBox.Show(errMsg);
            }
        }

        /// <summary>
        /// Binds an empty DataTable whose columns depend on uiType, so the headers appear before
        /// results arrive. The mesira FillGridView writes into this bound table by position, so for
        /// carPool and rental the column order here must match the nine values it writes.
        /// </summary>
        private void InitDataGridView()
        {

            try
            {
                Logger.WriteLine("Initializing DataGridView");
                ClearDataGridView();
                // Column widths follow the widest cell, header included, each time the data
                // changes.
                dataGridViewAccResults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                DataTable viewTable = new DataTable();
                // Every layout starts with the serial column; double-click and delete read the
                // serial from Cells[0].
                viewTable.Columns.Add(TextKeys.NUM);
                // Garage layout; the branch name and unique ID columns appear only when branches
                // are enabled in the settings.
                if (uiType == UiType.garage)
                {
                    viewTable.Columns.Add(TextKeys.ACC_DATE_GARAGE);
                    viewTable.Columns.Add(TextKeys.CLIENT_NAME);
                    viewTable.Columns.Add(TextKeys.CAR_NUMBER);
                    viewTable.Columns.Add(TextKeys.CAR_MODEL);
                    viewTable.Columns.Add(TextKeys.CREATED_BY_NAME);
                    if (currentSettings.SupportSnifim)
                    {
                        viewTable.Columns.Add(TextKeys.SNIF_NAME);
                        viewTable.Columns.Add(TextKeys.UNIQUE_ID);

                    }

                    viewTable.Columns.Add(TextKeys.INS_AGENT);
                    viewTable.Columns.Add(TextKeys.INS_COMPANY);
                    viewTable.Columns.Add(TextKeys.ADJUSTER_NAME);
                    viewTable.Columns.Add(TextKeys.ACCIDENT_STATUS);
                    // Binding creates one grid column per DataTable column with the same name,
                    // which is what lets the Columns indexer below find the date column by its
                    // TextKeys name.
                    dataGridViewAccResults.DataSource = viewTable;
                    dataGridViewAccResults.Columns[TextKeys.ACC_DATE_GARAGE].DefaultCellStyle.Format = "d/m/yyyy";
                }

                // The second date column's header depends on whether the signed-in user is an
                // appraiser.
                if (uiType == UiType.appraiser)
                {

                    viewTable.Columns.Add(TextKeys.CHECKUP_DATE);
                    viewTable.Columns.Add(userType == UserType.appraiser ? TextKeys.ACC_DATE_ADJ : TextKeys.ACC_DATE_GARAGE);
                    viewTable.Columns.Add(TextKeys.CLIENT_NAME);
                    viewTable.Columns.Add(TextKeys.CAR_NUMBER);
                    viewTable.Columns.Add(TextKeys.CAR_MODEL);
                    viewTable.Columns.Add(TextKeys.INS_AGENT);
                    viewTable.Columns.Add(TextKeys.INS_COMPANY);
                    viewTable.Columns.Add(TextKeys.CREATED_BY_NAME);
                    viewTable.Columns.Add(TextKeys.ACCIDENT_STATUS);
                    dataGridViewAccResults.DataSource = viewTable;
                    dataGridViewAccResults.Columns[TextKeys.CHECKUP_DATE].DefaultCellStyle.Format = "d/m/yyyy";
                }

                // captureBefore layout: receive date and client email come before the shared
                // client and car columns.
                if (uiType == UiType.captureBefore)
                {
                    viewTable.Columns.Add(TextKeys.RECEIVE_DATE);
                    viewTable.Columns.Add(TextKeys.CLIENT_EMAIL);
                    viewTable.Columns.Add(TextKeys.CLIENT_NAME);
                    viewTable.Columns.Add(TextKeys.CAR_NUMBER);
                    viewTable.Columns.Add(TextKeys.CAR_MODEL);
                    if (currentSettings.SupportSnifim)
                    {
                        viewTable.Columns.Add(TextKeys.SNIF_NAME);
                        viewTable.Columns.Add(TextKeys.UNIQUE_ID);
                    }
                    viewTable.Columns.Add(TextKeys.ACCIDENT_STATUS);
                    dataGridViewAccResults.DataSource = viewTable;
                    dataGridViewAccResults.Columns[TextKeys.RECEIVE_DATE].DefaultCellStyle.Format = "d/m/yyyy";
                }

                // Insurance layout, led by the TVEAA date and the ticket number.
                if (uiType == UiType.insurance)
                {

                    viewTable.Columns.Add(TextKeys.TVEAA_DATE);
                    viewTable.Columns.Add(TextKeys.TICKET_NUM);
                    viewTable.Columns.Add(TextKeys.CLIENT_NAME);
                    viewTable.Columns.Add(TextKeys.CAR_NUMBER);
                    viewTable.Columns.Add(TextKeys.CAR_MODEL);
                    if (currentSettings.SupportSnifim)
                    {
                        viewTable.Columns.Add(TextKeys.SNIF_NAME);
                        viewTable.Columns.Add(TextKeys.UNIQUE_ID);
                    }
                    viewTable.Columns.Add(TextKeys.ACCIDENT_STATUS);
                    dataGridViewAccResults.DataSource = viewTable;
                    dataGridViewAccResults.Columns[TextKeys.TVEAA_DATE].DefaultCellStyle.Format = "d/m/yyyy";
                }

                // carPool and rental layout, matching the positional order Serial, plate,
                // manufacturer, mesira date, return date, km before, km after, client name, client
                // email used by FillGridView(List<MesiraItem>).
                if (uiType == UiType.carPool || uiType == UiType.rental)
                {
                    viewTable.Columns.Add(TextKeys.CAR_NUMBER);
                    viewTable.Columns.Add(TextKeys.CAR_MODEL);
                    viewTable.Columns.Add(TextKeys.MESIRA_DATE);
                    viewTable.Columns.Add(TextKeys.RETURN_DATE);
                    viewTable.Columns.Add(TextKeys.KM_BEFORE);
                    viewTable.Columns.Add(TextKeys.KM_AFTER);
                    viewTable.Columns.Add(TextKeys.CLIENT_NAME);
                    viewTable.Columns.Add(TextKeys.CLIENT_EMAIL);
                    dataGridViewAccResults.DataSource = viewTable;
                    dataGridViewAccResults.Columns[TextKeys.MESIRA_DATE].DefaultCellStyle.Format = "d/m/yyyy";
                    dataGridViewAccResults.Columns[TextKeys.RETURN_DATE].DefaultCellStyle.Format = "d/m/yyyy";
                }

            }

            catch (Exception ex)
            {
                // Errors are logged and shown; the grid keeps whatever state it reached before the
                // failure.
                var errMsg = "InitDataGridView Failed On: " + ex.Message;
                Logger.WriteLine(errMsg, Types.LogLevel.ERROR);
                MessageBox.Show(errMsg);
            }
        }

        /// <summary>
        /// Order matters: InitView sets fonts, status items and the branch list; SwitchToLeft2Right
        /// then mirrors docking for English; InitDataGridView binds the empty layout. The delete
        /// handler also calls this method directly with null arguments, which repeats all of it,
        /// including the sync in Search mode.
        /// </summary>
        private void LocateAccidentForm_Load(object sender, EventArgs e)
        {
            this.Text = this.Text + Helper.GetVersion();
            InitView();
            SwitchToLeft2Right();
            InitDataGridView();
            // Each uiType relabels the buttons and count label and hides the search boxes that do
            // not apply to its records.
            if (uiType == UiType.captureBefore)
            {
                this.labelTitle.Text = Messages.LABEL_SEARCH_CAPTURE_BY;
                this.textBoxTicketNum.Visible = false;
                buttonViewAll.Text = TextKeys.ALL_CAPTURES;
                buttonSearch.Text = TextKeys.SEARCH_CAPTURE;
                buttonCreateNew.Text = TextKeys.NEW_CAPTURE;
                labeltemsCount.Text = TextKeys.TEKEM_COUNT;
                textBoxClientEmail.Visible = false;
            }
            else if (uiType == UiType.insurance)
            {
                this.labelTitle.Text = Messages.LABEL_SEARCH_TEPOL_BY;
                buttonViewAll.Text = TextKeys.ALL_TIPOLIM;
                buttonSearch.Text = TextKeys.SEARCH_TVIA;
                buttonCreateNew.Text = TextKeys.NEW_TVIA;
                labeltemsCount.Text = TextKeys.TVEOT_COUNT;
                textBoxClientEmail.Visible = false;
            }
            else if (uiType == UiType.carPool || uiType == UiType.rental)
            {
                this.buttonCreateNew.Visible = false;
                this.textBoxAgentName.Visible = false;
                this.textBoxTicketNum.Visible = false;
                this.textBoxInsCompany.Visible = false;
                this.labelTitle.Text = Messages.LABEL_SEARCH_MSERA_BY;
                buttonViewAll.Text = TextKeys.ALL_MSEROT;
                buttonSearch.Text = TextKeys.SEARCH_MSERA;
                labeltemsCount.Text = TextKeys.MSEROT_COUNT;
            }
            else
            {
                this.labelTitle.Text = Messages.LABEL_SEARCH_ACCIDENT_BY;
                textBoxClientEmail.Visible = false;
                this.textBoxTicketNum.Visible = false;
                buttonViewAll.Text = TextKeys.ALL_ACC;
                buttonSearch.Text = TextKeys.SEARCH_ACC;
                buttonCreateNew.Text = TextKeys.NEW_ACC;
                labeltemsCount.Text = TextKeys.ACC_COUNT;
            }

            // mekhonaot users get no agent or company boxes, in line with FillGridView leaving
            // those columns out for them.
            if (userType == UserType.mekhonaot)
            {
                this.textBoxAgentName.Visible = false;
                this.textBoxInsCompany.Visible = false;
            }

            if (formMode == General.Operation.Search)
            {
                // Connect and sync run on a worker thread; .Result blocks only that worker. When
                // the sync reports no internet a warning is shown and lastSync stays unchanged, so
                // the next View All syncs again. On success lastSync makes a View All within the
                // next minute skip its own sync, unless it is the first click.
                Task.Run(() =>
                {
                    DataBase.Connect();
                    var syncSucceededWithInternet = DataBase.TriggerSyncAsync(labelLoading, progressBar1).Result;
                    if (!syncSucceededWithInternet)
                    {
                        MessageBox.Show(Messages.NO_SYNC_NO_INTERNET, Messages.SYSTEM_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    lastSync = DateTime.Now;
                });
            }

            // The branch combo and unique ID box are shown only when branches are enabled,
            // matching the extra columns in the grid layouts.
            if (currentSettings.SupportSnifim)
            {
                this.comboBoxSnifim.Visible = true;
                this.textBoxUniqueID.Visible = true;

            }
            else
            {
                this.comboBoxSnifim.Visible = false;
                this.textBoxUniqueID.Visible = false;
            }

            // Fonts are scaled by the display scale last, after every visibility and text change
            // above.
            float oldScale = (float)Helper.GetDisplayScale();
            Helper.AdjustFontSizes(this, oldScale);
        }

        /// <summary>
        /// Creates a watermark. The hint is shown in gray, and the captured local waterMarkActive
        /// tracks whether the box currently shows it. Focus clears the hint, and losing focus with
        /// empty text restores it. SearchItem compares text with the same TextKeys value, so a box
        /// showing its hint, or holding exactly the hint text, counts as no filter.
        /// </summary>
        private void SetTextBoxHint(TextBox textBox, string hint)
        {
            // Registering here is what gives the box the Enter-to-search handler in the
            // constructor.
            allTextBoxes.Add(textBox);
            bool waterMarkActive = true;
            textBox.ForeColor = Color.Gray;
            textBox.Text = hint;
            textBox.GotFocus += delegate (object _, EventArgs __)
            {
                if (waterMarkActive)
                {
                    waterMarkActive = false;
                    textBox.Text = "";
                    textBox.ForeColor = Color.Black;
                }
            };
            textBox.LostFocus += delegate (object _, EventArgs __)
            {
                if (!waterMarkActive && string.IsNullOrEmpty(textBox.Text))
                {
                    waterMarkActive = true;
                    textBox.Text = hint;
                    textBox.ForeColor = Color.Gray;
                }
            };
        }

        /// <summary>
        /// Each hint is the TextKeys string that SearchItem later compares against; changing one
        /// side without the other would turn the hint into a search value.
        /// </summary>
        private void SetTextBoxesHints()
        {
            SetTextBoxHint(textBoxUniqueID, TextKeys.UNIQUE_ID);
            SetTextBoxHint(textBoxTicketNum, TextKeys.TICKET_NUM);
            SetTextBoxHint(textBoxCarNumber, TextKeys.CAR_NUMBER);
            SetTextBoxHint(textBoxClientName, TextKeys.CLIENT_NAME);
            SetTextBoxHint(textBoxClientEmail, TextKeys.CLIENT_EMAIL);
            SetTextBoxHint(textBoxAgentName, TextKeys.INS_AGENT);
            SetTextBoxHint(textBoxInsCompany, TextKeys.INS_COMPANY);
            SetTextBoxHint(textBoxCarName, TextKeys.CAR_MODEL);
        }

        /// <summary>
        /// Clears every registered box and puts the hints back. Focus then moves to textBoxHelper,
        /// a 9-pixel box on the form itself, so no visible box holds focus and drops its hint.
        /// </summary>
        private void ClearAllTextBoxes()
        {
            foreach (var textBox in allTextBoxes)
            {
                textBox.Clear();
            }
            SetTextBoxesHints();
            textBoxHelper.Focus();
        }

        /// <summary>
        /// True only when the user answers Yes; closing the box or choosing No gives false.
        /// </summary>
        private bool VerifyOperation(string message, string title)
        {
            if (MessageBox.Show(message, title, MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads every filter and the status choice on the UI thread, resets the grid, then queries
        /// on a worker task. The branch name is read through BeginInvoke: because this method
        /// itself runs on the UI thread, that delegate runs only after the method returns, and the
        /// worker spins on firstTaskDone until then.
        /// </summary>
        private void SearchItem()
        {
            try
            {

                // Status combo items are ordered all, open, closed (see InitView): index 0 gives
                // STATUS_ALL, 1 gives STATUS_OPEN, and any other index, including -1 with no
                // selection, gives STATUS_DONE.
                var requestedStatus = comboBoxStatus.SelectedIndex == 0 ? Status.STATUS_ALL : (comboBoxStatus.SelectedIndex == 1 ? Status.STATUS_OPEN : Status.STATUS_DONE);
                // Text equal to the box's hint is the watermark, not a search value, and is turned
                // into "".
                var ticketNumber = textBoxTicketNum.Text != "" && textBoxTicketNum.Text != TextKeys.TICKET_NUM ? textBoxTicketNum.Text : "";
                var clientName = textBoxClientName.Text != "" && textBoxClientName.Text != TextKeys.CLIENT_NAME ? textBoxClientName.Text : "";
                var clientEmail = textBoxClientEmail.Text != "" && textBoxClientEmail.Text != TextKeys.CLIENT_EMAIL ? textBoxClientEmail.Text : "";
                var carNumber = textBoxCarNumber.Text != "" && textBoxCarNumber.Text != TextKeys.CAR_NUMBER ? textBoxCarNumber.Text : "";
                var insAgent = textBoxAgentName.Text != "" && textBoxAgentName.Text != TextKeys.INS_AGENT ? textBoxAgentName.Text : "";
                var insCompany = textBoxInsCompany.Text != "" && textBoxInsCompany.Text != TextKeys.INS_COMPANY ? textBoxInsCompany.Text : "";
                var carMF = textBoxCarName.Text != "" && textBoxCarName.Text != TextKeys.CAR_MODEL ? textBoxCarName.Text : "";
                var uniqueID = textBoxUniqueID.Text != "" && textBoxUniqueID.Text != TextKeys.UNIQUE_ID ? textBoxUniqueID.Text : "";
                // Starts true so the worker does not wait when branches are off and no combo read
                // is queued.
                var firstTaskDone = true;
                string snifCode = null;

                if (currentSettings.SupportSnifim)
                {
                    firstTaskDone = false;
                    comboBoxSnifim.BeginInvoke((Action)delegate ()
                    {
                        var selecedSnif = comboBoxSnifim.Text;
                        // GetKeyByValue turns the shown branch name back into its code through
                        // loadedSnifim.
                        snifCode = Helper.GetKeyByValue(loadedSnifim, selecedSnif);
                        firstTaskDone = true;
                    });
                }

                // The grid is reset before the background work so stale rows vanish at once.
                InitDataGridView();
                Task.Run(() =>
                {
                    // For accidents each non-empty filter replaces the previous result, so only
                    // the last filled one counts, in the order ticket, plate, agent, company,
                    // model, client name, unique ID. With both plate and client name filled, only
                    // the client-name query is shown. Only the ticket and plate queries pass the
                    // Deleted Photos checkbox.
                    if (uiType != UiType.carPool && uiType != UiType.rental)
                    {
                        loadedAccidents = new List<AccidentItem>();

                        if (!ticketNumber.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByTicketNumber(ticketNumber, checkBoxShowDeleted.Checked);
                        }

                        if (!carNumber.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByPalteNumber(carNumber, checkBoxShowDeleted.Checked);
                        }

                        if (!insAgent.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByInsAgent(insAgent);
                        }

                        if (!insCompany.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByInsCompany(insCompany);
                        }

                        if (!carMF.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByCarMF(carMF);
                        }

                        if (!clientName.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByCustomerName(clientName);
                        }
                        if (!uniqueID.Equals(""))
                        {
                            loadedAccidents = DataBase.GetAccidentsMDFromDiskByUniqueID(uniqueID);
                        }
                        selectedList = loadedAccidents;
                        // Waits for the queued UI-thread read of the branch combo so snifCode is
                        // set before filtering.
                        while (!firstTaskDone)
                        {
                            System.Threading.Thread.Sleep(10);
                        }
                        // AccidentsToShow.All disables the date window here; only the branch
                        // filter applies.
                        FillGridView(loadedAccidents, AccidentsToShow.All, snifCode);
                    }
                    else
                    {
                        // For mesirot the filters combine: the first non-empty one fills the list
                        // and later ones keep only items also in their own result, using
                        // List.Contains and so MesiraItem equality. When the list is still empty
                        // at a later filter, that filter's result replaces it. For example, a
                        // plate with no matches plus a model gives all matches for the model.
                        loadedMserot = new List<MesiraItem>();

                        if (!carNumber.Equals(""))
                        {
                            loadedMserot = DataBase.GetMesiraMDFromDiskByPlateNumber(carNumber, requestedStatus);
                        }

                        if (!carMF.Equals(""))
                        {
                            if (loadedMserot.Count > 0)
                            {
                                var res = DataBase.GetMesiraMDFromDiskByManufacturer(carMF, requestedStatus);
                                loadedMserot = loadedMserot.Where(x => res.Contains(x)).ToList();
                            }
                            else
                            {
                                loadedMserot = DataBase.GetMesiraMDFromDiskByManufacturer(carMF, requestedStatus);
                            }
                        }

                        if (!clientName.Equals(""))
                        {
                            if (loadedMserot.Count > 0)
                            {
                                var res = DataBase.GetMesiraMDFromDiskByClientName(clientName, requestedStatus);
                                loadedMserot = loadedMserot.Where(x => res.Contains(x)).ToList();
                            }
                            else
                            {
                                loadedMserot = DataBase.GetMesiraMDFromDiskByClientName(clientName, requestedStatus);
                            }
                        }

                        if (!clientEmail.Equals(""))
                        {
                            if (loadedMserot.Count > 0)
                            {
                                var res = DataBase.GetMesiraMDFromDiskByClientEmail(clientEmail, requestedStatus);
                                loadedMserot = loadedMserot.Where(x => res.Contains(x)).ToList();
                            }
                            else
                            {
                                loadedMserot = DataBase.GetMesiraMDFromDiskByClientEmail(clientEmail, requestedStatus);
                            }
                        }

                        // With every filter empty the list stays empty and the count label shows
                        // zero.
                        FillGridView(loadedMserot);

                    }
                });


            }
            catch (Exception ex)
            {
                // This catch covers only the code run before Task.Run returns; exceptions thrown
                // inside the worker task do not reach it.
                MessageBox.Show("SearchAccident() Failed on: " + ex.Message);
            }
        }

        /// <summary>
        /// Same search as pressing Enter in a search box.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            SearchItem();
        }

        /// <summary>
        /// Dates are stored with underscores, as day_month_year, and shown with slashes; null or
        /// empty gives "".
        /// </summary>
        private string DbDateToDateToView(string dbDate)
        {
            if (dbDate == null || dbDate.Equals(""))
            {
                return "";
            }

            return dbDate.Replace("_", "/");
        }

        /// <summary>
        /// Builds the underscore form with no zero padding, day first, matching the stored dates
        /// that DbDateToDateToView reads.
        /// </summary>
        private string DateToDirName(DateTime dT)
        {
            return string.Format("{0}_{1}_{2}", dT.Day, dT.Month, dT.Year);
        }

        /// <summary>
        /// Reverse of DbDateToDateToView; null or empty gives "".
        /// </summary>
        private string DateToViewToDBDateFormat(string dateToView)
        {
            if (dateToView == null || dateToView.Equals(""))
            {
                return "";
            }

            return dateToView.Replace("/", "_");
        }

        /// <summary>
        /// Time of the last sync this form started, shared by Load, View All and the sync button
        /// for throttling. MinValue makes the first check pass.
        /// </summary>
        private DateTime lastSync = DateTime.MinValue;
        /// <summary>
        /// Forces a sync on the first View All even if Load's sync set lastSync moments before.
        /// </summary>
        private bool firstClick = true;

        /// <summary>
        /// Starts a sync when more than a minute has passed since lastSync, or on the first click,
        /// then loads records on a worker task. lastSync is set before the sync finishes, so quick
        /// repeat clicks do not start another. The loader waits for the sync at most five seconds
        /// and then loads anyway: a sync taking eight seconds leaves the list built from pre-sync
        /// data. Delete and the details dialog also call this with null arguments to reload the
        /// list.
        /// </summary>
        private void buttonViewAll_Click(object sender, EventArgs e)
        {
            // True by default so the loader skips waiting when no sync is started.
            var syncDone = true;
            var startTime = DateTime.Now;
            var timeout = TimeSpan.FromSeconds(5);

            if (DateTime.Now > lastSync.AddMinutes(1) || firstClick)
            {
                syncDone = false;
                Logger.Debug("More than a Minute passed from last sync - triggering sync again");
                lastSync = DateTime.Now;
                firstClick = false;
                // Start sync task
                Task.Run(() =>
                {
                    DataBase.TriggerSyncAsync(labelLoading, progressBar1).Wait();
                    syncDone = true;
                });
            }
            // Run the task  = load the accidents

            var requestedStatus = comboBoxStatus.SelectedIndex == 0 ? Status.STATUS_ALL : (comboBoxStatus.SelectedIndex == 1 ? Status.STATUS_OPEN : Status.STATUS_DONE);
            Task.Run(() =>
            {
                // Polls every 100 ms; the loop ends either when syncDone turns true or after the
                // five-second timeout measured from the click.
                while (!syncDone)
                {
                    if (DateTime.Now - startTime > timeout)
                    {
                        break; // Sync timeout exceeded, exit loop
                    }
                    System.Threading.Thread.Sleep(100); // Check for sync status periodically
                }

                var selecedSnif = "";
                var firstTaskDone = true;
                if (currentSettings.SupportSnifim)
                {
                    firstTaskDone = false;
                    // Posted from a worker thread, so it runs on the UI thread while the inner
                    // task below waits on firstTaskDone.
                    comboBoxSnifim.BeginInvoke((Action)delegate ()
                    {
                        selecedSnif = comboBoxSnifim.Text;
                        firstTaskDone = true;
                    });
                }

                Task.Run(() =>
                {
                    while (!firstTaskDone)
                    {
                        System.Threading.Thread.Sleep(10);
                    }
                    string snifCode = null;
                    // When branches are off snifCode stays null and no branch filter applies.
                    if (currentSettings.SupportSnifim)
                    {
                        snifCode = Helper.GetKeyByValue(loadedSnifim, selecedSnif);
                    }

                    // after sync is done, show the loaded accidents
                    if (uiType == UiType.carPool || uiType == UiType.rental)
                    {
                        // Mesirot come straight from disk, filtered only by the requested status.
                        loadedMserot = DataBase.GetMesirotFromDisk(requestedStatus);
                        FillGridView(loadedMserot);
                    }
                    else
                    {
                        // The progress bar and label are passed so the load can report progress.
                        // The result is then filtered again in FillGridView by branch and by the
                        // ShowAccidents date window from the settings.
                        loadedAccidents = DataBase.GetAccidentsMDFromDisk(progressBar1, labelLoading, uiType, requestedStatus, snifCode, checkBoxShowDeleted.Checked);
                        // Reverses the list in place, so rows appear in the opposite order to the
                        // one GetAccidentsMDFromDisk returns.
                        loadedAccidents.Reverse();
                        selectedList = loadedAccidents;
                        FillGridView(loadedAccidents, currentSettings.ShowAccidents, snifCode);
                    }
                });
            });


        }

        /// <summary>
        /// Both updates go through BeginInvoke, so this can be called from any thread once the
        /// controls have handles. A null message keeps the label's current text.
        /// </summary>
        private void ShowProgressBar(bool isToShow, string message = null)
        {
            progressBar1.BeginInvoke((Action)delegate ()
            {
                progressBar1.Visible = isToShow;
                progressBar1.Style = ProgressBarStyle.Marquee;
            });

            labelLoading.BeginInvoke((Action)delegate ()
            {
                labelLoading.Visible = isToShow;
                if (message != null)
                    labelLoading.Text = message;
            });
        }

        /// <summary>
        /// Clears the table bound by InitDataGridView and posts one BeginInvoke per mesira to add
        /// its row. The posts run in order on the UI thread, so the clear comes first, and the
        /// count label may show the total before all rows appear.
        /// </summary>
        private void FillGridView(List<MesiraItem> mserot)
        {
            try
            {
                this.dataGridViewAccResults.BeginInvoke((Action)delegate ()
                {
                    DataTable dT = (DataTable)this.dataGridViewAccResults.DataSource;
                    if (dT != null)
                    {
                        dT.Clear();
                    }
                });
                labeltemsCount.BeginInvoke((Action)delegate ()
                {
                    labeltemsCount.Visible = true;
                    labeltemsCount.BackColor = System.Drawing.Color.Blue;
                    labeltemsCount.ForeColor = Color.White;
                    labeltemsCount.Text = Messages.LABEL_MSEROT_CNT_PREFIX + mserot.Count.ToString();
                });
                foreach (MesiraItem m in mserot)
                {
                    this.dataGridViewAccResults.BeginInvoke((Action)delegate ()
                    {
                        DataTable dT = (DataTable)this.dataGridViewAccResults.DataSource;
                        DataRow row = dT.NewRow();
                        // 1/1/1970 is a sentinel: an empty or unparseable date leaves it in place,
                        // and it is then shown as an empty mesira date or as NOT_RETURNED.
                        DateTime dateObjTo = DateTime.Parse("1/1/1970");
                        DateTime dateObjMesira = dateObjTo;
                        DateTime dateObjReturn = dateObjTo;
                        string mesiraDate = DbDateToDateToView(m.MesiraDate);
                        try
                        {
                            dateObjMesira = Convert.ToDateTime(mesiraDate);
                        }
                        catch
                        {
                        }

                        string returnDate = DbDateToDateToView(m.ReturnDate);
                        try
                        {
                            dateObjReturn = Convert.ToDateTime(returnDate);
                        }
                        catch
                        {
                        }

                        int cellsIndex = 0;
                        row[cellsIndex++] = m.Serial;
                        row[cellsIndex++] = m.PlateNumber;
                        row[cellsIndex++] = m.CarManufacturer;
                        row[cellsIndex++] = dateObjMesira == dateObjTo ? "" : dateObjMesira.ToString("dd/MM/yyyy");
                        // An item with no usable return date shows NOT_RETURNED, which
                        // dataGridViewAccResults_CellFormatting paints red.
                        row[cellsIndex++] = dateObjReturn == dateObjTo ? TextKeys.NOT_RETURNED : dateObjReturn.ToString("dd/MM/yyyy");
                        row[cellsIndex++] = m.KmBefore;
                        row[cellsIndex++] = m.KmAfter;
                        row[cellsIndex++] = m.ClientName;
                        row[cellsIndex++] = m.ClientEmail;

                        dT.Rows.Add(row);
                    });
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Filling GridView Failed on: " + e.Message);
            }
        }

        /// <summary>
        /// Builds the column set used by the accident FillGridView. Unlike the parameterless
        /// version, it looks at userType as well as uiType. Cells are filled by position, so each
        /// column order here must match the order FillGridView writes for that user type.
        /// </summary>
        private void InitDataGridView(DataTable dT)
        {

            dT.Columns.Add(TextKeys.NUM);
            // Garage layout: serial, accident date, client, plate, model, optional branch and
            // unique ID, agent, company, adjuster, creator, status, matching a garage user's row
            // in FillGridView.
            if (uiType == UiType.garage)
            {

                dT.Columns.Add(TextKeys.ACC_DATE_GARAGE);
                dT.Columns.Add(TextKeys.CLIENT_NAME);
                dT.Columns.Add(TextKeys.CAR_NUMBER);
                dT.Columns.Add(TextKeys.CAR_MODEL);
                if (currentSettings.SupportSnifim)
                {
                    dT.Columns.Add(TextKeys.SNIF_NAME);
                    dT.Columns.Add(TextKeys.UNIQUE_ID);
                }
                dT.Columns.Add(TextKeys.INS_AGENT);
                dT.Columns.Add(TextKeys.INS_COMPANY);
                dT.Columns.Add(TextKeys.ADJUSTER_NAME);
                dT.Columns.Add(TextKeys.CREATED_BY_NAME);
                dT.Columns.Add(TextKeys.ACCIDENT_STATUS);
            }

            // Appraiser screens, and insurance screens used by anyone other than a mekhonaot user,
            // share one layout: checkup date second, then the accident date.
            if (uiType == UiType.appraiser || (uiType == UiType.insurance && userType != UserType.mekhonaot))
            {

                dT.Columns.Add(TextKeys.CHECKUP_DATE);
                dT.Columns.Add(userType == UserType.appraiser ? TextKeys.ACC_DATE_ADJ : TextKeys.ACC_DATE_GARAGE);
                dT.Columns.Add(TextKeys.CLIENT_NAME);
                dT.Columns.Add(TextKeys.CAR_NUMBER);
                dT.Columns.Add(TextKeys.CAR_MODEL);
                dT.Columns.Add(TextKeys.INS_AGENT);
                dT.Columns.Add(TextKeys.INS_COMPANY);
                dT.Columns.Add(TextKeys.CREATED_BY_NAME);
                dT.Columns.Add(TextKeys.ACCIDENT_STATUS);

            }

            // captureBefore puts the client email third, matching the email a mekhonaot user's row
            // writes after the accident date.
            if (uiType == UiType.captureBefore)
            {

                dT.Columns.Add(TextKeys.RECEIVE_DATE);
                dT.Columns.Add(TextKeys.CLIENT_EMAIL);
                dT.Columns.Add(TextKeys.CLIENT_NAME);
                dT.Columns.Add(TextKeys.CAR_NUMBER);
                dT.Columns.Add(TextKeys.CAR_MODEL);
                if (currentSettings.SupportSnifim)
                {
                    dT.Columns.Add(TextKeys.SNIF_NAME);
                    dT.Columns.Add(TextKeys.UNIQUE_ID);
                }
                dT.Columns.Add(TextKeys.ACCIDENT_STATUS);

            }

            // Insurance screen for a mekhonaot user: the ticket number takes the third column, and
            // there are no agent, company or creator columns.
            if (uiType == UiType.insurance && userType == UserType.mekhonaot)
            {

                dT.Columns.Add(TextKeys.TVEAA_DATE);
                dT.Columns.Add(TextKeys.TICKET_NUM);
                dT.Columns.Add(TextKeys.CLIENT_NAME);
                dT.Columns.Add(TextKeys.CAR_NUMBER);
                dT.Columns.Add(TextKeys.CAR_MODEL);
                if (currentSettings.SupportSnifim)
                {
                    dT.Columns.Add(TextKeys.SNIF_NAME);
                    dT.Columns.Add(TextKeys.UNIQUE_ID);
                }
                dT.Columns.Add(TextKeys.ACCIDENT_STATUS);
            }

            if (uiType == UiType.carPool || uiType == UiType.rental)
            {
                dT.Columns.Add(TextKeys.CAR_NUMBER);
                dT.Columns.Add(TextKeys.CAR_MODEL);
                dT.Columns.Add(TextKeys.MESIRA_DATE);
                dT.Columns.Add(TextKeys.RETURN_DATE);
                dT.Columns.Add(TextKeys.KM_BEFORE);
                dT.Columns.Add(TextKeys.KM_AFTER);
                dT.Columns.Add(TextKeys.CLIENT_NAME);
                dT.Columns.Add(TextKeys.CLIENT_EMAIL);
            }
        }
        /// <summary>
        /// Builds a new DataTable on the calling worker thread and swaps it in as DataSource on the
        /// UI thread. Items are dropped when they fall outside the date window or belong to another
        /// branch, and count holds only the rows added, so the label shows rows, not loaded items.
        /// </summary>
        private void FillGridView(List<AccidentItem> accidents, AccidentsToShow accidentsToShow, string snif)
        {
            try
            {
                int viewIndex = 0;
                // All leaves the limit unused. Last3Months sets it to now minus three months, so
                // an item checked four months ago is skipped.
                DateTime lowerDateLimit = DateTime.Now;
                switch (accidentsToShow)
                {
                    case AccidentsToShow.Last3Months:
                        lowerDateLimit = lowerDateLimit.AddMonths(-3);
                        break;
                    case AccidentsToShow.Last6Months:
                        lowerDateLimit = lowerDateLimit.AddMonths(-6);
                        break;
                    case AccidentsToShow.LastYear:
                        lowerDateLimit = lowerDateLimit.AddMonths(-12);
                        break;
                }

                int count = 0;
                DataTable viewTable = new DataTable();
                InitDataGridView(viewTable);

                foreach (AccidentItem accItem in accidents)
                {
                    // An empty or unparseable date stays at the 1970 sentinel, which lies before
                    // every window, so such items are dropped whenever a window applies.
                    DateTime dateObjTo = DateTime.Parse("1/1/1970");
                    DateTime dateObjAcc = dateObjTo;
                    DateTime dateObjCheck = dateObjTo;
                    string accidentDate = DbDateToDateToView(accItem.AccidentDate);
                    try
                    {
                        dateObjAcc = Convert.ToDateTime(accidentDate);
                    }
                    catch
                    {
                    }

                    string checkupDate = DbDateToDateToView(accItem.CheckupDate);
                    try
                    {
                        dateObjCheck = Convert.ToDateTime(checkupDate);
                    }
                    catch
                    {
                    }

                    var adjuster = DataBase.GetAdjusterByID(accItem.AppraiserName, availableAdjusters);
                    var row = viewTable.NewRow();
                    var cellIndex = 0;

                    // The serial is always column 0, which double-click and delete read back.
                    row[cellIndex++] = accItem.Serial;
                    // For appraiser and insurance users the checkup date fills column 1, and the
                    // date window is tested against it; other users are filtered by accident date.
                    if (userType == UserType.appraiser || userType == UserType.insurance)
                    {
                        row[cellIndex++] = dateObjCheck == dateObjTo ? "" : dateObjCheck.ToString("dd/MM/yyyy");
                        if (accidentsToShow != AccidentsToShow.All && dateObjCheck < lowerDateLimit)
                        {
                            // continue moves to the next item; the half-filled row was never added
                            // to the table, so it is simply discarded.
                            continue;
                        }

                    }
                    else
                    {
                        if (accidentsToShow != AccidentsToShow.All && dateObjAcc < lowerDateLimit)
                        {
                            continue;
                        }
                    }

                    // A null snif or ALL_SNIFIM means no branch filter; otherwise only items whose
                    // Snif code equals it stay.
                    if ((snif != null && snif != TextKeys.ALL_SNIFIM) && (accItem.Snif != snif))
                    {
                        Logger.Debug("Accident " + accItem.CarPlateNumber + " skipped due to irrelevant Snif");
                        continue;
                    }
                    row[cellIndex++] = dateObjAcc == dateObjTo ? "" : dateObjAcc.ToString("dd/MM/yyyy");
                    // mekhonaot rows carry one extra column: the ticket number on the insurance
                    // screen, the client email elsewhere.
                    if (userType == UserType.mekhonaot)
                    {
                        row[cellIndex++] = uiType == UiType.insurance ? accItem.TicketNum : accItem.ClientEmail;
                    }
                    row[cellIndex++] = accItem.ClientName;
                    row[cellIndex++] = accItem.CarPlateNumber;
                    row[cellIndex++] = accItem.CarMF;
                    if (currentSettings.SupportSnifim)
                    {
                        row[cellIndex++] = accItem.Snif;
                        row[cellIndex++] = accItem.UniqueID;
                    }
                    if (userType != UserType.mekhonaot)
                    {
                        row[cellIndex++] = accItem.InsAgent;
                        row[cellIndex++] = accItem.InsCompany;
                    }
                    // Only garage users get the adjuster name; an AppraiserName with no matching
                    // adjuster gives an empty cell.
                    if (userType == UserType.garage)
                    {
                        if (adjuster != null)
                        {
                            row[cellIndex++] = adjuster.Name;
                        }
                        else
                        {
                            row[cellIndex++] = "";
                        }

                    }
                    // The creator is written only when the layout has that column, keeping the
                    // status in the last position either way.
                    if (viewTable.Columns.Contains(TextKeys.CREATED_BY_NAME))
                    {
                        row[cellIndex++] = accItem.CreatedByName;
                    }
                    row[cellIndex++] = TextKeys.GetStatusString(accItem.Status);

                    viewTable.Rows.Add(row);
                    count++;
                    viewIndex++;
                }
                // Usually called from a worker task, hence Invoke, which waits until the table is
                // bound; a call already on the UI thread binds directly.
                if (dataGridViewAccResults.InvokeRequired)
                {
                    dataGridViewAccResults.Invoke((Action)delegate ()
                    {
                        dataGridViewAccResults.DataSource = viewTable;
                    });
                }
                else
                {
                    dataGridViewAccResults.DataSource = viewTable;
                }

                // The label wording depends on user and UI type: mekhonaot users see capture or
                // insurance-case wording, everyone else sees the accident count.
                labeltemsCount.BeginInvoke((Action)delegate ()
                {
                    labeltemsCount.Visible = true;
                    labeltemsCount.BackColor = System.Drawing.Color.Blue;
                    labeltemsCount.ForeColor = Color.White;
                    if (userType == UserType.mekhonaot)
                    {
                        if (uiType == UiType.captureBefore)
                        {
                            labeltemsCount.Text = Messages.LABEL_TEKIM_CNT_PREFIX + count.ToString();
                        }
                        else
                        {
                            labeltemsCount.Text = Messages.LABEL_TVIOT_CNT_PREFIX + count.ToString();
                        }
                    }
                    else
                    {
                        labeltemsCount.Text = Messages.LABEL_ACCIDENT_CNT_PREFIX + count.ToString();
                    }
                });
            }
            catch (Exception e)
            {
                MessageBox.Show("Filling GridView Failed on: " + e.Message);
                Logger.Error(e.Message);
            }
        }
        /// <summary>
        /// Appends rows to the currently bound table instead of building a new one. A filtered-out
        /// item runs return, which leaves the method: no later items are added, and neither
        /// DataSource nor the count label is updated.
        /// </summary>
        private void FillGridView_old(List<AccidentItem> accidents, AccidentsToShow accidentsToShow, string snif)
        {
            try
            {
                int viewIndex = 0;
                DateTime lowerDateLimit = DateTime.Now;
                switch (accidentsToShow)
                {
                    case AccidentsToShow.Last3Months:
                        lowerDateLimit = lowerDateLimit.AddMonths(-3);
                        break;
                    case AccidentsToShow.Last6Months:
                        lowerDateLimit = lowerDateLimit.AddMonths(-6);
                        break;
                    case AccidentsToShow.LastYear:
                        lowerDateLimit = lowerDateLimit.AddMonths(-12);
                        break;
                }

                int count = 0;
                DataTable viewTable = (DataTable)dataGridViewAccResults.DataSource;

                foreach (AccidentItem accItem in accidents)
                {
                    DataRow row = viewTable.NewRow();
                    DateTime dateObjTo = DateTime.Parse("1/1/1970");
                    DateTime dateObjAcc = dateObjTo;
                    DateTime dateObjCheck = dateObjTo;
                    string accidentDate = DbDateToDateToView(accItem.AccidentDate);
                    if (accidentDate != "")
                    {
                        try
                        {
                            dateObjAcc = Convert.ToDateTime(accidentDate);
                        }
                        catch
                        {
                        }
                    }

                    string checkupDate = DbDateToDateToView(accItem.CheckupDate);
                    if (checkupDate != "")
                    {
                        try
                        {
                            dateObjCheck = Convert.ToDateTime(checkupDate);
                        }
                        catch
                        {
                        }
                    }

                    var adjuster = DataBase.GetAdjusterByID(accItem.AppraiserName, availableAdjusters);

                    var cellIndex = 0;
                    row[cellIndex++] = accItem.Serial;
                    // Here only appraiser users get the checkup date column and the checkup-date
                    // filter.
                    if (userType == UserType.appraiser)
                    {
                        row[cellIndex++] = dateObjCheck == dateObjTo ? "" : dateObjCheck.ToString("dd/MM/yyyy");
                        if (accidentsToShow != AccidentsToShow.All && dateObjCheck < lowerDateLimit)
                        {
                            return;
                        }

                    }
                    else
                    {
                        if (accidentsToShow != AccidentsToShow.All && dateObjAcc < lowerDateLimit)
                        {
                            return;
                        }
                    }

                    if ((snif != null && snif != TextKeys.ALL_SNIFIM) && (accItem.Snif != snif))
                    {
                        Logger.Debug("Accident " + accItem.CarPlateNumber + " skipped due to irrelevant Snif");
                        return;
                    }

                    row[cellIndex++] = dateObjAcc == dateObjTo ? "" : dateObjAcc.ToString("dd/MM/yyyy");
                    if (userType == UserType.mekhonaot)
                    {
                        row[cellIndex++] = uiType == UiType.insurance ? accItem.TicketNum : accItem.ClientEmail;
                    }
                    row[cellIndex++] = accItem.ClientName;
                    row[cellIndex++] = accItem.CarPlateNumber;
                    row[cellIndex++] = accItem.CarMF;
                    if (currentSettings.SupportSnifim)
                    {
                        row[cellIndex++] = accItem.Snif;
                        row[cellIndex++] = accItem.UniqueID;
                    }
                    if (userType != UserType.mekhonaot)
                    {
                        row[cellIndex++] = accItem.InsAgent;
                        row[cellIndex++] = accItem.InsCompany;
                    }
                    if (userType == UserType.garage)
                    {
                        if (adjuster != null)
                        {
                            row[cellIndex++] = adjuster.Name;
                        }
                        else
                        {
                            row[cellIndex++] = "";
                        }

                    }
                    row[cellIndex++] = TextKeys.GetStatusString(accItem.Status);
                    viewTable.Rows.Add(row);
                    count++;
                    viewIndex++;
                }

                if (dataGridViewAccResults.InvokeRequired)
                {
                    dataGridViewAccResults.Invoke((Action)delegate ()
                    {
                        dataGridViewAccResults.DataSource = viewTable;
                    });
                }
                else
                {
                    dataGridViewAccResults.DataSource = viewTable;
                }

                labeltemsCount.BeginInvoke((Action)delegate ()
                {
                    labeltemsCount.Visible = true;
                    labeltemsCount.BackColor = System.Drawing.Color.Blue;
                    labeltemsCount.ForeColor = Color.White;
                    if (userType == UserType.mekhonaot)
                    {
                        if (uiType == UiType.captureBefore)
                        {
                            labeltemsCount.Text = Messages.LABEL_TEKIM_CNT_PREFIX + count.ToString();
                        }
                        else
                        {
                            labeltemsCount.Text = Messages.LABEL_TVIOT_CNT_PREFIX + count.ToString();
                        }
                    }
                    else
                    {
                        labeltemsCount.Text = Messages.LABEL_ACCIDENT_CNT_PREFIX + count.ToString();
                    }
                });
            }
            catch (Exception e)
            {
                MessageBox.Show("Filling GridView Failed on: " + e.Message);
            }
        }
        /// <summary>
        /// Set by a column-header click so the next CellDoubleClick, such as a double-click on the
        /// header itself, is skipped instead of opening a record; that double-click clears the
        /// flag.
        /// </summary>
        bool headerClicked;
        private void dataGridViewAccResults_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            headerClicked = true;
        }

        /// <summary>
        /// A stored size of 0 means never set and gives 18; GetRightSize follows the same rule for
        /// the search panel.
        /// </summary>
        int GetLeftSize()
        {
            int defaultSize = 18; // System default size 
            int fontSize = currentSettings.LeftSideFontSize;
            if (fontSize==0)
            {
                fontSize = defaultSize;
            }
            return fontSize;
        }

        int GetRightSize()
        {
            int defaultSize = 18; // System default size 
            int fontSize =currentSettings.RightSideFontSize;
            if (fontSize == 0)
            {
                fontSize = defaultSize;
            }
            return fontSize;
        }

        /// <summary>
        /// Runs on Load and on every Resize. Status items are added only while the combo is empty,
        /// in the order all, open or not returned, closed or returned, which is the order
        /// SearchItem maps from the index. The language is matched with Contains on "ar", "he" and
        /// "en"; a key matching none of them leaves only the all item.
        /// </summary>
        private void InitView()
        {
            var leftSize = GetLeftSize();
            UpdateLeftSideFont(leftSize);
            var rightSize = GetRightSize();
            UpdateRightSideFont(rightSize);


            if (comboBoxStatus.Items.Count == 0)
            {
                comboBoxStatus.Items.Add(TextKeys.SEARCH_ALL);
                if (Translator.langKey.ToLower().Contains("ar"))
                {

                    if (uiType == UiType.rental || uiType == UiType.carPool)
                    {
                        comboBoxStatus.Items.Add(MustCompiledString.NOT_RETURNED_AR);
                        comboBoxStatus.Items.Add(MustCompiledString.RETURNED_AR);

                    }
                    else
                    {
                        comboBoxStatus.Items.Add(MustCompiledString.SEARCH_OPEN_AR);
                        comboBoxStatus.Items.Add(MustCompiledString.SEARCH_CLOSED_AR);
                    }
                }

                if (Translator.langKey.ToLower().Contains("he"))
                {
                    if (uiType == UiType.rental || uiType == UiType.carPool)
                    {
                        comboBoxStatus.Items.Add(MustCompiledString.NOT_RETURNED_HE);
                        comboBoxStatus.Items.Add(MustCompiledString.RETURNED_HE);

                    }
                    else
                    {
                        comboBoxStatus.Items.Add(MustCompiledString.SEARCH_OPEN_HE);
                        comboBoxStatus.Items.Add(MustCompiledString.SEARCH_CLOSED_HE);
                    }
                }

                if (Translator.langKey.ToLower().Contains("en"))
                {

                    if (uiType == UiType.rental || uiType == UiType.carPool)
                    {
                        comboBoxStatus.Items.Add(MustCompiledString.NOT_RETURNED_EN);
                        comboBoxStatus.Items.Add(MustCompiledString.RETURNED_EN);

                    }
                    else
                    {
                        comboBoxStatus.Items.Add(MustCompiledString.SEARCH_OPEN_EN);
                        comboBoxStatus.Items.Add(MustCompiledString.SEARCH_CLOSED_EN);
                    }

                }
            }
            // Because Resize also runs this, resizing the window resets the status filter to all.
            comboBoxStatus.SelectedIndex = 0;
            // Move mode hides delete and new, leaving double-click as the way to pick a target
            // accident.
            if (this.formMode == General.Operation.Move)
            {
                this.buttonDeleteAccident.Visible = false;
                this.buttonCreateNew.Visible = false;
            }

            // Branch names load on a worker task, and the combo is refilled on the UI thread.
            // firstChangeDone is false during the refill so the programmatic selection does not
            // reach the password check in comboBoxSnifim_SelectedIndexChanged. A non-empty
            // defaultSnif is selected by its text; otherwise the first item, ALL_SNIFIM, is
            // selected.
            if(currentSettings.SupportSnifim)
            {
                Task.Run(async () =>
                {
                    List<string> snifimList = new List<string>();
                    snifimList.Add(TextKeys.ALL_SNIFIM);
                    loadedSnifim = await DataBase.GetSnifimNames();
                    snifimList.AddRange(loadedSnifim.Values);
                    comboBoxSnifim.BeginInvoke((Action)delegate ()
                    {
                        firstChangeDone = false;
                        comboBoxSnifim.Items.Clear();
                        comboBoxSnifim.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBoxSnifim.Items.AddRange(snifimList.ToArray());
                        if (currentSettings.defaultSnif != "")
                        {
                            comboBoxSnifim.Text = currentSettings.defaultSnif;
                        }
                        else
                        {
                            comboBoxSnifim.SelectedIndex = 0;
                        }
                        firstChangeDone = true;
                    });
                });

            }
        }

        /// <summary>
        /// Resizing reruns InitView, which reapplies saved font sizes, resets the status selection
        /// and reloads the branch list.
        /// </summary>
        private void LocateAccidentForm_Resize(object sender, EventArgs e)
        {
            InitView();
        }

        /// <summary>
        /// Substring test on each full path, not an exact name match: "a.jpg" also matches a path
        /// ending in "ba.jpg".
        /// </summary>
        private bool isFileNameExists(string fileName, List<string> filesPaths)
        {
            foreach (var filesPath in filesPaths)
            {
                if (filesPath.Contains(fileName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// For each directory in toBeChecked, thumbnails live in a "thumbnails" folder beside it,
        /// inside the same parent. Thumbnails with no photo of the same name are deleted, and
        /// photos with no thumbnail get one. Each file operation runs on its own task and is not
        /// awaited. An entry is skipped when either folder is missing, and entries stay in
        /// toBeChecked after being handled.
        /// </summary>
        private void HandleThumbnailsDeletation()
        {
            foreach (var item in toBeChecked)
            {
                Logger.WriteLine(string.Format("Item = {0}", item));
                var thumbnailsPath = Path.Combine(Path.GetDirectoryName(item), "thumbnails");
                var photosPath = item;

                if (!Directory.Exists(thumbnailsPath) || !Directory.Exists(photosPath))
                {
                    continue;
                }

                var thumbnailsFiles = Directory.GetFiles(thumbnailsPath);
                var photosFiles = Directory.GetFiles(photosPath);

                foreach (var thumbnailPath in thumbnailsFiles)
                {
                    Logger.WriteLine(string.Format("checking the following thumbnail: = {0}", thumbnailPath));
                    var fileName = Path.GetFileName(thumbnailPath);
                    if (!isFileNameExists(fileName, photosFiles.ToList()))
                    {
                        Task.Run(() =>
                        {
                            Logger.WriteLine(string.Format("Removing the following thumbnail: = {0}", thumbnailPath));
                            File.Delete(thumbnailPath);
                        });
                    }

                }

                foreach (var photoPath in photosFiles)
                {
                    Logger.WriteLine(string.Format("checking the following photo: = {0}", photosPath));
                    var fileName = Path.GetFileName(photoPath);
                    if (!isFileNameExists(fileName, thumbnailsFiles.ToList()))
                    {
                        Task.Run(() =>
                        {
                            Logger.WriteLine(string.Format("adding thumbnail for photo: = {0}", photosPath));
                            SaveThumbnail(photoPath, thumbnailsPath);
                        });
                    }

                }
            }
        }

        /// <summary>
        /// Runs the thumbnail check each time the form becomes active, for example when a modal
        /// dialog opened from it closes.
        /// </summary>
        private void LocateAccidentForm_Activated(object sender, EventArgs e)
        {
            HandleThumbnailsDeletation();
        }

        /// <summary>
        /// The designer sets a 5000 ms interval. A tick with nothing in toBeChecked only logs.
        /// </summary>
        private void changesTimer_Tick(object sender, EventArgs e)
        {
            Logger.WriteLine("timer tick", Types.LogLevel.DEBUG);
            if (toBeChecked.Count == 0)
                return;
            Logger.WriteLine("Handling Thumbnails Deletation", Types.LogLevel.DEBUG);
            HandleThumbnailsDeletation();
        }


        /// <summary>
        /// Shrinks the photo by a factor of 20 per side, so 4000×3000 gives 200×150, and saves it
        /// under the same file name in the thumbnail folder. Failures are logged, not thrown, so
        /// one bad file does not stop the others.
        /// </summary>
        private void SaveThumbnail(string photoFilePath, string thumbnailDirPath)
        {
            try
            {
                Logger.WriteLine("Saving thumbnail from new photo", Types.LogLevel.DEBUG);
                int scale = 20;
                System.Drawing.Image image = System.Drawing.Image.FromFile(photoFilePath);
                System.Drawing.Image thumb = image.GetThumbnailImage(image.Width / scale, image.Height / scale, () => false, System.IntPtr.Zero);
                string fileName = System.IO.Path.GetFileName(photoFilePath);
                string thumbnailPath = System.IO.Path.Combine(thumbnailDirPath, fileName);
                thumb.Save(thumbnailPath);
                thumb.Dispose();
            }
            catch (Exception e)
            {

                Logger.WriteLine(String.Format("Saving thumbnail Failed On: {0}", e.Message), Types.LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Linear search returning the first item whose Serial equals the grid's serial text, or
        /// null when none does; GetMesiraBySerial works the same way for mesirot.
        /// </summary>
        AccidentItem GetAccidentBySerial(List<AccidentItem> accidents, String serial)
        {
            foreach (var accident in accidents)
            {
                if (accident.Serial.Equals(serial))
                {
                    return accident;
                }
            }
            return null;
        }

        MesiraItem GetMesiraBySerial(List<MesiraItem> mesirot, String serial)
        {
            foreach (var mesira in mesirot)
            {
                if (mesira.Serial.Equals(serial))
                {
                    return mesira;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the selected row's record. Skips one double-click after a header click. The serial
        /// comes from the first cell of the single selected row (MultiSelect is off and selection
        /// is by full row). The serial is then looked up in the list the grid was filled from.
        /// </summary>
        private void dataGridViewAccResults_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (headerClicked)
            {
                headerClicked = false;
                return;
            }

            try
            {
                var rowIndex = dataGridViewAccResults.SelectedRows[0].Index;
                var serialObj = dataGridViewAccResults.SelectedRows[0].Cells[0].Value;
                if (uiType == UiType.carPool || uiType == UiType.rental)
                {
                    // Mesirot open in MesiraForm modally; afterwards a sync runs in the background
                    // without reloading the grid.
                    var mesira = loadedMserot.Find(m => m.Serial == serialObj.ToString());
                    var editDetailsForm = new MesiraForm(mesira, uiType);
                    editDetailsForm.ShowDialog();

                    Logger.Debug("Triggering sync again after backing from AccidentsDetailsForm");
                    Task.Run(() =>
                    {
                        DataBase.TriggerSyncAsync(labelLoading, progressBar1).Wait();
                    });
                }
                else
                {

                    var accident = GetAccidentBySerial(loadedAccidents, serialObj.ToString());
                    if (accident != null)
                    {
                        if (formMode == General.Operation.Search)
                        {
                            var accidentDict = accident.GetAccidentDict();

                            // The details dictionary gets the branch name; a code missing from
                            // loadedSnifim gives "".
                            if (currentSettings.SupportSnifim)
                            {
                                loadedSnifim.TryGetValue(accident.Snif, out string snifName);
                                accidentDict.Add(TextKeys.SNIF_NAME, snifName == null ? "" : snifName);
                            }

                            AccidentsDetailsForm editDetailsForm;
                            // This form hides while the details dialog is open modally and
                            // reappears after the using block disposes it. ContentEdited is then
                            // read to decide whether to sync and reload through View All.
                            using (editDetailsForm = new AccidentsDetailsForm(accidentDict, uiType, loadedSnifim))
                            {
                                Hide();
                                editDetailsForm.ShowDialog();
                            }
                            Show();
                            if (editDetailsForm != null && editDetailsForm.ContentEdited)
                            {
                                Logger.Debug("Triggering sync again after backing from AccidentsDetailsForm");
                                Task.Run(() =>
                                {
                                    DataBase.TriggerSyncAsync(labelLoading, progressBar1).Wait();
                                });
                                buttonViewAll_Click(null, null);
                            }
                        }
                        else if (formMode == General.Operation.Move)
                        {
                            if (MessageBox.Show(Messages.ARE_YOU_SURE_MOVE_FILE, Messages.FILES_MOVE, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                            {
                                var accidentPhotosRelativePath = Path.Combine("photos", accident.Id);
                                foreach (var photoPath in photosToMovePaths)
                                {
                                    var fileName = Path.GetFileName(photoPath);
                                    var photoDestinantion = Path.Combine(accidentPhotosRelativePath, fileName);
                                    var oldDir = Path.GetFileName(Path.GetDirectoryName(photoPath));
                                    if (!Directory.Exists(photoDestinantion))
                                    {
                                        // Creates the accident's photo folder;
                                        // Directory.CreateDirectory does nothing when the folder
                                        // already exists.
                                        Directory.CreateDirectory(Path.GetDirectoryName(photoDestinantion));
                                    }

                                    Logger.Debug("Moving Photo from " + photoPath + " To: " + photoDestinantion);
                                    SecurityHelper.MoveAndDecryptPhotos(photoPath, photoDestinantion);
                                    DataBase.Connect();
                                    DataBase.MarkPhotoAsDeleted(oldDir, fileName);
                                    DataBase.AddPhoto2ToUploadFile(accident.Id, fileName);
                                }
                                PhotosMoveDone = true;
                                Close();
                            }
                            else
                            {
                                Close();
                            }


                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(Messages.ILLEGAL_OPERATION + " - " + ex.Message);
            }

        }

        /// <summary>
        /// A background sync starts only when the dialog reports an accident was added; the grid is
        /// not reloaded here.
        /// </summary>
        private void buttonNewAccident_Click(object sender, EventArgs e)
        {
            var newAccidentForm = new NewAccidentForm(uiType);
            newAccidentForm.ShowDialog();
            if (newAccidentForm.AccidentAdded)
            {
                Task.Run(() =>
                {
                    DataBase.Connect();
                    DataBase.TriggerSyncAsync(labelLoading, progressBar1);
                });
            }
        }

        /// <summary>
        /// Read by whoever opened the form in Move mode to learn whether the photos were moved.
        /// </summary>
        public bool PhotosMoveDone = false;

        /// <summary>
        /// Nothing happens without a current cell. After the warning is confirmed a password dialog
        /// must return OK. Choosing Retry after a failed password re-enters this method, so the
        /// warning is asked again. On success the record is marked deleted locally, Load reruns to
        /// relabel and resync, and View All reloads the list.
        /// </summary>
        private void buttonDeleteAccident_Click(object sender, EventArgs e)
        {
            if (dataGridViewAccResults.CurrentCell == null)
                return;

            var askResult = false;
            if (uiType == UiType.carPool || uiType == UiType.rental)
            {
                askResult = MessageBox.Show(Messages.REMOVE_MESIRA_WARNING_MESSAGE, Messages.REMOVE_MESIRA_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            }
            else
            {
                askResult = MessageBox.Show(Messages.REMOVE_ACCIDENT_WARNING_MESSAGE, Messages.REMOVE_ACCIDENT_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
            }

            if (!askResult)
                return;

            // Only an OK result from this dialog lets the deletion go ahead.
            var PD = new PasswordDialog(true, new string[] { "tMC+1z3nojniwaEy3PvtK5TuKE0QwpnZZtfhRMwWkCV=", "yLCn44qmHPy9aUFbKXPBCXxMva9x3NJXU4yacjHgy74=" });
            PD.ShowDialog();
            if (PD.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                if (MessageBox.Show(Messages.INCORRECT_PASSWORD_TEXT, Messages.INCORRECT_PASSWORD_CAPTION, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                {
                    buttonDeleteAccident_Click(this, null);
                }
            }
            else
            {
                try
                {
                    //Row will contain serial number of the accident in the DB
                    var serialObj = dataGridViewAccResults.SelectedRows[0].Cells[0].Value;
                    if (uiType == UiType.carPool || uiType == UiType.rental)
                    {
                        // The serial is looked up in the list the grid was filled from; a serial
                        // not found there gives null to the delete call, and any exception lands
                        // in the catch below.
                        var mesira = GetMesiraBySerial(loadedMserot, serialObj.ToString());
                        Logger.Debug("Marking Mesira as deleted locally");
                        DataBase.MarkMesiraAsDeleted(mesira);
                        Logger.Debug("Reload this form and Trigger the sync agains");
                        LocateAccidentForm_Load(null, null);
                        Logger.Debug("Show all accidents again");
                    }
                    else
                    {

                        var accident = GetAccidentBySerial(loadedAccidents, serialObj.ToString());

                        Logger.Debug("Marking accident as deleted locally");
                        DataBase.MarkAccidentAsDeleted(accident);
                        Logger.Debug("Reload this form and Trigger the sync agains");
                        LocateAccidentForm_Load(null, null);
                        Logger.Debug("Show all accidents again");
                    }
                    buttonViewAll_Click(null, null);
                }
                catch (Exception ex)
                {
                    var errorMessage = (uiType == UiType.carPool || uiType == UiType.rental) ?
                        Messages.MESIRA_DELETATION_FAILED_ON + ex.Message : Messages.ACCIDENT_DELETATION_FAILED_ON + ex.Message;
                    Logger.Error(errorMessage);
                    MessageBox.Show(errorMessage, Messages.SYSTEM_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reloads the list the same way the View All button does.
        /// </summary>
        private void PD_FormClosed(object sender, FormClosedEventArgs e)
        {
            buttonViewAll_Click(null, null);
        }

        /// <summary>
        /// Applies the search-panel size to the status combo and label, to text boxes and buttons
        /// directly inside panelRightSide (buttons 2 points smaller), to text boxes inside
        /// panelTextboxes and to the branch combo. The first loop looks at direct children only,
        /// which is why panelTextboxes gets its own loop. These Font constructors take no unit, so
        /// the size is in points.
        /// </summary>
        private void UpdateRightSideFont(Int32 fontSize)
        {
            comboBoxStatus.Font = new Font(comboBoxStatus.Font.FontFamily, fontSize, comboBoxStatus.Font.Style);
            labelStatus.Font = new Font(comboBoxStatus.Font.FontFamily, fontSize, comboBoxStatus.Font.Style);
            foreach (var ctr in panelRightSide.Controls)
            {
                if (ctr is TextBox textBox)
                {
                    textBox.Font = new Font(textBox.Font.FontFamily, fontSize, textBox.Font.Style);
                }

                if (ctr is Button button)
                {
                    button.Font = new Font(button.Font.FontFamily, fontSize - 2, button.Font.Style);
                }
            }

            foreach (var ctr in panelTextboxes.Controls)
            {
                if (ctr is TextBox textBox)
                {
                    textBox.Font = new Font(textBox.Font.FontFamily, fontSize, textBox.Font.Style);
                }
            }

            comboBoxSnifim.Font = new Font(comboBoxSnifim.Font.FontFamily, fontSize, comboBoxSnifim.Font.Style);
        }

        /// <summary>
        /// The grid uses Arial in pixels for both cells and headers.
        /// </summary>
        private void UpdateLeftSideFont(Int32 fontSize)
        {
            dataGridViewAccResults.DefaultCellStyle.Font = new Font("Arial",fontSize, GraphicsUnit.Pixel);
            dataGridViewAccResults.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", fontSize, GraphicsUnit.Pixel);
            // Rows as tall as the font: Mono draws no text in a cell lower than its line.
            dataGridViewAccResults.RowTemplate.Height = fontSize + 10;
            
        }

        /// <summary>
        /// An unset size (0) becomes 18 whatever the step; otherwise the step is applied and
        /// clamped to 12–25. So 25+1 stays 25, 12−1 stays 12, and 18+1 gives 19. The result is
        /// saved at once and returned for UpdateLeftSideFont.
        /// </summary>
        private Int32 ChangeLeftSide(Int32 value)
        {
            Int32 defaultSize = 18; // System default size 
            if (currentSettings.LeftSideFontSize == 0)
                currentSettings.LeftSideFontSize = defaultSize;
            else
                currentSettings.LeftSideFontSize = (currentSettings.LeftSideFontSize + value) > 25 ? 25 : (currentSettings.LeftSideFontSize + value) < 12 ? 12 : (currentSettings.LeftSideFontSize + value);
            Settings.SaveUserData(currentSettings, true);
            return currentSettings.LeftSideFontSize;
        }

        /// <summary>
        /// Same rule as ChangeLeftSide for the search-panel size, stored as RightSideFontSize.
        /// </summary>
        private Int32 ChangeRightSide(Int32 value)
        {
            Int32 defaultSize = 18; // System default size 
            if (currentSettings.RightSideFontSize == 0)
                currentSettings.RightSideFontSize = defaultSize;
            else
                currentSettings.RightSideFontSize = (currentSettings.RightSideFontSize + value) > 25 ? 25 : (currentSettings.RightSideFontSize + value) < 12 ? 12 : (currentSettings.RightSideFontSize + value);
            Settings.SaveUserData(currentSettings, true);
            return currentSettings.RightSideFontSize;
        }

        /// <summary>
        /// Starts a background sync unless one was started less than 10 seconds ago; lastSync is
        /// set when the sync starts, not when it ends.
        /// </summary>
        private void buttonSync_Click(object sender, EventArgs e)
        {
            if (DateTime.Now > lastSync.AddSeconds(10))
            {
                Logger.Debug("More than 10 seconds passed from last sync - triggering sync again");
                lastSync = DateTime.Now;
                Task.Run(() =>
                {
                    DataBase.TriggerSyncAsync(labelLoading, progressBar1).Wait();
                });
            }
        }

        /// <summary>
        /// Which side the zoom buttons change: LEFT is the grid, RIGHT the search panel. Starts on
        /// LEFT, and each press of the sides button toggles it and says which side is now selected.
        /// </summary>
        string editedPart = UiPart.LEFT;
        private void buttonSidesFont_Click(object sender, EventArgs e)
        {
            if (editedPart == UiPart.LEFT)
            {
                MessageBox.Show(Messages.RIGHT_UI_SIDE_EDITING, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                editedPart = UiPart.RIGHT;
            }
            else
            {
                MessageBox.Show(Messages.LEFT_UI_SIDE_EDITING, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                editedPart = UiPart.LEFT;
            }
        }

        /// <summary>
        /// Grows the selected side by one step through ChangeLeftSide or ChangeRightSide, which
        /// clamp and save the size before it is applied.
        /// </summary>
        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            if (editedPart == UiPart.LEFT)
            {
                Int32 size = ChangeLeftSide(1);
                UpdateLeftSideFont(size);
            }
            else if (editedPart == UiPart.RIGHT)
            {
                Int32 size = ChangeRightSide(1);
                UpdateRightSideFont(size);
            }
        }

        /// <summary>
        /// Shrinks the selected side by one step, with the same clamping and saving as zoom in.
        /// </summary>
        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            if (editedPart == UiPart.LEFT)
            {
                Int32 size = ChangeLeftSide(-1);
                UpdateLeftSideFont(size);
            }
            else if (editedPart == UiPart.RIGHT)
            {
                Int32 size = ChangeRightSide(-1);
                UpdateRightSideFont(size);
            }
        }

        private void panelRightSide_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Handles only user changes, since firstChangeDone is false while InitView fills the
        /// combo. With no default branch set, any choice is saved as lastUsedSnif on a background
        /// task. With a default branch set, a password dialog must return OK first; otherwise the
        /// selection goes back to defaultSnif.
        /// </summary>
        private void comboBoxSnifim_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(firstChangeDone)
            {
                bool canChangeDefaultSnif = (currentSettings.defaultSnif=="");
                if (!canChangeDefaultSnif)
                {
                    var PD = new PasswordDialog(true, new string[] { "9NDhi9Y5mCbCWhiaOck36aAAeXG01HZH+OQzHFTG3fL=" });
                    PD.ShowDialog();
                    canChangeDefaultSnif = (PD.DialogResult == System.Windows.Forms.DialogResult.OK);
                }

                if (canChangeDefaultSnif)
                {
                    currentSettings.lastUsedSnif = comboBoxSnifim.SelectedItem as string;
                    Task.Run(() =>
                    {
                        Settings.SaveUserData(currentSettings);
                    });
                }
                else
                    comboBoxSnifim.SelectedItem = currentSettings.defaultSnif;
            }
        }

        /// <summary>
        /// Runs only for English: it moves the search panel to the left, turns off right-to-left on
        /// the grid, title, status row and search boxes, and docks the bottom buttons to the left.
        /// Nothing here switches back, so it suits the once-per-load call in Load.
        /// </summary>
        private void SwitchToLeft2Right()
        {
            if (!Translator.langKey.ToLower().Contains("en"))
                return;

            panelRightSide.Dock = DockStyle.Left;
            dataGridViewAccResults.RightToLeft = RightToLeft.No;
            labelTitle.RightToLeft = RightToLeft.No;

            labelStatus.Dock = DockStyle.Left;
            labelStatus.RightToLeft = RightToLeft.No;
            comboBoxStatus.Dock = DockStyle.Right;
            comboBoxStatus.RightToLeft = RightToLeft.No;

            foreach (var control in panelButtons.Controls)
            {
                var button = control as Button;
                if (button != null)
                {
                    button.Dock = DockStyle.Left;
                }
            }

            foreach (var control in panelTextboxes.Controls)
            {
                TextBox tb = control as TextBox;
                if (tb != null)
                {
                    tb.RightToLeft = RightToLeft.No;
                }
            }
        }

        /// <summary>
        /// Only mesira rows produce NOT_RETURNED, so only those cells turn red.
        /// </summary>
        private void dataGridViewAccResults_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value != null && e.Value.ToString() == TextKeys.NOT_RETURNED)
            {
                e.CellStyle.ForeColor = System.Drawing.Color.Red;
            }
        }
    }
}
