namespace QuaraNor
{
    partial class LocateCarMesiraByDateForm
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
            this.labelLocateMesiraOf = new System.Windows.Forms.Label();
            this.labelLocateMesiraByDateTime = new System.Windows.Forms.Label();
            this.dateTimePickerLocateMesira = new System.Windows.Forms.DateTimePicker();
            this.buttonLocateMesiraCancel = new System.Windows.Forms.Button();
            this.buttonLocateMesira = new System.Windows.Forms.Button();
            this.panelUpper.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(76, 150, 80);
            this.panelUpper.Controls.Add(this.labelLocateMesiraOf);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(460, 35);
            this.panelUpper.TabIndex = 0;
            // 
            // labelLocateMesiraOf
            // 
            this.labelLocateMesiraOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLocateMesiraOf.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelLocateMesiraOf.ForeColor = System.Drawing.SystemColors.Window;
            this.labelLocateMesiraOf.Location = new System.Drawing.Point(0, 0);
            this.labelLocateMesiraOf.Name = "labelLocateMesiraOf";
            this.labelLocateMesiraOf.Size = new System.Drawing.Size(460, 35);
            this.labelLocateMesiraOf.TabIndex = 0;
            this.labelLocateMesiraOf.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLocateMesiraByDateTime
            // 
            this.labelLocateMesiraByDateTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelLocateMesiraByDateTime.Location = new System.Drawing.Point(20, 50);
            this.labelLocateMesiraByDateTime.Name = "labelLocateMesiraByDateTime";
            this.labelLocateMesiraByDateTime.Size = new System.Drawing.Size(420, 26);
            this.labelLocateMesiraByDateTime.TabIndex = 1;
            this.labelLocateMesiraByDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dateTimePickerLocateMesira
            // 
            this.dateTimePickerLocateMesira.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dateTimePickerLocateMesira.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dateTimePickerLocateMesira.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerLocateMesira.Location = new System.Drawing.Point(20, 85);
            this.dateTimePickerLocateMesira.Name = "dateTimePickerLocateMesira";
            this.dateTimePickerLocateMesira.Size = new System.Drawing.Size(420, 26);
            this.dateTimePickerLocateMesira.TabIndex = 2;
            // 
            // buttonLocateMesiraCancel
            // 
            this.buttonLocateMesiraCancel.BackColor = System.Drawing.SystemColors.Window;
            this.buttonLocateMesiraCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLocateMesiraCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonLocateMesiraCancel.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonLocateMesiraCancel.Location = new System.Drawing.Point(20, 130);
            this.buttonLocateMesiraCancel.Name = "buttonLocateMesiraCancel";
            this.buttonLocateMesiraCancel.Size = new System.Drawing.Size(205, 36);
            this.buttonLocateMesiraCancel.TabIndex = 4;
            this.buttonLocateMesiraCancel.UseVisualStyleBackColor = false;
            this.buttonLocateMesiraCancel.Click += new System.EventHandler(this.buttonLocateMesiraCancel_Click);
            // 
            // buttonLocateMesira
            // 
            this.buttonLocateMesira.BackColor = System.Drawing.SystemColors.Window;
            this.buttonLocateMesira.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLocateMesira.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.buttonLocateMesira.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonLocateMesira.Location = new System.Drawing.Point(235, 130);
            this.buttonLocateMesira.Name = "buttonLocateMesira";
            this.buttonLocateMesira.Size = new System.Drawing.Size(205, 36);
            this.buttonLocateMesira.TabIndex = 3;
            this.buttonLocateMesira.UseVisualStyleBackColor = false;
            this.buttonLocateMesira.Click += new System.EventHandler(this.buttonLocateMesira_Click);
            // 
            // LocateCarMesiraByDateForm
            // 
            this.AcceptButton = this.buttonLocateMesira;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.CancelButton = this.buttonLocateMesiraCancel;
            this.ClientSize = new System.Drawing.Size(460, 185);
            this.Controls.Add(this.buttonLocateMesira);
            this.Controls.Add(this.buttonLocateMesiraCancel);
            this.Controls.Add(this.dateTimePickerLocateMesira);
            this.Controls.Add(this.labelLocateMesiraByDateTime);
            this.Controls.Add(this.panelUpper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocateCarMesiraByDateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.LocateCarMesiraByDateForm_Load);
            this.panelUpper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Label labelLocateMesiraOf;
        private System.Windows.Forms.Label labelLocateMesiraByDateTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerLocateMesira;
        private System.Windows.Forms.Button buttonLocateMesiraCancel;
        private System.Windows.Forms.Button buttonLocateMesira;
    }
}
