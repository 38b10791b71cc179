/*
 * Fills the text boxes from the current user's mail entries in the shared settings, then on Save
 * checks port and size before writing every entry back with the types the sending code expects.
 * UserDict is called both when the form opens and on Save, and creates the per-user dictionary on
 * first use, so reads and writes always find one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// The SMTP account used by MailMethod.Direct, and the mail size limit. Edits the active
    /// user's entries in Settings.usersDict and closes with OK only when port and size are valid;
    /// SettingsForm saves Settings then.
    /// </summary>
    public partial class MailCredentials : Form
    {
        public UserData Settings { get; set; }

        public MailCredentials(UserData settings)
        {
            Settings = settings;
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            // The title is looked up by the form's Name in the loaded language table; if either
            // key is missing, the designer title stays.
            if (Translator.loadedLangJson.TryGetValue(this.Name, out var title) && title.TryGetValue(Translator.langKey, out string text))
            {
                this.Text = text;
            }
            // Any language other than "En" mirrors the whole layout right-to-left.
            if (Translator.langKey != "En")
            {
                this.RightToLeft = RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }

            // Missing entries show the defaults the sending code uses (port 587, 20 MB).
            Dictionary<string, object> dict = UserDict();
            textBoxMailFrom.Text = Read(dict, "MailFrom", "");
            textBoxMailUserName.Text = Read(dict, "MailUserName", "");
            textBoxMailUserPassword.Text = Read(dict, "MailUserPassword", "");
            textBoxMailSmtpHost.Text = Read(dict, "MailSmtpHost", "");
            textBoxMailPort.Text = Read(dict, "MailPort", "587");
            textBoxMaxMailSize.Text = Read(dict, "MaxMailSize", "20");
            // Only a stored bool true checks the box; a missing entry or another type, such as the
            // string "True", leaves it unchecked.
            checkBoxMailSSL.Checked = dict.TryGetValue("MailSSL", out object ssl) && ssl is bool b && b;
        }

        private Dictionary<string, object> UserDict()
        {
            if (Settings.usersDict == null)
            {
                Settings.usersDict = new Dictionary<string, Dictionary<string, object>>();
            }
            string userId = DataBase.GetUserID();
            // On first use for a user an empty dictionary is added, so Read returns defaults and
            // Save fills it.
            if (!Settings.usersDict.TryGetValue(userId, out Dictionary<string, object> dict))
            {
                dict = new Dictionary<string, object>();
                Settings.usersDict[userId] = dict;
            }
            return dict;
        }

        private static string Read(Dictionary<string, object> dict, string key, string defaultValue)
        {
            // A null stored value also gives the default; other values go through ToString, so a
            // stored int 587 shows as "587".
            return dict.TryGetValue(key, out object value) && value != null ? value.ToString() : defaultValue;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Port must parse as an int from 1 to 65535, so "0", "70000" or "abc" fail; the error
            // is shown and nothing is written.
            if (!int.TryParse(textBoxMailPort.Text.Trim(), out int port) || port < 1 || port > 65535)
            {
                ShowError(Messages.INVALID_MAIL_PORT);
                textBoxMailPort.Focus();
                return;
            }
            // Size has a lower bound of 1 but no upper bound.
            if (!int.TryParse(textBoxMaxMailSize.Text.Trim(), out int maxMailSize) || maxMailSize < 1)
            {
                ShowError(Messages.INVALID_MAIL_SIZE_LIMIT);
                textBoxMaxMailSize.Focus();
                return;
            }

            // Types as the sending code reads them: MailSSL is cast to bool, port and size are parsed.
            Dictionary<string, object> dict = UserDict();
            dict["MailFrom"] = textBoxMailFrom.Text.Trim();
            dict["MailUserName"] = textBoxMailUserName.Text.Trim();
            // The password is kept untrimmed, so leading and trailing spaces survive.
            dict["MailUserPassword"] = textBoxMailUserPassword.Text;
            dict["MailSmtpHost"] = textBoxMailSmtpHost.Text.Trim();
            dict["MailPort"] = port;
            dict["MailSSL"] = checkBoxMailSSL.Checked;
            dict["MaxMailSize"] = maxMailSize;
            Logger.Debug("Mail account settings edited");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonDiscard_Click(object sender, EventArgs e)
        {
            // No box value is written, though opening the form may already have added an empty
            // dictionary for the user.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ShowError(string message)
        {
            labelMailError.ForeColor = Color.Red;
            labelMailError.Text = message;
        }
    }
}
