using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Lists the files of the accident's docs folder with check boxes. After OK, DocsToSend holds
    /// the full paths of the checked ones (empty when none is checked or the folder is missing).
    /// </summary>
    public partial class DocsToSendForm : Form
    {
        public List<string> DocsToSend { get; set; }
        private string dir;

        public DocsToSendForm(string dir)
        {
            InitializeComponent();
            this.dir = dir;
        }

        private void DocsToSendForm_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(this.Controls);
            if (Directory.Exists(dir))
            {
                foreach (var filePath in Directory.GetFiles(dir))
                {
                    checkedListBoxDocs.Items.Add(Path.GetFileName(filePath));
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DocsToSend = checkedListBoxDocs.CheckedItems.Cast<string>().Select(name => Path.Combine(dir, name)).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
