/*
 * Asks which kinds of attachments to add to a mail and, when documents are involved, lets the user
 * pick them. Each button stores its choice in DesiredAttachmentsType. The documents-only and all
 * buttons go through PickDocs, which hides this dialog and shows DocsToSendForm modally. It copies
 * that form's DocsToSend list only if the form returns OK, and otherwise turns this dialog's
 * result into Cancel. Callers read DialogResult, DesiredAttachmentsType and docsToSend after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class SendAttachmentConfirmationForm : Form
    {
        string scannedDirPath;
        /// <summary>
        /// Stays null for the photos-only choice and when document picking is canceled.
        /// </summary>
        public List<string> docsToSend;
        public string DesiredAttachmentsType; //photos only / docs only / all

        public SendAttachmentConfirmationForm(string scannedDirPath)
        {
            InitializeComponent();
            this.scannedDirPath = scannedDirPath;
            this.DesiredAttachmentsType = AttachmentsType.ALL; //default
        }

        private void buttonPhotosOnly_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            DesiredAttachmentsType = AttachmentsType.PHOTOS_ONLY;
            Close();
        }

        private void buttonDocsOnly_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            DesiredAttachmentsType = AttachmentsType.DOCS_ONLY;
            PickDocs();
            Close();
        }

        private void buttonAll_Click(object sender, EventArgs e)
        {
            DesiredAttachmentsType = AttachmentsType.ALL;
            PickDocs();
            Close();
        }

        private void PickDocs()
        {
            // Set before the child form runs so that buttonAll, which sets no result itself, ends
            // as OK unless picking is canceled.
            this.DialogResult = DialogResult.OK;
            using var docsToSendForm = new DocsToSendForm(scannedDirPath);
            this.Hide();
            docsToSendForm.ShowDialog();

            if (docsToSendForm.DialogResult == DialogResult.OK) //if client didn't close the app
            {
                this.docsToSend = docsToSendForm.DocsToSend;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void SendAttachmentConfirmationForm_Load(object sender, EventArgs e)
        {
            Translator.TranslateFormControls(Controls);
            SwitchToLeft2Right();
        }

        private void SwitchToLeft2Right()
        {
            //if system language is english, change some controls to left right support
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }

            // Only the title label is switched to left-to-right. For any language key without
            // "en", it stays right-to-left as the designer set it.
            labelMailAttachmentDialogTitle.RightToLeft = RightToLeft.No;
        }
    }
}
