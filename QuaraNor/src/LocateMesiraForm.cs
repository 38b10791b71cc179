/*
 * Shows delivery records (MesiraItem) as rows of labels in a scrolling panel, and filters them as
 * the user types. On load the form translates and scales itself, lets the title strip drag the
 * borderless window, and calls FillMesirot to read the records from disk into loadedMesirot and
 * build one row per record plus a header. Each keystroke matches loadedMesirot against the text in
 * any string property and rebuilds the rows from the matches. Double-clicking a row finds its
 * record through a hidden id label and opens it in a modal MesiraForm while this form is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static QuaraNor.DataBase;

namespace QuaraNor
{
    
    public partial class LocateMesiraForm : Form
    {
        /// <summary>
        /// The full set from the last unfiltered FillMesirot. Both the filter and the double-click
        /// lookups search this list, so it must be filled, as the Load handler does, before either
        /// runs.
        /// </summary>
        private List<MesiraItem> loadedMesirot;
        /// <summary>
        /// Result of the last filter, which is exactly the set of rows on screen after typing.
        /// </summary>
        List<MesiraItem> filteredMiserot;
        /// <summary>
        /// Left null by the constructor when no car is given, which makes FillMesirot load every
        /// delivery.
        /// </summary>
        private string carID;
        private FormType formType;
        /// <summary>
        /// Display scale read on load. Cell font sizes are divided by it, so at 1.25 the 14-point
        /// cells are built at 11.2 points.
        /// </summary>
        private float scaleFactor = 1f;



        /// <summary>
        /// Drag state shared by the three topPanel handlers. The cursor and form positions are
        /// captured at mouse down, and every move measures from them.
        /// </summary>
        private bool isDragging = false;
        private Point lastCursor;
        private Point lastForm;
        public enum FormType
        {
            History,
            Search
        }
        /// <summary>
        /// A carID of null keeps the field null, so the form shows the full history rather than one
        /// car's.
        /// </summary>
        public LocateMesiraForm(FormType fT,string carID = null)
        {
            InitializeComponent();
            formType = fT;
            if (carID != null)
                this.carID = carID;


        }
        /// <summary>
        /// Fires on both the title panel and its label, because the label fills the panel and would
        /// otherwise take the mouse.
        /// </summary>
        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            lastCursor = Cursor.Position;
            lastForm = Location;
        }
        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Screen coordinates are used, so moving the form does not shift the reference
                // point. Down at (100,50) with the form at (20,10), then the cursor at (130,70):
                // delta is (30,20) and the form moves to (50,30).
                Point delta = Point.Subtract(Cursor.Position, new Size(lastCursor));
                Location = Point.Add(lastForm, new Size(delta));
            }
        }
        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }
        /// <summary>
        /// Controls are translated before SwitchToLeft2Right adjusts direction. The border is
        /// removed so the green title panel serves as the title bar, and the drag handlers are
        /// attached here rather than in the designer.
        /// </summary>
        private void LocateMesiraForm_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(Controls);
            SwitchToLeft2Right();
            FormBorderStyle = FormBorderStyle.None;
            scaleFactor = (float)Helper.GetDisplayScale();
            Helper.AdjustFontSizes(this, scaleFactor);
            this.panelUpper.MouseDown += new MouseEventHandler(this.topPanel_MouseDown);
            this.panelUpper.MouseMove += new MouseEventHandler(this.topPanel_MouseMove);
            this.panelUpper.MouseUp += new MouseEventHandler(this.topPanel_MouseUp);

            this.labelTitleMesirot.MouseDown += new MouseEventHandler(this.topPanel_MouseDown);
            this.labelTitleMesirot.MouseMove += new MouseEventHandler(this.topPanel_MouseMove);
            this.labelTitleMesirot.MouseUp += new MouseEventHandler(this.topPanel_MouseUp);
           
            // The filter handler treats text equal to this hint as no filter.
            Helper.SetTextBoxHint(textBoxFilterBy, Hints.FILTER_MESIRA_BY_ANY, textBoxFilterBy_TextChanged);
            labelTitleMesirot.Focus();
            
            // No argument, so the records are loaded from disk and loadedMesirot is set.
            FillMesirot();
        }
        private void textBoxFilterBy_TextChanged(object? sender, EventArgs e)
        {
            // While the box holds the hint, the current rows are left as they are.
            if (textBoxFilterBy.Text == Hints.FILTER_MESIRA_BY_ANY)
                return;
            if (textBoxFilterBy.Text == Hints.FILTER_MESIRA_BY_ANY)
                return;
            // Empty text still filters: Contains("") is true for any non-empty value, so every
            // record with at least one non-empty string property is shown.
            filteredMiserot = FilterMesirotByAnyField(loadedMesirot, textBoxFilterBy.Text);
            FillMesirot(filteredMiserot);
        }
        /// <summary>
        /// Reads every public string property of each record through reflection and keeps the
        /// record if any non-empty value contains key. The match is ordinal and case-sensitive, and
        /// a new list is returned without changing the input. With the default None the disk order
        /// is kept; the other sorting types sort only the result list.
        /// </summary>
        public List<MesiraItem> FilterMesirotByAnyField(List<MesiraItem> mesirot, string key, DataBase.MesirotSorting sortingType = MesirotSorting.None)
        {
            Logger.Debug("FilterMesiraMDFromDiskByAnyField() Method Called");
            List<MesiraItem> miserotFiltered = new List<MesiraItem>();
            
            foreach (var mesiraObj in mesirot)
                if (mesiraObj.GetType().GetProperties()
                    .Where(p => p.PropertyType == typeof(string))
                    .Select(p => (string)p.GetValue(mesiraObj))
                    .Any(value => !string.IsNullOrEmpty(value) && value.Contains(key)))
                    miserotFiltered.Add(mesiraObj);

            if (sortingType == MesirotSorting.ByReturnDate)
            {
                Logger.Debug("Required Sorting of Mesirot cars By return Date");
                DataBase.SortMesirotByReturnDate(miserotFiltered);
            }
            else if (sortingType == MesirotSorting.ByMesiraDate)
            {

                Logger.Debug("Required Sorting of Mesirot cars By mesira  Date");
                DataBase.SortMesirotByMesiraDate(miserotFiltered);
            }
            return miserotFiltered;
        }
        private void FillMesirot(List<MesiraItem>?mesirotToShow = null) {
            // Cleared first so that re-filtering replaces the rows instead of stacking new ones
            // under the old. The old rows are disposed with their cells' fonts (told from the
            // inherited one while still in the panel), or their handles would pile up with every
            // keystroke.
            var oldRows = panelContent.Controls.Cast<Control>().ToList();
            var oldFonts = oldRows.SelectMany(row => row.Controls.Cast<Control>()).Select(c => c.Font).Where(f => f != panelContent.Font).Distinct().ToList();
            panelContent.Controls.Clear();
            oldRows.ForEach(row => row.Dispose());
            oldFonts.ForEach(f => f.Dispose());
            // Only the unfiltered call reloads from disk and replaces loadedMesirot. Without a
            // carID every delivery is loaded.
            if (mesirotToShow == null)
            {
                loadedMesirot = carID != null ? DataBase.GetMesiraMDFromDiskByCarID(carID) : DataBase.GetMesirotFromDisk();
                mesirotToShow = loadedMesirot;
            }

            // Rows dock Top, and WinForms docks the last-added control first. The header, added
            // last, sits above all rows, and the records appear in reverse list order with the
            // last one directly under the header.
            foreach(var mesira in mesirotToShow)
            {
                BuildMesiraDetailsUiBlock(mesira);
            }
            BuildMesiraDetailsUiBlock(null, true);

        }


        /// <summary>
        /// Builds one row panel for a record, or the column header when header is true. In that
        /// case mesira is null, and every read of it sits behind the header check.
        /// </summary>
        private void BuildMesiraDetailsUiBlock(MesiraItem mesira, bool header = false)
        {
            // Any language key containing "en" uses the left-to-right layout. SwitchToLeft2Right
            // applies the same test.
            var isEnglish = Translator.langKey.ToLower().Contains("en");
            var height = 40;
            var defaultColor = SystemColors.Window;
            var headerColor = SystemColors.MenuBar;
            // Invisible row key. GetMesiraByPanel and GetMesiraByLabel find it by the name
            // "labelID" and match its text against each record's id; the header gets an empty id.
            var id = new Label()
            {
                Name = "labelID",
                Text = header ? "" : mesira.id,
                Visible = false
            };
            // Each cell gets its own Font object, which the disposal step in FillMesirot frees on
            // the next rebuild. Only the header plate cell falls back to empty text when its key
            // is null.
            var plateNumber = new Label
            {
                Text = header ? (TextKeys.NUM ?? "") : mesira.PlateNumber,
                Dock = isEnglish ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 14 / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes,
                Width = 250,
                BackColor = header ? headerColor : defaultColor,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D
                ,
            };

            // Header cells get no handlers, so hovering over or double-clicking the header does
            // nothing.
            if (!header)
            {
                plateNumber.MouseEnter += Row_MouseEnter;
                plateNumber.MouseLeave += Row_MouseLeave;
                plateNumber.DoubleClick += TableRowLabel_DoubleClick;
            }
            var carModel = new Label
            {
                Text = header ? TextKeys.MODEL : mesira.CarManufacturer,
                Dock = isEnglish ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 14 / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes,
                Width = 250,
                BackColor = header ? headerColor : defaultColor,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D
            };

            if (!header)
            {
                carModel.MouseEnter += Row_MouseEnter;
                carModel.MouseLeave += Row_MouseLeave;
                carModel.DoubleClick += TableRowLabel_DoubleClick;

            }

            var clientName = new Label
            {
                Text = header ? TextKeys.CLIENT_NAME : mesira.ClientName,
                Dock = isEnglish ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 14 / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes,
                Width = 250,
                BackColor = header ? headerColor : defaultColor,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D
            };

            if (!header)
            {

                clientName.MouseEnter += Row_MouseEnter;
                clientName.MouseLeave += Row_MouseLeave;
                clientName.DoubleClick += TableRowLabel_DoubleClick;

            }
            var clientEmail = new Label
            {
                Text = header ? TextKeys.MAIL_ADDRESS : mesira.ClientEmail,
                Dock = isEnglish ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 14 / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes,
                Width = 250,
                BackColor = header ? headerColor : defaultColor,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D
            };
            if (!header)
            {

                clientEmail.MouseEnter += Row_MouseEnter;
                clientEmail.MouseLeave += Row_MouseLeave;
                clientEmail.DoubleClick += TableRowLabel_DoubleClick;
            }
            var mesiraDate = new Label
            {
                Text = header ? TextKeys.MESIRA_DATE : mesira.MesiraDate,
                Dock = isEnglish ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 14 / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes,
                Width = 250,
                BackColor = header ? headerColor : defaultColor,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D
            };

            if (!header)
            {

                mesiraDate.MouseEnter += Row_MouseEnter;
                mesiraDate.MouseLeave += Row_MouseLeave;
                mesiraDate.DoubleClick += TableRowLabel_DoubleClick;

            }
            var returnDate = new Label
            {
                Text = header ? TextKeys.RETURN_DATE : mesira.ReturnDate,
                Dock = isEnglish ? DockStyle.Right : DockStyle.Left,
                Font = new Font("Arial", 14 / scaleFactor, FontStyle.Bold),
                TextAlign = ContentAlignment.MiddleLeft,
                RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes,
                Width = 250,
                BackColor = header ? headerColor : defaultColor,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D

            };
            if (!header)
            {

                returnDate.MouseEnter += Row_MouseEnter;
                returnDate.MouseLeave += Row_MouseLeave;
                returnDate.DoubleClick += TableRowLabel_DoubleClick;

            }
            // Shares the cells' default background, so the hover handlers can recolor the row and
            // its cells together.
            var row = new Panel
            {
                Dock = DockStyle.Top,
                Height = height,
                BackColor = header ? headerColor : SystemColors.Window,
                ForeColor = Color.Black,
                BorderStyle = BorderStyle.Fixed3D
            };
            if (!header)
            {
                row.MouseEnter += Row_MouseEnter;
                row.MouseLeave += Row_MouseLeave;
                // A double-click on the row itself, rather than on a cell, arrives with the panel
                // as sender, so it needs the panel variant.
                row.DoubleClick += TableRowPanel_DoubleClick;
            }
            // Cells dock from the last added, so carModel takes the outer edge (left in Hebrew,
            // right in English) and returnDate ends up innermost.
            row.Controls.Add(returnDate);
            row.Controls.Add(mesiraDate);
            row.Controls.Add(clientEmail);
            row.Controls.Add(clientName);
            row.Controls.Add(plateNumber);
            row.Controls.Add(carModel);
            row.Controls.Add(id);
            panelContent.Controls.Add(row);
        }


        /// <summary>
        /// Hides this form while the record is shown modally, then shows it again. The rows are not
        /// rebuilt afterwards, so the list keeps the data it loaded before.
        /// </summary>
        private void TableRowPanel_DoubleClick(object? sender, EventArgs e)
        {
            
            if (sender is Panel panel)
            {
                var mesiraForm = new MesiraForm(GetMesiraByPanel(panel), UiType.garage);

                Hide();
                mesiraForm.ShowDialog();
                Show();
            }
        }
        private void TableRowLabel_DoubleClick(object? sender, EventArgs e)
        {
            if (sender is Label locAsLabel )
            {
                var mesiraForm = new MesiraForm(GetMesiraByLabel(locAsLabel), UiType.garage);
                Hide();
                mesiraForm.ShowDialog();
                // The form opens maximized, so returning through a cell leaves it in the normal
                // size. Returning through the row panel leaves the state unchanged.
                this.WindowState = FormWindowState.Normal;
                Show();
            }
          
        }
        /// <summary>
        /// Searches loadedMesirot rather than the filtered list; filtered rows are a subset of it.
        /// Duplicate ids resolve to the first match, and an unknown id gives null.
        /// </summary>
        private MesiraItem GetMesiraByPanel(Panel panel) {
            if (panel != null )
            {
                var labelID = panel.Controls.OfType<Label>().FirstOrDefault(l => l.Name == "labelID");
                return loadedMesirot.Where(m => m.id == labelID.Text).FirstOrDefault();
            }
            return null;
        }
        /// <summary>
        /// A cell's parent is its row panel, which holds the hidden id label.
        /// </summary>
        private MesiraItem GetMesiraByLabel(Label label)
        {
            if (label.Parent is Panel panel)
            {
                var labelID = panel.Controls.OfType<Label>().FirstOrDefault(l => l.Name == "labelID");
                return loadedMesirot.Where(m => m.id == labelID.Text).FirstOrDefault();
            }
            return null;
        }



        /// <summary>
        /// Works out the row from either a cell or the row itself and paints the row and all its
        /// labels. Moving between cells of the same row fires leave and then enter, so the row
        /// stays lit.
        /// </summary>
        private void Row_MouseEnter(object? sender, EventArgs e)
        {
            Panel panel = null;

            if (sender is Label label)
            {
                panel = label.Parent as Panel;
            }
            else if (sender is Panel panelFromParam)
            {
                panel = panelFromParam;
            }

            if (panel != null)
            {
                panel.BackColor = Color.SkyBlue;
                panel.Controls.OfType<Label>().ToList().ForEach(lbl => lbl.BackColor = Color.SkyBlue);
            }
        }

        /// <summary>
        /// Restores SystemColors.Window, the non-header color every record row and cell is built
        /// with.
        /// </summary>
        private void Row_MouseLeave(object? sender, EventArgs e)
        {
            Panel panel = null;

            if (sender is Label label)
            {
                panel = label.Parent as Panel;
            }
            else if (sender is Panel panelFromParam)
            {
                panel = panelFromParam;
            }

            if (panel != null)
            {
                panel.BackColor = SystemColors.Window;
                panel.Controls.OfType<Label>().ToList().ForEach(lbl => lbl.BackColor = SystemColors.Window);
            }
        }
        private void closeButton_Click(object? sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Any state other than Normal, including Minimized, returns to Normal.
        /// </summary>
        private void labelTitle_DoubleClick(object? sender, EventArgs e)
        {

            WindowState = WindowState == FormWindowState.Normal
                ? FormWindowState.Maximized
                : FormWindowState.Normal;
        }
        /// <summary>
        /// The cast holds because the designer wires this handler only to the title label.
        /// </summary>
        private void labelTitle_Click(object? sender, EventArgs e)
        {
            ((Label)sender).Focus();
        }

        /// <summary>
        /// Wired only to panelContent's Click in the designer, so the cast holds.
        /// </summary>
        private void panelContent_Click(object? sender, EventArgs e)
        {
            ((Panel)sender).Focus();
        }

        /// <summary>
        /// The designer sets the filter box right-to-left. Only an English language key switches it
        /// to left-to-right; other languages keep it as designed.
        /// </summary>
        private void SwitchToLeft2Right()
        {
            if (!Translator.langKey.ToLower().Contains("en"))
                return;
            this.textBoxFilterBy.RightToLeft = RightToLeft.No;
        }
    }
}
