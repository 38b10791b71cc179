namespace QuaraNor
{
    partial class SelectRecipient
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
            this.labelSelectRecipient = new System.Windows.Forms.Label();
            this.comboBoxRecipient = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSelectRecipient
            // 
            this.labelSelectRecipient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelSelectRecipient.Location = new System.Drawing.Point(12, 9);
            this.labelSelectRecipient.Name = "labelSelectRecipient";
            this.labelSelectRecipient.Size = new System.Drawing.Size(396, 25);
            this.labelSelectRecipient.TabIndex = 0;
            this.labelSelectRecipient.Text = "Send the mail to:";
            // 
            // comboBoxRecipient
            // 
            this.comboBoxRecipient.DisplayMember = "EMail";
            this.comboBoxRecipient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBoxRecipient.Location = new System.Drawing.Point(12, 40);
            this.comboBoxRecipient.Name = "comboBoxRecipient";
            this.comboBoxRecipient.Size = new System.Drawing.Size(396, 28);
            this.comboBoxRecipient.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonOK.Location = new System.Drawing.Point(12, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 35);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = TextKeys.SEND_MAIL;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(144, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 35);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = TextKeys.CANCEL;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SelectRecipient
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(420, 127);
            this.Controls.Add(this.labelSelectRecipient);
            this.Controls.Add(this.comboBoxRecipient);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRecipient";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TextKeys.SEND_MAIL;
            this.Load += new System.EventHandler(this.SelectRecipient_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelSelectRecipient;
        private System.Windows.Forms.ComboBox comboBoxRecipient;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
