namespace QuaraNor
{
    partial class ShowDocsDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowDocsDialog));
            this.listBoxDocs = new System.Windows.Forms.ListBox();
            this.buttonAttachDoc = new System.Windows.Forms.Button();
            this.panelToolBar = new System.Windows.Forms.Panel();
            this.pictureBoxDelete = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonCopyToTempDir = new System.Windows.Forms.Button();
            this.buttonCopyTo = new System.Windows.Forms.Button();
            this.panelToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxDocs
            // 
            this.listBoxDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.listBoxDocs.FormattingEnabled = true;
            this.listBoxDocs.ItemHeight = 29;
            this.listBoxDocs.Location = new System.Drawing.Point(0, 50);
            this.listBoxDocs.Name = "listBoxDocs";
            this.listBoxDocs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxDocs.Size = new System.Drawing.Size(510, 285);
            this.listBoxDocs.TabIndex = 15;
            this.listBoxDocs.Tag = "";
            this.listBoxDocs.SelectedIndexChanged += new System.EventHandler(this.listBoxDocs_SelectedIndexChanged);
            this.listBoxDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxDocs_KeyDown);
            this.listBoxDocs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxDocs_MouseDoubleClick);
            // 
            // buttonAttachDoc
            // 
            this.buttonAttachDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(175)))), ((int)(((byte)(80)))));
            this.buttonAttachDoc.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAttachDoc.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonAttachDoc.FlatAppearance.BorderSize = 2;
            this.buttonAttachDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.buttonAttachDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAttachDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.buttonAttachDoc.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonAttachDoc.Image = ((System.Drawing.Image)(resources.GetObject("buttonAttachDoc.Image")));
            this.buttonAttachDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAttachDoc.Location = new System.Drawing.Point(251, 0);
            this.buttonAttachDoc.Name = "buttonAttachDoc";
            this.buttonAttachDoc.Size = new System.Drawing.Size(259, 50);
            this.buttonAttachDoc.TabIndex = 13;
            this.buttonAttachDoc.Text = "צירוף מסמך חדש";
            this.buttonAttachDoc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAttachDoc.UseVisualStyleBackColor = false;
            this.buttonAttachDoc.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // panelToolBar
            // 
            this.panelToolBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelToolBar.Controls.Add(this.pictureBoxDelete);
            this.panelToolBar.Controls.Add(this.buttonAttachDoc);
            this.panelToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolBar.Location = new System.Drawing.Point(0, 0);
            this.panelToolBar.Name = "panelToolBar";
            this.panelToolBar.Size = new System.Drawing.Size(510, 50);
            this.panelToolBar.TabIndex = 60;
            // 
            // pictureBoxDelete
            // 
            this.pictureBoxDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxDelete.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelete.Image")));
            this.pictureBoxDelete.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxDelete.Name = "pictureBoxDelete";
            this.pictureBoxDelete.Size = new System.Drawing.Size(54, 50);
            this.pictureBoxDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxDelete.TabIndex = 61;
            this.pictureBoxDelete.TabStop = false;
            this.pictureBoxDelete.Click += new System.EventHandler(this.pictureBoxDelete_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panel2.Controls.Add(this.buttonCopyToTempDir);
            this.panel2.Controls.Add(this.buttonCopyTo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 335);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(510, 43);
            this.panel2.TabIndex = 62;
            // 
            // buttonCopyToTempDir
            // 
            this.buttonCopyToTempDir.BackColor = System.Drawing.SystemColors.Window;
            this.buttonCopyToTempDir.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCopyToTempDir.Enabled = false;
            this.buttonCopyToTempDir.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCopyToTempDir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.buttonCopyToTempDir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCopyToTempDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCopyToTempDir.ForeColor = System.Drawing.SystemColors.MenuText;
            this.buttonCopyToTempDir.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyToTempDir.Image")));
            this.buttonCopyToTempDir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCopyToTempDir.Location = new System.Drawing.Point(0, 0);
            this.buttonCopyToTempDir.Name = "buttonCopyToTempDir";
            this.buttonCopyToTempDir.Size = new System.Drawing.Size(317, 43);
            this.buttonCopyToTempDir.TabIndex = 15;
            this.buttonCopyToTempDir.Text = "העתקה לתיקייה זמנית";
            this.buttonCopyToTempDir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCopyToTempDir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCopyToTempDir.UseVisualStyleBackColor = false;
            this.buttonCopyToTempDir.Click += new System.EventHandler(this.buttonCopyToTempDir_Click);
            // 
            // buttonCopyTo
            // 
            this.buttonCopyTo.BackColor = System.Drawing.SystemColors.Window;
            this.buttonCopyTo.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCopyTo.Enabled = false;
            this.buttonCopyTo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCopyTo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.buttonCopyTo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonCopyTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCopyTo.ForeColor = System.Drawing.SystemColors.MenuText;
            this.buttonCopyTo.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyTo.Image")));
            this.buttonCopyTo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCopyTo.Location = new System.Drawing.Point(317, 0);
            this.buttonCopyTo.Name = "buttonCopyTo";
            this.buttonCopyTo.Size = new System.Drawing.Size(193, 43);
            this.buttonCopyTo.TabIndex = 14;
            this.buttonCopyTo.Text = "העתק אל..";
            this.buttonCopyTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCopyTo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCopyTo.UseVisualStyleBackColor = false;
            this.buttonCopyTo.Click += new System.EventHandler(this.buttonCopyTo_Click);
            // 
            // ShowDocsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.ClientSize = new System.Drawing.Size(510, 378);
            this.Controls.Add(this.listBoxDocs);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelToolBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ShowDocsDialog";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " מסמכים";
            this.Load += new System.EventHandler(this.ShowDocsDialog_Load);
            this.panelToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDelete)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox listBoxDocs;
        private System.Windows.Forms.Button buttonAttachDoc;
        private System.Windows.Forms.Panel panelToolBar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button buttonCopyTo;
        private System.Windows.Forms.Button buttonCopyToTempDir;
        private System.Windows.Forms.PictureBox pictureBoxDelete;
    }
}
