namespace QuaraNor
{
    partial class FormWorkingHours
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
            this.labelWorkingHoursTitle = new System.Windows.Forms.Label();
            this.labelStartTime = new System.Windows.Forms.Label();
            this.labelEndTime = new System.Windows.Forms.Label();
            this.labelSunday = new System.Windows.Forms.Label();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerSundayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSundayEnd = new System.Windows.Forms.DateTimePicker();
            this.labelMonday = new System.Windows.Forms.Label();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerMondayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerMondayEnd = new System.Windows.Forms.DateTimePicker();
            this.labelTuesday = new System.Windows.Forms.Label();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerTuesdayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerTuesdayEnd = new System.Windows.Forms.DateTimePicker();
            this.labelWednesday = new System.Windows.Forms.Label();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerWednesdayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerWednesdayEnd = new System.Windows.Forms.DateTimePicker();
            this.labelThursday = new System.Windows.Forms.Label();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerThursdayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerThursdayEnd = new System.Windows.Forms.DateTimePicker();
            this.labelFriday = new System.Windows.Forms.Label();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerFridayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFridayEnd = new System.Windows.Forms.DateTimePicker();
            this.labelSaturday = new System.Windows.Forms.Label();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.dateTimePickerSaturdayStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerSaturdayEnd = new System.Windows.Forms.DateTimePicker();
            this.buttonSaveWorkingHours = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelWorkingHoursTitle
            // 
            this.labelWorkingHoursTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWorkingHoursTitle.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold);
            this.labelWorkingHoursTitle.Location = new System.Drawing.Point(0, 0);
            this.labelWorkingHoursTitle.Size = new System.Drawing.Size(420, 40);
            this.labelWorkingHoursTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWorkingHoursTitle.Name = "labelWorkingHoursTitle";
            this.labelWorkingHoursTitle.TabIndex = 0;
            // 
            // labelStartTime
            // 
            this.labelStartTime.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelStartTime.Location = new System.Drawing.Point(200, 45);
            this.labelStartTime.Size = new System.Drawing.Size(100, 25);
            this.labelStartTime.Name = "labelStartTime";
            this.labelStartTime.TabIndex = 1;
            // 
            // labelEndTime
            // 
            this.labelEndTime.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.labelEndTime.Location = new System.Drawing.Point(310, 45);
            this.labelEndTime.Size = new System.Drawing.Size(100, 25);
            this.labelEndTime.Name = "labelEndTime";
            this.labelEndTime.TabIndex = 2;
            // 
            // labelSunday
            // 
            this.labelSunday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelSunday.Location = new System.Drawing.Point(10, 78);
            this.labelSunday.Size = new System.Drawing.Size(90, 25);
            this.labelSunday.Name = "labelSunday";
            this.labelSunday.TabIndex = 3;
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxSunday.Location = new System.Drawing.Point(100, 75);
            this.checkBoxSunday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxSunday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.TabIndex = 4;
            // 
            // dateTimePickerSundayStart
            // 
            this.dateTimePickerSundayStart.CustomFormat = "HH:mm";
            this.dateTimePickerSundayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSundayStart.Location = new System.Drawing.Point(200, 75);
            this.dateTimePickerSundayStart.ShowUpDown = true;
            this.dateTimePickerSundayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerSundayStart.Enabled = false;
            this.dateTimePickerSundayStart.Name = "dateTimePickerSundayStart";
            this.dateTimePickerSundayStart.TabIndex = 5;
            // 
            // dateTimePickerSundayEnd
            // 
            this.dateTimePickerSundayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerSundayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSundayEnd.Location = new System.Drawing.Point(310, 75);
            this.dateTimePickerSundayEnd.ShowUpDown = true;
            this.dateTimePickerSundayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerSundayEnd.Enabled = false;
            this.dateTimePickerSundayEnd.Name = "dateTimePickerSundayEnd";
            this.dateTimePickerSundayEnd.TabIndex = 6;
            // 
            // labelMonday
            // 
            this.labelMonday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelMonday.Location = new System.Drawing.Point(10, 113);
            this.labelMonday.Size = new System.Drawing.Size(90, 25);
            this.labelMonday.Name = "labelMonday";
            this.labelMonday.TabIndex = 7;
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxMonday.Location = new System.Drawing.Point(100, 110);
            this.checkBoxMonday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxMonday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.TabIndex = 8;
            // 
            // dateTimePickerMondayStart
            // 
            this.dateTimePickerMondayStart.CustomFormat = "HH:mm";
            this.dateTimePickerMondayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMondayStart.Location = new System.Drawing.Point(200, 110);
            this.dateTimePickerMondayStart.ShowUpDown = true;
            this.dateTimePickerMondayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerMondayStart.Enabled = false;
            this.dateTimePickerMondayStart.Name = "dateTimePickerMondayStart";
            this.dateTimePickerMondayStart.TabIndex = 9;
            // 
            // dateTimePickerMondayEnd
            // 
            this.dateTimePickerMondayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerMondayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerMondayEnd.Location = new System.Drawing.Point(310, 110);
            this.dateTimePickerMondayEnd.ShowUpDown = true;
            this.dateTimePickerMondayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerMondayEnd.Enabled = false;
            this.dateTimePickerMondayEnd.Name = "dateTimePickerMondayEnd";
            this.dateTimePickerMondayEnd.TabIndex = 10;
            // 
            // labelTuesday
            // 
            this.labelTuesday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelTuesday.Location = new System.Drawing.Point(10, 148);
            this.labelTuesday.Size = new System.Drawing.Size(90, 25);
            this.labelTuesday.Name = "labelTuesday";
            this.labelTuesday.TabIndex = 11;
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxTuesday.Location = new System.Drawing.Point(100, 145);
            this.checkBoxTuesday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxTuesday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.TabIndex = 12;
            // 
            // dateTimePickerTuesdayStart
            // 
            this.dateTimePickerTuesdayStart.CustomFormat = "HH:mm";
            this.dateTimePickerTuesdayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTuesdayStart.Location = new System.Drawing.Point(200, 145);
            this.dateTimePickerTuesdayStart.ShowUpDown = true;
            this.dateTimePickerTuesdayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerTuesdayStart.Enabled = false;
            this.dateTimePickerTuesdayStart.Name = "dateTimePickerTuesdayStart";
            this.dateTimePickerTuesdayStart.TabIndex = 13;
            // 
            // dateTimePickerTuesdayEnd
            // 
            this.dateTimePickerTuesdayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerTuesdayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTuesdayEnd.Location = new System.Drawing.Point(310, 145);
            this.dateTimePickerTuesdayEnd.ShowUpDown = true;
            this.dateTimePickerTuesdayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerTuesdayEnd.Enabled = false;
            this.dateTimePickerTuesdayEnd.Name = "dateTimePickerTuesdayEnd";
            this.dateTimePickerTuesdayEnd.TabIndex = 14;
            // 
            // labelWednesday
            // 
            this.labelWednesday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelWednesday.Location = new System.Drawing.Point(10, 183);
            this.labelWednesday.Size = new System.Drawing.Size(90, 25);
            this.labelWednesday.Name = "labelWednesday";
            this.labelWednesday.TabIndex = 15;
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxWednesday.Location = new System.Drawing.Point(100, 180);
            this.checkBoxWednesday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxWednesday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.TabIndex = 16;
            // 
            // dateTimePickerWednesdayStart
            // 
            this.dateTimePickerWednesdayStart.CustomFormat = "HH:mm";
            this.dateTimePickerWednesdayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerWednesdayStart.Location = new System.Drawing.Point(200, 180);
            this.dateTimePickerWednesdayStart.ShowUpDown = true;
            this.dateTimePickerWednesdayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerWednesdayStart.Enabled = false;
            this.dateTimePickerWednesdayStart.Name = "dateTimePickerWednesdayStart";
            this.dateTimePickerWednesdayStart.TabIndex = 17;
            // 
            // dateTimePickerWednesdayEnd
            // 
            this.dateTimePickerWednesdayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerWednesdayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerWednesdayEnd.Location = new System.Drawing.Point(310, 180);
            this.dateTimePickerWednesdayEnd.ShowUpDown = true;
            this.dateTimePickerWednesdayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerWednesdayEnd.Enabled = false;
            this.dateTimePickerWednesdayEnd.Name = "dateTimePickerWednesdayEnd";
            this.dateTimePickerWednesdayEnd.TabIndex = 18;
            // 
            // labelThursday
            // 
            this.labelThursday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelThursday.Location = new System.Drawing.Point(10, 218);
            this.labelThursday.Size = new System.Drawing.Size(90, 25);
            this.labelThursday.Name = "labelThursday";
            this.labelThursday.TabIndex = 19;
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxThursday.Location = new System.Drawing.Point(100, 215);
            this.checkBoxThursday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxThursday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.TabIndex = 20;
            // 
            // dateTimePickerThursdayStart
            // 
            this.dateTimePickerThursdayStart.CustomFormat = "HH:mm";
            this.dateTimePickerThursdayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerThursdayStart.Location = new System.Drawing.Point(200, 215);
            this.dateTimePickerThursdayStart.ShowUpDown = true;
            this.dateTimePickerThursdayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerThursdayStart.Enabled = false;
            this.dateTimePickerThursdayStart.Name = "dateTimePickerThursdayStart";
            this.dateTimePickerThursdayStart.TabIndex = 21;
            // 
            // dateTimePickerThursdayEnd
            // 
            this.dateTimePickerThursdayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerThursdayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerThursdayEnd.Location = new System.Drawing.Point(310, 215);
            this.dateTimePickerThursdayEnd.ShowUpDown = true;
            this.dateTimePickerThursdayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerThursdayEnd.Enabled = false;
            this.dateTimePickerThursdayEnd.Name = "dateTimePickerThursdayEnd";
            this.dateTimePickerThursdayEnd.TabIndex = 22;
            // 
            // labelFriday
            // 
            this.labelFriday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelFriday.Location = new System.Drawing.Point(10, 253);
            this.labelFriday.Size = new System.Drawing.Size(90, 25);
            this.labelFriday.Name = "labelFriday";
            this.labelFriday.TabIndex = 23;
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxFriday.Location = new System.Drawing.Point(100, 250);
            this.checkBoxFriday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxFriday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.TabIndex = 24;
            // 
            // dateTimePickerFridayStart
            // 
            this.dateTimePickerFridayStart.CustomFormat = "HH:mm";
            this.dateTimePickerFridayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFridayStart.Location = new System.Drawing.Point(200, 250);
            this.dateTimePickerFridayStart.ShowUpDown = true;
            this.dateTimePickerFridayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerFridayStart.Enabled = false;
            this.dateTimePickerFridayStart.Name = "dateTimePickerFridayStart";
            this.dateTimePickerFridayStart.TabIndex = 25;
            // 
            // dateTimePickerFridayEnd
            // 
            this.dateTimePickerFridayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerFridayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFridayEnd.Location = new System.Drawing.Point(310, 250);
            this.dateTimePickerFridayEnd.ShowUpDown = true;
            this.dateTimePickerFridayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerFridayEnd.Enabled = false;
            this.dateTimePickerFridayEnd.Name = "dateTimePickerFridayEnd";
            this.dateTimePickerFridayEnd.TabIndex = 26;
            // 
            // labelSaturday
            // 
            this.labelSaturday.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelSaturday.Location = new System.Drawing.Point(10, 288);
            this.labelSaturday.Size = new System.Drawing.Size(90, 25);
            this.labelSaturday.Name = "labelSaturday";
            this.labelSaturday.TabIndex = 27;
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.checkBoxSaturday.Location = new System.Drawing.Point(100, 285);
            this.checkBoxSaturday.Size = new System.Drawing.Size(95, 28);
            this.checkBoxSaturday.CheckedChanged += new System.EventHandler(this.checkBoxDay_CheckedChanged);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.TabIndex = 28;
            // 
            // dateTimePickerSaturdayStart
            // 
            this.dateTimePickerSaturdayStart.CustomFormat = "HH:mm";
            this.dateTimePickerSaturdayStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSaturdayStart.Location = new System.Drawing.Point(200, 285);
            this.dateTimePickerSaturdayStart.ShowUpDown = true;
            this.dateTimePickerSaturdayStart.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerSaturdayStart.Enabled = false;
            this.dateTimePickerSaturdayStart.Name = "dateTimePickerSaturdayStart";
            this.dateTimePickerSaturdayStart.TabIndex = 29;
            // 
            // dateTimePickerSaturdayEnd
            // 
            this.dateTimePickerSaturdayEnd.CustomFormat = "HH:mm";
            this.dateTimePickerSaturdayEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSaturdayEnd.Location = new System.Drawing.Point(310, 285);
            this.dateTimePickerSaturdayEnd.ShowUpDown = true;
            this.dateTimePickerSaturdayEnd.Size = new System.Drawing.Size(100, 23);
            this.dateTimePickerSaturdayEnd.Enabled = false;
            this.dateTimePickerSaturdayEnd.Name = "dateTimePickerSaturdayEnd";
            this.dateTimePickerSaturdayEnd.TabIndex = 30;
            // 
            // buttonSaveWorkingHours
            // 
            this.buttonSaveWorkingHours.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(168)))), ((int)(((byte)(163)))));
            this.buttonSaveWorkingHours.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.buttonSaveWorkingHours.Location = new System.Drawing.Point(130, 325);
            this.buttonSaveWorkingHours.Size = new System.Drawing.Size(160, 35);
            this.buttonSaveWorkingHours.UseVisualStyleBackColor = false;
            this.buttonSaveWorkingHours.Click += new System.EventHandler(this.buttonSaveWorkingHours_Click);
            this.buttonSaveWorkingHours.Name = "buttonSaveWorkingHours";
            this.buttonSaveWorkingHours.TabIndex = 31;
            // 
            // FormWorkingHours
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 375);
            this.Controls.Add(this.buttonSaveWorkingHours);
            this.Controls.Add(this.dateTimePickerSaturdayEnd);
            this.Controls.Add(this.dateTimePickerSaturdayStart);
            this.Controls.Add(this.checkBoxSaturday);
            this.Controls.Add(this.labelSaturday);
            this.Controls.Add(this.dateTimePickerFridayEnd);
            this.Controls.Add(this.dateTimePickerFridayStart);
            this.Controls.Add(this.checkBoxFriday);
            this.Controls.Add(this.labelFriday);
            this.Controls.Add(this.dateTimePickerThursdayEnd);
            this.Controls.Add(this.dateTimePickerThursdayStart);
            this.Controls.Add(this.checkBoxThursday);
            this.Controls.Add(this.labelThursday);
            this.Controls.Add(this.dateTimePickerWednesdayEnd);
            this.Controls.Add(this.dateTimePickerWednesdayStart);
            this.Controls.Add(this.checkBoxWednesday);
            this.Controls.Add(this.labelWednesday);
            this.Controls.Add(this.dateTimePickerTuesdayEnd);
            this.Controls.Add(this.dateTimePickerTuesdayStart);
            this.Controls.Add(this.checkBoxTuesday);
            this.Controls.Add(this.labelTuesday);
            this.Controls.Add(this.dateTimePickerMondayEnd);
            this.Controls.Add(this.dateTimePickerMondayStart);
            this.Controls.Add(this.checkBoxMonday);
            this.Controls.Add(this.labelMonday);
            this.Controls.Add(this.dateTimePickerSundayEnd);
            this.Controls.Add(this.dateTimePickerSundayStart);
            this.Controls.Add(this.checkBoxSunday);
            this.Controls.Add(this.labelSunday);
            this.Controls.Add(this.labelEndTime);
            this.Controls.Add(this.labelStartTime);
            this.Controls.Add(this.labelWorkingHoursTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWorkingHours";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormWorkingHours_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelWorkingHoursTitle;
        private System.Windows.Forms.Label labelStartTime;
        private System.Windows.Forms.Label labelEndTime;
        private System.Windows.Forms.Label labelSunday;
        private System.Windows.Forms.CheckBox checkBoxSunday;
        private System.Windows.Forms.DateTimePicker dateTimePickerSundayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerSundayEnd;
        private System.Windows.Forms.Label labelMonday;
        private System.Windows.Forms.CheckBox checkBoxMonday;
        private System.Windows.Forms.DateTimePicker dateTimePickerMondayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerMondayEnd;
        private System.Windows.Forms.Label labelTuesday;
        private System.Windows.Forms.CheckBox checkBoxTuesday;
        private System.Windows.Forms.DateTimePicker dateTimePickerTuesdayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerTuesdayEnd;
        private System.Windows.Forms.Label labelWednesday;
        private System.Windows.Forms.CheckBox checkBoxWednesday;
        private System.Windows.Forms.DateTimePicker dateTimePickerWednesdayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerWednesdayEnd;
        private System.Windows.Forms.Label labelThursday;
        private System.Windows.Forms.CheckBox checkBoxThursday;
        private System.Windows.Forms.DateTimePicker dateTimePickerThursdayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerThursdayEnd;
        private System.Windows.Forms.Label labelFriday;
        private System.Windows.Forms.CheckBox checkBoxFriday;
        private System.Windows.Forms.DateTimePicker dateTimePickerFridayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerFridayEnd;
        private System.Windows.Forms.Label labelSaturday;
        private System.Windows.Forms.CheckBox checkBoxSaturday;
        private System.Windows.Forms.DateTimePicker dateTimePickerSaturdayStart;
        private System.Windows.Forms.DateTimePicker dateTimePickerSaturdayEnd;
        private System.Windows.Forms.Button buttonSaveWorkingHours;
    }
}
