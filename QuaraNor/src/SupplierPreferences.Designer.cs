namespace QuaraNor
{
    partial class SupplierPreferences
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierPreferences));
            this.panelUpperBar = new System.Windows.Forms.Panel();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.labelPreferencesTitle = new System.Windows.Forms.Label();
            this.panelLabels = new System.Windows.Forms.Panel();
            this.labelCarsBrands = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonMoveToInactive = new System.Windows.Forms.Button();
            this.buttonMoveToActive = new System.Windows.Forms.Button();
            this.listViewActiveBrands = new System.Windows.Forms.ListView();
            this.listViewInactiveBrands = new System.Windows.Forms.ListView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLeftMargin = new System.Windows.Forms.Panel();
            this.textBoxFilterInActiveBrands = new System.Windows.Forms.TextBox();
            this.panelBrandsUpperBar = new System.Windows.Forms.Panel();
            this.textBoxFilterActiveBrands = new System.Windows.Forms.TextBox();
            this.labelBrandsIWantToWorkWith = new System.Windows.Forms.Label();
            this.labelBrandsIDontToWorkWith = new System.Windows.Forms.Label();
            this.buttonSaveActiveBrands = new System.Windows.Forms.Button();
            this.panelUpperBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.panelLabels.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBrandsUpperBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpperBar
            // 
            this.panelUpperBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelUpperBar.Controls.Add(this.pictureBoxClose);
            this.panelUpperBar.Controls.Add(this.labelPreferencesTitle);
            this.panelUpperBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpperBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelUpperBar.Location = new System.Drawing.Point(0, 0);
            this.panelUpperBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelUpperBar.Name = "panelUpperBar";
            this.panelUpperBar.Size = new System.Drawing.Size(720, 38);
            this.panelUpperBar.TabIndex = 10;
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxClose.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxClose.Image")));
            this.pictureBoxClose.Location = new System.Drawing.Point(675, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(45, 38);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxClose.TabIndex = 38;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.closeButton_MouseEnter);
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            // 
            // labelPreferencesTitle
            // 
            this.labelPreferencesTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPreferencesTitle.Font = new System.Drawing.Font("Microsoft New Tai Lue", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelPreferencesTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.labelPreferencesTitle.Location = new System.Drawing.Point(0, 0);
            this.labelPreferencesTitle.Name = "labelPreferencesTitle";
            this.labelPreferencesTitle.Size = new System.Drawing.Size(720, 38);
            this.labelPreferencesTitle.TabIndex = 2;
            this.labelPreferencesTitle.Text = "Preferences";
            this.labelPreferencesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelLabels
            // 
            this.panelLabels.Controls.Add(this.labelCarsBrands);
            this.panelLabels.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelLabels.Location = new System.Drawing.Point(548, 38);
            this.panelLabels.Name = "panelLabels";
            this.panelLabels.Size = new System.Drawing.Size(172, 433);
            this.panelLabels.TabIndex = 11;
            // 
            // labelCarsBrands
            // 
            this.labelCarsBrands.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCarsBrands.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelCarsBrands.Location = new System.Drawing.Point(0, 0);
            this.labelCarsBrands.Name = "labelCarsBrands";
            this.labelCarsBrands.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelCarsBrands.Size = new System.Drawing.Size(172, 281);
            this.labelCarsBrands.TabIndex = 0;
            this.labelCarsBrands.Text = "Brands";
            this.labelCarsBrands.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.panel3);
            this.panelContent.Controls.Add(this.panel2);
            this.panelContent.Controls.Add(this.panelBrandsUpperBar);
            this.panelContent.Controls.Add(this.panelLeftMargin);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 38);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(548, 433);
            this.panelContent.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSaveActiveBrands);
            this.panel1.Controls.Add(this.buttonMoveToInactive);
            this.panel1.Controls.Add(this.buttonMoveToActive);
            this.panel1.Controls.Add(this.textBoxFilterActiveBrands);
            this.panel1.Controls.Add(this.listViewActiveBrands);
            this.panel1.Controls.Add(this.textBoxFilterInActiveBrands);
            this.panel1.Controls.Add(this.listViewInactiveBrands);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(26, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 221);
            this.panel1.TabIndex = 0;
            // 
            // buttonMoveToInactive
            // 
            this.buttonMoveToInactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveToInactive.Location = new System.Drawing.Point(224, 105);
            this.buttonMoveToInactive.Name = "buttonMoveToInactive";
            this.buttonMoveToInactive.Size = new System.Drawing.Size(75, 26);
            this.buttonMoveToInactive.TabIndex = 3;
            this.buttonMoveToInactive.Text = "<";
            this.buttonMoveToInactive.UseVisualStyleBackColor = true;
            this.buttonMoveToInactive.Click += new System.EventHandler(this.buttonMoveToInactive_Click);
            // 
            // buttonMoveToActive
            // 
            this.buttonMoveToActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveToActive.Location = new System.Drawing.Point(224, 73);
            this.buttonMoveToActive.Name = "buttonMoveToActive";
            this.buttonMoveToActive.Size = new System.Drawing.Size(75, 26);
            this.buttonMoveToActive.TabIndex = 2;
            this.buttonMoveToActive.Text = ">";
            this.buttonMoveToActive.UseVisualStyleBackColor = true;
            this.buttonMoveToActive.Click += new System.EventHandler(this.buttonMoveToActive_Click);
            // 
            // listViewActiveBrands
            // 
            this.listViewActiveBrands.HideSelection = false;
            this.listViewActiveBrands.Location = new System.Drawing.Point(309, 36);
            this.listViewActiveBrands.Name = "listViewActiveBrands";
            this.listViewActiveBrands.Size = new System.Drawing.Size(210, 185);
            this.listViewActiveBrands.TabIndex = 1;
            this.listViewActiveBrands.UseCompatibleStateImageBehavior = false;
            this.listViewActiveBrands.View = System.Windows.Forms.View.Tile;
            // 
            // listViewInactiveBrands
            // 
            this.listViewInactiveBrands.HideSelection = false;
            this.listViewInactiveBrands.Location = new System.Drawing.Point(0, 36);
            this.listViewInactiveBrands.Name = "listViewInactiveBrands";
            this.listViewInactiveBrands.Size = new System.Drawing.Size(210, 185);
            this.listViewInactiveBrands.TabIndex = 0;
            this.listViewInactiveBrands.UseCompatibleStateImageBehavior = false;
            this.listViewInactiveBrands.View = System.Windows.Forms.View.Tile;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(26, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(522, 6);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(26, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(522, 8);
            this.panel2.TabIndex = 0;
            // 
            // panelLeftMargin
            // 
            this.panelLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftMargin.Location = new System.Drawing.Point(0, 0);
            this.panelLeftMargin.Name = "panelLeftMargin";
            this.panelLeftMargin.Size = new System.Drawing.Size(26, 433);
            this.panelLeftMargin.TabIndex = 2;
            // 
            // textBoxFilterInActiveBrands
            // 
            this.textBoxFilterInActiveBrands.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxFilterInActiveBrands.Location = new System.Drawing.Point(0, 6);
            this.textBoxFilterInActiveBrands.Name = "textBoxFilterInActiveBrands";
            this.textBoxFilterInActiveBrands.Size = new System.Drawing.Size(210, 27);
            this.textBoxFilterInActiveBrands.TabIndex = 2;
            this.textBoxFilterInActiveBrands.TextChanged += new System.EventHandler(this.textBoxFilterInActiveBrands_TextChanged);
            // 
            // panelBrandsUpperBar
            // 
            this.panelBrandsUpperBar.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelBrandsUpperBar.Controls.Add(this.labelBrandsIDontToWorkWith);
            this.panelBrandsUpperBar.Controls.Add(this.labelBrandsIWantToWorkWith);
            this.panelBrandsUpperBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBrandsUpperBar.Location = new System.Drawing.Point(26, 0);
            this.panelBrandsUpperBar.Name = "panelBrandsUpperBar";
            this.panelBrandsUpperBar.Size = new System.Drawing.Size(522, 42);
            this.panelBrandsUpperBar.TabIndex = 3;
            // 
            // textBoxFilterActiveBrands
            // 
            this.textBoxFilterActiveBrands.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxFilterActiveBrands.Location = new System.Drawing.Point(309, 6);
            this.textBoxFilterActiveBrands.Name = "textBoxFilterActiveBrands";
            this.textBoxFilterActiveBrands.Size = new System.Drawing.Size(210, 27);
            this.textBoxFilterActiveBrands.TabIndex = 2;
            this.textBoxFilterActiveBrands.TextChanged += new System.EventHandler(this.textBoxFilterActiveBrands_TextChanged);
            // 
            // labelBrandsIWantToWorkWith
            // 
            this.labelBrandsIWantToWorkWith.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelBrandsIWantToWorkWith.Location = new System.Drawing.Point(313, 12);
            this.labelBrandsIWantToWorkWith.Name = "labelBrandsIWantToWorkWith";
            this.labelBrandsIWantToWorkWith.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelBrandsIWantToWorkWith.Size = new System.Drawing.Size(200, 21);
            this.labelBrandsIWantToWorkWith.TabIndex = 3;
            this.labelBrandsIWantToWorkWith.Text = "---";
            this.labelBrandsIWantToWorkWith.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBrandsIDontToWorkWith
            // 
            this.labelBrandsIDontToWorkWith.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelBrandsIDontToWorkWith.Location = new System.Drawing.Point(4, 12);
            this.labelBrandsIDontToWorkWith.Name = "labelBrandsIDontToWorkWith";
            this.labelBrandsIDontToWorkWith.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelBrandsIDontToWorkWith.Size = new System.Drawing.Size(206, 23);
            this.labelBrandsIDontToWorkWith.TabIndex = 3;
            this.labelBrandsIDontToWorkWith.Text = "---";
            this.labelBrandsIDontToWorkWith.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSaveActiveBrands
            // 
            this.buttonSaveActiveBrands.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonSaveActiveBrands.Image = global::QuaraNor.Properties.Resources.save;
            this.buttonSaveActiveBrands.Location = new System.Drawing.Point(224, 137);
            this.buttonSaveActiveBrands.Name = "buttonSaveActiveBrands";
            this.buttonSaveActiveBrands.Size = new System.Drawing.Size(75, 26);
            this.buttonSaveActiveBrands.TabIndex = 4;
            this.buttonSaveActiveBrands.UseVisualStyleBackColor = true;
            this.buttonSaveActiveBrands.Click += new System.EventHandler(this.buttonSaveActiveBrands_Click);
            // 
            // SupplierPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 471);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelLabels);
            this.Controls.Add(this.panelUpperBar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Name = "SupplierPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SupplierPreferences_Load);
            this.panelUpperBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.panelLabels.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelBrandsUpperBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelUpperBar;
        private System.Windows.Forms.Label labelPreferencesTitle;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.Panel panelLabels;
        private System.Windows.Forms.Label labelCarsBrands;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView listViewInactiveBrands;
        private System.Windows.Forms.Panel panelLeftMargin;
        private System.Windows.Forms.ListView listViewActiveBrands;
        private System.Windows.Forms.Button buttonMoveToInactive;
        private System.Windows.Forms.Button buttonMoveToActive;
        private System.Windows.Forms.Panel panelBrandsUpperBar;
        private System.Windows.Forms.TextBox textBoxFilterActiveBrands;
        private System.Windows.Forms.TextBox textBoxFilterInActiveBrands;
        private System.Windows.Forms.Label labelBrandsIDontToWorkWith;
        private System.Windows.Forms.Label labelBrandsIWantToWorkWith;
        private System.Windows.Forms.Button buttonSaveActiveBrands;
    }
}
