using System;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Ends with OK only for one of the given passwords. A wrong one is refused with
    /// INCORRECT_PASSWORD_TEXT and the dialog stays open for another try; Cancel ends it with
    /// Cancel. With askPassword false (FormMain under the debugger) it ends with OK at once.
    /// </summary>
    public partial class PasswordDialog : Form
    {
        private bool askPassword;
        private string[] passwords;

        public PasswordDialog(bool askPassword, string[] passwords)
        {
            InitializeComponent();
            this.askPassword = askPassword;
            this.passwords = passwords;
        }

        private void PasswordDialog_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(this.Controls);
            if (!askPassword)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (PasswordPrompt.checkPassword(textBoxPassword.Text, passwords))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show(Messages.INCORRECT_PASSWORD_TEXT, Messages.INCORRECT_PASSWORD_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Mono keeps the closed message box among this dialog's owned forms, and the dialog's
            // finalizer would then lay out its already finalized controls to let go of it.
            foreach (Form owned in OwnedForms) owned.Owner = null;
            textBoxPassword.Clear();
            textBoxPassword.Focus();
        }
    }
}
