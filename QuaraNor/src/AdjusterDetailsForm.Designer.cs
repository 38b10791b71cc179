namespace QuaraNor
{
    partial class AdjusterDetailsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonAddAdjuster;
        private System.Windows.Forms.Button buttonCancelEditContact;
        private System.Windows.Forms.Button buttonSelectContact;
        private System.Windows.Forms.DataGridView dataGridViewAdjusters;
        private System.Windows.Forms.Label labelSelectAdjuster;
        private System.Windows.Forms.Button buttonEditContact;
        private System.Windows.Forms.Button buttonDeleteContact;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.PictureBox pictureBoxImportAdjusters;
        private System.Windows.Forms.PictureBox closeButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjusterDetailsForm));
            this.buttonAddAdjuster = new System.Windows.Forms.Button();
            this.buttonCancelEditContact = new System.Windows.Forms.Button();
            this.buttonSelectContact = new System.Windows.Forms.Button();
            this.dataGridViewAdjusters = new System.Windows.Forms.DataGridView();
            this.labelSelectAdjuster = new System.Windows.Forms.Label();
            this.buttonEditContact = new System.Windows.Forms.Button();
            this.buttonDeleteContact = new System.Windows.Forms.Button();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBoxImportAdjusters = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelContainer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdjusters)).BeginInit();
            this.panelUpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImportAdjusters)).BeginInit();
            this.panel6.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAddAdjuster
            // 
            this.buttonAddAdjuster.BackColor = System.Drawing.Color.White;
            this.buttonAddAdjuster.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAddAdjuster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddAdjuster.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddAdjuster.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.buttonAddAdjuster.Image = global::QuaraNor.Properties.Resources.add_user_25;
            this.buttonAddAdjuster.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddAdjuster.Location = new System.Drawing.Point(0, 0);
            this.buttonAddAdjuster.Name = "buttonAddAdjuster";
            this.buttonAddAdjuster.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonAddAdjuster.Size = new System.Drawing.Size(247, 38);
            this.buttonAddAdjuster.TabIndex = 6;
            this.buttonAddAdjuster.Text = "הוספת שמאי חדש";
            this.buttonAddAdjuster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddAdjuster.UseVisualStyleBackColor = false;
            this.buttonAddAdjuster.Click += new System.EventHandler(this.buttonAddAdjuster_Click);
            // 
            // buttonCancelEditContact
            // 
            this.buttonCancelEditContact.BackColor = System.Drawing.Color.White;
            this.buttonCancelEditContact.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancelEditContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancelEditContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancelEditContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.buttonCancelEditContact.Image = global::QuaraNor.Properties.Resources.x_48;
            this.buttonCancelEditContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCancelEditContact.Location = new System.Drawing.Point(454, 0);
            this.buttonCancelEditContact.Name = "buttonCancelEditContact";
            this.buttonCancelEditContact.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonCancelEditContact.Size = new System.Drawing.Size(158, 38);
            this.buttonCancelEditContact.TabIndex = 5;
            this.buttonCancelEditContact.Text = "ביטול";
            this.buttonCancelEditContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCancelEditContact.UseVisualStyleBackColor = false;
            this.buttonCancelEditContact.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSelectContact
            // 
            this.buttonSelectContact.BackColor = System.Drawing.Color.White;
            this.buttonSelectContact.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonSelectContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.buttonSelectContact.Image = global::QuaraNor.Properties.Resources.v_28;
            this.buttonSelectContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSelectContact.Location = new System.Drawing.Point(296, 0);
            this.buttonSelectContact.Name = "buttonSelectContact";
            this.buttonSelectContact.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonSelectContact.Size = new System.Drawing.Size(158, 38);
            this.buttonSelectContact.TabIndex = 4;
            this.buttonSelectContact.Text = "בחירה";
            this.buttonSelectContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSelectContact.UseVisualStyleBackColor = false;
            this.buttonSelectContact.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // dataGridViewAdjusters
            // 
            // Read-only grid: no new-row placeholder (Mono's column auto-size indexes its missing cells).
            this.dataGridViewAdjusters.AllowUserToAddRows = false;
            this.dataGridViewAdjusters.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAdjusters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdjusters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAdjusters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewAdjusters.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewAdjusters.MultiSelect = false;
            this.dataGridViewAdjusters.Name = "dataGridViewAdjusters";
            this.dataGridViewAdjusters.ReadOnly = true;
            this.dataGridViewAdjusters.RowHeadersWidth = 51;
            this.dataGridViewAdjusters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAdjusters.Size = new System.Drawing.Size(928, 355);
            this.dataGridViewAdjusters.TabIndex = 12;
            this.dataGridViewAdjusters.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAdjusters_CellMouseDoubleClick);
            this.dataGridViewAdjusters.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAdjusters_ColumnHeaderMouseClick);
            // 
            // labelSelectAdjuster
            // 
            this.labelSelectAdjuster.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelSelectAdjuster.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectAdjuster.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.labelSelectAdjuster.Location = new System.Drawing.Point(686, 0);
            this.labelSelectAdjuster.Name = "labelSelectAdjuster";
            this.labelSelectAdjuster.Size = new System.Drawing.Size(242, 37);
            this.labelSelectAdjuster.TabIndex = 34;
            this.labelSelectAdjuster.Text = "בחר שמאי מהרשימה:";
            this.labelSelectAdjuster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonEditContact
            // 
            this.buttonEditContact.BackColor = System.Drawing.Color.White;
            this.buttonEditContact.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonEditContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEditContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEditContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.buttonEditContact.Image = ((System.Drawing.Image)(resources.GetObject("buttonEditContact.Image")));
            this.buttonEditContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonEditContact.Location = new System.Drawing.Point(612, 0);
            this.buttonEditContact.Name = "buttonEditContact";
            this.buttonEditContact.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonEditContact.Size = new System.Drawing.Size(158, 38);
            this.buttonEditContact.TabIndex = 35;
            this.buttonEditContact.Text = "עריכה";
            this.buttonEditContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEditContact.UseVisualStyleBackColor = false;
            this.buttonEditContact.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDeleteContact
            // 
            this.buttonDeleteContact.BackColor = System.Drawing.Color.White;
            this.buttonDeleteContact.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDeleteContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.buttonDeleteContact.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteContact.Image")));
            this.buttonDeleteContact.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDeleteContact.Location = new System.Drawing.Point(770, 0);
            this.buttonDeleteContact.Name = "buttonDeleteContact";
            this.buttonDeleteContact.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonDeleteContact.Size = new System.Drawing.Size(158, 38);
            this.buttonDeleteContact.TabIndex = 36;
            this.buttonDeleteContact.Text = "מחיקה";
            this.buttonDeleteContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDeleteContact.UseVisualStyleBackColor = false;
            this.buttonDeleteContact.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBoxFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxFilter.Location = new System.Drawing.Point(397, 0);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(289, 29);
            this.textBoxFilter.TabIndex = 37;
            this.textBoxFilter.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelUpper.Controls.Add(this.closeButton);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(978, 33);
            this.panelUpper.TabIndex = 66;
            // 
            // closeButton
            // 
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.Location = new System.Drawing.Point(935, -3);
            this.closeButton.Name = "closeButton";
            this.closeButton.Padding = new System.Windows.Forms.Padding(5);
            this.closeButton.Size = new System.Drawing.Size(47, 39);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeButton.TabIndex = 38;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(978, 25);
            this.panel1.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 488);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(978, 25);
            this.panel2.TabIndex = 68;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 58);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(25, 430);
            this.panel3.TabIndex = 69;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(953, 58);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(25, 430);
            this.panel4.TabIndex = 70;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pictureBoxImportAdjusters);
            this.panel5.Controls.Add(this.textBoxFilter);
            this.panel5.Controls.Add(this.labelSelectAdjuster);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(25, 58);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(928, 37);
            this.panel5.TabIndex = 71;
            // 
            // pictureBoxImportAdjusters
            // 
            this.pictureBoxImportAdjusters.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxImportAdjusters.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxImportAdjusters.Image")));
            this.pictureBoxImportAdjusters.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxImportAdjusters.Margin = new System.Windows.Forms.Padding(7);
            this.pictureBoxImportAdjusters.Name = "pictureBoxImportAdjusters";
            this.pictureBoxImportAdjusters.Padding = new System.Windows.Forms.Padding(3);
            this.pictureBoxImportAdjusters.Size = new System.Drawing.Size(37, 37);
            this.pictureBoxImportAdjusters.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxImportAdjusters.TabIndex = 38;
            this.pictureBoxImportAdjusters.TabStop = false;
            this.pictureBoxImportAdjusters.Click += new System.EventHandler(this.pictureBoxImportAdjusters_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.buttonSelectContact);
            this.panel6.Controls.Add(this.buttonCancelEditContact);
            this.panel6.Controls.Add(this.buttonEditContact);
            this.panel6.Controls.Add(this.buttonDeleteContact);
            this.panel6.Controls.Add(this.buttonAddAdjuster);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(25, 450);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(928, 38);
            this.panel6.TabIndex = 72;
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.dataGridViewAdjusters);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(25, 95);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(928, 355);
            this.panelContainer.TabIndex = 73;
            // 
            // AdjusterDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(978, 513);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelUpper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AdjusterDetailsForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "פרטי שמאי";
            this.Load += new System.EventHandler(this.AdjusterDetailsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdjusters)).EndInit();
            this.panelUpper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImportAdjusters)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
