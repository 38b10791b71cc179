namespace QuaraNor
{
    partial class AddAdjusterForm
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
            this.labelAddAdjusterTitle = new System.Windows.Forms.Label();
            this.panelFields = new System.Windows.Forms.Panel();
            this.panelAdjusterName = new System.Windows.Forms.Panel();
            this.labelAdjusterName = new System.Windows.Forms.Label();
            this.textBoxAdjusterName = new System.Windows.Forms.TextBox();
            this.panelAdjusterMail = new System.Windows.Forms.Panel();
            this.labelAdjusterMail = new System.Windows.Forms.Label();
            this.textBoxAdjusterMail = new System.Windows.Forms.TextBox();
            this.panelAdjusterPhone = new System.Windows.Forms.Panel();
            this.labelAdjusterPhone = new System.Windows.Forms.Label();
            this.textBoxAdjusterPhone = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDiscard = new System.Windows.Forms.Button();
            this.panelFields.SuspendLayout();
            this.panelAdjusterName.SuspendLayout();
            this.panelAdjusterMail.SuspendLayout();
            this.panelAdjusterPhone.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAddAdjusterTitle
            // 
            this.labelAddAdjusterTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAddAdjusterTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddAdjusterTitle.Location = new System.Drawing.Point(0, 0);
            this.labelAddAdjusterTitle.Name = "labelAddAdjusterTitle";
            this.labelAddAdjusterTitle.Size = new System.Drawing.Size(440, 50);
            this.labelAddAdjusterTitle.TabIndex = 0;
            this.labelAddAdjusterTitle.Text = "הוספת שמאי חדש";
            this.labelAddAdjusterTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFields
            // 
            this.panelFields.Controls.Add(this.panelAdjusterPhone);
            this.panelFields.Controls.Add(this.panelAdjusterMail);
            this.panelFields.Controls.Add(this.panelAdjusterName);
            this.panelFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFields.Location = new System.Drawing.Point(0, 50);
            this.panelFields.Name = "panelFields";
            this.panelFields.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panelFields.Size = new System.Drawing.Size(440, 118);
            this.panelFields.TabIndex = 1;
            // 
            // panelAdjusterName
            // 
            this.panelAdjusterName.Controls.Add(this.textBoxAdjusterName);
            this.panelAdjusterName.Controls.Add(this.labelAdjusterName);
            this.panelAdjusterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdjusterName.Location = new System.Drawing.Point(10, 5);
            this.panelAdjusterName.Name = "panelAdjusterName";
            this.panelAdjusterName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelAdjusterName.Size = new System.Drawing.Size(420, 36);
            this.panelAdjusterName.TabIndex = 0;
            // 
            // labelAdjusterName
            // 
            this.labelAdjusterName.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelAdjusterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelAdjusterName.Location = new System.Drawing.Point(250, 3);
            this.labelAdjusterName.Name = "labelAdjusterName";
            this.labelAdjusterName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelAdjusterName.Size = new System.Drawing.Size(170, 30);
            this.labelAdjusterName.TabIndex = 1;
            this.labelAdjusterName.Text = "שם שמאי:";
            this.labelAdjusterName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxAdjusterName
            // 
            this.textBoxAdjusterName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdjusterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxAdjusterName.Location = new System.Drawing.Point(0, 3);
            this.textBoxAdjusterName.Name = "textBoxAdjusterName";
            this.textBoxAdjusterName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxAdjusterName.Size = new System.Drawing.Size(250, 30);
            this.textBoxAdjusterName.TabIndex = 0;
            // 
            // panelAdjusterMail
            // 
            this.panelAdjusterMail.Controls.Add(this.textBoxAdjusterMail);
            this.panelAdjusterMail.Controls.Add(this.labelAdjusterMail);
            this.panelAdjusterMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdjusterMail.Location = new System.Drawing.Point(10, 41);
            this.panelAdjusterMail.Name = "panelAdjusterMail";
            this.panelAdjusterMail.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelAdjusterMail.Size = new System.Drawing.Size(420, 36);
            this.panelAdjusterMail.TabIndex = 1;
            // 
            // labelAdjusterMail
            // 
            this.labelAdjusterMail.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelAdjusterMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelAdjusterMail.Location = new System.Drawing.Point(250, 3);
            this.labelAdjusterMail.Name = "labelAdjusterMail";
            this.labelAdjusterMail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelAdjusterMail.Size = new System.Drawing.Size(170, 30);
            this.labelAdjusterMail.TabIndex = 1;
            this.labelAdjusterMail.Text = "מייל:";
            this.labelAdjusterMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxAdjusterMail
            // 
            this.textBoxAdjusterMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdjusterMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxAdjusterMail.Location = new System.Drawing.Point(0, 3);
            this.textBoxAdjusterMail.Name = "textBoxAdjusterMail";
            this.textBoxAdjusterMail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxAdjusterMail.Size = new System.Drawing.Size(250, 30);
            this.textBoxAdjusterMail.TabIndex = 0;
            // 
            // panelAdjusterPhone
            // 
            this.panelAdjusterPhone.Controls.Add(this.textBoxAdjusterPhone);
            this.panelAdjusterPhone.Controls.Add(this.labelAdjusterPhone);
            this.panelAdjusterPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAdjusterPhone.Location = new System.Drawing.Point(10, 77);
            this.panelAdjusterPhone.Name = "panelAdjusterPhone";
            this.panelAdjusterPhone.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelAdjusterPhone.Size = new System.Drawing.Size(420, 36);
            this.panelAdjusterPhone.TabIndex = 2;
            // 
            // labelAdjusterPhone
            // 
            this.labelAdjusterPhone.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelAdjusterPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelAdjusterPhone.Location = new System.Drawing.Point(250, 3);
            this.labelAdjusterPhone.Name = "labelAdjusterPhone";
            this.labelAdjusterPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelAdjusterPhone.Size = new System.Drawing.Size(170, 30);
            this.labelAdjusterPhone.TabIndex = 1;
            this.labelAdjusterPhone.Text = "מס' טלפון:";
            this.labelAdjusterPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxAdjusterPhone
            // 
            this.textBoxAdjusterPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxAdjusterPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBoxAdjusterPhone.Location = new System.Drawing.Point(0, 3);
            this.textBoxAdjusterPhone.Name = "textBoxAdjusterPhone";
            this.textBoxAdjusterPhone.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxAdjusterPhone.Size = new System.Drawing.Size(250, 30);
            this.textBoxAdjusterPhone.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonDiscard);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 168);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.panelButtons.Size = new System.Drawing.Size(440, 50);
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
            this.buttonDiscard.Location = new System.Drawing.Point(290, 5);
            this.buttonDiscard.Name = "buttonDiscard";
            this.buttonDiscard.Size = new System.Drawing.Size(140, 40);
            this.buttonDiscard.TabIndex = 1;
            this.buttonDiscard.Text = "ביטול";
            this.buttonDiscard.UseVisualStyleBackColor = true;
            this.buttonDiscard.Click += new System.EventHandler(this.buttonDiscard_Click);
            // 
            // AddAdjusterForm
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(440, 218);
            this.Controls.Add(this.panelFields);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.labelAddAdjusterTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAdjusterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "הוספת שמאי חדש";
            this.panelFields.ResumeLayout(false);
            this.panelAdjusterName.ResumeLayout(false);
            this.panelAdjusterMail.ResumeLayout(false);
            this.panelAdjusterPhone.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelAddAdjusterTitle;
        private System.Windows.Forms.Panel panelFields;
        private System.Windows.Forms.Panel panelAdjusterName;
        private System.Windows.Forms.Label labelAdjusterName;
        private System.Windows.Forms.TextBox textBoxAdjusterName;
        private System.Windows.Forms.Panel panelAdjusterMail;
        private System.Windows.Forms.Label labelAdjusterMail;
        private System.Windows.Forms.TextBox textBoxAdjusterMail;
        private System.Windows.Forms.Panel panelAdjusterPhone;
        private System.Windows.Forms.Label labelAdjusterPhone;
        private System.Windows.Forms.TextBox textBoxAdjusterPhone;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDiscard;
    }
}
