using System;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Edits a text of `lines` lines (1 for an address, 4 for the mail signature), prefilled
    /// with the current text. The caller reads the entered text back through Text after OK, so
    /// Text here is the text box's content; the window caption (the prompt) is base.Text.
    /// </summary>
    public partial class RetriveText : Form
    {
        public new string Text => textBoxText.Text;

        public RetriveText(string currentText, string prompt, int lines)
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
            base.Text = prompt;
            labelPrompt.Text = prompt;
            textBoxText.Multiline = lines > 1;
            textBoxText.Height = textBoxText.Font.Height * lines + 8;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, textBoxText.Bottom + 55);
            textBoxText.Text = currentText;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
