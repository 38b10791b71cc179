/*
 * Collects an appraiser's name, mail and optional phone, validates them, and either updates an
 * existing Adjuster object or appends a new one to the caller's list before passing its fields to
 * DataBase.updateAdjusterLocally. The constructor fills the boxes in edit mode and may mirror the
 * layout. buttonSave_Click runs its checks in order and stops at the first failing one, and it
 * closes the form only after a save. Because the list and the edited object are the caller's own
 * references, the caller sees their changes even if it ignores AddedAdjuster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Adds an appraiser to the given list, or edits the given one in place, and writes it to the
    /// local appraisers file. AddedAdjuster stays null when nothing was saved.
    /// </summary>
    public partial class AddAdjusterForm : Form
    {
        /// <summary>
        /// Set only on a successful save, to the created or updated object, just before the form
        /// closes.
        /// </summary>
        public Adjuster AddedAdjuster { get; set; }
        private List<Adjuster> adjusters;
        private bool isEdit;
        private Adjuster adjuster;

        /// <summary>
        /// adjuster is read only when isEdit is true; in add mode it is ignored and the list is
        /// searched for duplicates instead.
        /// </summary>
        public AddAdjusterForm(List<Adjuster> adjusters, bool isEdit, Adjuster adjuster)
        {
            InitializeComponent();
            this.adjusters = adjusters;
            this.isEdit = isEdit;
            this.adjuster = adjuster;
            // The title and window text are set after the translation pass, so the values chosen
            // here are the ones shown.
            Translator.TranslateFormControls(this.Controls);
            labelAddAdjusterTitle.Text = isEdit ? Messages.EDIT_ADJUSTER : Translator.GetText("buttonAddAdjuster");
            this.Text = labelAddAdjusterTitle.Text;
            // With isEdit true but a null adjuster, the boxes stay empty and saving creates a new
            // appraiser.
            if (isEdit && adjuster != null)
            {
                textBoxAdjusterName.Text = adjuster.Name;
                textBoxAdjusterMail.Text = adjuster.EMail;
                textBoxAdjusterPhone.Text = adjuster.PhoneNumber;
            }
            SwitchToLeft2Right();
        }

        /// <summary>
        /// Runs only when the language key contains "en" in any case. It moves each field label to
        /// the left edge, switches labels and text boxes to left-to-right, and swaps the sides of
        /// the Save and Cancel buttons, mirroring the right-to-left designer layout. Only panels
        /// directly inside panelFields are visited.
        /// </summary>
        private void SwitchToLeft2Right()
        {
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }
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
                        else if (c is TextBox t)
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
            string name = textBoxAdjusterName.Text.Trim();
            string mail = textBoxAdjusterMail.Text.Trim();
            string phone = textBoxAdjusterPhone.Text.Trim();
            if (name == "")
            {
                MessageBox.Show(Messages.ADJUSTER_NAME_EMPTY_MSG, Messages.ADJUSTER_NAME_EMPTY_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (mail == "")
            {
                MessageBox.Show(Messages.ADJUSTER_MAIL_EMPTY_MSG, Messages.ADJUSTER_MAIL_EMPTY_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Helper.IsValidEmail(mail))
            {
                MessageBox.Show(Messages.ADJUSTER_MAIL_ILLEGAL_MSG, Messages.ADJUSTER_MAIL_EMPTY_CAP, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The phone may stay empty; otherwise 9 or 10 digits, as the CSV import accepts.
            if (phone != "" && !Regex.IsMatch(phone, @"^\d{9,10}$"))
            {
                MessageBox.Show(Messages.ADJUSTER_PHONE_INCORRECT_FORMAT, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Edit mode skips the duplicate search and writes straight into the given object.
            Adjuster target = isEdit ? adjuster : null;
            if (!isEdit)
            {
                // An appraiser with this name or mail is already listed: offer to update it
                // instead of adding a second one.
                var existing = adjusters.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(a.EMail, mail, StringComparison.OrdinalIgnoreCase));
                if (existing != null)
                {
                    // Answering No returns with the form still open and the input kept, and
                    // nothing is changed.
                    if (MessageBox.Show(Messages.ADJUSTER_EXIST_MSG, Messages.ADJUSTER_EXIST_CAP, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    target = existing;
                }
            }
            if (target == null)
            {
                // Milliseconds since the Unix epoch in UTC, so an appraiser created 1.5 s after it
                // would get ID appraiser_1500; CreatedAt uses local time instead.
                long unXTime = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalMilliseconds;
                target = new Adjuster
                {
                    ID = String.Format("appraiser_{0}", unXTime),
                    CreatedAt = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff")
                };
                adjusters.Add(target);
            }
            target.Name = name;
            target.EMail = mail;
            target.PhoneNumber = phone;

            // isDeleted is always sent as false, for new and updated appraisers alike.
            var addedAdjusterJson = new Dictionary<string, dynamic>();
            addedAdjusterJson["appraiserID"] = target.ID;
            addedAdjusterJson["appraiserName"] = target.Name;
            addedAdjusterJson["appraiserMail"] = target.EMail;
            addedAdjusterJson["appraiserPhone"] = target.PhoneNumber;
            addedAdjusterJson["createdAt"] = target.CreatedAt;
            addedAdjusterJson["isDeleted"] = false;
            DataBase.updateAdjusterLocally(target.ID, addedAdjusterJson);
            AddedAdjuster = target;
            Close();
        }

        private void buttonDiscard_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
