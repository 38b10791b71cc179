using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// Hands over from a hidden main window to a new one: shows the new window until the user
    /// closes it, then closes itself; the caller (FormMain) then closes the old window, so the
    /// process ends with the window the user sees. The old window is not closed from here: under
    /// Mono a main window closed inside this dialog's message loop leaves the process running.
    /// </summary>
    public partial class IntermediateForm : Form
    {
        private readonly Form newMain;

        /// <param name="oldMain">The hidden window being replaced; its caller closes it.</param>
        public IntermediateForm(Form newMain, Form oldMain)
        {
            this.newMain = newMain;
            InitializeComponent();
        }

        private void IntermediateForm_Shown(object sender, EventArgs e)
        {
            this.Hide();
            newMain.ShowDialog();
            this.Close();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // IntermediateForm: an empty window kept off screen
            // 
            this.ClientSize = new System.Drawing.Size(1, 1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(-2000, -2000);
            this.Name = "IntermediateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Shown += new System.EventHandler(this.IntermediateForm_Shown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
