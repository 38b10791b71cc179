namespace QuaraNor
{
    partial class MailCredentials
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelMailFrom = new System.Windows.Forms.Label();
            this.textBoxMailFrom = new System.Windows.Forms.TextBox();
            this.labelMailUserName = new System.Windows.Forms.Label();
            this.textBoxMailUserName = new System.Windows.Forms.TextBox();
            this.labelMailUserPassword = new System.Windows.Forms.Label();
            this.textBoxMailUserPassword = new System.Windows.Forms.TextBox();
            this.labelMailSmtpHost = new System.Windows.Forms.Label();
            this.textBoxMailSmtpHost = new System.Windows.Forms.TextBox();
            this.labelMailPort = new System.Windows.Forms.Label();
            this.textBoxMailPort = new System.Windows.Forms.TextBox();
            this.labelMaxMailSize = new System.Windows.Forms.Label();
            this.textBoxMaxMailSize = new System.Windows.Forms.TextBox();
            this.checkBoxMailSSL = new System.Windows.Forms.CheckBox();
            this.labelMailError = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonDiscard = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMailFrom
            // 
            this.labelMailFrom.AutoSize = true;
            this.labelMailFrom.Location = new System.Drawing.Point(12, 21);
            this.labelMailFrom.Name = "labelMailFrom";
            this.labelMailFrom.Size = new System.Drawing.Size(180, 20);
            this.labelMailFrom.TabIndex = 0;
            this.labelMailFrom.Text = "Sender address:";
            // 
            // textBoxMailFrom
            // 
            this.textBoxMailFrom.Location = new System.Drawing.Point(210, 18);
            this.textBoxMailFrom.Name = "textBoxMailFrom";
            this.textBoxMailFrom.Size = new System.Drawing.Size(260, 26);
            this.textBoxMailFrom.TabIndex = 1;
            // 
            // labelMailUserName
            // 
            this.labelMailUserName.AutoSize = true;
            this.labelMailUserName.Location = new System.Drawing.Point(12, 57);
            this.labelMailUserName.Name = "labelMailUserName";
            this.labelMailUserName.Size = new System.Drawing.Size(180, 20);
            this.labelMailUserName.TabIndex = 2;
            this.labelMailUserName.Text = "User name:";
            // 
            // textBoxMailUserName
            // 
            this.textBoxMailUserName.Location = new System.Drawing.Point(210, 54);
            this.textBoxMailUserName.Name = "textBoxMailUserName";
            this.textBoxMailUserName.Size = new System.Drawing.Size(260, 26);
            this.textBoxMailUserName.TabIndex = 3;
            // 
            // labelMailUserPassword
            // 
            this.labelMailUserPassword.AutoSize = true;
            this.labelMailUserPassword.Location = new System.Drawing.Point(12, 93);
            this.labelMailUserPassword.Name = "labelMailUserPassword";
            this.labelMailUserPassword.Size = new System.Drawing.Size(180, 20);
            this.labelMailUserPassword.TabIndex = 4;
            this.labelMailUserPassword.Text = "Password:";
            // 
            // textBoxMailUserPassword
            // 
            this.textBoxMailUserPassword.Location = new System.Drawing.Point(210, 90);
            this.textBoxMailUserPassword.Name = "textBoxMailUserPassword";
            this.textBoxMailUserPassword.Size = new System.Drawing.Size(260, 26);
            this.textBoxMailUserPassword.TabIndex = 5;
            this.textBoxMailUserPassword.UseSystemPasswordChar = true;
            // 
            // labelMailSmtpHost
            // 
            this.labelMailSmtpHost.AutoSize = true;
            this.labelMailSmtpHost.Location = new System.Drawing.Point(12, 129);
            this.labelMailSmtpHost.Name = "labelMailSmtpHost";
            this.labelMailSmtpHost.Size = new System.Drawing.Size(180, 20);
            this.labelMailSmtpHost.TabIndex = 6;
            this.labelMailSmtpHost.Text = "SMTP server:";
            // 
            // textBoxMailSmtpHost
            // 
            this.textBoxMailSmtpHost.Location = new System.Drawing.Point(210, 126);
            this.textBoxMailSmtpHost.Name = "textBoxMailSmtpHost";
            this.textBoxMailSmtpHost.Size = new System.Drawing.Size(260, 26);
            this.textBoxMailSmtpHost.TabIndex = 7;
            // 
            // labelMailPort
            // 
            this.labelMailPort.AutoSize = true;
            this.labelMailPort.Location = new System.Drawing.Point(12, 165);
            this.labelMailPort.Name = "labelMailPort";
            this.labelMailPort.Size = new System.Drawing.Size(180, 20);
            this.labelMailPort.TabIndex = 8;
            this.labelMailPort.Text = "Port:";
            // 
            // textBoxMailPort
            // 
            this.textBoxMailPort.Location = new System.Drawing.Point(210, 162);
            this.textBoxMailPort.Name = "textBoxMailPort";
            this.textBoxMailPort.Size = new System.Drawing.Size(260, 26);
            this.textBoxMailPort.TabIndex = 9;
            // 
            // labelMaxMailSize
            // 
            this.labelMaxMailSize.AutoSize = true;
            this.labelMaxMailSize.Location = new System.Drawing.Point(12, 201);
            this.labelMaxMailSize.Name = "labelMaxMailSize";
            this.labelMaxMailSize.Size = new System.Drawing.Size(180, 20);
            this.labelMaxMailSize.TabIndex = 10;
            this.labelMaxMailSize.Text = "Maximum mail size (MB):";
            // 
            // textBoxMaxMailSize
            // 
            this.textBoxMaxMailSize.Location = new System.Drawing.Point(210, 198);
            this.textBoxMaxMailSize.Name = "textBoxMaxMailSize";
            this.textBoxMaxMailSize.Size = new System.Drawing.Size(260, 26);
            this.textBoxMaxMailSize.TabIndex = 11;
            // 
            // checkBoxMailSSL
            // 
            this.checkBoxMailSSL.AutoSize = true;
            this.checkBoxMailSSL.Location = new System.Drawing.Point(210, 234);
            this.checkBoxMailSSL.Name = "checkBoxMailSSL";
            this.checkBoxMailSSL.Size = new System.Drawing.Size(250, 24);
            this.checkBoxMailSSL.TabIndex = 12;
            this.checkBoxMailSSL.Text = "Secure connection (SSL/TLS)";
            this.checkBoxMailSSL.UseVisualStyleBackColor = true;
            // 
            // labelMailError
            // 
            this.labelMailError.Location = new System.Drawing.Point(12, 268);
            this.labelMailError.Name = "labelMailError";
            this.labelMailError.Size = new System.Drawing.Size(458, 24);
            this.labelMailError.TabIndex = 13;
            this.labelMailError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(250, 300);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(105, 36);
            this.buttonSave.TabIndex = 14;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonDiscard
            // 
            this.buttonDiscard.Location = new System.Drawing.Point(365, 300);
            this.buttonDiscard.Name = "buttonDiscard";
            this.buttonDiscard.Size = new System.Drawing.Size(105, 36);
            this.buttonDiscard.TabIndex = 15;
            this.buttonDiscard.Text = "Cancel";
            this.buttonDiscard.UseVisualStyleBackColor = true;
            this.buttonDiscard.Click += new System.EventHandler(this.buttonDiscard_Click);
            // 
            // MailCredentials
            // 
            this.AcceptButton = this.buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.buttonDiscard;
            this.ClientSize = new System.Drawing.Size(484, 350);
            this.Controls.Add(this.buttonDiscard);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelMailError);
            this.Controls.Add(this.checkBoxMailSSL);
            this.Controls.Add(this.textBoxMaxMailSize);
            this.Controls.Add(this.labelMaxMailSize);
            this.Controls.Add(this.textBoxMailPort);
            this.Controls.Add(this.labelMailPort);
            this.Controls.Add(this.textBoxMailSmtpHost);
            this.Controls.Add(this.labelMailSmtpHost);
            this.Controls.Add(this.textBoxMailUserPassword);
            this.Controls.Add(this.labelMailUserPassword);
            this.Controls.Add(this.textBoxMailUserName);
            this.Controls.Add(this.labelMailUserName);
            this.Controls.Add(this.textBoxMailFrom);
            this.Controls.Add(this.labelMailFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MailCredentials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mail account settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMailFrom;
        private System.Windows.Forms.TextBox textBoxMailFrom;
        private System.Windows.Forms.Label labelMailUserName;
        private System.Windows.Forms.TextBox textBoxMailUserName;
        private System.Windows.Forms.Label labelMailUserPassword;
        private System.Windows.Forms.TextBox textBoxMailUserPassword;
        private System.Windows.Forms.Label labelMailSmtpHost;
        private System.Windows.Forms.TextBox textBoxMailSmtpHost;
        private System.Windows.Forms.Label labelMailPort;
        private System.Windows.Forms.TextBox textBoxMailPort;
        private System.Windows.Forms.Label labelMaxMailSize;
        private System.Windows.Forms.TextBox textBoxMaxMailSize;
        private System.Windows.Forms.CheckBox checkBoxMailSSL;
        private System.Windows.Forms.Label labelMailError;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonDiscard;
    }
}
