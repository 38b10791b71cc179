namespace QuaraNor
{
    partial class MesiraForm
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
            this.panelUpper = new System.Windows.Forms.Panel();
            this.labelTitleMesira = new System.Windows.Forms.Label();
            this.labelMesiraCar = new System.Windows.Forms.Label();
            this.comboBoxMesiraCar = new System.Windows.Forms.ComboBox();
            this.labelMesiraClientName = new System.Windows.Forms.Label();
            this.textBoxMesiraClientName = new System.Windows.Forms.TextBox();
            this.labelMesiraClientEmail = new System.Windows.Forms.Label();
            this.textBoxMesiraClientEmail = new System.Windows.Forms.TextBox();
            this.labelMesiraDate = new System.Windows.Forms.Label();
            this.dateTimePickerMesiraDate = new System.Windows.Forms.DateTimePicker();
            this.labelMesiraReturnDate = new System.Windows.Forms.Label();
            this.dateTimePickerMesiraReturnDate = new System.Windows.Forms.DateTimePicker();
            this.labelMesiraKmBefore = new System.Windows.Forms.Label();
            this.textBoxMesiraKmBefore = new System.Windows.Forms.TextBox();
            this.labelMesiraKmAfter = new System.Windows.Forms.Label();
            this.textBoxMesiraKmAfter = new System.Windows.Forms.TextBox();
            this.checkBoxMesiraReturned = new System.Windows.Forms.CheckBox();
            this.checkBoxMesiraCancelled = new System.Windows.Forms.CheckBox();
            this.buttonMesiraDocs = new System.Windows.Forms.Button();
            this.buttonMesiraCancel = new System.Windows.Forms.Button();
            this.buttonMesiraSave = new System.Windows.Forms.Button();
            this.panelUpper.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(76, 150, 80);
            this.panelUpper.Controls.Add(this.labelTitleMesira);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(560, 35);
            this.panelUpper.TabIndex = 0;
            // 
            // labelTitleMesira
            // 
            this.labelTitleMesira.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleMesira.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelTitleMesira.ForeColor = System.Drawing.SystemColors.Window;
            this.labelTitleMesira.Location = new System.Drawing.Point(0, 0);
            this.labelTitleMesira.Name = "labelTitleMesira";
            this.labelTitleMesira.Size = new System.Drawing.Size(560, 35);
            this.labelTitleMesira.TabIndex = 0;
            this.labelTitleMesira.Text = "מסירה";
            this.labelTitleMesira.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelMesiraCar
            // 
            this.labelMesiraCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraCar.Location = new System.Drawing.Point(20, 50);
            this.labelMesiraCar.Name = "labelMesiraCar";
            this.labelMesiraCar.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraCar.TabIndex = 1;
            this.labelMesiraCar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxMesiraCar
            // 
            this.comboBoxMesiraCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBoxMesiraCar.Location = new System.Drawing.Point(210, 50);
            this.comboBoxMesiraCar.Name = "comboBoxMesiraCar";
            this.comboBoxMesiraCar.Size = new System.Drawing.Size(320, 26);
            this.comboBoxMesiraCar.TabIndex = 2;
            this.comboBoxMesiraCar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // labelMesiraClientName
            // 
            this.labelMesiraClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraClientName.Location = new System.Drawing.Point(20, 90);
            this.labelMesiraClientName.Name = "labelMesiraClientName";
            this.labelMesiraClientName.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraClientName.TabIndex = 3;
            this.labelMesiraClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMesiraClientName
            // 
            this.textBoxMesiraClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxMesiraClientName.Location = new System.Drawing.Point(210, 90);
            this.textBoxMesiraClientName.Name = "textBoxMesiraClientName";
            this.textBoxMesiraClientName.Size = new System.Drawing.Size(320, 26);
            this.textBoxMesiraClientName.TabIndex = 4;
            // 
            // labelMesiraClientEmail
            // 
            this.labelMesiraClientEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraClientEmail.Location = new System.Drawing.Point(20, 130);
            this.labelMesiraClientEmail.Name = "labelMesiraClientEmail";
            this.labelMesiraClientEmail.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraClientEmail.TabIndex = 5;
            this.labelMesiraClientEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMesiraClientEmail
            // 
            this.textBoxMesiraClientEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxMesiraClientEmail.Location = new System.Drawing.Point(210, 130);
            this.textBoxMesiraClientEmail.Name = "textBoxMesiraClientEmail";
            this.textBoxMesiraClientEmail.Size = new System.Drawing.Size(320, 26);
            this.textBoxMesiraClientEmail.TabIndex = 6;
            // 
            // labelMesiraDate
            // 
            this.labelMesiraDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraDate.Location = new System.Drawing.Point(20, 170);
            this.labelMesiraDate.Name = "labelMesiraDate";
            this.labelMesiraDate.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraDate.TabIndex = 7;
            this.labelMesiraDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerMesiraDate
            // 
            this.dateTimePickerMesiraDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dateTimePickerMesiraDate.Location = new System.Drawing.Point(210, 170);
            this.dateTimePickerMesiraDate.Name = "dateTimePickerMesiraDate";
            this.dateTimePickerMesiraDate.Size = new System.Drawing.Size(320, 26);
            this.dateTimePickerMesiraDate.TabIndex = 8;
            this.dateTimePickerMesiraDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerMesiraDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // labelMesiraReturnDate
            // 
            this.labelMesiraReturnDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraReturnDate.Location = new System.Drawing.Point(20, 210);
            this.labelMesiraReturnDate.Name = "labelMesiraReturnDate";
            this.labelMesiraReturnDate.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraReturnDate.TabIndex = 9;
            this.labelMesiraReturnDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerMesiraReturnDate
            // 
            this.dateTimePickerMesiraReturnDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dateTimePickerMesiraReturnDate.Location = new System.Drawing.Point(210, 210);
            this.dateTimePickerMesiraReturnDate.Name = "dateTimePickerMesiraReturnDate";
            this.dateTimePickerMesiraReturnDate.Size = new System.Drawing.Size(320, 26);
            this.dateTimePickerMesiraReturnDate.TabIndex = 10;
            this.dateTimePickerMesiraReturnDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerMesiraReturnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMesiraReturnDate.ShowCheckBox = true;
            // 
            // labelMesiraKmBefore
            // 
            this.labelMesiraKmBefore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraKmBefore.Location = new System.Drawing.Point(20, 250);
            this.labelMesiraKmBefore.Name = "labelMesiraKmBefore";
            this.labelMesiraKmBefore.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraKmBefore.TabIndex = 11;
            this.labelMesiraKmBefore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMesiraKmBefore
            // 
            this.textBoxMesiraKmBefore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxMesiraKmBefore.Location = new System.Drawing.Point(210, 250);
            this.textBoxMesiraKmBefore.Name = "textBoxMesiraKmBefore";
            this.textBoxMesiraKmBefore.Size = new System.Drawing.Size(320, 26);
            this.textBoxMesiraKmBefore.TabIndex = 12;
            // 
            // labelMesiraKmAfter
            // 
            this.labelMesiraKmAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelMesiraKmAfter.Location = new System.Drawing.Point(20, 290);
            this.labelMesiraKmAfter.Name = "labelMesiraKmAfter";
            this.labelMesiraKmAfter.Size = new System.Drawing.Size(180, 26);
            this.labelMesiraKmAfter.TabIndex = 13;
            this.labelMesiraKmAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMesiraKmAfter
            // 
            this.textBoxMesiraKmAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxMesiraKmAfter.Location = new System.Drawing.Point(210, 290);
            this.textBoxMesiraKmAfter.Name = "textBoxMesiraKmAfter";
            this.textBoxMesiraKmAfter.Size = new System.Drawing.Size(320, 26);
            this.textBoxMesiraKmAfter.TabIndex = 14;
            // 
            // checkBoxMesiraReturned
            // 
            this.checkBoxMesiraReturned.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkBoxMesiraReturned.Location = new System.Drawing.Point(210, 330);
            this.checkBoxMesiraReturned.Name = "checkBoxMesiraReturned";
            this.checkBoxMesiraReturned.Size = new System.Drawing.Size(160, 26);
            this.checkBoxMesiraReturned.TabIndex = 15;
            this.checkBoxMesiraReturned.UseVisualStyleBackColor = true;
            // 
            // checkBoxMesiraCancelled
            // 
            this.checkBoxMesiraCancelled.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkBoxMesiraCancelled.Location = new System.Drawing.Point(380, 330);
            this.checkBoxMesiraCancelled.Name = "checkBoxMesiraCancelled";
            this.checkBoxMesiraCancelled.Size = new System.Drawing.Size(160, 26);
            this.checkBoxMesiraCancelled.TabIndex = 16;
            this.checkBoxMesiraCancelled.UseVisualStyleBackColor = true;
            this.checkBoxMesiraReturned.CheckedChanged += new System.EventHandler(this.checkBoxMesiraReturned_CheckedChanged);
            // 
            // buttonMesiraDocs
            // 
            this.buttonMesiraDocs.BackColor = System.Drawing.SystemColors.Window;
            this.buttonMesiraDocs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMesiraDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonMesiraDocs.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonMesiraDocs.Location = new System.Drawing.Point(20, 380);
            this.buttonMesiraDocs.Name = "buttonMesiraDocs";
            this.buttonMesiraDocs.Size = new System.Drawing.Size(150, 36);
            this.buttonMesiraDocs.TabIndex = 17;
            this.buttonMesiraDocs.UseVisualStyleBackColor = false;
            this.buttonMesiraDocs.Click += new System.EventHandler(this.buttonMesiraDocs_Click);
            // 
            // buttonMesiraCancel
            // 
            this.buttonMesiraCancel.BackColor = System.Drawing.SystemColors.Window;
            this.buttonMesiraCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMesiraCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonMesiraCancel.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonMesiraCancel.Location = new System.Drawing.Point(210, 380);
            this.buttonMesiraCancel.Name = "buttonMesiraCancel";
            this.buttonMesiraCancel.Size = new System.Drawing.Size(150, 36);
            this.buttonMesiraCancel.TabIndex = 18;
            this.buttonMesiraCancel.UseVisualStyleBackColor = false;
            this.buttonMesiraCancel.Click += new System.EventHandler(this.buttonMesiraCancel_Click);
            // 
            // buttonMesiraSave
            // 
            this.buttonMesiraSave.BackColor = System.Drawing.SystemColors.Window;
            this.buttonMesiraSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMesiraSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonMesiraSave.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonMesiraSave.Location = new System.Drawing.Point(380, 380);
            this.buttonMesiraSave.Name = "buttonMesiraSave";
            this.buttonMesiraSave.Size = new System.Drawing.Size(150, 36);
            this.buttonMesiraSave.TabIndex = 19;
            this.buttonMesiraSave.UseVisualStyleBackColor = false;
            this.buttonMesiraSave.Click += new System.EventHandler(this.buttonMesiraSave_Click);
            // 
            // MesiraForm
            // 
            this.AcceptButton = this.buttonMesiraSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.CancelButton = this.buttonMesiraCancel;
            this.ClientSize = new System.Drawing.Size(560, 436);
            this.Controls.Add(this.buttonMesiraSave);
            this.Controls.Add(this.buttonMesiraCancel);
            this.Controls.Add(this.buttonMesiraDocs);
            this.Controls.Add(this.checkBoxMesiraCancelled);
            this.Controls.Add(this.checkBoxMesiraReturned);
            this.Controls.Add(this.textBoxMesiraKmAfter);
            this.Controls.Add(this.labelMesiraKmAfter);
            this.Controls.Add(this.textBoxMesiraKmBefore);
            this.Controls.Add(this.labelMesiraKmBefore);
            this.Controls.Add(this.dateTimePickerMesiraReturnDate);
            this.Controls.Add(this.labelMesiraReturnDate);
            this.Controls.Add(this.dateTimePickerMesiraDate);
            this.Controls.Add(this.labelMesiraDate);
            this.Controls.Add(this.textBoxMesiraClientEmail);
            this.Controls.Add(this.labelMesiraClientEmail);
            this.Controls.Add(this.textBoxMesiraClientName);
            this.Controls.Add(this.labelMesiraClientName);
            this.Controls.Add(this.comboBoxMesiraCar);
            this.Controls.Add(this.labelMesiraCar);
            this.Controls.Add(this.panelUpper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MesiraForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.MesiraForm_Load);
            this.panelUpper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Label labelTitleMesira;
        private System.Windows.Forms.Label labelMesiraCar;
        private System.Windows.Forms.ComboBox comboBoxMesiraCar;
        private System.Windows.Forms.Label labelMesiraClientName;
        private System.Windows.Forms.TextBox textBoxMesiraClientName;
        private System.Windows.Forms.Label labelMesiraClientEmail;
        private System.Windows.Forms.TextBox textBoxMesiraClientEmail;
        private System.Windows.Forms.Label labelMesiraDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerMesiraDate;
        private System.Windows.Forms.Label labelMesiraReturnDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerMesiraReturnDate;
        private System.Windows.Forms.Label labelMesiraKmBefore;
        private System.Windows.Forms.TextBox textBoxMesiraKmBefore;
        private System.Windows.Forms.Label labelMesiraKmAfter;
        private System.Windows.Forms.TextBox textBoxMesiraKmAfter;
        private System.Windows.Forms.CheckBox checkBoxMesiraReturned;
        private System.Windows.Forms.CheckBox checkBoxMesiraCancelled;
        private System.Windows.Forms.Button buttonMesiraDocs;
        private System.Windows.Forms.Button buttonMesiraCancel;
        private System.Windows.Forms.Button buttonMesiraSave;
    }
}
