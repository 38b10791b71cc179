namespace QuaraNor
{
    partial class DownloadPicturesForm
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
            this.labelAccidentId = new System.Windows.Forms.Label();
            this.textBoxAccidentId = new System.Windows.Forms.TextBox();
            this.buttonCloudSearch = new System.Windows.Forms.Button();
            this.listBoxFiles = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAccidentId
            // 
            this.labelAccidentId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelAccidentId.Location = new System.Drawing.Point(20, 20);
            this.labelAccidentId.Name = "labelAccidentId";
            this.labelAccidentId.Size = new System.Drawing.Size(150, 26);
            this.labelAccidentId.TabIndex = 0;
            // 
            // textBoxAccidentId
            // 
            this.textBoxAccidentId.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxAccidentId.Location = new System.Drawing.Point(175, 20);
            this.textBoxAccidentId.Name = "textBoxAccidentId";
            this.textBoxAccidentId.Size = new System.Drawing.Size(245, 26);
            this.textBoxAccidentId.TabIndex = 1;
            // 
            // buttonCloudSearch
            // 
            this.buttonCloudSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonCloudSearch.Location = new System.Drawing.Point(430, 17);
            this.buttonCloudSearch.Name = "buttonCloudSearch";
            this.buttonCloudSearch.Size = new System.Drawing.Size(150, 32);
            this.buttonCloudSearch.TabIndex = 2;
            this.buttonCloudSearch.Text = "Cloud search";
            this.buttonCloudSearch.Click += new System.EventHandler(this.buttonCloudSearch_Click);
            // 
            // listBoxFiles
            // 
            this.listBoxFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.listBoxFiles.HorizontalScrollbar = true;
            this.listBoxFiles.Location = new System.Drawing.Point(20, 60);
            this.listBoxFiles.Name = "listBoxFiles";
            this.listBoxFiles.Size = new System.Drawing.Size(560, 244);
            this.listBoxFiles.TabIndex = 3;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 315);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(560, 20);
            this.progressBar1.TabIndex = 4;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelStatus.Location = new System.Drawing.Point(20, 345);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(380, 40);
            this.labelStatus.TabIndex = 5;
            // 
            // buttonDownload
            // 
            this.buttonDownload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonDownload.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonDownload.ForeColor = System.Drawing.Color.White;
            this.buttonDownload.Location = new System.Drawing.Point(410, 345);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new System.Drawing.Size(170, 40);
            this.buttonDownload.TabIndex = 6;
            this.buttonDownload.Text = "Download";
            this.buttonDownload.UseVisualStyleBackColor = false;
            this.buttonDownload.Click += new System.EventHandler(this.buttonDownload_Click);
            // 
            // DownloadPicturesForm
            // 
            this.AcceptButton = this.buttonCloudSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.labelAccidentId);
            this.Controls.Add(this.textBoxAccidentId);
            this.Controls.Add(this.buttonCloudSearch);
            this.Controls.Add(this.listBoxFiles);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonDownload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadPicturesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelAccidentId;
        private System.Windows.Forms.TextBox textBoxAccidentId;
        private System.Windows.Forms.Button buttonCloudSearch;
        private System.Windows.Forms.ListBox listBoxFiles;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonDownload;
    }
}
