namespace QuaraNor {
    partial class SettingsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelUpperBar;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ComboBox comboBoxAccidentToShow;
        private System.Windows.Forms.Label labelShowAll;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.ComboBox comboBoxCompress;
        private System.Windows.Forms.Label labelCompress;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label labelMaxVidSize;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button buttonCleanMD;
        private System.Windows.Forms.Label labelStorage;
        private System.Windows.Forms.ComboBox comboBoxVidSize;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelMailVia;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelMailSettings1;
        private System.Windows.Forms.ComboBox comboBoxMailMethod;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox textBoxStaticMail;
        private System.Windows.Forms.Label labelPermanentContact;
        private System.Windows.Forms.CheckBox checkBoxSupportSnifim;
        private System.Windows.Forms.Panel panelSnifim;
        private System.Windows.Forms.Label labelSnifimSupport;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ComboBox comboBoxImagesOrder;
        private System.Windows.Forms.Label labelPhotosOrder;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.TextBox textBoxTempDir;
        private System.Windows.Forms.Label labelTempDirLocation;
        private System.Windows.Forms.ComboBox comboBoxSnifim;
        private System.Windows.Forms.Panel panelLang;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Panel panel1CarsPool;
        private System.Windows.Forms.Label labelCarPool;
        private System.Windows.Forms.CheckBox checkBoxCarPool;
        private System.Windows.Forms.Button buttonMailSettings;
        private System.Windows.Forms.Button buttonClearStorage;
        private System.Windows.Forms.Button buttonGmailSIgnIn;
        private System.Windows.Forms.Button buttonMicrosoftSignIn;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox textBoxMailSignature;
        private System.Windows.Forms.Label labelMailSignuture;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelTempSubDir;
        private System.Windows.Forms.CheckBox checkBoxSubTempDir;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panelMailButtons;
        private System.Windows.Forms.Panel panelSuppliers;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button buttonSuppliersList;
        private System.Windows.Forms.Label labelTendersSettings;
        private System.Windows.Forms.Button buttonWorkingHours;
        private System.Windows.Forms.TextBox textBoxTenderValidityHours;
        private System.Windows.Forms.Label labelTendersPeriod;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.panelUpperBar = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.labelStatus = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.comboBoxAccidentToShow = new System.Windows.Forms.ComboBox();
            this.labelShowAll = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.comboBoxCompress = new System.Windows.Forms.ComboBox();
            this.labelCompress = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.comboBoxVidSize = new System.Windows.Forms.ComboBox();
            this.labelMaxVidSize = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.buttonClearStorage = new System.Windows.Forms.Button();
            this.buttonCleanMD = new System.Windows.Forms.Button();
            this.labelStorage = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBoxMailMethod = new System.Windows.Forms.ComboBox();
            this.labelMailVia = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelMailButtons = new System.Windows.Forms.Panel();
            this.buttonMicrosoftSignIn = new System.Windows.Forms.Button();
            this.buttonMailSettings = new System.Windows.Forms.Button();
            this.buttonGmailSIgnIn = new System.Windows.Forms.Button();
            this.labelMailSettings1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textBoxStaticMail = new System.Windows.Forms.TextBox();
            this.labelPermanentContact = new System.Windows.Forms.Label();
            this.checkBoxSupportSnifim = new System.Windows.Forms.CheckBox();
            this.panelSnifim = new System.Windows.Forms.Panel();
            this.comboBoxSnifim = new System.Windows.Forms.ComboBox();
            this.labelSnifimSupport = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.comboBoxImagesOrder = new System.Windows.Forms.ComboBox();
            this.labelPhotosOrder = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.textBoxTempDir = new System.Windows.Forms.TextBox();
            this.labelTempDirLocation = new System.Windows.Forms.Label();
            this.panelLang = new System.Windows.Forms.Panel();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.panel1CarsPool = new System.Windows.Forms.Panel();
            this.labelCarPool = new System.Windows.Forms.Label();
            this.checkBoxCarPool = new System.Windows.Forms.CheckBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.textBoxMailSignature = new System.Windows.Forms.TextBox();
            this.labelMailSignuture = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelTempSubDir = new System.Windows.Forms.Label();
            this.checkBoxSubTempDir = new System.Windows.Forms.CheckBox();
            this.panelSuppliers = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.textBoxTenderValidityHours = new System.Windows.Forms.TextBox();
            this.labelTendersPeriod = new System.Windows.Forms.Label();
            this.buttonWorkingHours = new System.Windows.Forms.Button();
            this.buttonSuppliersList = new System.Windows.Forms.Button();
            this.labelTendersSettings = new System.Windows.Forms.Label();
            this.panelUpperBar.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelMailButtons.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelSnifim.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelLang.SuspendLayout();
            this.panel1CarsPool.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelSuppliers.SuspendLayout();
            this.panel18.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpperBar
            // 
            this.panelUpperBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
            this.panelUpperBar.Controls.Add(this.labelTitle);
            this.panelUpperBar.Controls.Add(this.buttonClose);
            this.panelUpperBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpperBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelUpperBar.Location = new System.Drawing.Point(0, 0);
            this.panelUpperBar.Margin = new System.Windows.Forms.Padding(2);
            this.panelUpperBar.Name = "panelUpperBar";
            this.panelUpperBar.Size = new System.Drawing.Size(626, 41);
            this.panelUpperBar.TabIndex = 9;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft New Tai Lue", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(586, 41);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "הגדרות משתמש";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelTitle.Click += new System.EventHandler(this.labelTitle_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Image = ((System.Drawing.Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.Location = new System.Drawing.Point(586, 0);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(40, 41);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(580, 41);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(46, 880);
            this.panel1.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel3.Location = new System.Drawing.Point(0, 41);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(52, 880);
            this.panel3.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel5.Location = new System.Drawing.Point(52, 41);
            this.panel5.Margin = new System.Windows.Forms.Padding(2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(528, 33);
            this.panel5.TabIndex = 13;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.labelStatus);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel8.Location = new System.Drawing.Point(0, 921);
            this.panel8.Margin = new System.Windows.Forms.Padding(2);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(626, 36);
            this.panel8.TabIndex = 14;
            // 
            // labelStatus
            // 
            this.labelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft New Tai Lue", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelStatus.Location = new System.Drawing.Point(0, 0);
            this.labelStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(626, 36);
            this.labelStatus.TabIndex = 0;
            this.labelStatus.Text = "labelStatus";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelStatus.Click += new System.EventHandler(this.labelStatus_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.comboBoxAccidentToShow);
            this.panel11.Controls.Add(this.labelShowAll);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel11.Location = new System.Drawing.Point(52, 74);
            this.panel11.Margin = new System.Windows.Forms.Padding(2);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel11.Size = new System.Drawing.Size(528, 49);
            this.panel11.TabIndex = 15;
            // 
            // comboBoxAccidentToShow
            // 
            this.comboBoxAccidentToShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxAccidentToShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAccidentToShow.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAccidentToShow.FormattingEnabled = true;
            this.comboBoxAccidentToShow.Items.AddRange(new object[] {
            "עד 3 חודשים אחורה",
            "עד חצי שנה אחורה",
            "עד שנה אחורה",
            "הכל"});
            this.comboBoxAccidentToShow.Location = new System.Drawing.Point(0, 8);
            this.comboBoxAccidentToShow.Margin = new System.Windows.Forms.Padding(2, 7, 2, 2);
            this.comboBoxAccidentToShow.Name = "comboBoxAccidentToShow";
            this.comboBoxAccidentToShow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxAccidentToShow.Size = new System.Drawing.Size(320, 27);
            this.comboBoxAccidentToShow.TabIndex = 15;
            this.comboBoxAccidentToShow.SelectedIndexChanged += new System.EventHandler(this.comboBoxAccidentToShow_SelectedIndexChanged);
            // 
            // labelShowAll
            // 
            this.labelShowAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelShowAll.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelShowAll.Location = new System.Drawing.Point(320, 8);
            this.labelShowAll.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelShowAll.Name = "labelShowAll";
            this.labelShowAll.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.labelShowAll.Size = new System.Drawing.Size(208, 41);
            this.labelShowAll.TabIndex = 1;
            this.labelShowAll.Text = "הצגת כל התאונות";
            this.labelShowAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.comboBoxCompress);
            this.panel12.Controls.Add(this.labelCompress);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel12.Location = new System.Drawing.Point(52, 123);
            this.panel12.Margin = new System.Windows.Forms.Padding(2);
            this.panel12.Name = "panel12";
            this.panel12.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel12.Size = new System.Drawing.Size(528, 49);
            this.panel12.TabIndex = 16;
            // 
            // comboBoxCompress
            // 
            this.comboBoxCompress.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxCompress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCompress.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxCompress.FormattingEnabled = true;
            this.comboBoxCompress.Items.AddRange(new object[] {
            "ללא דחיסה",
            "דחיסה בכל העתקה",
            "דחיסה בהעתקה לתקייה זמנית בלבד",
            "דחיסה בעתקה אל.. בלבד",
            "שאל אותי תמיד לפני העתקה"});
            this.comboBoxCompress.Location = new System.Drawing.Point(0, 8);
            this.comboBoxCompress.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxCompress.Name = "comboBoxCompress";
            this.comboBoxCompress.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxCompress.Size = new System.Drawing.Size(323, 27);
            this.comboBoxCompress.TabIndex = 3;
            this.comboBoxCompress.SelectedIndexChanged += new System.EventHandler(this.comboBoxCompress_SelectedIndexChanged);
            // 
            // labelCompress
            // 
            this.labelCompress.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCompress.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelCompress.Location = new System.Drawing.Point(323, 8);
            this.labelCompress.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCompress.Name = "labelCompress";
            this.labelCompress.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelCompress.Size = new System.Drawing.Size(205, 41);
            this.labelCompress.TabIndex = 2;
            this.labelCompress.Text = "דחיסה לפי העתקה";
            this.labelCompress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.comboBoxVidSize);
            this.panel13.Controls.Add(this.labelMaxVidSize);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel13.Location = new System.Drawing.Point(52, 172);
            this.panel13.Margin = new System.Windows.Forms.Padding(2);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel13.Size = new System.Drawing.Size(528, 49);
            this.panel13.TabIndex = 17;
            // 
            // comboBoxVidSize
            // 
            this.comboBoxVidSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxVidSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVidSize.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxVidSize.FormattingEnabled = true;
            this.comboBoxVidSize.Items.AddRange(new object[] {
            "לא מוגבל",
            "10 מגה בייט",
            "15 מגה בייט",
            "20 מגה בייט",
            "25 מגה בייט",
            "30 מגה בייט"});
            this.comboBoxVidSize.Location = new System.Drawing.Point(0, 8);
            this.comboBoxVidSize.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxVidSize.Name = "comboBoxVidSize";
            this.comboBoxVidSize.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxVidSize.Size = new System.Drawing.Size(324, 27);
            this.comboBoxVidSize.TabIndex = 4;
            this.comboBoxVidSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxVidSize_SelectedIndexChanged);
            // 
            // labelMaxVidSize
            // 
            this.labelMaxVidSize.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelMaxVidSize.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelMaxVidSize.Location = new System.Drawing.Point(324, 8);
            this.labelMaxVidSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMaxVidSize.Name = "labelMaxVidSize";
            this.labelMaxVidSize.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelMaxVidSize.Size = new System.Drawing.Size(204, 41);
            this.labelMaxVidSize.TabIndex = 3;
            this.labelMaxVidSize.Text = "גודל סרטון מקסמלי";
            this.labelMaxVidSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.panel15);
            this.panel14.Controls.Add(this.labelStorage);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel14.Location = new System.Drawing.Point(52, 368);
            this.panel14.Margin = new System.Windows.Forms.Padding(2);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(528, 49);
            this.panel14.TabIndex = 18;
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.buttonClearStorage);
            this.panel15.Controls.Add(this.buttonCleanMD);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel15.Location = new System.Drawing.Point(0, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(320, 49);
            this.panel15.TabIndex = 22;
            // 
            // buttonClearStorage
            // 
            this.buttonClearStorage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.buttonClearStorage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClearStorage.Location = new System.Drawing.Point(4, 8);
            this.buttonClearStorage.Margin = new System.Windows.Forms.Padding(2);
            this.buttonClearStorage.Name = "buttonClearStorage";
            this.buttonClearStorage.Size = new System.Drawing.Size(149, 32);
            this.buttonClearStorage.TabIndex = 21;
            this.buttonClearStorage.Text = "ניקוי אחסון";
            this.buttonClearStorage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonClearStorage.UseVisualStyleBackColor = true;
            this.buttonClearStorage.Click += new System.EventHandler(this.buttonClearStorage_Click);
            // 
            // buttonCleanMD
            // 
            this.buttonCleanMD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCleanMD.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.buttonCleanMD.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCleanMD.Location = new System.Drawing.Point(169, 8);
            this.buttonCleanMD.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCleanMD.Name = "buttonCleanMD";
            this.buttonCleanMD.Size = new System.Drawing.Size(149, 32);
            this.buttonCleanMD.TabIndex = 20;
            this.buttonCleanMD.Text = "ניקוי מטמון";
            this.buttonCleanMD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCleanMD.UseVisualStyleBackColor = true;
            this.buttonCleanMD.Click += new System.EventHandler(this.buttonCleanMD_Click);
            // 
            // labelStorage
            // 
            this.labelStorage.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelStorage.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelStorage.Location = new System.Drawing.Point(324, 0);
            this.labelStorage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorage.Name = "labelStorage";
            this.labelStorage.Size = new System.Drawing.Size(204, 49);
            this.labelStorage.TabIndex = 3;
            this.labelStorage.Text = "אחסון";
            this.labelStorage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBoxMailMethod);
            this.panel2.Controls.Add(this.labelMailVia);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(52, 466);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel2.Size = new System.Drawing.Size(528, 49);
            this.panel2.TabIndex = 22;
            // 
            // comboBoxMailMethod
            // 
            this.comboBoxMailMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.comboBoxMailMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMailMethod.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxMailMethod.FormattingEnabled = true;
            this.comboBoxMailMethod.Items.AddRange(new object[] {
            "OUTLOOK",
            "אחר",
            "Gmail",
            "Microsoft"});
            this.comboBoxMailMethod.Location = new System.Drawing.Point(0, 8);
            this.comboBoxMailMethod.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxMailMethod.Name = "comboBoxMailMethod";
            this.comboBoxMailMethod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxMailMethod.Size = new System.Drawing.Size(323, 27);
            this.comboBoxMailMethod.TabIndex = 5;
            this.comboBoxMailMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxMailMethod_SelectedIndexChanged);
            // 
            // labelMailVia
            // 
            this.labelMailVia.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelMailVia.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelMailVia.Location = new System.Drawing.Point(324, 8);
            this.labelMailVia.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMailVia.Name = "labelMailVia";
            this.labelMailVia.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelMailVia.Size = new System.Drawing.Size(204, 41);
            this.labelMailVia.TabIndex = 3;
            this.labelMailVia.Text = "שליחת מייל באמצעות";
            this.labelMailVia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelMailButtons);
            this.panel4.Controls.Add(this.labelMailSettings1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel4.Location = new System.Drawing.Point(52, 515);
            this.panel4.Margin = new System.Windows.Forms.Padding(2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(528, 114);
            this.panel4.TabIndex = 23;
            // 
            // panelMailButtons
            // 
            this.panelMailButtons.Controls.Add(this.buttonMicrosoftSignIn);
            this.panelMailButtons.Controls.Add(this.buttonMailSettings);
            this.panelMailButtons.Controls.Add(this.buttonGmailSIgnIn);
            this.panelMailButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMailButtons.Location = new System.Drawing.Point(0, 0);
            this.panelMailButtons.Name = "panelMailButtons";
            this.panelMailButtons.Size = new System.Drawing.Size(324, 114);
            this.panelMailButtons.TabIndex = 24;
            // 
            // buttonMicrosoftSignIn
            // 
            this.buttonMicrosoftSignIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonMicrosoftSignIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.buttonMicrosoftSignIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonMicrosoftSignIn.Image")));
            this.buttonMicrosoftSignIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMicrosoftSignIn.Location = new System.Drawing.Point(0, 68);
            this.buttonMicrosoftSignIn.Margin = new System.Windows.Forms.Padding(2);
            this.buttonMicrosoftSignIn.Name = "buttonMicrosoftSignIn";
            this.buttonMicrosoftSignIn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonMicrosoftSignIn.Size = new System.Drawing.Size(324, 34);
            this.buttonMicrosoftSignIn.TabIndex = 23;
            this.buttonMicrosoftSignIn.Text = "התחבר ל- Microsoft";
            this.buttonMicrosoftSignIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMicrosoftSignIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMicrosoftSignIn.UseVisualStyleBackColor = true;
            this.buttonMicrosoftSignIn.Click += new System.EventHandler(this.buttonMicrosoftSignIn_Click);
            // 
            // buttonMailSettings
            // 
            this.buttonMailSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonMailSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.buttonMailSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonMailSettings.Image")));
            this.buttonMailSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMailSettings.Location = new System.Drawing.Point(0, 34);
            this.buttonMailSettings.Margin = new System.Windows.Forms.Padding(2);
            this.buttonMailSettings.Name = "buttonMailSettings";
            this.buttonMailSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonMailSettings.Size = new System.Drawing.Size(324, 34);
            this.buttonMailSettings.TabIndex = 21;
            this.buttonMailSettings.Text = "הגדר ידנית";
            this.buttonMailSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMailSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMailSettings.UseVisualStyleBackColor = true;
            this.buttonMailSettings.Click += new System.EventHandler(this.buttonMailSettings_Click);
            // 
            // buttonGmailSIgnIn
            // 
            this.buttonGmailSIgnIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonGmailSIgnIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.buttonGmailSIgnIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonGmailSIgnIn.Image")));
            this.buttonGmailSIgnIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonGmailSIgnIn.Location = new System.Drawing.Point(0, 0);
            this.buttonGmailSIgnIn.Margin = new System.Windows.Forms.Padding(2);
            this.buttonGmailSIgnIn.Name = "buttonGmailSIgnIn";
            this.buttonGmailSIgnIn.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonGmailSIgnIn.Size = new System.Drawing.Size(324, 34);
            this.buttonGmailSIgnIn.TabIndex = 22;
            this.buttonGmailSIgnIn.Text = "התחבר ל- Gmail";
            this.buttonGmailSIgnIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonGmailSIgnIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonGmailSIgnIn.UseVisualStyleBackColor = true;
            this.buttonGmailSIgnIn.Click += new System.EventHandler(this.buttonGmail_Click);
            // 
            // labelMailSettings1
            // 
            this.labelMailSettings1.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelMailSettings1.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelMailSettings1.Location = new System.Drawing.Point(324, 0);
            this.labelMailSettings1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMailSettings1.Name = "labelMailSettings1";
            this.labelMailSettings1.Size = new System.Drawing.Size(204, 114);
            this.labelMailSettings1.TabIndex = 3;
            this.labelMailSettings1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.textBoxStaticMail);
            this.panel6.Controls.Add(this.labelPermanentContact);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel6.Location = new System.Drawing.Point(52, 629);
            this.panel6.Margin = new System.Windows.Forms.Padding(2);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel6.Size = new System.Drawing.Size(528, 49);
            this.panel6.TabIndex = 24;
            // 
            // textBoxStaticMail
            // 
            this.textBoxStaticMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxStaticMail.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F);
            this.textBoxStaticMail.Location = new System.Drawing.Point(0, 8);
            this.textBoxStaticMail.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxStaticMail.Name = "textBoxStaticMail";
            this.textBoxStaticMail.Size = new System.Drawing.Size(324, 25);
            this.textBoxStaticMail.TabIndex = 25;
            this.textBoxStaticMail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxStaticMail_MouseClick);
            // 
            // labelPermanentContact
            // 
            this.labelPermanentContact.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelPermanentContact.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelPermanentContact.Location = new System.Drawing.Point(324, 8);
            this.labelPermanentContact.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPermanentContact.Name = "labelPermanentContact";
            this.labelPermanentContact.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelPermanentContact.Size = new System.Drawing.Size(204, 41);
            this.labelPermanentContact.TabIndex = 3;
            this.labelPermanentContact.Text = "איש קשר קבוע";
            this.labelPermanentContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxSupportSnifim
            // 
            this.checkBoxSupportSnifim.Dock = System.Windows.Forms.DockStyle.Right;
            this.checkBoxSupportSnifim.Font = new System.Drawing.Font("Microsoft New Tai Lue", 27F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.checkBoxSupportSnifim.Location = new System.Drawing.Point(291, 8);
            this.checkBoxSupportSnifim.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxSupportSnifim.Name = "checkBoxSupportSnifim";
            this.checkBoxSupportSnifim.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxSupportSnifim.Size = new System.Drawing.Size(30, 41);
            this.checkBoxSupportSnifim.TabIndex = 5;
            this.checkBoxSupportSnifim.UseVisualStyleBackColor = true;
            this.checkBoxSupportSnifim.CheckedChanged += new System.EventHandler(this.checkBoxSupportSnifim_CheckedChanged);
            // 
            // panelSnifim
            // 
            this.panelSnifim.Controls.Add(this.comboBoxSnifim);
            this.panelSnifim.Controls.Add(this.checkBoxSupportSnifim);
            this.panelSnifim.Controls.Add(this.labelSnifimSupport);
            this.panelSnifim.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSnifim.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelSnifim.Location = new System.Drawing.Point(52, 417);
            this.panelSnifim.Margin = new System.Windows.Forms.Padding(2);
            this.panelSnifim.Name = "panelSnifim";
            this.panelSnifim.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelSnifim.Size = new System.Drawing.Size(528, 49);
            this.panelSnifim.TabIndex = 26;
            this.panelSnifim.Visible = false;
            // 
            // comboBoxSnifim
            // 
            this.comboBoxSnifim.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBoxSnifim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSnifim.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxSnifim.FormattingEnabled = true;
            this.comboBoxSnifim.Location = new System.Drawing.Point(21, 8);
            this.comboBoxSnifim.Margin = new System.Windows.Forms.Padding(2, 7, 2, 1);
            this.comboBoxSnifim.Name = "comboBoxSnifim";
            this.comboBoxSnifim.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxSnifim.Size = new System.Drawing.Size(270, 25);
            this.comboBoxSnifim.TabIndex = 29;
            this.comboBoxSnifim.Visible = false;
            this.comboBoxSnifim.SelectedIndexChanged += new System.EventHandler(this.comboBoxSnifim_SelectedIndexChanged);
            // 
            // labelSnifimSupport
            // 
            this.labelSnifimSupport.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelSnifimSupport.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelSnifimSupport.Location = new System.Drawing.Point(321, 8);
            this.labelSnifimSupport.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSnifimSupport.Name = "labelSnifimSupport";
            this.labelSnifimSupport.Size = new System.Drawing.Size(207, 41);
            this.labelSnifimSupport.TabIndex = 6;
            this.labelSnifimSupport.Text = "תמיכה בסניפים";
            this.labelSnifimSupport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.comboBoxImagesOrder);
            this.panel9.Controls.Add(this.labelPhotosOrder);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel9.Location = new System.Drawing.Point(52, 221);
            this.panel9.Margin = new System.Windows.Forms.Padding(2);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel9.Size = new System.Drawing.Size(528, 49);
            this.panel9.TabIndex = 27;
            // 
            // comboBoxImagesOrder
            // 
            this.comboBoxImagesOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxImagesOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImagesOrder.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxImagesOrder.FormattingEnabled = true;
            this.comboBoxImagesOrder.Items.AddRange(new object[] {
            "מהישן לחדש",
            "מהחדש לישן"});
            this.comboBoxImagesOrder.Location = new System.Drawing.Point(0, 8);
            this.comboBoxImagesOrder.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxImagesOrder.Name = "comboBoxImagesOrder";
            this.comboBoxImagesOrder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxImagesOrder.Size = new System.Drawing.Size(324, 27);
            this.comboBoxImagesOrder.TabIndex = 3;
            this.comboBoxImagesOrder.SelectedIndexChanged += new System.EventHandler(this.comboBoxImagesOrder_SelectedIndexChanged);
            // 
            // labelPhotosOrder
            // 
            this.labelPhotosOrder.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelPhotosOrder.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelPhotosOrder.Location = new System.Drawing.Point(324, 8);
            this.labelPhotosOrder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPhotosOrder.Name = "labelPhotosOrder";
            this.labelPhotosOrder.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelPhotosOrder.Size = new System.Drawing.Size(204, 41);
            this.labelPhotosOrder.TabIndex = 2;
            this.labelPhotosOrder.Text = "סדר הצגת תמונות";
            this.labelPhotosOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.textBoxTempDir);
            this.panel10.Controls.Add(this.labelTempDirLocation);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel10.Location = new System.Drawing.Point(52, 270);
            this.panel10.Margin = new System.Windows.Forms.Padding(2);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel10.Size = new System.Drawing.Size(528, 49);
            this.panel10.TabIndex = 28;
            // 
            // textBoxTempDir
            // 
            this.textBoxTempDir.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxTempDir.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F);
            this.textBoxTempDir.Location = new System.Drawing.Point(0, 8);
            this.textBoxTempDir.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTempDir.Name = "textBoxTempDir";
            this.textBoxTempDir.Size = new System.Drawing.Size(324, 25);
            this.textBoxTempDir.TabIndex = 25;
            this.textBoxTempDir.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxTempDir_MouseClick);
            // 
            // labelTempDirLocation
            // 
            this.labelTempDirLocation.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelTempDirLocation.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelTempDirLocation.Location = new System.Drawing.Point(324, 8);
            this.labelTempDirLocation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTempDirLocation.Name = "labelTempDirLocation";
            this.labelTempDirLocation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelTempDirLocation.Size = new System.Drawing.Size(204, 41);
            this.labelTempDirLocation.TabIndex = 3;
            this.labelTempDirLocation.Text = "מיקום תיקייה זמנית";
            this.labelTempDirLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelLang
            // 
            this.panelLang.Controls.Add(this.comboBoxLanguage);
            this.panelLang.Controls.Add(this.labelLanguage);
            this.panelLang.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLang.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelLang.Location = new System.Drawing.Point(52, 758);
            this.panelLang.Margin = new System.Windows.Forms.Padding(2);
            this.panelLang.Name = "panelLang";
            this.panelLang.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panelLang.Size = new System.Drawing.Size(528, 49);
            this.panelLang.TabIndex = 29;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(0, 8);
            this.comboBoxLanguage.Margin = new System.Windows.Forms.Padding(2);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.comboBoxLanguage.Size = new System.Drawing.Size(324, 27);
            this.comboBoxLanguage.TabIndex = 3;
            this.comboBoxLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguage_SelectedIndexChanged);
            // 
            // labelLanguage
            // 
            this.labelLanguage.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelLanguage.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelLanguage.Location = new System.Drawing.Point(324, 8);
            this.labelLanguage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelLanguage.Size = new System.Drawing.Size(204, 41);
            this.labelLanguage.TabIndex = 2;
            this.labelLanguage.Text = "שפה";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1CarsPool
            // 
            this.panel1CarsPool.Controls.Add(this.labelCarPool);
            this.panel1CarsPool.Controls.Add(this.checkBoxCarPool);
            this.panel1CarsPool.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1CarsPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel1CarsPool.Location = new System.Drawing.Point(52, 463);
            this.panel1CarsPool.Margin = new System.Windows.Forms.Padding(2);
            this.panel1CarsPool.Name = "panel1CarsPool";
            this.panel1CarsPool.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel1CarsPool.Size = new System.Drawing.Size(528, 46);
            this.panel1CarsPool.TabIndex = 30;
            this.panel1CarsPool.Visible = false;
            // 
            // labelCarPool
            // 
            this.labelCarPool.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelCarPool.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelCarPool.Location = new System.Drawing.Point(341, 8);
            this.labelCarPool.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCarPool.Name = "labelCarPool";
            this.labelCarPool.Size = new System.Drawing.Size(187, 38);
            this.labelCarPool.TabIndex = 6;
            this.labelCarPool.Text = "תמיכה ברכב חלופי";
            this.labelCarPool.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxCarPool
            // 
            this.checkBoxCarPool.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxCarPool.Font = new System.Drawing.Font("Microsoft New Tai Lue", 27F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.checkBoxCarPool.Location = new System.Drawing.Point(0, 8);
            this.checkBoxCarPool.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxCarPool.Name = "checkBoxCarPool";
            this.checkBoxCarPool.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxCarPool.Size = new System.Drawing.Size(320, 38);
            this.checkBoxCarPool.TabIndex = 5;
            this.checkBoxCarPool.UseVisualStyleBackColor = true;
            this.checkBoxCarPool.CheckedChanged += new System.EventHandler(this.checkBoxCarPool_CheckedChanged);
            // 
            // panel16
            // 
            this.panel16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel16.Controls.Add(this.textBoxMailSignature);
            this.panel16.Controls.Add(this.labelMailSignuture);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel16.Location = new System.Drawing.Point(52, 678);
            this.panel16.Margin = new System.Windows.Forms.Padding(2);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel16.Size = new System.Drawing.Size(528, 80);
            this.panel16.TabIndex = 31;
            // 
            // textBoxMailSignature
            // 
            this.textBoxMailSignature.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxMailSignature.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F);
            this.textBoxMailSignature.Location = new System.Drawing.Point(0, 8);
            this.textBoxMailSignature.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxMailSignature.Multiline = true;
            this.textBoxMailSignature.Name = "textBoxMailSignature";
            this.textBoxMailSignature.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBoxMailSignature.Size = new System.Drawing.Size(320, 70);
            this.textBoxMailSignature.TabIndex = 25;
            this.textBoxMailSignature.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxMailSignuture_MouseClick);
            this.textBoxMailSignature.MouseCaptureChanged += new System.EventHandler(this.textBoxMailSignature_MouseCaptureChanged);
            // 
            // labelMailSignuture
            // 
            this.labelMailSignuture.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelMailSignuture.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelMailSignuture.Location = new System.Drawing.Point(320, 8);
            this.labelMailSignuture.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelMailSignuture.Name = "labelMailSignuture";
            this.labelMailSignuture.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.labelMailSignuture.Size = new System.Drawing.Size(204, 68);
            this.labelMailSignuture.TabIndex = 3;
            this.labelMailSignuture.Text = "חתימת מייל";
            this.labelMailSignuture.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.labelTempSubDir);
            this.panel7.Controls.Add(this.checkBoxSubTempDir);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panel7.Location = new System.Drawing.Point(52, 319);
            this.panel7.Margin = new System.Windows.Forms.Padding(2);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.panel7.Size = new System.Drawing.Size(528, 49);
            this.panel7.TabIndex = 32;
            // 
            // labelTempSubDir
            // 
            this.labelTempSubDir.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelTempSubDir.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelTempSubDir.Location = new System.Drawing.Point(324, 8);
            this.labelTempSubDir.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTempSubDir.Name = "labelTempSubDir";
            this.labelTempSubDir.Size = new System.Drawing.Size(204, 41);
            this.labelTempSubDir.TabIndex = 6;
            this.labelTempSubDir.Text = " תתי תיקיות זמניות";
            this.labelTempSubDir.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxSubTempDir
            // 
            this.checkBoxSubTempDir.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxSubTempDir.Font = new System.Drawing.Font("Microsoft New Tai Lue", 27F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.checkBoxSubTempDir.Location = new System.Drawing.Point(0, 8);
            this.checkBoxSubTempDir.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxSubTempDir.Name = "checkBoxSubTempDir";
            this.checkBoxSubTempDir.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkBoxSubTempDir.Size = new System.Drawing.Size(320, 41);
            this.checkBoxSubTempDir.TabIndex = 5;
            this.checkBoxSubTempDir.UseVisualStyleBackColor = true;
            this.checkBoxSubTempDir.CheckedChanged += new System.EventHandler(this.checkBoxSubTempDir_CheckedChanged);
            // 
            // panelSuppliers
            // 
            this.panelSuppliers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelSuppliers.Controls.Add(this.panel18);
            this.panelSuppliers.Controls.Add(this.labelTendersSettings);
            this.panelSuppliers.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSuppliers.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelSuppliers.Location = new System.Drawing.Point(52, 807);
            this.panelSuppliers.Margin = new System.Windows.Forms.Padding(2);
            this.panelSuppliers.Name = "panelSuppliers";
            this.panelSuppliers.Size = new System.Drawing.Size(528, 114);
            this.panelSuppliers.TabIndex = 33;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.textBoxTenderValidityHours);
            this.panel18.Controls.Add(this.labelTendersPeriod);
            this.panel18.Controls.Add(this.buttonWorkingHours);
            this.panel18.Controls.Add(this.buttonSuppliersList);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel18.Location = new System.Drawing.Point(0, 0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(320, 110);
            this.panel18.TabIndex = 22;
            // 
            // textBoxTenderValidityHours
            // 
            this.textBoxTenderValidityHours.Font = new System.Drawing.Font("Microsoft New Tai Lue", 10.2F);
            this.textBoxTenderValidityHours.Location = new System.Drawing.Point(78, 83);
            this.textBoxTenderValidityHours.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTenderValidityHours.Name = "textBoxTenderValidityHours";
            this.textBoxTenderValidityHours.Size = new System.Drawing.Size(75, 25);
            this.textBoxTenderValidityHours.TabIndex = 26;
            this.textBoxTenderValidityHours.TextChanged += new System.EventHandler(this.textBoxTenderValidityHours_TextChanged);
            this.textBoxTenderValidityHours.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTenderValidityHours_KeyPress);
            // 
            // labelTendersPeriod
            // 
            this.labelTendersPeriod.Font = new System.Drawing.Font("Microsoft New Tai Lue", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTendersPeriod.Location = new System.Drawing.Point(158, 79);
            this.labelTendersPeriod.Name = "labelTendersPeriod";
            this.labelTendersPeriod.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelTendersPeriod.Size = new System.Drawing.Size(159, 33);
            this.labelTendersPeriod.TabIndex = 23;
            this.labelTendersPeriod.Text = "Tender's period ";
            this.labelTendersPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonWorkingHours
            // 
            this.buttonWorkingHours.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWorkingHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.buttonWorkingHours.Image = global::QuaraNor.Properties.Resources.working_hours;
            this.buttonWorkingHours.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonWorkingHours.Location = new System.Drawing.Point(4, 44);
            this.buttonWorkingHours.Margin = new System.Windows.Forms.Padding(2);
            this.buttonWorkingHours.Name = "buttonWorkingHours";
            this.buttonWorkingHours.Size = new System.Drawing.Size(314, 29);
            this.buttonWorkingHours.TabIndex = 22;
            this.buttonWorkingHours.Text = "Working Hours";
            this.buttonWorkingHours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonWorkingHours.UseVisualStyleBackColor = true;
            this.buttonWorkingHours.Click += new System.EventHandler(this.buttonWorkingHours_Click);
            // 
            // buttonSuppliersList
            // 
            this.buttonSuppliersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSuppliersList.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.buttonSuppliersList.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuppliersList.Image")));
            this.buttonSuppliersList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSuppliersList.Location = new System.Drawing.Point(4, 8);
            this.buttonSuppliersList.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSuppliersList.Name = "buttonSuppliersList";
            this.buttonSuppliersList.Size = new System.Drawing.Size(314, 28);
            this.buttonSuppliersList.TabIndex = 21;
            this.buttonSuppliersList.Text = "SuppliersList";
            this.buttonSuppliersList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSuppliersList.UseVisualStyleBackColor = true;
            this.buttonSuppliersList.Click += new System.EventHandler(this.buttonSuppliersList_Click);
            // 
            // labelTendersSettings
            // 
            this.labelTendersSettings.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelTendersSettings.Font = new System.Drawing.Font("Microsoft New Tai Lue", 13F, System.Drawing.FontStyle.Bold);
            this.labelTendersSettings.Location = new System.Drawing.Point(320, 0);
            this.labelTendersSettings.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTendersSettings.Name = "labelTendersSettings";
            this.labelTendersSettings.Size = new System.Drawing.Size(204, 110);
            this.labelTendersSettings.TabIndex = 3;
            this.labelTendersSettings.Text = "Tenders settings";
            this.labelTendersSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(626, 957);
            this.Controls.Add(this.panelSuppliers);
            this.Controls.Add(this.panelLang);
            this.Controls.Add(this.panel16);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelSnifim);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelUpperBar);
            this.Controls.Add(this.panel8);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.panelUpperBar.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelMailButtons.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panelSnifim.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panelLang.ResumeLayout(false);
            this.panel1CarsPool.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panelSuppliers.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
