using System.ComponentModel;

namespace QuaraNor
{
    partial class FormEditSuppliersList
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
            this.panelContent = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSaveSuppliersList = new System.Windows.Forms.Button();
            this.buttonUnblock = new System.Windows.Forms.Button();
            this.buttonMoveToBlocked = new System.Windows.Forms.Button();
            this.textBoxFilterBlockedSupplier = new System.Windows.Forms.TextBox();
            this.listViewBlockedSuppliers = new System.Windows.Forms.ListView();
            this.textBoxFilterSupplier = new System.Windows.Forms.TextBox();
            this.listViewSuppliers = new System.Windows.Forms.ListView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelBrandsUpperBar = new System.Windows.Forms.Panel();
            this.labelUnblockedSuppliers = new System.Windows.Forms.Label();
            this.labelBlockedSuppliers = new System.Windows.Forms.Label();
            this.panelLeftMargin = new System.Windows.Forms.Panel();
            this.panelContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelBrandsUpperBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.panel3);
            this.panelContent.Controls.Add(this.panel2);
            this.panelContent.Controls.Add(this.panelBrandsUpperBar);
            this.panelContent.Controls.Add(this.panelLeftMargin);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(551, 285);
            this.panelContent.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonSaveSuppliersList);
            this.panel1.Controls.Add(this.buttonUnblock);
            this.panel1.Controls.Add(this.buttonMoveToBlocked);
            this.panel1.Controls.Add(this.textBoxFilterBlockedSupplier);
            this.panel1.Controls.Add(this.listViewBlockedSuppliers);
            this.panel1.Controls.Add(this.textBoxFilterSupplier);
            this.panel1.Controls.Add(this.listViewSuppliers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(20, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 221);
            this.panel1.TabIndex = 0;
            // 
            // buttonSaveSuppliersList
            // 
            this.buttonSaveSuppliersList.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonSaveSuppliersList.Image = global::QuaraNor.Properties.Resources.save;
            this.buttonSaveSuppliersList.Location = new System.Drawing.Point(224, 137);
            this.buttonSaveSuppliersList.Name = "buttonSaveSuppliersList";
            this.buttonSaveSuppliersList.Size = new System.Drawing.Size(75, 26);
            this.buttonSaveSuppliersList.TabIndex = 4;
            this.buttonSaveSuppliersList.UseVisualStyleBackColor = true;
            this.buttonSaveSuppliersList.Click += new System.EventHandler(this.buttonSaveSuppliersList_Click);
            // 
            // buttonUnblock
            // 
            this.buttonUnblock.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonUnblock.Location = new System.Drawing.Point(224, 105);
            this.buttonUnblock.Name = "buttonUnblock";
            this.buttonUnblock.Size = new System.Drawing.Size(75, 26);
            this.buttonUnblock.TabIndex = 3;
            this.buttonUnblock.Text = "<";
            this.buttonUnblock.UseVisualStyleBackColor = true;
            this.buttonUnblock.Click += new System.EventHandler(this.buttonUnblock_Click);
            // 
            // buttonMoveToBlocked
            // 
            this.buttonMoveToBlocked.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.buttonMoveToBlocked.Location = new System.Drawing.Point(224, 73);
            this.buttonMoveToBlocked.Name = "buttonMoveToBlocked";
            this.buttonMoveToBlocked.Size = new System.Drawing.Size(75, 26);
            this.buttonMoveToBlocked.TabIndex = 2;
            this.buttonMoveToBlocked.Text = ">";
            this.buttonMoveToBlocked.UseVisualStyleBackColor = true;
            this.buttonMoveToBlocked.Click += new System.EventHandler(this.buttonMoveToBlocked_Click);
            // 
            // textBoxFilterBlockedSupplier
            // 
            this.textBoxFilterBlockedSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxFilterBlockedSupplier.Location = new System.Drawing.Point(309, 6);
            this.textBoxFilterBlockedSupplier.Name = "textBoxFilterBlockedSupplier";
            this.textBoxFilterBlockedSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxFilterBlockedSupplier.Size = new System.Drawing.Size(210, 27);
            this.textBoxFilterBlockedSupplier.TabIndex = 2;
            // 
            // listViewBlockedSuppliers
            // 
            this.listViewBlockedSuppliers.HideSelection = false;
            this.listViewBlockedSuppliers.Location = new System.Drawing.Point(309, 36);
            this.listViewBlockedSuppliers.Name = "listViewBlockedSuppliers";
            this.listViewBlockedSuppliers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listViewBlockedSuppliers.Size = new System.Drawing.Size(210, 185);
            this.listViewBlockedSuppliers.TabIndex = 1;
            this.listViewBlockedSuppliers.UseCompatibleStateImageBehavior = false;
            this.listViewBlockedSuppliers.View = System.Windows.Forms.View.Details;
            // 
            // textBoxFilterSupplier
            // 
            this.textBoxFilterSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 17F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxFilterSupplier.Location = new System.Drawing.Point(0, 6);
            this.textBoxFilterSupplier.Name = "textBoxFilterSupplier";
            this.textBoxFilterSupplier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxFilterSupplier.Size = new System.Drawing.Size(210, 27);
            this.textBoxFilterSupplier.TabIndex = 2;
            // 
            // listViewSuppliers
            // 
            this.listViewSuppliers.HideSelection = false;
            this.listViewSuppliers.Location = new System.Drawing.Point(0, 36);
            this.listViewSuppliers.Name = "listViewSuppliers";
            this.listViewSuppliers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.listViewSuppliers.Size = new System.Drawing.Size(210, 185);
            this.listViewSuppliers.TabIndex = 0;
            this.listViewSuppliers.UseCompatibleStateImageBehavior = false;
            this.listViewSuppliers.View = System.Windows.Forms.View.Details;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(20, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(531, 6);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(20, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(531, 8);
            this.panel2.TabIndex = 0;
            // 
            // panelBrandsUpperBar
            // 
            this.panelBrandsUpperBar.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelBrandsUpperBar.Controls.Add(this.labelUnblockedSuppliers);
            this.panelBrandsUpperBar.Controls.Add(this.labelBlockedSuppliers);
            this.panelBrandsUpperBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBrandsUpperBar.Location = new System.Drawing.Point(20, 0);
            this.panelBrandsUpperBar.Name = "panelBrandsUpperBar";
            this.panelBrandsUpperBar.Size = new System.Drawing.Size(531, 42);
            this.panelBrandsUpperBar.TabIndex = 3;
            // 
            // labelUnblockedSuppliers
            // 
            this.labelUnblockedSuppliers.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelUnblockedSuppliers.Location = new System.Drawing.Point(4, 12);
            this.labelUnblockedSuppliers.Name = "labelUnblockedSuppliers";
            this.labelUnblockedSuppliers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelUnblockedSuppliers.Size = new System.Drawing.Size(206, 23);
            this.labelUnblockedSuppliers.TabIndex = 3;
            this.labelUnblockedSuppliers.Text = "---";
            this.labelUnblockedSuppliers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBlockedSuppliers
            // 
            this.labelBlockedSuppliers.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelBlockedSuppliers.Location = new System.Drawing.Point(313, 12);
            this.labelBlockedSuppliers.Name = "labelBlockedSuppliers";
            this.labelBlockedSuppliers.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelBlockedSuppliers.Size = new System.Drawing.Size(200, 21);
            this.labelBlockedSuppliers.TabIndex = 3;
            this.labelBlockedSuppliers.Text = "---";
            this.labelBlockedSuppliers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLeftMargin
            // 
            this.panelLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftMargin.Location = new System.Drawing.Point(0, 0);
            this.panelLeftMargin.Name = "panelLeftMargin";
            this.panelLeftMargin.Size = new System.Drawing.Size(20, 285);
            this.panelLeftMargin.TabIndex = 2;
            // 
            // FormEditSuppliersList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 285);
            this.Controls.Add(this.panelContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormEditSuppliersList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormEditSuppliersList_Load);
            this.panelContent.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelBrandsUpperBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Button buttonSaveSuppliersList;
        private System.Windows.Forms.Button buttonUnblock;
        private System.Windows.Forms.Button buttonMoveToBlocked;
        private System.Windows.Forms.TextBox textBoxFilterBlockedSupplier;
        private System.Windows.Forms.ListView listViewBlockedSuppliers;
        private System.Windows.Forms.TextBox textBoxFilterSupplier;
        private System.Windows.Forms.ListView listViewSuppliers;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelBrandsUpperBar;
        private System.Windows.Forms.Label labelUnblockedSuppliers;
        private System.Windows.Forms.Label labelBlockedSuppliers;
        private System.Windows.Forms.Panel panelLeftMargin;
    }
}
