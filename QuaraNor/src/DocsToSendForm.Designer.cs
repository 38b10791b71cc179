namespace QuaraNor
{
    partial class DocsToSendForm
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
            this.labelDocsToSend = new System.Windows.Forms.Label();
            this.checkedListBoxDocs = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDocsToSend
            // 
            this.labelDocsToSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelDocsToSend.Location = new System.Drawing.Point(12, 9);
            this.labelDocsToSend.Name = "labelDocsToSend";
            this.labelDocsToSend.Size = new System.Drawing.Size(396, 25);
            this.labelDocsToSend.TabIndex = 0;
            this.labelDocsToSend.Text = "Documents to attach:";
            // 
            // checkedListBoxDocs
            // 
            this.checkedListBoxDocs.CheckOnClick = true;
            this.checkedListBoxDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.checkedListBoxDocs.Location = new System.Drawing.Point(12, 40);
            this.checkedListBoxDocs.Name = "checkedListBoxDocs";
            this.checkedListBoxDocs.Size = new System.Drawing.Size(396, 214);
            this.checkedListBoxDocs.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonOK.Location = new System.Drawing.Point(12, 265);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 35);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = TextKeys.AGREE;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonCancel.Location = new System.Drawing.Point(144, 265);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 35);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = TextKeys.CANCEL;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DocsToSendForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(420, 312);
            this.Controls.Add(this.labelDocsToSend);
            this.Controls.Add(this.checkedListBoxDocs);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocsToSendForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TextKeys.Documents;
            this.Load += new System.EventHandler(this.DocsToSendForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelDocsToSend;
        private System.Windows.Forms.CheckedListBox checkedListBoxDocs;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
