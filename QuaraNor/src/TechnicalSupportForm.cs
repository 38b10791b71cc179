/*
 * Shows a small tool window holding one centered label, and on load replaces its title with a
 * translation.
 */
using System;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class TechnicalSupportForm : Form
    {
        public TechnicalSupportForm()
        {
            InitializeComponent();
        }

        private void TechnicalSupportForm_Load(object sender, EventArgs e)
        {
            // The translation is looked up by the form's Name, then by the current language key.
            this.Text = Translator.loadedLangJson[this.Name][Translator.langKey];
        }
    }
}
