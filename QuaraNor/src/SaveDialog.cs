using System;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Asks the name to store a document under, without extension (ShowDocsDialog adds the
    /// source file's extension). FileName holds it after OK.
    /// </summary>
    public partial class SaveDialog : Form
    {
        public string FileName { get; set; }

        public SaveDialog()
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            FileName = textBoxFileName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
