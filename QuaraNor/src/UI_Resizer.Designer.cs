namespace QuaraNor
{
    partial class UI_Resizer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI_Resizer));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonLeftSideDec = new System.Windows.Forms.Button();
            this.buttonLeftSideInc = new System.Windows.Forms.Button();
            this.buttonRightSizeZoomIn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(12, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(484, 302);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(499, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 302);
            this.label2.TabIndex = 1;
            // 
            // buttonLeftSideDec
            // 
            this.buttonLeftSideDec.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.buttonLeftSideDec.Location = new System.Drawing.Point(502, 144);
            this.buttonLeftSideDec.Name = "buttonLeftSideDec";
            this.buttonLeftSideDec.Size = new System.Drawing.Size(22, 36);
            this.buttonLeftSideDec.TabIndex = 2;
            this.buttonLeftSideDec.Text = ">";
            this.buttonLeftSideDec.UseVisualStyleBackColor = true;
            // 
            // buttonLeftSideInc
            // 
            this.buttonLeftSideInc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.buttonLeftSideInc.Location = new System.Drawing.Point(471, 144);
            this.buttonLeftSideInc.Name = "buttonLeftSideInc";
            this.buttonLeftSideInc.Size = new System.Drawing.Size(22, 36);
            this.buttonLeftSideInc.TabIndex = 3;
            this.buttonLeftSideInc.Text = "<";
            this.buttonLeftSideInc.UseVisualStyleBackColor = true;
            // 
            // buttonRightSizeZoomIn
            // 
            this.buttonRightSizeZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.buttonRightSizeZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonRightSizeZoomIn.Image")));
            this.buttonRightSizeZoomIn.Location = new System.Drawing.Point(571, 54);
            this.buttonRightSizeZoomIn.Name = "buttonRightSizeZoomIn";
            this.buttonRightSizeZoomIn.Size = new System.Drawing.Size(31, 29);
            this.buttonRightSizeZoomIn.TabIndex = 4;
            this.buttonRightSizeZoomIn.UseVisualStyleBackColor = true;
            // 
            // UI_Resizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 313);
            this.Controls.Add(this.buttonRightSizeZoomIn);
            this.Controls.Add(this.buttonLeftSideInc);
            this.Controls.Add(this.buttonLeftSideDec);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "UI_Resizer";
            this.Text = "UI_Resizer";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonLeftSideDec;
        private System.Windows.Forms.Button buttonLeftSideInc;
        private System.Windows.Forms.Button buttonRightSizeZoomIn;
    }
}
