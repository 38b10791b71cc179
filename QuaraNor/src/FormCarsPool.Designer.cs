namespace QuaraNor
{
    partial class FormCarsPool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox closeButton;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Label labelTitleCarsPool;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.TextBox textBoxFilterBy;
        private System.Windows.Forms.Panel panelMargin;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonCreateNewCar;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBoxDeletedCars;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarsPool));
            this.panelUpper = new System.Windows.Forms.Panel();
            this.labelTitleCarsPool = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxDeletedCars = new System.Windows.Forms.CheckBox();
            this.buttonCreateNewCar = new System.Windows.Forms.Button();
            this.textBoxFilterBy = new System.Windows.Forms.TextBox();
            this.panelMargin = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.panelUpper.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.SuspendLayout();
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.panelUpper.Controls.Add(this.labelTitleCarsPool);
            this.panelUpper.Controls.Add(this.closeButton);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Margin = new System.Windows.Forms.Padding(2);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(1113, 48);
            this.panelUpper.TabIndex = 36;
            // 
            // labelTitleCarsPool
            // 
            this.labelTitleCarsPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleCarsPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelTitleCarsPool.ForeColor = System.Drawing.SystemColors.Window;
            this.labelTitleCarsPool.Location = new System.Drawing.Point(0, 0);
            this.labelTitleCarsPool.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitleCarsPool.Name = "labelTitleCarsPool";
            this.labelTitleCarsPool.Size = new System.Drawing.Size(1055, 48);
            this.labelTitleCarsPool.TabIndex = 36;
            this.labelTitleCarsPool.Text = "מאגר רכבים";
            this.labelTitleCarsPool.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitleCarsPool.Click += new System.EventHandler(this.labelTitle_Click);
            this.labelTitleCarsPool.DoubleClick += new System.EventHandler(this.labelTitle_DoubleClick);
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.panelContent.AutoScrollMinSize = new System.Drawing.Size(600, 400);
            this.panelContent.BackColor = System.Drawing.SystemColors.Window;
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(14, 99);
            this.panelContent.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1085, 445);
            this.panelContent.TabIndex = 37;
            this.panelContent.Click += new System.EventHandler(this.panelContent_Click);
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.panel2);
            this.panelMenu.Controls.Add(this.buttonCreateNewCar);
            this.panelMenu.Controls.Add(this.textBoxFilterBy);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Location = new System.Drawing.Point(0, 48);
            this.panelMenu.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(1113, 51);
            this.panelMenu.TabIndex = 38;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.checkBoxDeletedCars);
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.panel2.Location = new System.Drawing.Point(208, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(236, 39);
            this.panel2.TabIndex = 41;
            // 
            // checkBoxDeletedCars
            // 
            this.checkBoxDeletedCars.Font = new System.Drawing.Font("Modern No. 20", 14.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxDeletedCars.Location = new System.Drawing.Point(3, 7);
            this.checkBoxDeletedCars.Name = "checkBoxDeletedCars";
            this.checkBoxDeletedCars.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxDeletedCars.Size = new System.Drawing.Size(228, 25);
            this.checkBoxDeletedCars.TabIndex = 0;
            this.checkBoxDeletedCars.Text = "checkBox1";
            this.checkBoxDeletedCars.UseVisualStyleBackColor = true;
            this.checkBoxDeletedCars.CheckedChanged += new System.EventHandler(this.checkBoxDeletedCars_CheckedChangedAsync);
            // 
            // buttonCreateNewCar
            // 
            this.buttonCreateNewCar.BackColor = System.Drawing.SystemColors.Window;
            this.buttonCreateNewCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCreateNewCar.Font = new System.Drawing.Font("Modern No. 20", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateNewCar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(58)))));
            this.buttonCreateNewCar.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCreateNewCar.Location = new System.Drawing.Point(13, 8);
            this.buttonCreateNewCar.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCreateNewCar.Name = "buttonCreateNewCar";
            this.buttonCreateNewCar.Size = new System.Drawing.Size(190, 39);
            this.buttonCreateNewCar.TabIndex = 38;
            this.buttonCreateNewCar.Text = "הוספת רכב";
            this.buttonCreateNewCar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCreateNewCar.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonCreateNewCar.UseVisualStyleBackColor = false;
            this.buttonCreateNewCar.Click += new System.EventHandler(this.buttonCreateNewCar_Click);
            // 
            // textBoxFilterBy
            // 
            this.textBoxFilterBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.textBoxFilterBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxFilterBy.Location = new System.Drawing.Point(449, 6);
            this.textBoxFilterBy.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxFilterBy.Multiline = true;
            this.textBoxFilterBy.Name = "textBoxFilterBy";
            this.textBoxFilterBy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxFilterBy.Size = new System.Drawing.Size(650, 41);
            this.textBoxFilterBy.TabIndex = 0;
            this.textBoxFilterBy.TextChanged += new System.EventHandler(this.textBoxFilterBy_TextChanged);
            // 
            // panelMargin
            // 
            this.panelMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMargin.Location = new System.Drawing.Point(0, 99);
            this.panelMargin.Margin = new System.Windows.Forms.Padding(2);
            this.panelMargin.Name = "panelMargin";
            this.panelMargin.Size = new System.Drawing.Size(14, 445);
            this.panelMargin.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(1099, 99);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(14, 445);
            this.panel1.TabIndex = 39;
            // 
            // closeButton
            // 
            this.closeButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.Location = new System.Drawing.Point(1055, 0);
            this.closeButton.Margin = new System.Windows.Forms.Padding(2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.closeButton.Size = new System.Drawing.Size(58, 48);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeButton.TabIndex = 37;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // FormCarsPool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1113, 544);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelMargin);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.panelUpper);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "FormCarsPool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormCarsPool_Load);
            this.panelUpper.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panelMenu.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
