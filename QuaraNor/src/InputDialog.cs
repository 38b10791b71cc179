using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// A bare text box with OK and Cancel. Its only caller (six clicks on FormMain's background)
    /// opens it and reads nothing back, so it only takes the text and closes.
    /// </summary>
    public partial class InputDialog : Form
    {
        public InputDialog()
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
        }
    }
}
