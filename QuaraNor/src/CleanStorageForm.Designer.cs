namespace QuaraNor
{
    partial class CleanStorageForm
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
            this.labelPhotosSize = new System.Windows.Forms.Label();
            this.labelDocsSize = new System.Windows.Forms.Label();
            this.labelVideosSize = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClearStorage = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPhotosSize
            // 
            this.labelPhotosSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelPhotosSize.Location = new System.Drawing.Point(20, 20);
            this.labelPhotosSize.Name = "labelPhotosSize";
            this.labelPhotosSize.Size = new System.Drawing.Size(360, 28);
            this.labelPhotosSize.TabIndex = 0;
            // 
            // labelDocsSize
            // 
            this.labelDocsSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelDocsSize.Location = new System.Drawing.Point(20, 50);
            this.labelDocsSize.Name = "labelDocsSize";
            this.labelDocsSize.Size = new System.Drawing.Size(360, 28);
            this.labelDocsSize.TabIndex = 1;
            // 
            // labelVideosSize
            // 
            this.labelVideosSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelVideosSize.Location = new System.Drawing.Point(20, 80);
            this.labelVideosSize.Name = "labelVideosSize";
            this.labelVideosSize.Size = new System.Drawing.Size(360, 28);
            this.labelVideosSize.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelStatus.Location = new System.Drawing.Point(20, 115);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(360, 30);
            this.labelStatus.TabIndex = 3;
            // 
            // buttonClearStorage
            // 
            this.buttonClearStorage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonClearStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonClearStorage.ForeColor = System.Drawing.Color.White;
            this.buttonClearStorage.Location = new System.Drawing.Point(20, 155);
            this.buttonClearStorage.Name = "buttonClearStorage";
            this.buttonClearStorage.Size = new System.Drawing.Size(175, 40);
            this.buttonClearStorage.TabIndex = 4;
            this.buttonClearStorage.Text = "Clean storage";
            this.buttonClearStorage.UseVisualStyleBackColor = false;
            this.buttonClearStorage.Click += new System.EventHandler(this.buttonClearStorage_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonClose.Location = new System.Drawing.Point(205, 155);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(175, 40);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // CleanStorageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(400, 215);
            this.Controls.Add(this.labelPhotosSize);
            this.Controls.Add(this.labelDocsSize);
            this.Controls.Add(this.labelVideosSize);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClearStorage);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CleanStorageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CleanStorageForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelPhotosSize;
        private System.Windows.Forms.Label labelDocsSize;
        private System.Windows.Forms.Label labelVideosSize;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonClearStorage;
        private System.Windows.Forms.Button buttonClose;
    }
}
