/*
 * Loads car records from DataBase, keeps only the outdated ones or only the current ones depending
 * on the checkbox, and rebuilds panelContent with one docked row per car: plate number,
 * manufacturer, year, colour, kilometres, availability, test and insurance expiry warnings, and
 * buttons that open other forms. Every row handler finds its car by matching a hidden id label
 * against the loadedReplacementCars field, so that field must hold the list the current rows were
 * built from. FormCarsPool_Load sets scaleFactor before the first FillCarsAsync call, because row
 * fonts are divided by it. The filter box, checkbox and edit dialogs all refill the rows through
 * FillCarsAsync, and confirmed edits also start a data sync.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static QuaraNor.DataBase;
using static QuaraNor.Helper;

namespace QuaraNor
{
    public partial class FormCarsPool : Form
    {
        /// <summary>
        /// The cars currently shown, after FillCarsAsync's outdated-flag filter.
        /// TableRowPanel_DoubleClick and GetCarByButton look up cars only in this list.
        /// </summary>
        private List<CarItem> loadedReplacementCars;
        private List<CarItem> loadedReplacementCars_available;
        private List<CarItem> loadedReplacementCars_unavailable;

        #region drag wind

        // Initial mouse and window positions
        private bool isDragging = false;
        /// <summary>
        /// Snapshots taken on mouse-down. Each move is computed from these fixed origins, not from
        /// the previous move, so small rounding errors do not add up during a drag.
        /// </summary>
        private Point lastCursor;
        private Point lastForm;

        /// <summary>
        /// Starts a drag of the borderless window from the title bar or title label and records the
        /// screen cursor and window positions.
        /// </summary>
        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            lastCursor = Cursor.Position;
            lastForm = this.Location;
        }

        /// <summary>
        /// While a drag is active, moves the window by the distance the cursor has travelled since
        /// mouse-down.
        /// </summary>
        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Example: cursor down at (500,300) with the form at (100,50); the cursor now at
                // (520,310) gives diff (20,10), so the form moves to (120,60).
                Point diff = Point.Subtract(Cursor.Position, new Size(lastCursor));
                this.Location = Point.Add(lastForm, new Size(diff));
            }
        }

        /// <summary>
        /// Ends the drag. Moves after this leave the window where it is.
        /// </summary>
        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        #endregion drag wind


        /// <summary>
        /// Display scale from GetDisplayScale, set in FormCarsPool_Load. Row fonts use size /
        /// scaleFactor, so at 1.25 a 14 pt font becomes 11.2 pt. It stays 1 until the load runs.
        /// </summary>
        private float scaleFactor = 1;

        /// <summary>
        /// Only builds the designer controls. Translation, scaling, handlers and data loading all
        /// happen in FormCarsPool_Load.
        /// </summary>
        public FormCarsPool()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Also called directly with null arguments after a car is added or edited, to redo the
        /// whole setup and reload the rows. Because it is async void, such a caller continues as
        /// soon as the disk read is awaited.
        /// </summary>
        private async void FormCarsPool_Load(object sender, EventArgs e)
        {
            // Translation runs before SwitchToLeft2Right, which reads the same language key to
            // decide whether to flip controls to left-to-right.
            Translator.TranslateFormControls(Controls);
            SwitchToLeft2Right();

            // The window has no system frame, which is why the close button, title double-click
            // and the drag handlers below provide closing, maximising and moving.
            this.FormBorderStyle = FormBorderStyle.None;

            // Must be set before FillCarsAsync, because BuildCarDetailsUiBlock divides every row
            // font size by it.
            scaleFactor = (float)GetDisplayScale();
            Helper.AdjustFontSizes(this, scaleFactor);

            // Add the MouseDown, MouseMove, and MouseUp event handlers to your form or UI control
            panelUpper.MouseDown += topPanel_MouseDown;
            panelUpper.MouseMove += topPanel_MouseMove;
            panelUpper.MouseUp += topPanel_MouseUp;

            // Add the MouseDown, MouseMove, and MouseUp event handlers to your form or UI control
            labelTitleCarsPool.MouseDown += topPanel_MouseDown;
            labelTitleCarsPool.MouseMove += topPanel_MouseMove;
            labelTitleCarsPool.MouseUp += topPanel_MouseUp;

            // The hint text is placed in the filter box. textBoxFilterBy_TextChanged and
            // checkBoxDeletedCars_CheckedChangedAsync treat that exact text as "no filter".
            Helper.SetTextBoxHint(textBoxFilterBy, Hints.FILTER_CAR_BY_ANY, textBoxFilterBy_TextChanged);

            // Passing null makes FillCarsAsync read every car from disk on a worker thread.
            await FillCarsAsync(null, false);

            // Icon side is the button height / 1.2, truncated: a 39 px high button gets a 32 x 32
            // image.
            buttonCreateNewCar.Image = ResizeImage(Properties.Resources.add_new, new Size((int)(buttonCreateNewCar.Height / 1.2), (int)(buttonCreateNewCar.Height / 1.2)));
        }

        /// <summary>
        /// Clears and rebuilds all rows. With replacementCars null it reads all cars from disk into
        /// loadedReplacementCars. Otherwise it works on whatever loadedReplacementCars already
        /// holds, so callers that pass a list assign it to the field first. Layout is suspended
        /// until every row is added, so the panel lays out once, not once per row.
        /// </summary>
        private async Task FillCarsAsync(List<CarItem> replacementCars = null, bool showUnavailableCars = false)
        {
            panelContent.SuspendLayout();
            // The old rows are disposed with the fonts and icons their controls were given, or
            // their window and graphics handles would pile up with every rebuild. The fonts are
            // told from the inherited one while the rows are still in the panel.
            var oldRows = panelContent.Controls.Cast<Control>().ToList();
            // The list grows inside the loop below as each control's children are appended. Index
            // i therefore reaches grandchildren and deeper levels, and every descendant of every
            // row is collected.
            var oldControls = new List<Control>(oldRows);
            // The Count is read again on each pass, so the loop ends only when no new children
            // were added.
            for (int i = 0; i < oldControls.Count; i++) oldControls.AddRange(oldControls[i].Controls.Cast<Control>());
            var oldFonts = oldControls.Select(c => c.Font).Where(f => f != panelContent.Font).Distinct().ToList();
            var oldImages = oldControls.Select(c => (c as ButtonBase)?.Image ?? (c as PictureBox)?.Image).Where(im => im != null).ToList();
            panelContent.Controls.Clear();
            oldRows.ForEach(row => row.Dispose());
            oldFonts.ForEach(f => f.Dispose());
            oldImages.ForEach(im => im.Dispose());

            // The disk read runs on a thread-pool thread through Task.Run so the UI thread stays
            // responsive. The rows are built after the await, back on the UI thread.
            if (replacementCars == null)
            {
                loadedReplacementCars = await Task.Run(() => DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.ByAvailablelity));
            }

            // isOutdated is compared as lower-case text. When checked, only cars marked "true" are
            // kept; when unchecked, only those marked "false". A value that is neither shows in
            // neither view. The filtered list replaces the field, so later lookups see only the
            // visible cars.
            if (checkBoxDeletedCars.Checked)
            {
                loadedReplacementCars = loadedReplacementCars.Where(c => c.isOutdated.ToLower().Equals(bool.TrueString.ToLower())).ToList();
            }
            else
            {
                loadedReplacementCars = loadedReplacementCars.Where(c => c.isOutdated.ToLower().Equals(bool.FalseString.ToLower())).ToList();
            }

            // Rows are added in list order. The sort is the ByAvailablelity ordering from
            // DataBase.
            foreach (CarItem car in loadedReplacementCars)
            {
                BuildCarDetailsUiBlock(car);
            }

            // One layout pass for all new rows.
            panelContent.ResumeLayout();
        }


        private async Task FillCarsAsync22(List<CarItem> replacementCars = null)
        {
            panelContent.SuspendLayout();
            panelContent.Controls.Clear();

            if (replacementCars == null)
            {
                loadedReplacementCars = await Task.Run(() => DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.ByAvailablelity));

            }

            foreach (CarItem car in loadedReplacementCars)
            {
                BuildCarDetailsUiBlock(car);
            }

            panelContent.ResumeLayout();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds one row panel for a car and adds it to panelContent. Its labels and buttons
        /// forward mouse events to the row, so pressing anywhere in the row shows the pressed
        /// border. The hidden "labelID" label carries the carID string that row handlers use to
        /// find the car again.
        /// </summary>
        private void BuildCarDetailsUiBlock(CarItem car)
        {
            // Any language key containing "en" uses left-docked columns and left-to-right text.
            // Every other key mirrors the layout.
            bool isEng = Translator.langKey.ToLower().Contains("en");

            Color lightGray = SystemColors.ControlLightLight;
            int height = 40;
            // 40 / 1.5 truncates to 26, so button icons are 26 x 26 px.
            int iconSize = (int)(height / 1.5);

            // Define and design a Panel for the table row
            Panel tableRowPanel = new Panel
            {
                Dock = DockStyle.Top,
                Height = height,
                BackColor = lastPanelColor == SystemColors.Window ? Color.WhiteSmoke : SystemColors.Window,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.None
            };

            // Rows alternate between WhiteSmoke and Window by comparing with the previous row's
            // colour. The field is not reset between rebuilds, so the first row's colour depends
            // on the last row built before.
            lastPanelColor = tableRowPanel.BackColor;

            // Attach a MouseDown event handler to the panel
            tableRowPanel.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            // The row is captured by the lambda, so the handler always gets the row panel, even
            // when the event comes from a child.
            tableRowPanel.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };
            tableRowPanel.DoubleClick += (s, e) => { TableRowPanel_DoubleClick(tableRowPanel, e); };

            // Define and design a Label for carID
            Label labelcarID = new Label
            {
                Name = "labelID",
                Text = "" + car.carID + "",
                Visible = false,
            };

            // Text columns are 200 px wide and docked to the same side, so they stack in the
            // reverse of the order they are added to the row below.
            Label labelNum = new Label
            {
                Text = TextKeys.NUM + ": " + car.plateNumber + "",
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Font = new Font("Arial", (14f / scaleFactor), FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEng ? RightToLeft.No : RightToLeft.Yes,
                Width = 200,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.None
            };
            // Label clicks and double-clicks go to the row handlers, so the row acts as one click
            // target.
            labelNum.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            labelNum.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };
            labelNum.DoubleClick += (s, e) => { TableRowPanel_DoubleClick(tableRowPanel, e); };

            Label labelManufacturer = new Label
            {
                Text = car.carManufacturer + "",
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Font = new Font("Arial", (14f / scaleFactor), FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEng ? RightToLeft.No : RightToLeft.Yes,
                Width = 200,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.None
            };
            labelManufacturer.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            labelManufacturer.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };
            labelManufacturer.DoubleClick += (s, e) => { TableRowPanel_DoubleClick(tableRowPanel, e); };


            Label labelManufacturingYear = new Label
            {
                Text = TextKeys.YEAR + ": " + car.manufacturingYear + "",
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Font = new Font("Arial", (14f / scaleFactor), FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEng ? RightToLeft.No : RightToLeft.Yes,
                Width = 200,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.None
            };
            labelManufacturingYear.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            labelManufacturingYear.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };
            labelManufacturingYear.DoubleClick += (s, e) => { TableRowPanel_DoubleClick(tableRowPanel, e); };

            Label labelColor = new Label
            {
                Text = TextKeys.COLOR + ": " + car.color + "",
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Font = new Font("Arial", (14f / scaleFactor), FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEng ? RightToLeft.No : RightToLeft.Yes,
                Width = 200,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.None
            };
            labelColor.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            labelColor.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };
            labelColor.DoubleClick += (s, e) => { TableRowPanel_DoubleClick(tableRowPanel, e); };

            Label labelKilometers = new Label
            {
                Text = TextKeys.KM + ": " + car.lastKnownKilometers + "",
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Font = new Font("Arial", (14f / scaleFactor), FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEng ? RightToLeft.No : RightToLeft.Yes,
                Width = 200,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.None
            };
            labelKilometers.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            labelKilometers.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };
            labelKilometers.DoubleClick += (s, e) => { TableRowPanel_DoubleClick(tableRowPanel, e); };


            // Define and design a Button for viewing car details
            var width = 0;
            Button buttonDetailsEdit = new Button
            {
                FlatStyle = FlatStyle.Popup,
                ForeColor = Color.FromArgb(39, 39, 58),
                Image = ResizeImage(Properties.Resources.edit, new Size(iconSize, iconSize)),
                ImageAlign = ContentAlignment.MiddleRight,
                RightToLeft = RightToLeft.No,
                TextImageRelation = TextImageRelation.TextBeforeImage,
                UseVisualStyleBackColor = true,
                Text = TextKeys.DETAILS_EDIT,
                Dock = isEng ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 9F, FontStyle.Bold),
                Width = width
            };
            // The initializer's Width is replaced here by the measured text width plus 50 px: a
            // caption measuring 80 px gives a 130 px button. The next button's initializer reads
            // this value before it is measured again.
            width = TextRenderer.MeasureText(TextKeys.DETAILS_EDIT, buttonDetailsEdit.Font).Width;
            buttonDetailsEdit.Width = width + 50;
            buttonDetailsEdit.Click += ButtonDetailsEdit_Click;
            buttonDetailsEdit.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            buttonDetailsEdit.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };


            // Define and design a Button for viewing car history
            Button buttonCarHistory = new Button
            {
                FlatStyle = FlatStyle.Popup,
                ForeColor = Color.FromArgb(39, 39, 58),
                Image = ResizeImage(Properties.Resources.history, new Size(iconSize, iconSize)),
                ImageAlign = ContentAlignment.MiddleRight,
                RightToLeft = RightToLeft.No,
                TextImageRelation = TextImageRelation.TextBeforeImage,
                UseVisualStyleBackColor = true,
                Text = TextKeys.MESIROT_HISTORY,
                Dock = isEng ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 9F, FontStyle.Bold),
                Width = width
            };
            width = TextRenderer.MeasureText(TextKeys.MESIROT_HISTORY, buttonCarHistory.Font).Width;
            buttonCarHistory.Width = width + 50;
            buttonCarHistory.Click += ButtonCarHistory_Click;
            buttonCarHistory.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            buttonCarHistory.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };

            // Define and design a Button for finding a handover by date
            Button buttonFindMesiraByDate = new Button
            {
                FlatStyle = FlatStyle.Popup,
                ForeColor = Color.FromArgb(39, 39, 58),
                Image = ResizeImage(Properties.Resources.find, new Size(iconSize, iconSize)),
                ImageAlign = ContentAlignment.MiddleRight,
                RightToLeft = RightToLeft.No,
                TextImageRelation = TextImageRelation.TextBeforeImage,
                UseVisualStyleBackColor = true,
                Text = TextKeys.FIND_MESIRA_BY_DATE,
                Dock = isEng ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 9F, FontStyle.Bold),
                Width = width
            };

            width = TextRenderer.MeasureText(TextKeys.FIND_MESIRA_BY_DATE, buttonFindMesiraByDate.Font).Width;
            buttonFindMesiraByDate.Width = width + 50;
            buttonFindMesiraByDate.Click += ButtonFindMesiraByDate_Click;
            buttonFindMesiraByDate.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            buttonFindMesiraByDate.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };


            // Define and design a Panel for indicators
            int testInDays = GetDaysDistanceFromDateStr(car.testUntilDate);
            // Both counts come from GetDaysDistanceFromDateStr. Below, a value of 7 or less
            // triggers an indicator; above 0 means an orange "renewal soon", 0 or less a red
            // "outdated".
            int insuranceInDays = GetDaysDistanceFromDateStr(car.insuranceUntilDate);

            // Kept at 250 px even when empty, so the other columns stay aligned across rows with
            // and without warnings.
            Panel panelIndicators = new Panel
            {
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Width = 250,
                BorderStyle = BorderStyle.None,
            };

            // Example: test in 3 days and insurance 2 days past gives two 20 px lines, orange for
            // the test and red for the insurance. Test in 10 days and insurance in 30 days skips
            // every branch and leaves the panel empty.
            if (testInDays <= 7 && insuranceInDays <= 7)
            {
                Panel panelTop = new Panel
                {
                    Dock = DockStyle.Top,
                    Height = height / 2,
                };

                // Dock Fill with AutoSize off lets the label take the space the icon beside it
                // leaves.
                Label labelTest = new Label
                {
                    Text = testInDays > 0 ? TextKeys.TEST_RENEWAL_SOON : TextKeys.TEST_OUTDATED,
                    ForeColor = testInDays > 0 ? Color.Orange : Color.Red,
                    Font = new Font("Arial", 11f / scaleFactor, FontStyle.Bold),
                    AutoSize = false,
                    ImageAlign = isEng ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    TextAlign = isEng ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    Dock = DockStyle.Fill
                };

                PictureBox pictureBoxTest = new PictureBox
                {
                    Image = testInDays > 0 ? Properties.Resources.expired_warning : Properties.Resources.expired_error,
                    Width = panelTop.Height,
                    Dock = isEng ? DockStyle.Left : DockStyle.Right
                };

                panelTop.Controls.Add(labelTest);
                panelTop.Controls.Add(pictureBoxTest);

                // The icon is resized from the picture box's current height. The original resource
                // object is not the one disposed on rebuild; only this resized copy is.
                pictureBoxTest.Image = ResizeImage(pictureBoxTest.Image, new Size((int)(pictureBoxTest.Height / 1.2), (int)(pictureBoxTest.Height / 1.2)));

                Panel panelBottom = new Panel
                {
                    Dock = DockStyle.Top,
                    Height = height / 2,
                };

                Label labelInsurance = new Label
                {
                    Text = insuranceInDays > 0 ? TextKeys.INS_RENEWAL_SOON : TextKeys.INS_OUTDATED,
                    ForeColor = insuranceInDays > 0 ? Color.Orange : Color.Red,
                    Font = new Font("Arial", 11f / scaleFactor, FontStyle.Bold),
                    AutoSize = false,
                    ImageAlign = isEng ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    TextAlign = isEng ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    Dock = DockStyle.Fill
                };

                // Its width uses panelTop's height. Both halves are height / 2 = 20 px, so this
                // matches its own half.
                PictureBox pictureBoxInsurance = new PictureBox
                {
                    Image = insuranceInDays > 0 ? Properties.Resources.expired_warning : Properties.Resources.expired_error,
                    Width = panelTop.Height,
                    Dock = isEng ? DockStyle.Left : DockStyle.Right
                };

                panelBottom.Controls.Add(labelInsurance);
                panelBottom.Controls.Add(pictureBoxInsurance);

                pictureBoxInsurance.Image = ResizeImage(pictureBoxInsurance.Image, new Size((int)(pictureBoxInsurance.Height / 1.5), (int)(pictureBoxInsurance.Height / 1.5)));

                panelIndicators.Controls.Add(panelTop);
                panelIndicators.Controls.Add(panelBottom);
            }
            else if (testInDays <= 7)
            {
                // With one warning, a 10 px spacer above and below centres a 20 px middle strip
                // that holds the icon and text.
                Panel panelTop = new Panel
                {
                    Dock = DockStyle.Top,
                    Height = height / 4
                };

                Panel panelBottom = new Panel
                {
                    Dock = DockStyle.Bottom,
                    Height = height / 4
                };

                Panel panelMiddle = new Panel
                {
                    Dock = DockStyle.Fill,
                    Height = height / 2
                };

                panelIndicators.Controls.Add(panelTop);
                panelIndicators.Controls.Add(panelBottom);
                panelIndicators.Controls.Add(panelMiddle);

                // WinForms docks controls from the back of the z-order to the front. The Fill
                // strip must be in front so it gets only the space left after the top and bottom
                // spacers.
                panelMiddle.BringToFront();

                PictureBox pictureBoxIcon = new PictureBox
                {
                    Image = testInDays > 0 ? Properties.Resources.expired_warning : Properties.Resources.expired_error,
                    Width = height / 2,
                    Dock = isEng ? DockStyle.Left : DockStyle.Right
                };

                pictureBoxIcon.Image = ResizeImage(pictureBoxIcon.Image, new Size((int)((height / 2) / 1.2), (int)((height / 2) / 1.2)));

                panelMiddle.Controls.Add(pictureBoxIcon);

                Label label = new Label
                {
                    Text = testInDays > 0 ? TextKeys.TEST_RENEWAL_SOON : TextKeys.TEST_OUTDATED,
                    ForeColor = testInDays > 0 ? Color.Orange : Color.Red,
                    Font = new Font("Arial", 11f / scaleFactor, FontStyle.Bold),
                    AutoSize = false,
                    TextAlign = isEng ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    Dock = DockStyle.Fill
                };

                panelMiddle.Controls.Add(label);
                // Brought to the front so the side-docked icon claims its strip first and the Fill
                // label takes the rest.
                label.BringToFront();
            }
            else if (insuranceInDays <= 7)
            {
                Panel panelTop = new Panel
                {
                    Dock = DockStyle.Top,
                    Height = height / 4,
                };

                Panel panelBottom = new Panel
                {
                    Dock = DockStyle.Bottom,
                    Height = height / 4,
                };

                Panel panelMiddle = new Panel
                {
                    Dock = DockStyle.Fill,
                    Height = height / 2
                };

                panelIndicators.Controls.Add(panelTop);
                panelIndicators.Controls.Add(panelBottom);
                panelIndicators.Controls.Add(panelMiddle);

                panelMiddle.BringToFront();

                PictureBox pictureBoxIcon = new PictureBox
                {
                    Image = insuranceInDays > 0 ? Properties.Resources.expired_warning : Properties.Resources.expired_error,
                    Width = height / 2,
                    Dock = isEng ? DockStyle.Left : DockStyle.Right
                };

                pictureBoxIcon.Image = ResizeImage(pictureBoxIcon.Image, new Size((int)((height / 2) / 1.2), (int)((height / 2) / 1.2)));

                panelMiddle.Controls.Add(pictureBoxIcon);

                Label label = new Label
                {
                    Text = insuranceInDays > 0 ? TextKeys.INS_RENEWAL_SOON : TextKeys.INS_OUTDATED,
                    ForeColor = insuranceInDays > 0 ? Color.Orange : Color.Red,
                    Font = new Font("Arial", 11f / scaleFactor, FontStyle.Bold),
                    AutoSize = false,
                    TextAlign = isEng ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleRight,
                    Dock = DockStyle.Fill
                };

                panelMiddle.Controls.Add(label);
                label.BringToFront();
            }

            // Compared as text without case, so both "True" and "true" count as available.
            // Anything else shows as not available.
            bool isAvailable = car.isAvailable.ToLower().Equals(bool.TrueString.ToLower());
            Label labelIsAvailable = new Label
            {
                Text = isAvailable ? TextKeys.AVAILABLE : TextKeys.NOT_AVAILABLE,
                Dock = isEng ? DockStyle.Left : DockStyle.Right,
                Font = new Font("Arial", 11f / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEng ? RightToLeft.No : RightToLeft.Yes,
                Width = 150,
                ForeColor = isAvailable ? Color.DarkGreen : Color.Red,
                BorderStyle = BorderStyle.None
            };
            labelIsAvailable.MouseDown += (s, e) => { TableRowPanel_MouseDown(tableRowPanel, e); };
            labelIsAvailable.MouseUp += (s, e) => { TableRowPanel_MouseUp(tableRowPanel, e); };


            // Attach the controls to the tableRowPanel (in that order)
            tableRowPanel.Controls.Add(buttonDetailsEdit);
            // The order of these Add calls decides where each docked control ends up, because
            // docking follows z-order. Reordering them moves the columns.
            tableRowPanel.Controls.Add(buttonCarHistory);
            tableRowPanel.Controls.Add(buttonFindMesiraByDate);
            tableRowPanel.Controls.Add(panelIndicators);
            tableRowPanel.Controls.Add(labelIsAvailable);
            tableRowPanel.Controls.Add(labelKilometers);
            tableRowPanel.Controls.Add(labelColor);
            tableRowPanel.Controls.Add(labelManufacturingYear);
            tableRowPanel.Controls.Add(labelNum);
            tableRowPanel.Controls.Add(labelManufacturer);
            tableRowPanel.Controls.Add(labelcarID);

            // Attach tableRowPanel to the tableDataContentPanel
            panelContent.Controls.Add(tableRowPanel);
        }

        /// <summary>
        /// Finds the car through the row's hidden id label, opens the edit dialog modally, and
        /// reloads and syncs only if the dialog reports an edit.
        /// </summary>
        private void TableRowPanel_DoubleClick(Panel tableRowPanel, EventArgs e)
        {
            Label labelID = tableRowPanel.Controls.OfType<Label>().FirstOrDefault(l => l.Name == "labelID");
            // The lookup runs on the filtered loadedReplacementCars, which holds every car that
            // has a visible row. If two cars share an id, the first wins.
            CarItem car = loadedReplacementCars.Where(c => c.carID == labelID.Text).FirstOrDefault();
            AddEditCarForm add = new AddEditCarForm(AddEditCarForm.FormType.Edit, car);
            add.ShowDialog();

            if (add.Edited)
            {
                FormCarsPool_Load(null, null);
                // The sync starts on a thread-pool thread at the same time as the reload begun on
                // the line above. Neither is awaited.
                Task.Run(() => { DataBase.TriggerSyncAsync(null, null, false); });
            }
        }

        /// <summary>
        /// Pairs with TableRowPanel_MouseDown: the sunken border shows only while a mouse button is
        /// held on the row.
        /// </summary>
        private void TableRowPanel_MouseUp(Panel tableRowPanel, MouseEventArgs e)
        {
            tableRowPanel.BorderStyle = BorderStyle.None;
        }

        private void TableRowPanel_MouseDown(Panel tableRowPanel, MouseEventArgs e)
        {
            tableRowPanel.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// Opens the date search for the car of the clicked row. Only when it returns OK is the
        /// found result opened in MesiraForm in garage mode.
        /// </summary>
        private void ButtonFindMesiraByDate_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                LocateCarMesiraByDateForm form = new LocateCarMesiraByDateForm(GetCarByButton(button));
                if (form.ShowDialog() == DialogResult.OK)
                {
                    MesiraForm mesiraForm = new MesiraForm(form.Result, UiType.garage);
                    mesiraForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Hides this window while the history dialog for the clicked car's id is open, then shows
        /// it again.
        /// </summary>
        private void ButtonCarHistory_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                CarItem car = GetCarByButton(button);
                Hide();
                LocateMesiraForm form = new LocateMesiraForm(LocateMesiraForm.FormType.History, car.carID);
                form.ShowDialog();

                // The window comes back in Normal state, not maximised as it started.
                WindowState = FormWindowState.Normal;
                Show();
            }
        }

        /// <summary>
        /// Does the same as a row double-click, but finds the car through the clicked button's
        /// parent row.
        /// </summary>
        private void ButtonDetailsEdit_Click(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null)
            {
                CarItem car = GetCarByButton(button);
                AddEditCarForm add = new AddEditCarForm(AddEditCarForm.FormType.Edit, car);
                add.ShowDialog();

                if (add.Edited)
                {
                    FormCarsPool_Load(null, null);
                    Task.Run(() => { DataBase.TriggerSyncAsync(null, null, false); });
                }
            }
        }

        /// <summary>
        /// Works only when the button sits directly in a row panel, as BuildCarDetailsUiBlock
        /// places it. Returns null when the parent is no panel or no loaded car has the label's id.
        /// </summary>
        private CarItem GetCarByButton(Button button)
        {
            if (button.Parent is Panel panel)
            {
                Label labelID = panel.Controls.OfType<Label>().FirstOrDefault(l => l.Name == "labelID");
                return loadedReplacementCars.Where(c => c.carID == labelID.Text).FirstOrDefault();
            }

            return null;
        }

        private void EnableButtons(Panel p, bool enable)
        {
            p.Controls.OfType<Button>().ToList().ForEach(button =>
            {
                button.Visible = (enable);
            });
        }

        private Bitmap CreateTransparentImage(string text, Color color)
        {
            int imageWidth = 300;
            int imageHeight = 100;
            int circleDiameter = 20;
            int circleMargin = 15;
            int fontSize = 20;
            text = "  " + text;

            Bitmap bitmap = new Bitmap(imageWidth, imageHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Set the background to transparent
                graphics.Clear(Color.Transparent);

                // Draw the circle
                using (SolidBrush circleBrush = new SolidBrush(color))
                {
                    graphics.FillEllipse(circleBrush, imageWidth - (circleDiameter * 2) - circleMargin, (imageHeight - (circleDiameter * 2)) / 2, circleDiameter * 2, circleDiameter * 2);
                }

                // Draw the text
                using (Font font = new Font("Arial", fontSize, FontStyle.Bold))
                using (SolidBrush textBrush = new SolidBrush(Color.Black))
                {
                    SizeF textSize = graphics.MeasureString(text, font);
                    graphics.DrawString(text, font, textBrush, new PointF(imageWidth - (circleDiameter * 2) - textSize.Width - circleMargin, (imageHeight - textSize.Height) / 2));
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Runs on every text change. It queries DataBase directly on the UI thread and then
        /// rebuilds every row.
        /// </summary>
        private async void textBoxFilterBy_TextChanged(object sender, EventArgs e)
        {
            // The hint is not a search term, so the current rows stay as they are.
            if (textBoxFilterBy.Text == Hints.FILTER_CAR_BY_ANY)
            {
                return;
            }

            // The filtered list is stored before FillCarsAsync, which then applies the
            // outdated-flag filter to it.
            loadedReplacementCars = DataBase.FilterCarMDFromDiskByAnyField(textBoxFilterBy.Text, DataBase.CarsSorting.ByAvailablelity);
            await FillCarsAsync(loadedReplacementCars, checkBoxDeletedCars.Checked);
        }

        /// <summary>
        /// Opens the add dialog and reloads the whole form for any result other than Cancel. No
        /// sync is started here, unlike after an edit.
        /// </summary>
        private void buttonCreateNewCar_Click(object sender, EventArgs e)
        {
            AddEditCarForm add = new AddEditCarForm(AddEditCarForm.FormType.AddNew, null);
            add.ShowDialog();

            if (add.DialogResult != DialogResult.Cancel)
            {
                FormCarsPool_Load(null, null);
            }
        }

        /// <summary>
        /// Double-clicking the title toggles between normal and maximised. A maximised window
        /// becomes normal.
        /// </summary>
        private void labelTitle_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = this.WindowState == FormWindowState.Normal ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        /// <summary>
        /// Moves focus onto the clicked title, away from the control that had it.
        /// </summary>
        private void labelTitle_Click(object sender, EventArgs e)
        {
            var label = (Label)sender;
            label.Focus();
        }

        private Color lastPanelColor = SystemColors.Window;


        /// <summary>
        /// Moves focus onto the content panel when empty space between rows is clicked.
        /// </summary>
        private void panelContent_Click(object sender, EventArgs e)
        {
            var panel = (Panel)sender;
            panel.Focus();
        }


        //check boxs

        private bool leaveDone = true;

        /// <summary>
        /// Refills the rows for the new checkbox state. FillCarsAsync reads the checkbox itself, so
        /// the new state applies at once.
        /// </summary>
        private async void checkBoxDeletedCars_CheckedChangedAsync(object sender, EventArgs e)
        {
            // A real filter term is re-queried so the outdated-flag filter starts from the full
            // match list, not from the already narrowed rows.
            if (textBoxFilterBy.Text != Hints.FILTER_CAR_BY_ANY)
            {
                loadedReplacementCars = DataBase.FilterCarMDFromDiskByAnyField(textBoxFilterBy.Text, DataBase.CarsSorting.ByAvailablelity);
                await FillCarsAsync(loadedReplacementCars, checkBoxDeletedCars.Checked);
            }

            else
            {
                await FillCarsAsync(null, checkBoxDeletedCars.Checked);
            }
        }

        /// <summary>
        /// The designer lays these controls out right-to-left. For an English language key they are
        /// switched to left-to-right; any other key keeps the designer layout.
        /// </summary>
        private void SwitchToLeft2Right()
        {
            // Uses the same "contains" test on the lower-cased key as BuildCarDetailsUiBlock, so
            // rows and menu controls agree on direction.
            if (!Translator.langKey.ToLower().Contains(Languages.en.ToString()))
            {
                return;
            }

            // Only these three menu controls change direction. The title, panels and rows are not
            // touched here.
            checkBoxDeletedCars.RightToLeft = RightToLeft.No;
            buttonCreateNewCar.RightToLeft = RightToLeft.Yes;
            textBoxFilterBy.RightToLeft = RightToLeft.No;
        }
    }
}
