using System;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// A question with up to three buttons. SetButtonNMethod gives a button its caption and what
    /// a click does; a button that gets no method stays hidden. The actions close the dialog
    /// themselves when they are done (ImagePreview's Edit keeps it open while Paint runs).
    /// </summary>
    public partial class ConfirmationDialog : Form
    {
        public bool button1Clicked;
        private Action button1Action;
        private Action button2Action;
        private Action button3Action;

        public ConfirmationDialog()
        {
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);
        }

        public void SetLabelText(string text)
        {
            labelConfirmation.Text = text;
        }

        public void SetButton1Method(string caption, Action action)
        {
            button1.Text = caption;
            button1Action = action;
            button1.Visible = true;
        }

        public void SetButton2Method(string caption, Action action)
        {
            button2.Text = caption;
            button2Action = action;
            button2.Visible = true;
        }

        public void SetButton3Method(string caption, Action action)
        {
            button3.Text = caption;
            button3Action = action;
            button3.Visible = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            button1Clicked = true;
            button1Action();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            button2Action();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            button3Action();
        }
    }
}
