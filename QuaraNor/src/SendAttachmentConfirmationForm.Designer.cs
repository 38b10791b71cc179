namespace QuaraNor
{
    partial class SendAttachmentConfirmationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendAttachmentConfirmationForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelMailAttachmentDialogTitle = new System.Windows.Forms.Label();
            this.buttonPhotosOnly = new System.Windows.Forms.Button();
            this.buttonDocsOnly = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(187, 224);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelMailAttachmentDialogTitle
            // 
            this.labelMailAttachmentDialogTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMailAttachmentDialogTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.labelMailAttachmentDialogTitle.Location = new System.Drawing.Point(187, 0);
            this.labelMailAttachmentDialogTitle.Name = "labelMailAttachmentDialogTitle";
            this.labelMailAttachmentDialogTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelMailAttachmentDialogTitle.Size = new System.Drawing.Size(307, 98);
            this.labelMailAttachmentDialogTitle.TabIndex = 1;
            this.labelMailAttachmentDialogTitle.Text = "מה ברצונך לצרף למייל?";
            this.labelMailAttachmentDialogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonPhotosOnly
            // 
            this.buttonPhotosOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPhotosOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPhotosOnly.Location = new System.Drawing.Point(201, 101);
            this.buttonPhotosOnly.Name = "buttonPhotosOnly";
            this.buttonPhotosOnly.Size = new System.Drawing.Size(281, 35);
            this.buttonPhotosOnly.TabIndex = 2;
            this.buttonPhotosOnly.Text = "צרף תמונות בלבד";
            this.buttonPhotosOnly.UseVisualStyleBackColor = true;
            this.buttonPhotosOnly.Click += new System.EventHandler(this.buttonPhotosOnly_Click);
            // 
            // buttonDocsOnly
            // 
            this.buttonDocsOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDocsOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDocsOnly.Location = new System.Drawing.Point(201, 142);
            this.buttonDocsOnly.Name = "buttonDocsOnly";
            this.buttonDocsOnly.Size = new System.Drawing.Size(281, 35);
            this.buttonDocsOnly.TabIndex = 3;
            this.buttonDocsOnly.Text = "צרף מסמכים בלבד";
            this.buttonDocsOnly.UseVisualStyleBackColor = true;
            this.buttonDocsOnly.Click += new System.EventHandler(this.buttonDocsOnly_Click);
            // 
            // buttonAll
            // 
            this.buttonAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAll.Location = new System.Drawing.Point(201, 183);
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.Size = new System.Drawing.Size(281, 35);
            this.buttonAll.TabIndex = 4;
            this.buttonAll.Text = "צרף תמונות ומסמכים";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // SendAttachmentConfirmationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(494, 224);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.buttonDocsOnly);
            this.Controls.Add(this.buttonPhotosOnly);
            this.Controls.Add(this.labelMailAttachmentDialogTitle);
            this.Controls.Add(this.pictureBox1);
            this.Name = "SendAttachmentConfirmationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SendAttachmentConfirmationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labelMailAttachmentDialogTitle;
        private System.Windows.Forms.Button buttonPhotosOnly;
        private System.Windows.Forms.Button buttonDocsOnly;
        private System.Windows.Forms.Button buttonAll;
    }
}
