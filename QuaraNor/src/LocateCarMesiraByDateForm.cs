using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Finds the handover of one car that covers a chosen date and time. On a match the dialog
    /// closes with OK and Result holds that handover.
    /// </summary>
    public partial class LocateCarMesiraByDateForm : Form
    {
        public MesiraItem Result { get; set; }
        private CarItem car;

        public LocateCarMesiraByDateForm(CarItem car)
        {
            InitializeComponent();
            this.car = car;
        }

        private void LocateCarMesiraByDateForm_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(Controls);
            bool isEnglish = Translator.langKey.ToLower().Contains("en");
            RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
            if (!isEnglish)
            {
                // The designer lays the fields out left to right; other languages mirror them.
                foreach (Control control in Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None))
                {
                    control.Left = ClientSize.Width - control.Right;
                }
            }

            labelLocateMesiraOf.Text = $"{Messages.LABEL_LOCATE_MERIRA_OF} {car.plateNumber} {car.carManufacturer}";
            labelLocateMesiraByDateTime.Text = Messages.LABEL_LOCATE_MERIRA_BY_DATE_TIME;
            buttonLocateMesira.Text = TextKeys.FIND_MESIRA_BY_DATE;
            buttonLocateMesiraCancel.Text = TextKeys.BUTTON_CANCEL;
            dateTimePickerLocateMesira.Value = DateTime.Now;
        }

        private void buttonLocateMesira_Click(object sender, EventArgs e)
        {
            DateTime wanted = dateTimePickerLocateMesira.Value;

            // A handover covers the date from its handover date until its return date; one not
            // returned yet covers every later date. Cancelled handovers cover nothing. When two
            // cover the date, the one handed over last is taken.
            Result = DataBase.GetMesiraMDFromDiskByCarID(car.carID)
                .Where(m => m.IsCancelled.ToLower() != "true")
                .Where(m => MesiraForm.TryParseMesiraDate(m.MesiraDate, out DateTime from) && from <= wanted)
                .Where(m => !MesiraForm.TryParseMesiraDate(m.ReturnDate, out DateTime until) || wanted <= until)
                .OrderByDescending(m => { MesiraForm.TryParseMesiraDate(m.MesiraDate, out DateTime from); return from; })
                .FirstOrDefault();

            if (Result == null)
            {
                MessageBox.Show(Messages.CANNOT_FIND_MESIRA_BY_DATE);
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonLocateMesiraCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
