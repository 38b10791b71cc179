namespace QuaraNor
{
    partial class CopyDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelCopyMessage = new System.Windows.Forms.Label();
            this.progressBarCopy = new System.Windows.Forms.ProgressBar();
            this.labelCopyFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCopyMessage
            // 
            this.labelCopyMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelCopyMessage.Location = new System.Drawing.Point(12, 9);
            this.labelCopyMessage.Name = "labelCopyMessage";
            this.labelCopyMessage.Size = new System.Drawing.Size(456, 35);
            this.labelCopyMessage.TabIndex = 0;
            this.labelCopyMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBarCopy
            // 
            this.progressBarCopy.Location = new System.Drawing.Point(12, 50);
            this.progressBarCopy.Name = "progressBarCopy";
            this.progressBarCopy.Size = new System.Drawing.Size(456, 25);
            this.progressBarCopy.TabIndex = 1;
            // 
            // labelCopyFile
            // 
            this.labelCopyFile.AutoEllipsis = true;
            this.labelCopyFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelCopyFile.Location = new System.Drawing.Point(12, 80);
            this.labelCopyFile.Name = "labelCopyFile";
            this.labelCopyFile.Size = new System.Drawing.Size(456, 20);
            this.labelCopyFile.TabIndex = 2;
            // 
            // CopyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 120);
            this.ControlBox = false;
            this.Controls.Add(this.labelCopyMessage);
            this.Controls.Add(this.progressBarCopy);
            this.Controls.Add(this.labelCopyFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CopyDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TextKeys.COPY;
            this.Shown += new System.EventHandler(this.CopyDialog_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelCopyMessage;
        private System.Windows.Forms.ProgressBar progressBarCopy;
        private System.Windows.Forms.Label labelCopyFile;
    }
}
