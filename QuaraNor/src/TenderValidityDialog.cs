/*
 * Modal dialog that asks for a tender validity in hours and is prefilled with the value passed to
 * the constructor. OK parses the text into TenderValidityHours and closes with OK, while Cancel or
 * Escape closes with Cancel and leaves the passed value unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuaraNor
{
    public class TenderValidityDialog : Form
    {
        // Control fields
        private TextBox textBoxValue;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelQuestion;

        // Public property to retrieve the user input
        public int TenderValidityHours { get; private set; } = 48;

        public TenderValidityDialog(int tenderValidityHours)
        {
            // Must be set before InitializeComponent, which copies it into the text box; the 48
            // initializer is always overwritten here.
            TenderValidityHours = tenderValidityHours;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            // labelQuestion
            labelQuestion = new Label();
            labelQuestion.Text = Messages.TENDER_VALIDITY_CHANGE_BEFORE_PUBLISH;
            labelQuestion.Location = new Point(10, 10);
            labelQuestion.Size = new Size(250, 20);

            // textBoxValue
            textBoxValue = new TextBox();
            textBoxValue.Location = new Point(10, 40);
            textBoxValue.Size = new Size(100, 20);
            textBoxValue.Text = TenderValidityHours.ToString();
            // Restrict input to numbers only (handle KeyPress)
            textBoxValue.KeyPress += new KeyPressEventHandler(TextBoxValue_KeyPress);

            // buttonOK
            buttonOK = new Button();
            buttonOK.Text = TextKeys.AGREE;
            buttonOK.Location = new Point(10, 70);
            buttonOK.Click += new EventHandler(ButtonOK_Click);

            // buttonCancel
            buttonCancel = new Button();
            buttonCancel.Text = TextKeys.CANCEL;
            buttonCancel.Location = new Point(100, 70);
            buttonCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;

            // Form settings
            this.Text = Messages.TENDER_VALIDITY;
            this.ClientSize = new Size(220, 110);
            this.Controls.Add(labelQuestion);
            this.Controls.Add(textBoxValue);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        // Only allow digits (0-9) and control chars (like backspace)
        private void TextBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Try to parse the numeric value
            if (int.TryParse(textBoxValue.Text, out int val))
            {
                // KeyPress blocks typed non-digits, but pasted text and an empty box still reach
                // the parse. An empty box or a number above int.MaxValue fails to parse, shows a
                // message and leaves the dialog open.
                TenderValidityHours = val;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(Messages.ENTER_VALID_NUMBER);
            }
        }
    }
}
