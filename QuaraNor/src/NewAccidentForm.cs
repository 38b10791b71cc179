/*
 * Collects a new accident's details, checks them and stores them as one field dictionary through
 * DataBase.updateAccidentLocally. The constructor sets the title by uiType and, for an English
 * language key, turns the field panels left-to-right. Saving runs in a fixed order: plate format,
 * the one-accident-per-day check, a Yes/No confirmation, then the write. Any failed step returns
 * and leaves the form open. AccidentAdded is set only after the write, and FormClosing reads it to
 * decide whether to ask before discarding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Enters a new accident (a capture or a claim, by uiType) and writes it to the local
    /// accidents file; the caller syncs when AccidentAdded is set.
    /// </summary>
    public partial class NewAccidentForm : Form
    {
        /// <summary>
        /// Becomes true only after the local write in buttonSave_Click. When it is true,
        /// FormClosing closes without asking.
        /// </summary>
        public bool AccidentAdded { get; set; }
        private UiType uiType;
        private UserType userType;

        public NewAccidentForm(UiType uiType)
        {
            InitializeComponent();
            this.uiType = uiType;
            // Read once here. It later decides whether isTipol is written.
            userType = DataBase.GetUserType();
            Translator.TranslateFormControls(this.Controls);
            // The title follows the search form's "new" button for the same uiType.
            if (uiType == UiType.captureBefore)
            {
                labelNewAccidentTitle.Text = TextKeys.NEW_CAPTURE;
            }
            else if (uiType == UiType.insurance)
            {
                labelNewAccidentTitle.Text = TextKeys.NEW_TVIA;
            }
            else
            {
                labelNewAccidentTitle.Text = TextKeys.NEW_ACC;
            }
            // The window caption copies whatever title was chosen above.
            this.Text = labelNewAccidentTitle.Text;
            SwitchToLeft2Right();
        }

        private void SwitchToLeft2Right()
        {
            // This is a substring test on the lowercased key, so any key containing "en" switches
            // the layout. Any other key keeps the designer layout.
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }
            // Only labels and controls one panel deep inside panelFields are changed. Deeper
            // controls keep their direction.
            foreach (var control in panelFields.Controls)
            {
                if (control is Panel p)
                {
                    foreach (var c in p.Controls)
                    {
                        if (c is Label l)
                        {
                            l.Dock = DockStyle.Left;
                            l.RightToLeft = RightToLeft.No;
                        }
                        else if (c is Control t)
                        {
                            t.RightToLeft = RightToLeft.No;
                        }
                    }
                }
            }
            buttonSave.Dock = DockStyle.Right;
            buttonDiscard.Dock = DockStyle.Left;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string plateNumber = textBoxPlateNum.Text.Trim();
            // After trimming, the plate must be 5 to 8 digits only. For example, "1234567" passes,
            // while "1234" and "12-345-67" fail.
            if (!Regex.IsMatch(plateNumber, @"^\d{5,8}$"))
            {
                MessageBox.Show(Messages.INCORRECT_PLATE_NUM, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The time part is dropped so that the duplicate check compares calendar days.
            DateTime accidentDate = dateTimePickerAccDate.Value.Date;
            // One accident per car and day: a stored accident of this plate on the same date is
            // refused (deleted ones are not searched).
            List<AccidentItem> samePlate = DataBase.GetAccidentsMDFromDiskByPalteNumber(plateNumber);
            // Stored dates that fail TryParse never count as a match.
            if (samePlate.Any(a => a.CarPlateNumber == plateNumber && DateTime.TryParse(a.AccidentDate, out DateTime d) && d.Date == accidentDate))
            {
                MessageBox.Show(Messages.EXISTING_ACCIDENT_MSG, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(Messages.ADDING_CONFIRMATION_MESSAGE, Messages.ADDING_CONFIRMATION_CAPTION,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // The id is the plate and the creation time in unix ms, as AddEditCarForm builds car ids.
            long milisecTimestamp = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalMilliseconds;
            // For example, plate 1234567 with a timestamp of 1000 gives "1234567_1000".
            string accidentId = $"{plateNumber}_{milisecTimestamp}";

            // Field names and formats as AccidentsDetailsForm.SaveChanges writes them.
            var dict = new Dictionary<string, object>();
            dict["accidentID"] = accidentId;
            // The time is always T00:00:00.000 because only the date part was kept.
            dict["accidentDate"] = accidentDate.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            dict["plateNumber"] = plateNumber;
            // Double quotes in free-text fields become two single quotes. The phone number is
            // stored exactly as typed.
            dict["customerName"] = textBoxCustomerName.Text.Replace("\"", "''");
            dict["customerMail"] = textBoxEmail.Text.Replace("\"", "''");
            dict["phone"] = textBoxPhoneNum.Text;
            dict["carManufacturer"] = textBoxCarMF.Text.Replace("\"", "''");
            dict["insuranceCompany"] = textBoxInsCompany.Text.Replace("\"", "''");
            dict["agentName"] = textBoxInsAgent.Text.Replace("\"", "''");
            dict["accidentStatus"] = Status.STATUS_OPEN;
            dict["isDeleted"] = false;
            var currentSettings = Settings.LoadUserData();
            // When the user has no name entry, or it is null, createdByName is left out.
            if (currentSettings.usersDict[DataBase.GetUserID()].TryGetValue("name", out object userName) && userName != null)
            {
                dict["createdByName"] = userName.ToString();
            }
            // Only mekhonaot users get isTipol: true for captureBefore and false for the other
            // types.
            if (userType == UserType.mekhonaot)
            {
                dict["isTipol"] = uiType == UiType.captureBefore;
            }

            // The write comes before the flag, so if it throws, AccidentAdded stays false.
            DataBase.updateAccidentLocally(accidentId, dict);
            AccidentAdded = true;
            MessageBox.Show(Messages.NEW_ACCIDENT_ADDED, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Close raises FormClosing, which sees AccidentAdded and does not ask.
            Close();
        }

        private void buttonDiscard_Click(object sender, EventArgs e)
        {
            // This still goes through FormClosing, which may ask and keep the form open.
            Close();
        }

        private void NewAccidentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaving with typed details and nothing added needs a Yes.
            bool anyTyped = panelFields.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<TextBox>()).Any(t => t.Text.Trim() != "");
            // Blank fields or a finished save let the form close at once. Answering No cancels the
            // close.
            if (!AccidentAdded && anyTyped)
            {
                if (MessageBox.Show(Messages.CANCEL_ADDING_CONFIRMATION_MESSAGE, Messages.CANCEL_ADDING_CONFIRMATION_CAPTION,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
