using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Picks who gets the mail: the accident's appraiser (preselected), another known appraiser,
    /// or an address typed in. A typed address that no appraiser has becomes an Adjuster with
    /// only EMail set, so the caller's UpdatePhotosSentCnt (which compares names) skips it.
    /// </summary>
    public partial class SelectRecipient : Form
    {
        public Adjuster SelectedAdjuster { get; set; }
        private List<Adjuster> adjusters = new List<Adjuster>();

        public SelectRecipient(Adjuster adjuster)
        {
            InitializeComponent();
            SelectedAdjuster = adjuster;
        }

        private void SelectRecipient_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(this.Controls);
            if (SelectedAdjuster != null)
            {
                adjusters.Add(SelectedAdjuster);
            }
            foreach (var adjuster in DataBase.GetAdjustersFromDisk())
            {
                if (!string.IsNullOrEmpty(adjuster.EMail) && !adjusters.Any(a => a.EMail == adjuster.EMail))
                {
                    adjusters.Add(adjuster);
                }
            }
            comboBoxRecipient.Items.AddRange(adjusters.ToArray());
            comboBoxRecipient.Text = SelectedAdjuster?.EMail ?? "";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string mail = comboBoxRecipient.Text.Trim();
            Adjuster known = adjusters.FirstOrDefault(a => a.EMail == mail);
            if (known == null && !Helper.IsValidEmail(mail))
            {
                MessageBox.Show(Messages.ILLEGAL_MAIL_ADDRESS, Messages.SYSTEM_WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SelectedAdjuster = known ?? new Adjuster { EMail = mail };
            DialogResult = DialogResult.OK;
        }
    }
}
