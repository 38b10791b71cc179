/*
 * Runs the sync behind a hidden window with a tray icon. The constructor builds the icon and its
 * open and exit menu. Load hides the window, hands the progress bar and label to Progress, and
 * starts DataBase.Connect and TriggerSyncAsync on a pool thread. Closing the window only hides it
 * until Exit_Click sets exitClicked, disposes the icon and ends the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncer
{
    public class Form1 : Form
    {
        private NotifyIcon notifyIcon;
        private ContextMenuStrip? contextMenuStrip;
        /// <summary>
        /// Set only by Exit_Click; Form1_FormClosing lets a close go through only when this is
        /// true.
        /// </summary>
        private bool exitClicked = false;
        private string userID;
        private System.ComponentModel.IContainer? components = null;
        private ProgressBar progressBar;
        private Label labelStatus;
     
        public Form1(string userID)
        {
            InitializeComponent() ;
            this.Visible = false;
            this.userID = userID;
            this.contextMenuStrip = new ContextMenuStrip();
            // The Hebrew menu texts call MenuOpen_Click and Exit_Click.
            this.contextMenuStrip.Items.Add("פתיחה", null, MenuOpen_Click);
            this.contextMenuStrip.Items.Add("יציאה", null, Exit_Click);
            this.notifyIcon = new NotifyIcon();
            this.notifyIcon.Text = "PixCar";
            // A relative path, resolved against the process's current directory; if the file is
            // missing this throws and the form is not built.
            this.notifyIcon.Icon = new Icon("pixCar.ico");
            this.notifyIcon.Visible = true;
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.DoubleClick += NotifyIcon_DoubleClick;
       
        }
        private void MenuOpen_Click(object sender, EventArgs e)
        {
            Show();
        }
        private void Exit_Click(object sender, EventArgs e)
        {
            exitClicked = true;
            // The icon is in no container that the form disposes: left alone it stays in the tray.
            this.notifyIcon.Dispose();
            Application.Exit();
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Show();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Queued, so the hide also follows the show that comes after Load.
            BeginInvoke(new Action(Hide));
            Progress.SetResources(progressBar, labelStatus);
            // The && short-circuits, so the sync starts only when Connect returns true. The
            // .Result blocks the pool thread, not the UI thread.
            Task.Run(() => DataBase.Connect(userID) && DataBase.TriggerSyncAsync(labelStatus, progressBar).Result);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!exitClicked)  // Close only via the Exit menu
            {
                e.Cancel = true;
                this.Hide();
            }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 60);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(425, 23);
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 20);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(425, 23);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(449, 123);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelStatus);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
