/*
 * Handles this form's zoom buttons, queued database syncs, a switch to left-to-right layout, and
 * date entry for three date fields. All three date text boxes share one hidden DateTimePicker.
 * SetupDateTextBox's click handler records which box is being edited in currentTextBoxBeingEdited,
 * and HiddenDatePicker_ValueChanged writes the picked date back into that box.
 * InitializeDatePickers must run before any date box is clicked, because the click handler uses
 * hiddenDatePicker.
 */
using Google.Cloud.Firestore;
using MediaToolkit;
using MediaToolkit.Model;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static QuaraNor.GmailHelper;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Pdf;

namespace QuaraNor
{
    public partial class AccidentsDetailsForm : Form
    {
        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // The zoom step is 50 in either direction, and the thumbnails are reloaded straight
            // away so the new zoom setting shows.
            setSettingsZoom(-50);
            LoadThumbnails(false);
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            setSettingsZoom(50);
            LoadThumbnails(false);
        }

        private void labelPlateNum_Click(object sender, EventArgs e) { }

        private async Task RunSync(string senderNotes = "default")
        {
            // Callers wait on the shared semaphore one after another rather than starting
            // overlapping syncs.
            await semaphore.WaitAsync(); // Wait until it's safe to enter the critical section
            try
            {
                Logger.Debug("Sync Task triggered - " + senderNotes);
                await DataBase.TriggerSyncAsync(null, null, false);
            }
            finally
            {
                // Releasing in finally means a sync that throws still frees the semaphore for the
                // next caller.
                semaphore.Release(); // Release the semaphore when done
            }
        }

        private void SwitchToLeft2Right()
        {
            // The layout is switched only when the lowercased language key contains "en". For any
            // other key the form keeps its designer layout.
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }
            this.panel1.Dock = DockStyle.Left;
            buttonSelectAll.RightToLeft = RightToLeft.No;
            buttonSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonSelectAll.TextImageRelation = TextImageRelation.ImageBeforeText;

            labelSwitchProgress.RightToLeft = RightToLeft.No;

            this.textBoxAccidentStatus.RightToLeft = RightToLeft.No;
            this.labelStatus.RightToLeft = RightToLeft.No;
            this.labelStatus.Dock = DockStyle.Left;

            this.panelAccStatus.Dock = DockStyle.Right;
            this.labelImageSize.Dock = DockStyle.Right;

            // Buttons below the main area are docked left with their image before their text,
            // mirroring the right-to-left arrangement.
            foreach (var control in panelBelowButtons.Controls)
            {
                if (control is Button b)
                {
                    b.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    b.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    b.TextImageRelation = TextImageRelation.ImageBeforeText;
                    b.Dock = DockStyle.Left;
                }
            }
            foreach (var control in panelButtons.Controls)
            {
                if (control is Button b)
                {
                    b.RightToLeft = RightToLeft.No;
                    b.Dock = DockStyle.Left;
                }
            }
            // Only panels directly inside flowLayoutPanel1 are walked, one level deep. Within
            // each, labels go to the left and text boxes and combo boxes go to the right.
            foreach (var controlPanel in flowLayoutPanel1.Controls)
            {
                if (controlPanel is Panel p)
                {
                    foreach (var control in p.Controls)
                    {
                        if (control is Label l)
                        {
                            l.Dock = DockStyle.Left;
                            l.RightToLeft = RightToLeft.No;
                        }
                        else if (control is TextBox t)
                        {
                            t.Dock = DockStyle.Right;
                            t.RightToLeft = RightToLeft.No;
                        }
                        else if (control is ComboBox cmb)
                        {
                            cmb.Dock = DockStyle.Right;
                            cmb.RightToLeft = RightToLeft.No;
                        }
                    }
                }
            }
        }
        private void pictureBoxDeleteAccDate_Click(object sender, EventArgs e)
        {
            textAccDate.Text = "";
        }

        private void pictureBoxDeleteCheckDate_Click(object sender, EventArgs e)
        {
            textCheckDate.Text = "";
        }

        private void pictureBoxDeletePurchaseDate_Click(object sender, EventArgs e)
        {
            textPurchaseDate.Text = "";
        }

        private void InitializeDatePickers()
        {
            // One picker serves every date box. It stays invisible until a box is clicked and
            // hides again when its dropdown closes.
            hiddenDatePicker = new DateTimePicker
            {
                Format = DateTimePickerFormat.Short,
                Visible = false
            };
            hiddenDatePicker.CloseUp += HiddenDatePicker_CloseUp;
            hiddenDatePicker.ValueChanged += HiddenDatePicker_ValueChanged;
            this.panelAccDate.Controls.Add(hiddenDatePicker);

            SetupDateTextBox(textAccDate);
            SetupDateTextBox(textCheckDate);
            SetupDateTextBox(textPurchaseDate);
        }


        private void SetupDateTextBox(TextBox dateTextBox)
        {
            // Being read-only stops typed text, so dates come only from the picker or are cleared
            // with a key.
            dateTextBox.ReadOnly = true;
            dateTextBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    // Clear() still works on a read-only box. Suppressing the key press stops
                    // Delete or Backspace from being handled any further.
                    dateTextBox.Clear();
                    e.SuppressKeyPress = true;
                }
            };
            dateTextBox.Click += (s, e) =>
            {
                // This reference tells the ValueChanged handler which of the three boxes gets the
                // chosen date.
                currentTextBoxBeingEdited = dateTextBox;
                hiddenDatePicker.Location = new Point(dateTextBox.Left, dateTextBox.Bottom + 2);
                hiddenDatePicker.BringToFront();
                hiddenDatePicker.Visible = true;
                hiddenDatePicker.Focus();

                // Alt+Down opens the focused picker's calendar dropdown, so one click on the box
                // brings up the calendar.
                SendKeys.Send("%{DOWN}");
            };

        }

        private void HiddenDatePicker_ValueChanged(object sender, EventArgs e)
        {
            // The reference stays null until a date box has been clicked, so a picker change
            // before then writes nothing.
            if (currentTextBoxBeingEdited != null)
            {
                // For example, day 7 of month 9 is written as "07/09" followed by the four-digit
                // year. Picking the value the picker already holds raises no ValueChanged, so the
                // box is then left unchanged.
                currentTextBoxBeingEdited.Text = hiddenDatePicker.Value.ToString("dd/MM/yyyy");
            }
        }

        private void HiddenDatePicker_CloseUp(object sender, EventArgs e)
        {
            hiddenDatePicker.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed cleanup is done here, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
