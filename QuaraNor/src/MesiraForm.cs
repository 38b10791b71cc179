/*
 * Loads one handover record into the form's controls, lets the user edit it, and on Save copies
 * the control values back into the MesiraItem and passes a dictionary of stored field names to
 * DataBase.updateMesiraLocally. The cars list built in Load and the car combo box hold the same
 * entries in the same order, so Save finds the chosen car by the combo's index. Dates are kept as
 * text: Load reads them through TryParseMesiraDate and Save writes them as ISO text. The return
 * date picker's checked state stands for whether the car has a return date at all.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Shows and edits one handover (mesira) of a replacement car: the car, the client, handover
    /// and return dates, km before and after, returned and cancelled. Save writes the record to
    /// the local mesirot_md and the upload queue.
    /// </summary>
    public partial class MesiraForm : Form
    {
        /// <summary>
        /// Save writes the edited values into this object before building the update dictionary
        /// from it.
        /// </summary>
        private MesiraItem mesira;
        private UiType uiType;
        /// <summary>
        /// Filled in Load in the same order as the combo box items, so a combo index is also an
        /// index into this list.
        /// </summary>
        private List<CarItem> cars;

        public MesiraForm(MesiraItem mesira, UiType uiType)
        {
            InitializeComponent();
            this.mesira = mesira;
            this.uiType = uiType;
        }

        private void MesiraForm_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(Controls);
            bool isEnglish = Translator.langKey.ToLower().Contains("en");
            RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
            if (!isEnglish)
            {
                // The designer lays the fields out left to right; other languages mirror them.
                foreach (Control control in Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None))
                {
                    // Mirrors the horizontal position: with a 600 wide client area, a control at
                    // Left 50 and Right 150 moves to Left 450, again 50 from the nearer edge.
                    control.Left = ClientSize.Width - control.Right;
                }
            }

            labelMesiraCar.Text = TextKeys.CAR_NUMBER;
            labelMesiraClientName.Text = TextKeys.CLIENT_NAME;
            labelMesiraClientEmail.Text = TextKeys.CLIENT_EMAIL;
            labelMesiraDate.Text = TextKeys.MESIRA_DATE;
            labelMesiraReturnDate.Text = TextKeys.RETURN_DATE;
            labelMesiraKmBefore.Text = TextKeys.KM_BEFORE;
            labelMesiraKmAfter.Text = TextKeys.KM_AFTER;
            buttonMesiraSave.Text = TextKeys.BUTTON_SAVE;
            buttonMesiraCancel.Text = TextKeys.BUTTON_CANCEL;
            buttonMesiraDocs.Text = TextKeys.DOCS;

            // The cars still in the pool, plus the handover's own car if it has left the pool
            // since, so an old handover still shows its car.
            cars = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.None)
                .Where(c => !c.isOutdated.ToLower().Equals("true") || c.carID == mesira.carID).ToList();
            // A car that is gone from the disk list altogether gets an entry built from the plate
            // and make stored in the handover, so FindIndex below still finds it.
            if (mesira.carID != "" && !cars.Any(c => c.carID == mesira.carID))
            {
                cars.Add(new CarItem { carID = mesira.carID, plateNumber = mesira.PlateNumber, carManufacturer = mesira.CarManufacturer });
            }
            // Each item reads "plate make", and items are added in the same order as cars.
            comboBoxMesiraCar.Items.AddRange(cars.Select(c => (object)$"{c.plateNumber} {c.carManufacturer}").ToArray());

            labelTitleMesira.Text += " " + mesira.PlateNumber;
            // FindIndex gives -1 when no car matches, which leaves the combo empty; Save refuses
            // until a car is picked.
            comboBoxMesiraCar.SelectedIndex = cars.FindIndex(c => c.carID == mesira.carID);
            textBoxMesiraClientName.Text = mesira.ClientName;
            textBoxMesiraClientEmail.Text = mesira.ClientEmail;
            // Unreadable or empty text leaves the picker at its default value.
            if (TryParseMesiraDate(mesira.MesiraDate, out DateTime mesiraDate))
            {
                dateTimePickerMesiraDate.Value = mesiraDate;
            }
            // An unchecked return date is a car not back yet: it is saved as an empty text.
            dateTimePickerMesiraReturnDate.Checked = TryParseMesiraDate(mesira.ReturnDate, out DateTime returnDate);
            if (dateTimePickerMesiraReturnDate.Checked)
            {
                dateTimePickerMesiraReturnDate.Value = returnDate;
            }
            textBoxMesiraKmBefore.Text = mesira.KmBefore;
            textBoxMesiraKmAfter.Text = mesira.KmAfter;
            // The flags are stored as text, and any casing of "true" checks the box, so the "True"
            // that Save writes reads back.
            checkBoxMesiraReturned.Checked = mesira.IsReturned.ToLower() == "true";
            checkBoxMesiraCancelled.Checked = mesira.IsCancelled.ToLower() == "true";
        }

        /// <summary>
        /// Reads a stored handover date: the ISO text this form writes, a Firestore timestamp text
        /// ("Timestamp: ...") or "dd/MM/yyyy HH:mm:ss". Empty or unreadable text gives false.
        /// </summary>
        public static bool TryParseMesiraDate(string text, out DateTime date)
        {
            // An out parameter must be assigned before the early return below.
            date = DateTime.MinValue;
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            // Drops the timestamp prefix and turns underscores into slashes, so a dd_MM_yyyy text
            // matches the day-first formats below.
            text = text.Replace("Timestamp: ", "").Replace("_", "/");
            // The day-first exact formats are tried first. The invariant general parse then reads
            // the ISO text that Save writes, and RoundtripKind keeps the kind a trailing Z or
            // offset gives.
            return DateTime.TryParseExact(text, new[] { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy H:mm:ss", "dd/MM/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date);
        }

        private void checkBoxMesiraReturned_CheckedChanged(object sender, EventArgs e)
        {
            // Marking the car returned without a return date dates the return now.
            if (checkBoxMesiraReturned.Checked && !dateTimePickerMesiraReturnDate.Checked)
            {
                dateTimePickerMesiraReturnDate.Value = DateTime.Now;
                dateTimePickerMesiraReturnDate.Checked = true;
            }
        }

        private void buttonMesiraSave_Click(object sender, EventArgs e)
        {
            // With no car chosen, nothing is changed and the form stays open.
            if (comboBoxMesiraCar.SelectedIndex < 0)
            {
                MessageBox.Show(Messages.INCORRECT_PLATE_NUM);
                return;
            }
            CarItem car = cars[comboBoxMesiraCar.SelectedIndex];
            // Local time to the millisecond, with no offset, in the same format as the dates
            // below.
            string now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");

            var updates = new Dictionary<string, object>();
            // The id is not edited here, and it keys both the update and the documents folder.
            string mesiraId = mesira.id;

            mesira.carID = car.carID;
            mesira.PlateNumber = car.plateNumber;
            mesira.CarManufacturer = car.carManufacturer;
            mesira.ClientName = textBoxMesiraClientName.Text;
            mesira.ClientEmail = textBoxMesiraClientEmail.Text;
            mesira.MesiraDate = dateTimePickerMesiraDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            // An unchecked picker stores an empty text, which Load reads back as "not returned
            // yet".
            mesira.ReturnDate = dateTimePickerMesiraReturnDate.Checked ? dateTimePickerMesiraReturnDate.Value.ToString("yyyy-MM-ddTHH:mm:ss.fff") : "";
            mesira.KmBefore = textBoxMesiraKmBefore.Text;
            mesira.KmAfter = textBoxMesiraKmAfter.Text;
            // bool.ToString gives "True" or "False", which Load compares case-insensitively.
            mesira.IsReturned = checkBoxMesiraReturned.Checked.ToString();
            mesira.IsCancelled = checkBoxMesiraCancelled.Checked.ToString();
            mesira.lastUpdatedAt = now;
            mesira.LastUpdatedBy = DataBase.GetUserID();

            // The stored field names, as MesiraItem reads them back.
            updates["mesiraID"] = mesiraId;
            updates["carID"] = mesira.carID;
            updates["plateNumber"] = mesira.PlateNumber;
            updates["carManufacturer"] = mesira.CarManufacturer;
            updates["customerName"] = mesira.ClientName;
            updates["customerMail"] = mesira.ClientEmail;
            updates["mesiraDate"] = mesira.MesiraDate;
            updates["returnDate"] = mesira.ReturnDate;
            updates["kilometersBefore"] = mesira.KmBefore;
            updates["kilometersAfter"] = mesira.KmAfter;
            // The dictionary takes real booleans for the flags, while the MesiraItem keeps them as
            // text.
            updates["isReturned"] = checkBoxMesiraReturned.Checked;
            updates["isCancelled"] = checkBoxMesiraCancelled.Checked;
            updates["lastUpdatedAt"] = now;
            updates["lastUpdatedBy"] = mesira.LastUpdatedBy;

            DataBase.updateMesiraLocally(mesiraId, updates);

            // The caller can tell Save (OK) from Cancel by this result.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonMesiraCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonMesiraDocs_Click(object sender, EventArgs e)
        {
            // Each handover's documents live in a folder named after its id under the docs folder.
            var showDialog = new ShowDocsDialog(Path.Combine(Paths.DOCS_DIR_NAME, mesira.id), mesira.id, ShowDocsDialog.DocType.Mesira);
            showDialog.ShowDialog();
        }
    }
}
