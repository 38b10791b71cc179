/*
 * Edits a weekly schedule. The constructor maps each DayOfWeek to its checkbox and two time
 * pickers. Load fills in the saved days from DataBase.LoadWorkingHours, and Save writes back only
 * the checked days as "HH:mm" string pairs. Both directions key a day by DayOfWeek.ToString(), for
 * example "Monday", so the saved names and the looked-up names always match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// The insurance company's working hours: per weekday an enable box with a start and an end
    /// time. Enabled days are saved where DataBase.LoadWorkingHours reads them.
    /// </summary>
    public partial class FormWorkingHours : Form
    {
        /// <summary>
        /// Shared by every handler, so each one walks the same seven rows instead of naming
        /// controls one by one.
        /// </summary>
        private readonly Dictionary<DayOfWeek, (CheckBox Enabled, DateTimePicker Start, DateTimePicker End)> days;

        public FormWorkingHours()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the checkbox and picker fields are null
            // until it runs.
            days = new Dictionary<DayOfWeek, (CheckBox, DateTimePicker, DateTimePicker)>
            {
                { DayOfWeek.Sunday, (checkBoxSunday, dateTimePickerSundayStart, dateTimePickerSundayEnd) },
                { DayOfWeek.Monday, (checkBoxMonday, dateTimePickerMondayStart, dateTimePickerMondayEnd) },
                { DayOfWeek.Tuesday, (checkBoxTuesday, dateTimePickerTuesdayStart, dateTimePickerTuesdayEnd) },
                { DayOfWeek.Wednesday, (checkBoxWednesday, dateTimePickerWednesdayStart, dateTimePickerWednesdayEnd) },
                { DayOfWeek.Thursday, (checkBoxThursday, dateTimePickerThursdayStart, dateTimePickerThursdayEnd) },
                { DayOfWeek.Friday, (checkBoxFriday, dateTimePickerFridayStart, dateTimePickerFridayEnd) },
                { DayOfWeek.Saturday, (checkBoxSaturday, dateTimePickerSaturdayStart, dateTimePickerSaturdayEnd) },
            };

            Translator.TranslateFormControls(Controls);
            // The title is copied from the label only after translation, so it shows the
            // translated text.
            Text = labelWorkingHoursTitle.Text;
            labelSunday.Text = TextKeys.SUNDAY;
            labelMonday.Text = TextKeys.MONDAY;
            labelTuesday.Text = TextKeys.TUESDAY;
            labelWednesday.Text = TextKeys.WEDNESDAY;
            labelThursday.Text = TextKeys.THURSDAY;
            labelFriday.Text = TextKeys.FRIDAY;
            labelSaturday.Text = TextKeys.SATURDAY;
            labelStartTime.Text = TextKeys.START_TIME;
            labelEndTime.Text = TextKeys.END_TIME;
            buttonSaveWorkingHours.Text = TextKeys.SAVE_AVAILABILITY;
            foreach (var day in days.Values)
            {
                day.Enabled.Text = TextKeys.ENABLE_TIME;
                // Defaults are 08:00 to 17:00 today; any day Load does not find keeps them and
                // stays unchecked.
                day.Start.Value = DateTime.Today.AddHours(8);
                day.End.Value = DateTime.Today.AddHours(17);
            }
        }

        private async void FormWorkingHours_Load(object sender, EventArgs e)
        {
            Dictionary<string, (string, string)> workingHours = await DataBase.LoadWorkingHours();
            foreach (var day in days)
            {
                // A day is filled only if it is present and both strings parse; for example,
                // "09:30" gives 9 h 30 min and the picker shows today at 09:30.
                if (workingHours.TryGetValue(day.Key.ToString(), out var hours)
                    && TimeSpan.TryParse(hours.Item1, out TimeSpan start) && TimeSpan.TryParse(hours.Item2, out TimeSpan end))
                {
                    day.Value.Start.Value = DateTime.Today + start;
                    day.Value.End.Value = DateTime.Today + end;
                    day.Value.Enabled.Checked = true;
                }
            }
        }

        private void checkBoxDay_CheckedChanged(object sender, EventArgs e)
        {
            // Compares by reference to find the row whose checkbox raised the event, then enables
            // or disables that row's two pickers.
            foreach (var day in days.Values.Where(day => day.Enabled == sender))
            {
                day.Start.Enabled = day.Enabled.Checked;
                day.End.Enabled = day.Enabled.Checked;
            }
        }

        private async void buttonSaveWorkingHours_Click(object sender, EventArgs e)
        {
            // Unchecked days are left out entirely rather than stored empty; "HH:mm" drops
            // seconds, so 17:00:45 is saved as "17:00".
            Dictionary<string, (string, string)> workingHours = days
                .Where(day => day.Value.Enabled.Checked)
                .ToDictionary(day => day.Key.ToString(), day => (day.Value.Start.Value.ToString("HH:mm"), day.Value.End.Value.ToString("HH:mm")));
            await DataBase.SaveWorkingHours(workingHours);
            // Shown only after the awaited save has finished.
            MessageBox.Show(Messages.WORKING_HOURS_SAVED);
        }
    }
}
