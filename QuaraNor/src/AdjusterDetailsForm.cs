/*
 * Shows a grid of adjusters that the user can filter by name, pick from, add to, edit, soft-delete
 * or import into from a CSV file. The caller's list is held by reference in adjusters, and delete
 * and import change it in place. filteredAdjusters holds the rows of the grid's bound DataTable in
 * the same order, and TableIndex maps a grid row, which may be sorted, back to that position.
 * After each change the grid is rebuilt by calling InitDataGridView and then FillGridView, in that
 * order. Picking an adjuster sets the public selectedAdjuster before the form closes, and records
 * are written through DataBase.updateAdjusterLocally as dictionaries keyed by the adjuster ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class AdjusterDetailsForm : Form
    {
        /// <summary>
        /// The result of the dialog, which the caller reads after the form closes; it is set on
        /// pick, edit and delete, and can also be passed in so that adjuster is highlighted on
        /// load.
        /// </summary>
        public Adjuster selectedAdjuster;
        /// <summary>
        /// The caller's list itself, not a copy, so deletes and imports here also change the
        /// caller's data.
        /// </summary>
        private List<Adjuster> adjusters;
        /// <summary>
        /// Kept in the same order as the rows of the bound DataTable, so table row i is
        /// filteredAdjusters[i]; FillGridView is the only place that rebuilds it.
        /// </summary>
        private List<Adjuster> filteredAdjusters;
        /// <summary>
        /// Set by a header click and cleared by the next double-click, so a double-click used to
        /// sort a column doesn't also pick a row and close the form.
        /// </summary>
        private bool headerClicked;
        private bool standAloneWindow;
        /// <summary>
        /// The drag state: the cursor and form positions at mouse-down, used to move the borderless
        /// form by its top strip.
        /// </summary>
        private bool isDragging = false;
        private Point lastCursor = new Point();
        private Point lastForm = new Point();

        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            // Screen coordinates are used for both points, so the offset doesn't depend on which
            // control the mouse is over.
            lastCursor = Cursor.Position;
            lastForm = this.Location;
        }

        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // The form moves by the cursor's total travel since mouse-down. For example, with
                // the cursor first at (100,50) and the form at (200,200), moving the cursor to
                // (130,60) gives diff (30,10), and the form goes to (230,210).
                Point diff = Point.Subtract(Cursor.Position, new Size(lastCursor));
                this.Location = Point.Add(lastForm, new Size(diff));
            }
        }
        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        public AdjusterDetailsForm(List<Adjuster> adjusters, Adjuster selectedAdjuster = null, bool standAloneWindow = false)
        {
            InitializeComponent();
            this.adjusters = adjusters;
            // The copy starts with every adjuster and is cleared and refilled by each FillGridView
            // call.
            filteredAdjusters = new List<Adjuster>(adjusters);
            this.selectedAdjuster = selectedAdjuster;

            this.standAloneWindow = standAloneWindow;
            // In stand-alone mode nothing is picked, so the pick and cancel buttons are hidden and
            // the edit and delete buttons take their horizontal positions.
            if (standAloneWindow)
            {
                buttonSelectContact.Visible = false;
                buttonCancelEditContact.Visible = false;

                buttonEditContact.Left = buttonSelectContact.Left;
                buttonDeleteContact.Left = buttonCancelEditContact.Left;
            }
        }

        private void AdjusterDetailsForm_Load(object sender, EventArgs e)
        {
            // Translation runs before the grid is built, so the grid's column headers are not part
            // of this pass.
            Translator.TranslateFormControls(this.Controls);

            // The drag handlers go on the top strip because the form has no border or title bar to
            // drag by.
            panelUpper.MouseDown += new MouseEventHandler(topPanel_MouseDown);
            panelUpper.MouseMove += new MouseEventHandler(topPanel_MouseMove);
            panelUpper.MouseUp += new MouseEventHandler(topPanel_MouseUp);

            // The empty bound table has to exist before FillGridView, which casts DataSource to a
            // DataTable and adds rows to it.
            InitDataGridView();
            FillGridView(adjusters);

            foreach (Object c in this.Controls)
            {
                if (c is Button)
                {
                    // A font size of zero or less from the user settings makes the Font
                    // constructor throw; that control is then logged and left with its designer
                    // font.
                    try
                    {
                        ((Button)c).Font = new Font(((Button)c).Font.FontFamily
                            , (float)Settings.LoadUserData().ButtonFontSize);
                    }
                    catch
                    {
                        Logger.Warning("Cannot set 0 size to button, skipping it");
                    }

                }

            }

            // The highlight is found by exact name in the first column, so it runs after the grid
            // has been filled.
            if (selectedAdjuster != null)
            {
                MarkAdjuster(dataGridViewAdjusters, selectedAdjuster.Name);
            }
        }

        private void ImportAdjustersFromCsv()
        {
            string[] lines = File.ReadAllLines(@"C:\Users\user\Downloads\adjusters.csv");
            Dictionary<string, string> nameAndMail = new Dictionary<string, string>();
            foreach (string csvLine in lines)
            {
                string name = csvLine.Split(',')[0];
                string mail = csvLine.Split(',')[1];
                nameAndMail[name] = mail;
            }

            foreach (string name in nameAndMail.Keys)
            {
                System.Threading.Thread.Sleep(2);
                long unXTime = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalMilliseconds;
                string id = String.Format("appraiser_{0}", unXTime);
                Adjuster newAdjuster = new Adjuster
                {
                    ID = id,
                    Name = name,
                    EMail = nameAndMail[name],
                    PhoneNumber = ""
                };
                newAdjuster.CreatedAt = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                var addedAdjusterJson = new Dictionary<string, dynamic>();
                addedAdjusterJson["appraiserID"] = newAdjuster.ID;
                addedAdjusterJson["appraiserName"] = newAdjuster.Name;
                addedAdjusterJson["appraiserMail"] = newAdjuster.EMail;
                addedAdjusterJson["appraiserPhone"] = newAdjuster.PhoneNumber;
                addedAdjusterJson["createdAt"] = newAdjuster.CreatedAt;
                addedAdjusterJson["isDeleted"] = false;
                DataBase.updateAdjusterLocally(id, addedAdjusterJson);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // This needs a selected row. Without one, SelectedRows[0] throws, and only the
            // double-click path catches that.
            int selectedRowIndex = TableIndex(dataGridViewAdjusters.SelectedRows[0]);
            if (selectedRowIndex >= 0)
            {
                // Row i of the table always corresponds to filteredAdjusters[i], because
                // FillGridView adds to both in the same order. A header sort reorders only the
                // grid rows, so the grid row is mapped back to its table row first.
                selectedAdjuster = filteredAdjusters[selectedRowIndex];
            }
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonAddAdjuster_Click(object sender, EventArgs e)
        {
            // The false flag and null adjuster open the form in add mode. It gets the shared list,
            // and the grid is rebuilt only when AddedAdjuster shows that something was added.
            var addAdjusterForm = new AddAdjusterForm(adjusters, false, null);

            // The form is hidden while the modal add dialog is open and shown again once it
            // returns.
            this.Hide();
            addAdjusterForm.ShowDialog();
            Show();

            if (addAdjusterForm.AddedAdjuster != null)
            {
                InitDataGridView();
                FillGridView(adjusters);
            }
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // These guards return early when the list is empty, or when the mapped index is
                // past filteredAdjusters, for example because the grid and the list are out of
                // step.
                if (filteredAdjusters == null || filteredAdjusters.Count == 0)
                {
                    return;
                }
                int selectedRowIndex = TableIndex(dataGridViewAdjusters.SelectedRows[0]);
                if (selectedRowIndex >= filteredAdjusters.Count)
                {
                    return;
                }
                if (selectedRowIndex >= 0)
                {
                    selectedAdjuster = filteredAdjusters[selectedRowIndex];
                }
                // The true flag and the selected adjuster open the shared add form in edit mode on
                // that adjuster.
                var addAdjusterForm = new AddAdjusterForm(adjusters, true, selectedAdjuster);

                this.Hide();
                addAdjusterForm.ShowDialog();
                Show();
                // The grid is rebuilt whether or not the edit was saved, so the rows show any
                // changes the edit dialog made to the shared list.
                InitDataGridView();
                FillGridView(adjusters);
                // Clearing the filter raises TextChanged when the box held text, which rebuilds
                // the grid once more with an empty filter; an empty filter matches every name.
                textBoxFilter.Text = "";


            }
            catch (Exception ex)
            {
                // Any failure here, including having no selected row, is shown to the user instead
                // of being thrown.
                MessageBox.Show(ex.Message);
            }

        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Messages.REMOVE_ADJUSTER_WARNING_MESSAGE, Messages.REMOVE_ADJUSTER_CAPTION,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            { return; }

            // Deletion needs a confirmation and then a password, which
            // PasswordPrompt.checkPassword checks against the stored values.
            string inputPassword = PasswordPrompt.ShowDialog(Messages.TYPE_A_PASSWORD_TEXT, Messages.TYPE_A_PASSWORD_CAPTION);


            const string password1 = "BrPVcCroNDtfMI2ClaAiB5DmkRb6P+AS2S+w6e5ZrP2=";
            const string password2 = "LAMnP26tslT6yYff5m5a29OJp/OW1ah/J2l2u1gcED6=";
            string[] passwords = { password1, password2 };
            if (PasswordPrompt.checkPassword(inputPassword, passwords) == false)
            {
                if (MessageBox.Show(Messages.INCORRECT_PASSWORD_TEXT,
                    Messages.INCORRECT_PASSWORD_CAPTION, MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) ==
                    DialogResult.Retry)
                {
                    // Retry starts the whole delete flow again, confirmation included, and the
                    // return below ends this call. Each retry adds one nested call until the user
                    // enters a matching password or cancels.
                    buttonDelete_Click(this, null);
                }

                return;
            }





            int selectedRowIndex = TableIndex(dataGridViewAdjusters.SelectedRows[0]);
            if (selectedRowIndex >= 0)
            {
                selectedAdjuster = filteredAdjusters[selectedRowIndex];
            }

            // The delete is a soft delete: the full record is written again under the same ID with
            // isDeleted set to true, not removed from storage.
            var deletedAdjusterJson = new Dictionary<string, dynamic>();
            deletedAdjusterJson["appraiserID"] = selectedAdjuster.ID;
            deletedAdjusterJson["appraiserName"] = selectedAdjuster.Name;
            deletedAdjusterJson["appraiserMail"] = selectedAdjuster.EMail;
            deletedAdjusterJson["appraiserPhone"] = selectedAdjuster.PhoneNumber;
            deletedAdjusterJson["createdAt"] = selectedAdjuster.CreatedAt;
            deletedAdjusterJson["isDeleted"] = true;
            DataBase.updateAdjusterLocally(selectedAdjuster.ID, deletedAdjusterJson);
            // The in-memory removal matches by ID, not by object reference, and stops at the first
            // match.
            int index = -1;
            for (int i = 0; i < adjusters.Count; ++i)
            {
                if (adjusters[i].ID == selectedAdjuster.ID)
                {
                    index = i;
                    break;
                }
            }
            adjusters.RemoveAt(index);

            // After a delete the grid is rebuilt unfiltered, and clearing the filter box then
            // rebuilds it again if it held text.
            InitDataGridView();
            FillGridView(adjusters);
            textBoxFilter.Text = "";
        }

        /// <summary>
        /// The index in the bound table (and so in filteredAdjusters) of a grid row, which differs
        /// from the row's own index once the grid is sorted by a header.
        /// </summary>
        private int TableIndex(DataGridViewRow row)
        {
            // The grid row's bound DataRowView gives the underlying DataRow, and its position in
            // the table is the index into filteredAdjusters. For example, after a descending sort,
            // grid row 0 may be table row 2, and that maps to filteredAdjusters[2].
            return ((DataTable)dataGridViewAdjusters.DataSource).Rows.IndexOf(((DataRowView)row.DataBoundItem).Row);
        }

        private void ClearDataGridView()
        {

            try
            {
                Logger.WriteLine("Clearing dataGridViewAdjusters", Types.LogLevel.DEBUG);
                // The DataSource has to be detached first, because a DataGridView won't let its
                // Rows be cleared while it is data-bound.
                dataGridViewAdjusters.DataSource = null;
                dataGridViewAdjusters.Rows.Clear();
            }
            catch (Exception e)
            {
                string msg = "Clearing dataGridViewAdjusters Failed On: " + e.Message;
                Logger.WriteLine(msg, Types.LogLevel.ERROR);
                MessageBox.Show(msg);
            }
        }

        private void InitDataGridView()
        {
            try
            {
                Logger.WriteLine("Initializing Adjusters DataGridView", Types.LogLevel.DEBUG);
                ClearDataGridView();
                // With AllCells sizing, columns and rows fit both headers and content each time
                // the grid is rebuilt.
                dataGridViewAdjusters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
                dataGridViewAdjusters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;


                dataGridViewAdjusters.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 15);
                dataGridViewAdjusters.ColumnHeadersDefaultCellStyle.Font = new Font("Microsoft Sans Serif", 14);
                // Mono sizes neither rows nor headers to these fonts and draws no text in a lower cell.
                dataGridViewAdjusters.RowTemplate.Height = 32;
                dataGridViewAdjusters.ColumnHeadersHeight = 32;

                // Create a DataTable of Adjusters
                var table = new DataTable();
                // The column names come from TextKeys in this order, and FillGridView writes to
                // the columns by position 0, 1 and 2, so the two have to agree.
                table.Columns.Add(TextKeys.ADJUSTER_NAME);
                table.Columns.Add(TextKeys.MAIL_ADDRESS);
                table.Columns.Add(TextKeys.PHONE_NUMBER);

                // Set the datagridview properties
                dataGridViewAdjusters.DataSource = table;
            }
            catch (Exception e)
            {
                string msg = "InitDataGridView Failed On: " + e.Message;
                Logger.WriteLine(msg, Types.LogLevel.ERROR);
                MessageBox.Show(msg);
            }

        }

        /// <summary>
        /// This has to follow InitDataGridView. It clears filteredAdjusters but not the table, so a
        /// table that still holds rows would fall out of step with the list.
        /// </summary>
        private void FillGridView(List<Adjuster> adjusters, string filter = null)
        {
            try
            {
                filteredAdjusters.Clear();
                int rowNumberCounter = 0;

                var table = (DataTable)dataGridViewAdjusters.DataSource;
                foreach (var adjuster in adjusters)
                {
                    DataRow dataRow = table.NewRow();
                    dataRow[0] = adjuster.Name;
                    dataRow[1] = adjuster.EMail;
                    dataRow[2] = adjuster.PhoneNumber;
                    if (filter != null)
                    {
                        // The filter is a case-insensitive substring test on the name only. For
                        // example, the filter "co" matches "Cohen" and "Jacob" but not "Levi", so
                        // those two fill table rows 0 and 1 and filteredAdjusters becomes [Cohen,
                        // Jacob].
                        if (adjuster.Name.ToLower().Contains(filter.ToLower()))
                        {
                            // The adjuster and its row are added together, which keeps the table
                            // and filteredAdjusters in the same order.
                            filteredAdjusters.Add(adjuster);
                            table.Rows.Add(dataRow);
                            rowNumberCounter++;
                        }
                    }
                    else
                    {
                        filteredAdjusters.Add(adjuster);
                        table.Rows.Add(dataRow);
                        rowNumberCounter++;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Filling GridView Failed on: " + e.Message);
            }
        }

        private void dataGridViewAdjusters_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (standAloneWindow)
            {
                return;
            }

            // The first double-click after any header click is ignored and the flag is reset.
            if (headerClicked)
            {
                headerClicked = false;
                return;
            }

            try
            {
                // This picks the selected row and closes the form. The catch covers the case where
                // no row is selected.
                buttonOK_Click(null, null);
            }
            catch (Exception exception)
            {
                MessageBox.Show(Messages.ILLEGAL_OPERATION + " - " + exception.Message);
            }
        }

        private void dataGridViewAdjusters_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            headerClicked = true;
        }

        private void MarkAdjuster(DataGridView dGV, string adjusterName)
        {
            if (adjusterName == null)
            {
                return;
            }
            // Only the first row whose first cell equals the name exactly, case included, is
            // selected. A row with an empty value throws on ToString, and that row is logged and
            // skipped.
            for (int i = 0; i < dGV.Rows.Count; ++i)
            {
                try
                {

                    string cellAdjusterName = dGV.Rows[i].Cells[0].Value.ToString();
                    if (adjusterName.Equals(cellAdjusterName))
                    {
                        dGV.Rows[i].Selected = true;
                        break;
                    }
                }
                catch (Exception e)
                {
                    Logger.Warning("MarkAdjuster failed on: " + e.Message);
                }
            }

        }

        private void pictureBoxImportAdjusters_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*"
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDialog.FileName;
                // The local list shadows the adjusters field. It holds only the valid lines that
                // were parsed, and AddAdjustersFromList appends them to the field.
                List<Adjuster> adjusters = ReadCSVColumns(filePath);
                AddAdjustersFromList(adjusters);
            }

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            InitDataGridView();
            // Every keystroke rebuilds the whole table from the full list, using the current text
            // as the name filter.
            FillGridView(adjusters, textBoxFilter.Text);
        }

        private List<Adjuster> ReadCSVColumns(string filePath)
        {
            List<Adjuster> adjustersFromCsv = new List<Adjuster>();

            string[] lines = File.ReadAllLines(filePath);
            if (lines == null || lines.Length == 0)
            {
                return adjustersFromCsv;
            }

            // There is no header handling. A header line such as "name,mail,phone" fails the
            // e-mail check, and it is logged and skipped like any other bad line.
            foreach (string line in lines)
            {
                Adjuster adjFromCsv = new Adjuster();
                // The fields are split on commas only, with no quoting or trimming. A field with a
                // comma inside makes the count differ from 3, and a space before the mail or phone
                // makes that field fail its pattern.
                string[] adjuserDetails = line.Split(',');
                if (adjuserDetails.Length != 3)
                {
                    Logger.Error("Incorrect line format [name, mail, phone]: " + line + " ");
                    continue;
                }

                adjFromCsv.Name = adjuserDetails[0];
                adjFromCsv.EMail = adjuserDetails[1];
                adjFromCsv.PhoneNumber = adjuserDetails[2];

                if (!IsAnEmail(adjFromCsv.EMail))
                {
                    Logger.Error("Incorrect line format [name, mail, phone]: " + line + " ");
                    continue;
                }
                if (!IsPhoneNumber(adjFromCsv.PhoneNumber))
                {
                    Logger.Error("Incorrect line format [name, mail, phone]: " + line + " ");
                    continue;
                }
                // Only a line with exactly three fields, a valid-looking e-mail and a valid phone
                // number is kept; every other line is logged and skipped.
                adjustersFromCsv.Add(adjFromCsv);
            }
            return adjustersFromCsv;
        }
        private bool IsPhoneNumber(string input)
        {
            // The whole value must be 9 or 10 digits, so "0501234567" matches but "050-1234567"
            // and "+972501234567" don't.
            var pattern = @"^\d{9,10}$";
            var regex = new Regex(pattern);
            return regex.IsMatch(input);
        }

        private bool IsAnEmail(string input)
        {
            // The pattern needs letters, digits or ._%+- before the @, a domain, and a final dot
            // followed by at least two letters. There is no further check of the address.
            var pattern = @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$";
            var regex = new Regex(pattern);
            return regex.IsMatch(input);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each adjuster in the list gets an ID and a creation time, is saved, and is appended to
        /// the shared list. The grid is then rebuilt once, unfiltered, after all of them.
        /// </summary>
        private void AddAdjustersFromList(List<Adjuster> adjustersToAdd)
        {
            foreach (Adjuster adjuster in adjustersToAdd)
            {
                #region Build Adjuster Object
                // Create a unique id
                System.Threading.Thread.Sleep(5);
                // The ID is the UTC time in milliseconds since 1970, so at 1,700,000,000,123 ms
                // the ID is "appraiser_1700000000123". The 5 ms pause above keeps successive IDs
                // in one import from landing on the same millisecond.
                long unXTime = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalMilliseconds;
                string _adjusterId = String.Format("appraiser_{0}", unXTime);

                adjuster.ID = _adjusterId;
                // CreatedAt uses local time with milliseconds, unlike the ID, which uses UTC.
                adjuster.CreatedAt = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");
                // Saving In The Database
                var addedAdjusterJson = new Dictionary<string, dynamic>();
                addedAdjusterJson["appraiserID"] = adjuster.ID;
                addedAdjusterJson["appraiserName"] = adjuster.Name;
                addedAdjusterJson["appraiserMail"] = adjuster.EMail;
                addedAdjusterJson["appraiserPhone"] = adjuster.PhoneNumber;
                addedAdjusterJson["createdAt"] = adjuster.CreatedAt;
                addedAdjusterJson["isDeleted"] = false;
                // The same dictionary layout used by edit and delete is stored with isDeleted set
                // to false, keyed by the new ID.
                DataBase.updateAdjusterLocally(_adjusterId, addedAdjusterJson);

                // The passed-in objects themselves are changed and added to the shared list, so
                // the caller's list gains them too.
                adjusters.Add(adjuster);
                #endregion
            }
            InitDataGridView();
            FillGridView(adjusters);
        }

    }
}
