namespace QuaraNor
{
    partial class NewAccidentForm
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
            this.labelNewAccidentTitle = new System.Windows.Forms.Label();
            this.panelFields = new System.Windows.Forms.Panel();
            this.panelPlateNum = new System.Windows.Forms.Panel();
            this.labelPlateNum = new System.Windows.Forms.Label();
            this.textBoxPlateNum = new System.Windows.Forms.TextBox();
            this.panelAccDate = new System.Windows.Forms.Panel();
            this.labelAccDate = new System.Windows.Forms.Label();
            this.dateTimePickerAccDate = new System.Windows.Forms.DateTimePicker();
            this.panelCustomerName = new System.Windows.Forms.Panel();
            this.labelCustomerName = new System.Windows.Forms.Label();
            this.textBoxCustomerName = new System.Windows.Forms.TextBox();
            this.panelPhoneNum = new System.Windows.Forms.Panel();
            this.labelphoneNum = new System.Windows.Forms.Label();
            this.textBoxPhoneNum = new System.Windows.Forms.TextBox();
            this.panelMail = new System.Windows.Forms.Panel();
            this.labelClientEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.panelCarMF = new System.Windows.Forms.Panel();
            this.labelCarMF = new System.Windows.Forms.Label();
            this.textBoxCarMF = new System.Windows.Forms.TextBox();
            this.panelInsCom = new System.Windows.Forms.Panel();
            this.labelInsCom = new System.Windows.Forms.Label();
            this.textBoxInsCompany = new System.Windows.Forms.TextBox();
            this.panelInsAgent = new System.Windows.Forms.Panel();
            this.labelInsAgent = new System.Windows.Forms.Label();
            this.textBoxInsAgent = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDiscard = new System.Windows.Forms.Button();
            this.panelFields.SuspendLayout();
            this.panelPlateNum.SuspendLayout();
            this.panelAccDate.SuspendLayout();
            this.panelCustomerName.SuspendLayout();
            this.panelPhoneNum.SuspendLayout();
            this.panelMail.SuspendLayout();
            this.panelCarMF.SuspendLayout();
            this.panelInsCom.SuspendLayout();
            this.panelInsAgent.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNewAccidentTitle
            // 
            this.labelNewAccidentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNewAccidentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewAccidentTitle.Location = new System.Drawing.Point(0, 0);
            this.labelNewAccidentTitle.Name = "labelNewAccidentTitle";
            this.labelNewAccidentTitle.Size = new System.Drawing.Size(480, 50);
            this.labelNewAccidentTitle.TabIndex = 0;
            this.labelNewAccidentTitle.Text = "תאונה חדשה";
            this.labelNewAccidentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFields
            // 
            this.panelFields.Controls.Add(this.panelInsAgent);
            this.panelFields.Controls.Add(this.panelInsCom);
            this.panelFields.Controls.Add(this.panelCarMF);
            this.panelFields.Controls.Add(this.panelMail);
            this.panelFields.Controls.Add(this.panelPhoneNum);
            this.panelFields.Controls.Add(this.panelCustomerName);
            this.panelFields.Controls.Add(this.panelAccDate);
            this.panelFields.Controls.Add(this.panelPlateNum);
            this.panelFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFields.Location = new System.Drawing.Point(0, 50);
            this.panelFields.Name = "panelFields";
            this.panelFields.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panelFields.Size = new System.Drawing.Size(480, 298);
            this.panelFields.TabIndex = 1;
            // 
            // panelPlateNum
            // 
            this.panelPlateNum.Controls.Add(this.textBoxPlateNum);
            this.panelPlateNum.Controls.Add(this.labelPlateNum);
            this.panelPlateNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPlateNum.Location = new System.Drawing.Point(10, 5);
            this.panelPlateNum.Name = "panelPlateNum";
            this.panelPlateNum.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelPlateNum.Size = new System.Drawing.Size(460, 36);
            this.panelPlateNum.TabIndex = 0;
            // 
            // labelPlateNum
            // 
            this.labelPlateNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelPlateNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelPlateNum.Location = new System.Drawing.Point(290, 3);
            this.labelPlateNum.Name = "labelPlateNum";
            this.labelPlateNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelPlateNum.Size = new System.Drawing.Size(170, 30);
            this.labelPlateNum.TabIndex = 1;
            this.labelPlateNum.Text = "מספר רכב: ";
            this.labelPlateNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPlateNum
            // 
            this.textBoxPlateNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPlateNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxPlateNum.Location = new System.Drawing.Point(0, 3);
            this.textBoxPlateNum.Name = "textBoxPlateNum";
            this.textBoxPlateNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxPlateNum.Size = new System.Drawing.Size(290, 30);
            this.textBoxPlateNum.TabIndex = 0;
            // 
            // panelAccDate
            // 
            this.panelAccDate.Controls.Add(this.dateTimePickerAccDate);
            this.panelAccDate.Controls.Add(this.labelAccDate);
            this.panelAccDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccDate.Location = new System.Drawing.Point(10, 41);
            this.panelAccDate.Name = "panelAccDate";
            this.panelAccDate.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelAccDate.Size = new System.Drawing.Size(460, 36);
            this.panelAccDate.TabIndex = 1;
            // 
            // labelAccDate
            // 
            this.labelAccDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelAccDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelAccDate.Location = new System.Drawing.Point(290, 3);
            this.labelAccDate.Name = "labelAccDate";
            this.labelAccDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelAccDate.Size = new System.Drawing.Size(170, 30);
            this.labelAccDate.TabIndex = 1;
            this.labelAccDate.Text = "תאריך תאונה:";
            this.labelAccDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateTimePickerAccDate
            // 
            this.dateTimePickerAccDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePickerAccDate.CustomFormat = "dd/MM/yyyy";
            this.dateTimePickerAccDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerAccDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dateTimePickerAccDate.Location = new System.Drawing.Point(0, 3);
            this.dateTimePickerAccDate.Name = "dateTimePickerAccDate";
            this.dateTimePickerAccDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dateTimePickerAccDate.Size = new System.Drawing.Size(290, 30);
            this.dateTimePickerAccDate.TabIndex = 0;
            // 
            // panelCustomerName
            // 
            this.panelCustomerName.Controls.Add(this.textBoxCustomerName);
            this.panelCustomerName.Controls.Add(this.labelCustomerName);
            this.panelCustomerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCustomerName.Location = new System.Drawing.Point(10, 77);
            this.panelCustomerName.Name = "panelCustomerName";
            this.panelCustomerName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelCustomerName.Size = new System.Drawing.Size(460, 36);
            this.panelCustomerName.TabIndex = 2;
            // 
            // labelCustomerName
            // 
            this.labelCustomerName.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelCustomerName.Location = new System.Drawing.Point(290, 3);
            this.labelCustomerName.Name = "labelCustomerName";
            this.labelCustomerName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelCustomerName.Size = new System.Drawing.Size(170, 30);
            this.labelCustomerName.TabIndex = 1;
            this.labelCustomerName.Text = "שם לקוח:";
            this.labelCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCustomerName
            // 
            this.textBoxCustomerName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxCustomerName.Location = new System.Drawing.Point(0, 3);
            this.textBoxCustomerName.Name = "textBoxCustomerName";
            this.textBoxCustomerName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxCustomerName.Size = new System.Drawing.Size(290, 30);
            this.textBoxCustomerName.TabIndex = 0;
            // 
            // panelPhoneNum
            // 
            this.panelPhoneNum.Controls.Add(this.textBoxPhoneNum);
            this.panelPhoneNum.Controls.Add(this.labelphoneNum);
            this.panelPhoneNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPhoneNum.Location = new System.Drawing.Point(10, 113);
            this.panelPhoneNum.Name = "panelPhoneNum";
            this.panelPhoneNum.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelPhoneNum.Size = new System.Drawing.Size(460, 36);
            this.panelPhoneNum.TabIndex = 3;
            // 
            // labelphoneNum
            // 
            this.labelphoneNum.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelphoneNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelphoneNum.Location = new System.Drawing.Point(290, 3);
            this.labelphoneNum.Name = "labelphoneNum";
            this.labelphoneNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelphoneNum.Size = new System.Drawing.Size(170, 30);
            this.labelphoneNum.TabIndex = 1;
            this.labelphoneNum.Text = "מס' טלפון:";
            this.labelphoneNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxPhoneNum
            // 
            this.textBoxPhoneNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPhoneNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxPhoneNum.Location = new System.Drawing.Point(0, 3);
            this.textBoxPhoneNum.Name = "textBoxPhoneNum";
            this.textBoxPhoneNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxPhoneNum.Size = new System.Drawing.Size(290, 30);
            this.textBoxPhoneNum.TabIndex = 0;
            // 
            // panelMail
            // 
            this.panelMail.Controls.Add(this.textBoxEmail);
            this.panelMail.Controls.Add(this.labelClientEmail);
            this.panelMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMail.Location = new System.Drawing.Point(10, 149);
            this.panelMail.Name = "panelMail";
            this.panelMail.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelMail.Size = new System.Drawing.Size(460, 36);
            this.panelMail.TabIndex = 4;
            // 
            // labelClientEmail
            // 
            this.labelClientEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelClientEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelClientEmail.Location = new System.Drawing.Point(290, 3);
            this.labelClientEmail.Name = "labelClientEmail";
            this.labelClientEmail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelClientEmail.Size = new System.Drawing.Size(170, 30);
            this.labelClientEmail.TabIndex = 1;
            this.labelClientEmail.Text = "מייל לקוח:";
            this.labelClientEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxEmail
            // 
            this.textBoxEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxEmail.Location = new System.Drawing.Point(0, 3);
            this.textBoxEmail.Name = "textBoxEmail";
            this.textBoxEmail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxEmail.Size = new System.Drawing.Size(290, 30);
            this.textBoxEmail.TabIndex = 0;
            // 
            // panelCarMF
            // 
            this.panelCarMF.Controls.Add(this.textBoxCarMF);
            this.panelCarMF.Controls.Add(this.labelCarMF);
            this.panelCarMF.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCarMF.Location = new System.Drawing.Point(10, 185);
            this.panelCarMF.Name = "panelCarMF";
            this.panelCarMF.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelCarMF.Size = new System.Drawing.Size(460, 36);
            this.panelCarMF.TabIndex = 5;
            // 
            // labelCarMF
            // 
            this.labelCarMF.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCarMF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelCarMF.Location = new System.Drawing.Point(290, 3);
            this.labelCarMF.Name = "labelCarMF";
            this.labelCarMF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelCarMF.Size = new System.Drawing.Size(170, 30);
            this.labelCarMF.TabIndex = 1;
            this.labelCarMF.Text = "יצרן רכב:";
            this.labelCarMF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxCarMF
            // 
            this.textBoxCarMF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCarMF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxCarMF.Location = new System.Drawing.Point(0, 3);
            this.textBoxCarMF.Name = "textBoxCarMF";
            this.textBoxCarMF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxCarMF.Size = new System.Drawing.Size(290, 30);
            this.textBoxCarMF.TabIndex = 0;
            // 
            // panelInsCom
            // 
            this.panelInsCom.Controls.Add(this.textBoxInsCompany);
            this.panelInsCom.Controls.Add(this.labelInsCom);
            this.panelInsCom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInsCom.Location = new System.Drawing.Point(10, 221);
            this.panelInsCom.Name = "panelInsCom";
            this.panelInsCom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelInsCom.Size = new System.Drawing.Size(460, 36);
            this.panelInsCom.TabIndex = 6;
            // 
            // labelInsCom
            // 
            this.labelInsCom.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelInsCom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelInsCom.Location = new System.Drawing.Point(290, 3);
            this.labelInsCom.Name = "labelInsCom";
            this.labelInsCom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelInsCom.Size = new System.Drawing.Size(170, 30);
            this.labelInsCom.TabIndex = 1;
            this.labelInsCom.Text = "חברת ביטוח:";
            this.labelInsCom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxInsCompany
            // 
            this.textBoxInsCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInsCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxInsCompany.Location = new System.Drawing.Point(0, 3);
            this.textBoxInsCompany.Name = "textBoxInsCompany";
            this.textBoxInsCompany.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxInsCompany.Size = new System.Drawing.Size(290, 30);
            this.textBoxInsCompany.TabIndex = 0;
            // 
            // panelInsAgent
            // 
            this.panelInsAgent.Controls.Add(this.textBoxInsAgent);
            this.panelInsAgent.Controls.Add(this.labelInsAgent);
            this.panelInsAgent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInsAgent.Location = new System.Drawing.Point(10, 257);
            this.panelInsAgent.Name = "panelInsAgent";
            this.panelInsAgent.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelInsAgent.Size = new System.Drawing.Size(460, 36);
            this.panelInsAgent.TabIndex = 7;
            // 
            // labelInsAgent
            // 
            this.labelInsAgent.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelInsAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelInsAgent.Location = new System.Drawing.Point(290, 3);
            this.labelInsAgent.Name = "labelInsAgent";
            this.labelInsAgent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelInsAgent.Size = new System.Drawing.Size(170, 30);
            this.labelInsAgent.TabIndex = 1;
            this.labelInsAgent.Text = "שם סוכן:";
            this.labelInsAgent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxInsAgent
            // 
            this.textBoxInsAgent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInsAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxInsAgent.Location = new System.Drawing.Point(0, 3);
            this.textBoxInsAgent.Name = "textBoxInsAgent";
            this.textBoxInsAgent.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxInsAgent.Size = new System.Drawing.Size(290, 30);
            this.textBoxInsAgent.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonDiscard);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 348);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panelButtons.Size = new System.Drawing.Size(480, 50);
            this.panelButtons.TabIndex = 2;
            // 
            // buttonSave
            // 
            this.buttonSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonSave.Location = new System.Drawing.Point(10, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(140, 40);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "שמירה";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDiscard
            // 
            this.buttonDiscard.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDiscard.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonDiscard.Location = new System.Drawing.Point(330, 5);
            this.buttonDiscard.Name = "buttonDiscard";
            this.buttonDiscard.Size = new System.Drawing.Size(140, 40);
            this.buttonDiscard.TabIndex = 1;
            this.buttonDiscard.Text = "ביטול";
            this.buttonDiscard.UseVisualStyleBackColor = true;
            this.buttonDiscard.Click += new System.EventHandler(this.buttonDiscard_Click);
            // 
            // NewAccidentForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(480, 398);
            this.Controls.Add(this.panelFields);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.labelNewAccidentTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewAccidentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "תאונה חדשה";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewAccidentForm_FormClosing);
            this.panelFields.ResumeLayout(false);
            this.panelPlateNum.ResumeLayout(false);
            this.panelAccDate.ResumeLayout(false);
            this.panelCustomerName.ResumeLayout(false);
            this.panelPhoneNum.ResumeLayout(false);
            this.panelMail.ResumeLayout(false);
            this.panelCarMF.ResumeLayout(false);
            this.panelInsCom.ResumeLayout(false);
            this.panelInsAgent.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelNewAccidentTitle;
        private System.Windows.Forms.Panel panelFields;
        private System.Windows.Forms.Panel panelPlateNum;
        private System.Windows.Forms.Label labelPlateNum;
        private System.Windows.Forms.TextBox textBoxPlateNum;
        private System.Windows.Forms.Panel panelAccDate;
        private System.Windows.Forms.Label labelAccDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerAccDate;
        private System.Windows.Forms.Panel panelCustomerName;
        private System.Windows.Forms.Label labelCustomerName;
        private System.Windows.Forms.TextBox textBoxCustomerName;
        private System.Windows.Forms.Panel panelPhoneNum;
        private System.Windows.Forms.Label labelphoneNum;
        private System.Windows.Forms.TextBox textBoxPhoneNum;
        private System.Windows.Forms.Panel panelMail;
        private System.Windows.Forms.Label labelClientEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Panel panelCarMF;
        private System.Windows.Forms.Label labelCarMF;
        private System.Windows.Forms.TextBox textBoxCarMF;
        private System.Windows.Forms.Panel panelInsCom;
        private System.Windows.Forms.Label labelInsCom;
        private System.Windows.Forms.TextBox textBoxInsCompany;
        private System.Windows.Forms.Panel panelInsAgent;
        private System.Windows.Forms.Label labelInsAgent;
        private System.Windows.Forms.TextBox textBoxInsAgent;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDiscard;
    }
}
