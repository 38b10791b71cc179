namespace QuaraNor
{
    partial class LocateAccidentForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocateAccidentForm));
            this.textBoxClientName = new System.Windows.Forms.TextBox();
            this.textBoxCarNumber = new System.Windows.Forms.TextBox();
            this.textBoxAgentName = new System.Windows.Forms.TextBox();
            this.textBoxInsCompany = new System.Windows.Forms.TextBox();
            this.textBoxHelper = new System.Windows.Forms.TextBox();
            this.dataGridViewAccResults = new System.Windows.Forms.DataGridView();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelLoading = new System.Windows.Forms.Label();
            this.labeltemsCount = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.changesTimer = new System.Windows.Forms.Timer(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonDeleteAccident = new System.Windows.Forms.Button();
            this.buttonCreateNew = new System.Windows.Forms.Button();
            this.buttonViewAll = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.panelRightSide = new System.Windows.Forms.Panel();
            this.panelTextboxes = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxSnifim = new System.Windows.Forms.ComboBox();
            this.textBoxUniqueID = new System.Windows.Forms.TextBox();
            this.textBoxTicketNum = new System.Windows.Forms.TextBox();
            this.textBoxClientEmail = new System.Windows.Forms.TextBox();
            this.textBoxCarName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxShowDeleted = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.buttonZoomOut = new System.Windows.Forms.Button();
            this.buttonZoomIn = new System.Windows.Forms.Button();
            this.buttonSidesFont = new System.Windows.Forms.Button();
            this.buttonSync = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccResults)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelRightSide.SuspendLayout();
            this.panelTextboxes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelUpper.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxClientName
            // 
            this.textBoxClientName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxClientName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxClientName.Location = new System.Drawing.Point(35, 175);
            this.textBoxClientName.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxClientName.Name = "textBoxClientName";
            this.textBoxClientName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxClientName.Size = new System.Drawing.Size(273, 28);
            this.textBoxClientName.TabIndex = 2;
            this.textBoxClientName.Tag = "";
            // 
            // textBoxCarNumber
            // 
            this.textBoxCarNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCarNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxCarNumber.Location = new System.Drawing.Point(35, 135);
            this.textBoxCarNumber.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxCarNumber.Name = "textBoxCarNumber";
            this.textBoxCarNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxCarNumber.Size = new System.Drawing.Size(273, 28);
            this.textBoxCarNumber.TabIndex = 1;
            this.textBoxCarNumber.Tag = "";
            // 
            // textBoxAgentName
            // 
            this.textBoxAgentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxAgentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxAgentName.Location = new System.Drawing.Point(35, 295);
            this.textBoxAgentName.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxAgentName.Name = "textBoxAgentName";
            this.textBoxAgentName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxAgentName.Size = new System.Drawing.Size(273, 28);
            this.textBoxAgentName.TabIndex = 4;
            this.textBoxAgentName.Tag = "";
            // 
            // textBoxInsCompany
            // 
            this.textBoxInsCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInsCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxInsCompany.Location = new System.Drawing.Point(35, 335);
            this.textBoxInsCompany.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxInsCompany.Name = "textBoxInsCompany";
            this.textBoxInsCompany.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxInsCompany.Size = new System.Drawing.Size(273, 28);
            this.textBoxInsCompany.TabIndex = 5;
            this.textBoxInsCompany.Tag = "";
            // 
            // textBoxHelper
            // 
            this.textBoxHelper.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.textBoxHelper.Location = new System.Drawing.Point(2, 35);
            this.textBoxHelper.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxHelper.Name = "textBoxHelper";
            this.textBoxHelper.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxHelper.Size = new System.Drawing.Size(9, 30);
            this.textBoxHelper.TabIndex = 0;
            this.textBoxHelper.Tag = "";
            // 
            // dataGridViewAccResults
            // 
            // Read-only grid: no new-row placeholder (Mono's column auto-size indexes its missing cells).
            this.dataGridViewAccResults.AllowUserToAddRows = false;
            this.dataGridViewAccResults.AllowUserToDeleteRows = false;
            this.dataGridViewAccResults.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewAccResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAccResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAccResults.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewAccResults.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewAccResults.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewAccResults.MultiSelect = false;
            this.dataGridViewAccResults.Name = "dataGridViewAccResults";
            this.dataGridViewAccResults.ReadOnly = true;
            this.dataGridViewAccResults.RowHeadersWidth = 62;
            this.dataGridViewAccResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAccResults.Size = new System.Drawing.Size(771, 629);
            this.dataGridViewAccResults.TabIndex = 12;
            this.dataGridViewAccResults.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAccResults_CellDoubleClick);
            this.dataGridViewAccResults.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewAccResults_CellFormatting);
            this.dataGridViewAccResults.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAccResults_ColumnHeaderMouseClick);
            // 
            // labelPercentage
            // 
            this.labelPercentage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPercentage.AutoSize = true;
            this.labelPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelPercentage.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelPercentage.Location = new System.Drawing.Point(151, 656);
            this.labelPercentage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelPercentage.Size = new System.Drawing.Size(18, 20);
            this.labelPercentage.TabIndex = 25;
            this.labelPercentage.Text = "0";
            this.labelPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPercentage.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(15, 618);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(302, 27);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 24;
            this.progressBar1.Value = 1;
            this.progressBar1.Visible = false;
            // 
            // labelLoading
            // 
            this.labelLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelLoading.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelLoading.Location = new System.Drawing.Point(15, 590);
            this.labelLoading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelLoading.Size = new System.Drawing.Size(299, 26);
            this.labelLoading.TabIndex = 23;
            this.labelLoading.Text = "אנא המתן מבצע סנכרון";
            this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLoading.Visible = false;
            // 
            // labeltemsCount
            // 
            this.labeltemsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labeltemsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labeltemsCount.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labeltemsCount.Location = new System.Drawing.Point(18, 547);
            this.labeltemsCount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labeltemsCount.Name = "labeltemsCount";
            this.labeltemsCount.Size = new System.Drawing.Size(297, 38);
            this.labeltemsCount.TabIndex = 20;
            this.labeltemsCount.Text = "סכה\"כ תאונות שנמצאו: ";
            this.labeltemsCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labeltemsCount.Visible = false;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelStatus.ForeColor = System.Drawing.SystemColors.Control;
            this.labelStatus.Location = new System.Drawing.Point(223, 0);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(67, 25);
            this.labelStatus.TabIndex = 19;
            this.labelStatus.Text = "סטטוס:";
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Location = new System.Drawing.Point(0, 0);
            this.comboBoxStatus.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(186, 33);
            this.comboBoxStatus.TabIndex = 8;
            // 
            // changesTimer
            // 
            this.changesTimer.Interval = 5000;
            this.changesTimer.Tick += new System.EventHandler(this.changesTimer_Tick);
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelButtons.Controls.Add(this.buttonDeleteAccident);
            this.panelButtons.Controls.Add(this.buttonCreateNew);
            this.panelButtons.Controls.Add(this.buttonViewAll);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 677);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelButtons.Size = new System.Drawing.Size(1095, 48);
            this.panelButtons.TabIndex = 30;
            // 
            // buttonDeleteAccident
            // 
            this.buttonDeleteAccident.BackColor = System.Drawing.Color.Green;
            this.buttonDeleteAccident.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDeleteAccident.FlatAppearance.BorderSize = 3;
            this.buttonDeleteAccident.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteAccident.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonDeleteAccident.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonDeleteAccident.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteAccident.Image")));
            this.buttonDeleteAccident.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDeleteAccident.Location = new System.Drawing.Point(345, 0);
            this.buttonDeleteAccident.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDeleteAccident.Name = "buttonDeleteAccident";
            this.buttonDeleteAccident.Size = new System.Drawing.Size(250, 48);
            this.buttonDeleteAccident.TabIndex = 12;
            this.buttonDeleteAccident.Text = "מחיקה";
            this.buttonDeleteAccident.UseVisualStyleBackColor = false;
            this.buttonDeleteAccident.Click += new System.EventHandler(this.buttonDeleteAccident_Click);
            // 
            // buttonCreateNew
            // 
            this.buttonCreateNew.BackColor = System.Drawing.Color.Green;
            this.buttonCreateNew.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCreateNew.FlatAppearance.BorderSize = 3;
            this.buttonCreateNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCreateNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonCreateNew.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonCreateNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonCreateNew.Image")));
            this.buttonCreateNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCreateNew.Location = new System.Drawing.Point(595, 0);
            this.buttonCreateNew.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCreateNew.Name = "buttonCreateNew";
            this.buttonCreateNew.Size = new System.Drawing.Size(250, 48);
            this.buttonCreateNew.TabIndex = 11;
            this.buttonCreateNew.Text = "הוספת תאונה";
            this.buttonCreateNew.UseVisualStyleBackColor = false;
            this.buttonCreateNew.Click += new System.EventHandler(this.buttonNewAccident_Click);
            // 
            // buttonViewAll
            // 
            this.buttonViewAll.BackColor = System.Drawing.Color.Green;
            this.buttonViewAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonViewAll.FlatAppearance.BorderSize = 3;
            this.buttonViewAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonViewAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonViewAll.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonViewAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonViewAll.Image")));
            this.buttonViewAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonViewAll.Location = new System.Drawing.Point(845, 0);
            this.buttonViewAll.Margin = new System.Windows.Forms.Padding(2);
            this.buttonViewAll.Name = "buttonViewAll";
            this.buttonViewAll.Size = new System.Drawing.Size(250, 48);
            this.buttonViewAll.TabIndex = 9;
            this.buttonViewAll.Text = "כל התאונות";
            this.buttonViewAll.UseVisualStyleBackColor = false;
            this.buttonViewAll.Click += new System.EventHandler(this.buttonViewAll_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(90)))));
            this.buttonSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonSearch.FlatAppearance.BorderSize = 3;
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.buttonSearch.ForeColor = System.Drawing.Color.Gainsboro;
            this.buttonSearch.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearch.Image")));
            this.buttonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSearch.Location = new System.Drawing.Point(26, 386);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(282, 0);
            this.buttonSearch.TabIndex = 33;
            this.buttonSearch.Text = "חיפוש ";
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // panelRightSide
            // 
            this.panelRightSide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelRightSide.Controls.Add(this.panelTextboxes);
            this.panelRightSide.Controls.Add(this.panel1);
            this.panelRightSide.Controls.Add(this.labelPercentage);
            this.panelRightSide.Controls.Add(this.progressBar1);
            this.panelRightSide.Controls.Add(this.labelLoading);
            this.panelRightSide.Controls.Add(this.labeltemsCount);
            this.panelRightSide.Controls.Add(this.panel5);
            this.panelRightSide.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightSide.Location = new System.Drawing.Point(771, 0);
            this.panelRightSide.Name = "panelRightSide";
            this.panelRightSide.Size = new System.Drawing.Size(324, 677);
            this.panelRightSide.TabIndex = 31;
            this.panelRightSide.Paint += new System.Windows.Forms.PaintEventHandler(this.panelRightSide_Paint);
            // 
            // panelTextboxes
            // 
            this.panelTextboxes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTextboxes.AutoScroll = true;
            this.panelTextboxes.Controls.Add(this.comboBoxSnifim);
            this.panelTextboxes.Controls.Add(this.textBoxUniqueID);
            this.panelTextboxes.Controls.Add(this.textBoxTicketNum);
            this.panelTextboxes.Controls.Add(this.textBoxCarNumber);
            this.panelTextboxes.Controls.Add(this.textBoxClientName);
            this.panelTextboxes.Controls.Add(this.textBoxClientEmail);
            this.panelTextboxes.Controls.Add(this.textBoxCarName);
            this.panelTextboxes.Controls.Add(this.textBoxAgentName);
            this.panelTextboxes.Controls.Add(this.textBoxInsCompany);
            this.panelTextboxes.Controls.Add(this.label2);
            this.panelTextboxes.Controls.Add(this.buttonSearch);
            this.panelTextboxes.Controls.Add(this.label1);
            this.panelTextboxes.Controls.Add(this.checkBoxShowDeleted);
            this.panelTextboxes.Location = new System.Drawing.Point(3, 48);
            this.panelTextboxes.Name = "panelTextboxes";
            this.panelTextboxes.Size = new System.Drawing.Size(310, 371);
            this.panelTextboxes.TabIndex = 27;
            // 
            // comboBoxSnifim
            // 
            this.comboBoxSnifim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxSnifim.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxSnifim.FormattingEnabled = true;
            this.comboBoxSnifim.Location = new System.Drawing.Point(35, 10);
            this.comboBoxSnifim.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.comboBoxSnifim.Name = "comboBoxSnifim";
            this.comboBoxSnifim.Size = new System.Drawing.Size(273, 33);
            this.comboBoxSnifim.TabIndex = 28;
            this.comboBoxSnifim.SelectedIndexChanged += new System.EventHandler(this.comboBoxSnifim_SelectedIndexChanged);
            // 
            // textBoxUniqueID
            // 
            this.textBoxUniqueID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxUniqueID.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxUniqueID.Location = new System.Drawing.Point(35, 55);
            this.textBoxUniqueID.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxUniqueID.Name = "textBoxUniqueID";
            this.textBoxUniqueID.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxUniqueID.Size = new System.Drawing.Size(273, 28);
            this.textBoxUniqueID.TabIndex = 29;
            this.textBoxUniqueID.Tag = "";
            // 
            // textBoxTicketNum
            // 
            this.textBoxTicketNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTicketNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxTicketNum.Location = new System.Drawing.Point(35, 95);
            this.textBoxTicketNum.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxTicketNum.Name = "textBoxTicketNum";
            this.textBoxTicketNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxTicketNum.Size = new System.Drawing.Size(273, 28);
            this.textBoxTicketNum.TabIndex = 0;
            this.textBoxTicketNum.Tag = "";
            // 
            // textBoxClientEmail
            // 
            this.textBoxClientEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxClientEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxClientEmail.Location = new System.Drawing.Point(26, 215);
            this.textBoxClientEmail.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxClientEmail.Name = "textBoxClientEmail";
            this.textBoxClientEmail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxClientEmail.Size = new System.Drawing.Size(282, 28);
            this.textBoxClientEmail.TabIndex = 32;
            this.textBoxClientEmail.Tag = "";
            // 
            // textBoxCarName
            // 
            this.textBoxCarName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCarName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxCarName.Location = new System.Drawing.Point(35, 255);
            this.textBoxCarName.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this.textBoxCarName.Name = "textBoxCarName";
            this.textBoxCarName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxCarName.Size = new System.Drawing.Size(273, 28);
            this.textBoxCarName.TabIndex = 3;
            this.textBoxCarName.Tag = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 365);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(281, 19);
            this.label2.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 388);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(304, 31);
            this.label1.TabIndex = 30;
            // 
            // checkBoxShowDeleted
            // 
            this.checkBoxShowDeleted.AutoSize = true;
            this.checkBoxShowDeleted.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxShowDeleted.ForeColor = System.Drawing.Color.Silver;
            this.checkBoxShowDeleted.Location = new System.Drawing.Point(169, 422);
            this.checkBoxShowDeleted.Name = "checkBoxShowDeleted";
            this.checkBoxShowDeleted.Size = new System.Drawing.Size(138, 24);
            this.checkBoxShowDeleted.TabIndex = 31;
            this.checkBoxShowDeleted.Text = "Deleted Photos";
            this.checkBoxShowDeleted.UseVisualStyleBackColor = true;
            this.checkBoxShowDeleted.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 41);
            this.panel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.SystemColors.Control;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(324, 41);
            this.labelTitle.TabIndex = 29;
            this.labelTitle.Text = "חיפוש לפי:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelStatus);
            this.panel5.Controls.Add(this.comboBoxStatus);
            this.panel5.Location = new System.Drawing.Point(21, 439);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(290, 40);
            this.panel5.TabIndex = 31;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(54, 367);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(257, 14);
            this.panel4.TabIndex = 30;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(54, 433);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(257, 14);
            this.panel3.TabIndex = 29;
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelUpper.Controls.Add(this.buttonZoomOut);
            this.panelUpper.Controls.Add(this.buttonZoomIn);
            this.panelUpper.Controls.Add(this.buttonSidesFont);
            this.panelUpper.Controls.Add(this.buttonSync);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(771, 48);
            this.panelUpper.TabIndex = 32;
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonZoomOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.Image")));
            this.buttonZoomOut.Location = new System.Drawing.Point(138, 0);
            this.buttonZoomOut.Name = "buttonZoomOut";
            this.buttonZoomOut.Size = new System.Drawing.Size(46, 48);
            this.buttonZoomOut.TabIndex = 13;
            this.buttonZoomOut.UseVisualStyleBackColor = false;
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonZoomIn.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZoomIn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.Image")));
            this.buttonZoomIn.Location = new System.Drawing.Point(92, 0);
            this.buttonZoomIn.Name = "buttonZoomIn";
            this.buttonZoomIn.Size = new System.Drawing.Size(46, 48);
            this.buttonZoomIn.TabIndex = 14;
            this.buttonZoomIn.UseVisualStyleBackColor = false;
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // 
            // buttonSidesFont
            // 
            this.buttonSidesFont.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonSidesFont.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonSidesFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSidesFont.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSidesFont.Image = ((System.Drawing.Image)(resources.GetObject("buttonSidesFont.Image")));
            this.buttonSidesFont.Location = new System.Drawing.Point(46, 0);
            this.buttonSidesFont.Name = "buttonSidesFont";
            this.buttonSidesFont.Size = new System.Drawing.Size(46, 48);
            this.buttonSidesFont.TabIndex = 15;
            this.buttonSidesFont.UseVisualStyleBackColor = false;
            this.buttonSidesFont.Click += new System.EventHandler(this.buttonSidesFont_Click);
            // 
            // buttonSync
            // 
            this.buttonSync.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.buttonSync.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSync.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSync.Image = ((System.Drawing.Image)(resources.GetObject("buttonSync.Image")));
            this.buttonSync.Location = new System.Drawing.Point(0, 0);
            this.buttonSync.Name = "buttonSync";
            this.buttonSync.Size = new System.Drawing.Size(46, 48);
            this.buttonSync.TabIndex = 16;
            this.buttonSync.UseVisualStyleBackColor = false;
            this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.dataGridViewAccResults);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(771, 629);
            this.panel2.TabIndex = 33;
            // 
            // LocateAccidentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.ClientSize = new System.Drawing.Size(1095, 725);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelUpper);
            this.Controls.Add(this.panelRightSide);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.textBoxHelper);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LocateAccidentForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.LocateAccidentForm_Activated);
            this.Load += new System.EventHandler(this.LocateAccidentForm_Load);
            this.Resize += new System.EventHandler(this.LocateAccidentForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAccResults)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelRightSide.ResumeLayout(false);
            this.panelRightSide.PerformLayout();
            this.panelTextboxes.ResumeLayout(false);
            this.panelTextboxes.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelUpper.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBoxClientName;
        private System.Windows.Forms.TextBox textBoxCarNumber;
        private System.Windows.Forms.TextBox textBoxAgentName;
        private System.Windows.Forms.TextBox textBoxInsCompany;
        private System.Windows.Forms.TextBox textBoxHelper;
        private System.Windows.Forms.DataGridView dataGridViewAccResults;
        private System.Windows.Forms.Timer changesTimer;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Label labeltemsCount;
        private System.Windows.Forms.Label labelPercentage;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelLoading;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonDeleteAccident;
        private System.Windows.Forms.Button buttonCreateNew;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Panel panelRightSide;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Button buttonSidesFont;
        private System.Windows.Forms.Button buttonViewAll;
        private System.Windows.Forms.Button buttonZoomOut;
        private System.Windows.Forms.Button buttonZoomIn;
        private System.Windows.Forms.Button buttonSync;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBoxCarName;
        private System.Windows.Forms.FlowLayoutPanel panelTextboxes;
        private System.Windows.Forms.TextBox textBoxTicketNum;
        private System.Windows.Forms.ComboBox comboBoxSnifim;
        private System.Windows.Forms.TextBox textBoxUniqueID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxShowDeleted;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox textBoxClientEmail;
        private System.Windows.Forms.Label label2;
    }
}
