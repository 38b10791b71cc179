using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// A password box built on the fly: ShowDialog returns what was typed, or "" when the prompt
    /// is closed without OK. checkPassword tells whether that text is one of the passwords, which the
    /// callers list only as their PBKDF2 hashes (Base64), so that no password can be read from the program.
    /// </summary>
    public static class PasswordPrompt
    {
        public static string ShowDialog(string text, string caption)
        {
            using (Form prompt = new Form())
            {
                prompt.Name = "PasswordPrompt";
                prompt.Text = caption;
                prompt.ClientSize = new Size(420, 130);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterScreen;
                prompt.MaximizeBox = false;
                prompt.MinimizeBox = false;

                Label labelText = new Label() { Name = "labelPasswordPromptText", Text = text, Location = new Point(10, 10), Size = new Size(400, 40) };
                TextBox textBoxPassword = new TextBox() { Name = "textBoxPassword", UseSystemPasswordChar = true, Location = new Point(10, 55), Size = new Size(400, 20) };
                Button buttonOK = new Button() { Name = "buttonPasswordOK", Text = TextKeys.AGREE, Location = new Point(10, 90), DialogResult = DialogResult.OK };
                Button buttonCancel = new Button() { Name = "buttonPasswordCancel", Text = TextKeys.CANCEL, Location = new Point(100, 90), DialogResult = DialogResult.Cancel };

                prompt.Controls.Add(labelText);
                prompt.Controls.Add(textBoxPassword);
                prompt.Controls.Add(buttonOK);
                prompt.Controls.Add(buttonCancel);
                prompt.AcceptButton = buttonOK;
                prompt.CancelButton = buttonCancel;

                return prompt.ShowDialog() == DialogResult.OK ? textBoxPassword.Text : "";
            }
        }

        public static bool checkPassword(string input, string[] passwords)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(input, Encoding.UTF8.GetBytes("QuaraNor.PasswordPrompt"), 100000, HashAlgorithmName.SHA256))
            {
                return passwords.Contains(Convert.ToBase64String(pbkdf2.GetBytes(32)));
            }
        }
    }
}
