namespace QuaraNor
{
    partial class TendesForm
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTendersTitle = new System.Windows.Forms.Label();
            this.labelTendersInfo = new System.Windows.Forms.Label();
            this.dataGridViewTenders = new System.Windows.Forms.DataGridView();
            this.columnCarNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCarModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPublicationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPublisher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOffersNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelParts = new System.Windows.Forms.Panel();
            this.dataGridViewParts = new System.Windows.Forms.DataGridView();
            this.columnPartName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPartPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelParts = new System.Windows.Forms.Label();
            this.panelPartsBottom = new System.Windows.Forms.Panel();
            this.labelTotal = new System.Windows.Forms.Label();
            this.buttonSubmitOffer = new System.Windows.Forms.Button();
            this.panelOffers = new System.Windows.Forms.Panel();
            this.dataGridViewOffers = new System.Windows.Forms.DataGridView();
            this.labelOffersInfo = new System.Windows.Forms.Label();
            this.labelOffers = new System.Windows.Forms.Label();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTenders)).BeginInit();
            this.panelParts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).BeginInit();
            this.panelPartsBottom.SuspendLayout();
            this.panelOffers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOffers)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelTop.Controls.Add(this.labelTendersTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(984, 45);
            this.panelTop.TabIndex = 0;
            // 
            // labelTendersTitle
            // 
            this.labelTendersTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTendersTitle.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.labelTendersTitle.ForeColor = System.Drawing.Color.White;
            this.labelTendersTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTendersTitle.Name = "labelTendersTitle";
            this.labelTendersTitle.Size = new System.Drawing.Size(984, 45);
            this.labelTendersTitle.TabIndex = 0;
            this.labelTendersTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTendersInfo
            // 
            this.labelTendersInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTendersInfo.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.labelTendersInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.labelTendersInfo.Location = new System.Drawing.Point(0, 45);
            this.labelTendersInfo.Name = "labelTendersInfo";
            this.labelTendersInfo.Size = new System.Drawing.Size(984, 30);
            this.labelTendersInfo.TabIndex = 1;
            this.labelTendersInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTendersInfo.Visible = false;
            // 
            // dataGridViewTenders
            // 
            this.dataGridViewTenders.AllowUserToAddRows = false;
            this.dataGridViewTenders.AllowUserToDeleteRows = false;
            this.dataGridViewTenders.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTenders.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewTenders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTenders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnCarNumber,
            this.columnCarModel,
            this.columnYear,
            this.columnColor,
            this.columnPublicationDate,
            this.columnPublisher,
            this.columnOffersNum});
            this.dataGridViewTenders.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewTenders.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dataGridViewTenders.Location = new System.Drawing.Point(0, 75);
            this.dataGridViewTenders.MultiSelect = false;
            this.dataGridViewTenders.Name = "dataGridViewTenders";
            this.dataGridViewTenders.ReadOnly = true;
            this.dataGridViewTenders.RowHeadersVisible = false;
            this.dataGridViewTenders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTenders.Size = new System.Drawing.Size(984, 220);
            this.dataGridViewTenders.TabIndex = 2;
            this.dataGridViewTenders.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTenders_CellClick);
            // 
            // columnCarNumber
            // 
            this.columnCarNumber.Name = "columnCarNumber";
            // 
            // columnCarModel
            // 
            this.columnCarModel.Name = "columnCarModel";
            // 
            // columnYear
            // 
            this.columnYear.Name = "columnYear";
            // 
            // columnColor
            // 
            this.columnColor.Name = "columnColor";
            // 
            // columnPublicationDate
            // 
            this.columnPublicationDate.Name = "columnPublicationDate";
            // 
            // columnPublisher
            // 
            this.columnPublisher.Name = "columnPublisher";
            // 
            // columnOffersNum
            // 
            this.columnOffersNum.Name = "columnOffersNum";
            // 
            // panelParts
            // 
            this.panelParts.Controls.Add(this.dataGridViewParts);
            this.panelParts.Controls.Add(this.labelParts);
            this.panelParts.Controls.Add(this.panelPartsBottom);
            this.panelParts.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelParts.Location = new System.Drawing.Point(0, 295);
            this.panelParts.Name = "panelParts";
            this.panelParts.Size = new System.Drawing.Size(400, 316);
            this.panelParts.TabIndex = 3;
            // 
            // dataGridViewParts
            // 
            this.dataGridViewParts.AllowUserToAddRows = false;
            this.dataGridViewParts.AllowUserToDeleteRows = false;
            this.dataGridViewParts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewParts.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewParts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnPartName,
            this.columnPartPrice});
            this.dataGridViewParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewParts.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dataGridViewParts.Location = new System.Drawing.Point(0, 30);
            this.dataGridViewParts.Name = "dataGridViewParts";
            this.dataGridViewParts.RowHeadersVisible = false;
            this.dataGridViewParts.Size = new System.Drawing.Size(400, 236);
            this.dataGridViewParts.TabIndex = 1;
            this.dataGridViewParts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewParts_CellValueChanged);
            // 
            // columnPartName
            // 
            this.columnPartName.Name = "columnPartName";
            this.columnPartName.ReadOnly = true;
            // 
            // columnPartPrice
            // 
            this.columnPartPrice.Name = "columnPartPrice";
            // 
            // labelParts
            // 
            this.labelParts.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelParts.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelParts.Location = new System.Drawing.Point(0, 0);
            this.labelParts.Name = "labelParts";
            this.labelParts.Size = new System.Drawing.Size(400, 30);
            this.labelParts.TabIndex = 0;
            this.labelParts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPartsBottom
            // 
            this.panelPartsBottom.Controls.Add(this.labelTotal);
            this.panelPartsBottom.Controls.Add(this.buttonSubmitOffer);
            this.panelPartsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPartsBottom.Location = new System.Drawing.Point(0, 266);
            this.panelPartsBottom.Name = "panelPartsBottom";
            this.panelPartsBottom.Size = new System.Drawing.Size(400, 50);
            this.panelPartsBottom.TabIndex = 2;
            // 
            // labelTotal
            // 
            this.labelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTotal.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.labelTotal.Location = new System.Drawing.Point(0, 0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(250, 50);
            this.labelTotal.TabIndex = 0;
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSubmitOffer
            // 
            this.buttonSubmitOffer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(168)))), ((int)(((byte)(163)))));
            this.buttonSubmitOffer.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonSubmitOffer.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.buttonSubmitOffer.Location = new System.Drawing.Point(250, 0);
            this.buttonSubmitOffer.Name = "buttonSubmitOffer";
            this.buttonSubmitOffer.Size = new System.Drawing.Size(150, 50);
            this.buttonSubmitOffer.TabIndex = 1;
            this.buttonSubmitOffer.UseVisualStyleBackColor = false;
            this.buttonSubmitOffer.Click += new System.EventHandler(this.buttonSubmitOffer_Click);
            // 
            // panelOffers
            // 
            this.panelOffers.Controls.Add(this.dataGridViewOffers);
            this.panelOffers.Controls.Add(this.labelOffersInfo);
            this.panelOffers.Controls.Add(this.labelOffers);
            this.panelOffers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOffers.Location = new System.Drawing.Point(400, 295);
            this.panelOffers.Name = "panelOffers";
            this.panelOffers.Size = new System.Drawing.Size(584, 316);
            this.panelOffers.TabIndex = 4;
            // 
            // dataGridViewOffers
            // 
            this.dataGridViewOffers.AllowUserToAddRows = false;
            this.dataGridViewOffers.AllowUserToDeleteRows = false;
            this.dataGridViewOffers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewOffers.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewOffers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewOffers.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dataGridViewOffers.Location = new System.Drawing.Point(0, 60);
            this.dataGridViewOffers.Name = "dataGridViewOffers";
            this.dataGridViewOffers.ReadOnly = true;
            this.dataGridViewOffers.RowHeadersVisible = false;
            this.dataGridViewOffers.Size = new System.Drawing.Size(584, 256);
            this.dataGridViewOffers.TabIndex = 2;
            // 
            // labelOffersInfo
            // 
            this.labelOffersInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelOffersInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.labelOffersInfo.Location = new System.Drawing.Point(0, 30);
            this.labelOffersInfo.Name = "labelOffersInfo";
            this.labelOffersInfo.Size = new System.Drawing.Size(584, 30);
            this.labelOffersInfo.TabIndex = 1;
            this.labelOffersInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOffers
            // 
            this.labelOffers.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelOffers.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.labelOffers.Location = new System.Drawing.Point(0, 0);
            this.labelOffers.Name = "labelOffers";
            this.labelOffers.Size = new System.Drawing.Size(584, 30);
            this.labelOffers.TabIndex = 0;
            this.labelOffers.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TendesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(984, 611);
            this.Controls.Add(this.panelOffers);
            this.Controls.Add(this.panelParts);
            this.Controls.Add(this.dataGridViewTenders);
            this.Controls.Add(this.labelTendersInfo);
            this.Controls.Add(this.panelTop);
            this.Name = "TendesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.TendesForm_Load);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTenders)).EndInit();
            this.panelParts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewParts)).EndInit();
            this.panelPartsBottom.ResumeLayout(false);
            this.panelOffers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOffers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelTendersTitle;
        private System.Windows.Forms.Label labelTendersInfo;
        private System.Windows.Forms.DataGridView dataGridViewTenders;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCarNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCarModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPublicationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPublisher;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnOffersNum;
        private System.Windows.Forms.Panel panelParts;
        private System.Windows.Forms.DataGridView dataGridViewParts;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPartName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnPartPrice;
        private System.Windows.Forms.Label labelParts;
        private System.Windows.Forms.Panel panelPartsBottom;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Button buttonSubmitOffer;
        private System.Windows.Forms.Panel panelOffers;
        private System.Windows.Forms.DataGridView dataGridViewOffers;
        private System.Windows.Forms.Label labelOffersInfo;
        private System.Windows.Forms.Label labelOffers;
    }
}
