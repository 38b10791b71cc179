namespace QuaraNor
{
    partial class LocateMesiraForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocateMesiraForm));
            this.panelUpper = new System.Windows.Forms.Panel();
            this.labelTitleMesirot = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.textBoxFilterBy = new System.Windows.Forms.TextBox();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMargin = new System.Windows.Forms.Panel();
            this.panelUpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.panelMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(76, 150, 80);
            this.panelUpper.Controls.Add(this.labelTitleMesirot);
            this.panelUpper.Controls.Add(this.closeButton);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(1218, 35);
            this.panelUpper.TabIndex = 37;
            // 
            // labelTitleMesirot
            // 
            this.labelTitleMesirot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleMesirot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelTitleMesirot.ForeColor = System.Drawing.SystemColors.Window;
            this.labelTitleMesirot.Location = new System.Drawing.Point(0, 0);
            this.labelTitleMesirot.Name = "labelTitleMesirot";
            this.labelTitleMesirot.Size = new System.Drawing.Size(1174, 35);
            this.labelTitleMesirot.TabIndex = 36;
            this.labelTitleMesirot.Text = "היסטוריית מסירות";
            this.labelTitleMesirot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitleMesirot.Click += new System.EventHandler(this.labelTitle_Click);
            this.labelTitleMesirot.DoubleClick += new System.EventHandler(this.labelTitle_DoubleClick);
            // 
            // closeButton
            // 
            this.closeButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.Location = new System.Drawing.Point(1174, 0);
            this.closeButton.Name = "closeButton";
            this.closeButton.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.closeButton.Size = new System.Drawing.Size(44, 35);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeButton.TabIndex = 37;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.textBoxFilterBy);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Location = new System.Drawing.Point(0, 35);
            this.panelMenu.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1218, 47);
            this.panelMenu.TabIndex = 39;
            // 
            // textBoxFilterBy
            // 
            this.textBoxFilterBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxFilterBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.textBoxFilterBy.Location = new System.Drawing.Point(0, 0);
            this.textBoxFilterBy.Name = "textBoxFilterBy";
            this.textBoxFilterBy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxFilterBy.Size = new System.Drawing.Size(1218, 35);
            this.textBoxFilterBy.TabIndex = 0;
            this.textBoxFilterBy.TextChanged += new System.EventHandler(this.textBoxFilterBy_TextChanged);
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.panelContent.AutoScrollMinSize = new System.Drawing.Size(600, 400);
            this.panelContent.BackColor = System.Drawing.SystemColors.Window;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(8, 82);
            this.panelContent.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1202, 567);
            this.panelContent.TabIndex = 41;
            this.panelContent.Click += new System.EventHandler(this.panelContent_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1210, 82);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(8, 567);
            this.panel1.TabIndex = 42;
            // 
            // panelMargin
            // 
            this.panelMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMargin.Location = new System.Drawing.Point(0, 82);
            this.panelMargin.Name = "panelMargin";
            this.panelMargin.Size = new System.Drawing.Size(8, 567);
            this.panelMargin.TabIndex = 40;
            // 
            // LocateMesiraForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1218, 649);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelMargin);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.panelUpper);
            this.MinimizeBox = false;
            this.Name = "LocateMesiraForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "LocateMesiraForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LocateMesiraForm_Load);
            this.panelUpper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Label labelTitleMesirot;
        private System.Windows.Forms.PictureBox closeButton;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.TextBox textBoxFilterBy;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelMargin;
    }
}
