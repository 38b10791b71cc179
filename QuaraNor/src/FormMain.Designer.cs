namespace QuaraNor
{
    partial class FormMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.labelPercentage = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelLoading = new System.Windows.Forms.Label();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.buttonLogout = new System.Windows.Forms.Button();
            this.buttonAddUser = new System.Windows.Forms.Button();
            this.buttonCheckUpdates = new System.Windows.Forms.Button();
            this.labelVersion = new System.Windows.Forms.Label();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonRemoteDesktop = new System.Windows.Forms.Button();
            this.buttonCloudSearch = new System.Windows.Forms.Button();
            this.buttonSupport = new System.Windows.Forms.Button();
            this.labelEmail = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelDesktopPane = new System.Windows.Forms.Panel();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelTabs = new System.Windows.Forms.Panel();
            this.panelCarPoolTab = new System.Windows.Forms.Panel();
            this.tabCarPool = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.panelAccidentTab = new System.Windows.Forms.Panel();
            this.tabAccidents = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panelCaptureBeforeTab = new System.Windows.Forms.Panel();
            this.tabCaptureBefore = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelAvodaTab = new System.Windows.Forms.Panel();
            this.tabMekhona2ot = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonCreateNew = new System.Windows.Forms.Button();
            this.buttonThird = new System.Windows.Forms.Button();
            this.buttonSearchAccident = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.backgroundMailSender = new System.ComponentModel.BackgroundWorker();
            this.panelMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelDesktopPane.SuspendLayout();
            this.panelContainer.SuspendLayout();
            this.panelTabs.SuspendLayout();
            this.panelCarPoolTab.SuspendLayout();
            this.panelAccidentTab.SuspendLayout();
            this.panelCaptureBeforeTab.SuspendLayout();
            this.panelAvodaTab.SuspendLayout();
            this.panelUpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPercentage
            // 
            this.labelPercentage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelPercentage.Location = new System.Drawing.Point(169, 461);
            this.labelPercentage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPercentage.Name = "labelPercentage";
            this.labelPercentage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelPercentage.Size = new System.Drawing.Size(309, 28);
            this.labelPercentage.TabIndex = 28;
            this.labelPercentage.Text = "0";
            this.labelPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPercentage.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.progressBar1.Location = new System.Drawing.Point(169, 417);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(309, 42);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 27;
            this.progressBar1.Value = 1;
            this.progressBar1.Visible = false;
            // 
            // labelLoading
            // 
            this.labelLoading.Font = new System.Drawing.Font("Microsoft New Tai Lue", 17F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelLoading.Location = new System.Drawing.Point(173, 370);
            this.labelLoading.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(309, 45);
            this.labelLoading.TabIndex = 26;
            this.labelLoading.Text = "Please wait ... Syncing changes";
            this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLoading.Visible = false;
            // 
            // panelMenu
            // 
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(76, 176, 80);
            this.panelMenu.Controls.Add(this.buttonLogout);
            this.panelMenu.Controls.Add(this.buttonAddUser);
            this.panelMenu.Controls.Add(this.buttonCheckUpdates);
            this.panelMenu.Controls.Add(this.labelVersion);
            this.panelMenu.Controls.Add(this.buttonSettings);
            this.panelMenu.Controls.Add(this.buttonRemoteDesktop);
            this.panelMenu.Controls.Add(this.buttonCloudSearch);
            this.panelMenu.Controls.Add(this.buttonSupport);
            this.panelMenu.Controls.Add(this.labelEmail);
            this.panelMenu.Controls.Add(this.panel1);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMenu.Location = new System.Drawing.Point(624, 39);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelMenu.Size = new System.Drawing.Size(219, 600);
            this.panelMenu.TabIndex = 32;
            // 
            // buttonLogout
            // 
            this.buttonLogout.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonLogout.FlatAppearance.BorderSize = 0;
            this.buttonLogout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLogout.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonLogout.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonLogout.Image = ((System.Drawing.Image)(resources.GetObject("buttonLogout.Image")));
            this.buttonLogout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLogout.Location = new System.Drawing.Point(0, 311);
            this.buttonLogout.Name = "buttonLogout";
            this.buttonLogout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonLogout.Size = new System.Drawing.Size(219, 40);
            this.buttonLogout.TabIndex = 36;
            this.buttonLogout.Text = "LogOut";
            this.buttonLogout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonLogout.UseVisualStyleBackColor = true;
            this.buttonLogout.Click += new System.EventHandler(this.buttonLogout_Click);
            // 
            // buttonAddUser
            // 
            this.buttonAddUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonAddUser.FlatAppearance.BorderSize = 0;
            this.buttonAddUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonAddUser.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonAddUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddUser.Image")));
            this.buttonAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddUser.Location = new System.Drawing.Point(0, 271);
            this.buttonAddUser.Name = "buttonAddUser";
            this.buttonAddUser.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonAddUser.Size = new System.Drawing.Size(219, 40);
            this.buttonAddUser.TabIndex = 44;
            this.buttonAddUser.Text = "Add User";
            this.buttonAddUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddUser.UseVisualStyleBackColor = true;
            this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
            // 
            // buttonCheckUpdates
            // 
            this.buttonCheckUpdates.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonCheckUpdates.FlatAppearance.BorderSize = 0;
            this.buttonCheckUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheckUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonCheckUpdates.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonCheckUpdates.Image = ((System.Drawing.Image)(resources.GetObject("buttonCheckUpdates.Image")));
            this.buttonCheckUpdates.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCheckUpdates.Location = new System.Drawing.Point(0, 231);
            this.buttonCheckUpdates.Name = "buttonCheckUpdates";
            this.buttonCheckUpdates.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonCheckUpdates.Size = new System.Drawing.Size(219, 40);
            this.buttonCheckUpdates.TabIndex = 46;
            this.buttonCheckUpdates.Text = "Check For Updates";
            this.buttonCheckUpdates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCheckUpdates.UseVisualStyleBackColor = true;
            this.buttonCheckUpdates.Click += new System.EventHandler(this.buttonCheckUpdates_ClickAsync);
            // 
            // labelVersion
            // 
            this.labelVersion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.labelVersion.ForeColor = System.Drawing.SystemColors.Window;
            this.labelVersion.Location = new System.Drawing.Point(0, 531);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(219, 44);
            this.labelVersion.TabIndex = 33;
            this.labelVersion.Text = "Version";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // buttonSettings
            // 
            this.buttonSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSettings.FlatAppearance.BorderSize = 0;
            this.buttonSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonSettings.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonSettings.Image = ((System.Drawing.Image)(resources.GetObject("buttonSettings.Image")));
            this.buttonSettings.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSettings.Location = new System.Drawing.Point(0, 191);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonSettings.Size = new System.Drawing.Size(219, 40);
            this.buttonSettings.TabIndex = 42;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonRemoteDesktop
            // 
            this.buttonRemoteDesktop.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonRemoteDesktop.FlatAppearance.BorderSize = 0;
            this.buttonRemoteDesktop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemoteDesktop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonRemoteDesktop.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonRemoteDesktop.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoteDesktop.Image")));
            this.buttonRemoteDesktop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRemoteDesktop.Location = new System.Drawing.Point(0, 151);
            this.buttonRemoteDesktop.Name = "buttonRemoteDesktop";
            this.buttonRemoteDesktop.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonRemoteDesktop.Size = new System.Drawing.Size(219, 40);
            this.buttonRemoteDesktop.TabIndex = 39;
            this.buttonRemoteDesktop.Text = "Remote Desk";
            this.buttonRemoteDesktop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRemoteDesktop.UseVisualStyleBackColor = true;
            this.buttonRemoteDesktop.Click += new System.EventHandler(this.buttonRemoteDesktop_Click);
            // 
            // buttonCloudSearch
            // 
            this.buttonCloudSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonCloudSearch.FlatAppearance.BorderSize = 0;
            this.buttonCloudSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCloudSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonCloudSearch.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonCloudSearch.Image = ((System.Drawing.Image)(resources.GetObject("buttonCloudSearch.Image")));
            this.buttonCloudSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCloudSearch.Location = new System.Drawing.Point(0, 111);
            this.buttonCloudSearch.Name = "buttonCloudSearch";
            this.buttonCloudSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonCloudSearch.Size = new System.Drawing.Size(219, 40);
            this.buttonCloudSearch.TabIndex = 38;
            this.buttonCloudSearch.Text = "Cloud Search";
            this.buttonCloudSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCloudSearch.UseVisualStyleBackColor = true;
            this.buttonCloudSearch.Click += new System.EventHandler(this.buttonCloudSearch_Click);
            // 
            // buttonSupport
            // 
            this.buttonSupport.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonSupport.FlatAppearance.BorderSize = 0;
            this.buttonSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.buttonSupport.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonSupport.Image = ((System.Drawing.Image)(resources.GetObject("buttonSupport.Image")));
            this.buttonSupport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSupport.Location = new System.Drawing.Point(0, 71);
            this.buttonSupport.Name = "buttonSupport";
            this.buttonSupport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonSupport.Size = new System.Drawing.Size(219, 40);
            this.buttonSupport.TabIndex = 37;
            this.buttonSupport.Text = "Support";
            this.buttonSupport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSupport.UseVisualStyleBackColor = true;
            this.buttonSupport.Click += new System.EventHandler(this.buttonSupport_Click);
            // 
            // labelEmail
            // 
            this.labelEmail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelEmail.ForeColor = System.Drawing.Color.Lavender;
            this.labelEmail.Location = new System.Drawing.Point(0, 575);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(219, 25);
            this.labelEmail.TabIndex = 43;
            this.labelEmail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxLogo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(219, 71);
            this.panel1.TabIndex = 45;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
            this.pictureBoxLogo.Location = new System.Drawing.Point(12, -15);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(182, 107);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLogo.TabIndex = 35;
            this.pictureBoxLogo.TabStop = false;
            this.pictureBoxLogo.DoubleClick += new System.EventHandler(this.pictureBoxLogo_DoubleClick);
            // 
            // panelDesktopPane
            // 
            this.panelDesktopPane.Controls.Add(this.panelContainer);
            this.panelDesktopPane.Controls.Add(this.labelPercentage);
            this.panelDesktopPane.Controls.Add(this.progressBar1);
            this.panelDesktopPane.Controls.Add(this.labelLoading);
            this.panelDesktopPane.Controls.Add(this.panelTitle);
            this.panelDesktopPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDesktopPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelDesktopPane.Location = new System.Drawing.Point(0, 39);
            this.panelDesktopPane.Name = "panelDesktopPane";
            this.panelDesktopPane.Size = new System.Drawing.Size(624, 600);
            this.panelDesktopPane.TabIndex = 33;
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.panelTabs);
            this.panelContainer.Controls.Add(this.buttonCreateNew);
            this.panelContainer.Controls.Add(this.buttonThird);
            this.panelContainer.Controls.Add(this.buttonSearchAccident);
            this.panelContainer.Location = new System.Drawing.Point(0, 49);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(628, 310);
            this.panelContainer.TabIndex = 40;
            // 
            // panelTabs
            // 
            this.panelTabs.Controls.Add(this.panelCarPoolTab);
            this.panelTabs.Controls.Add(this.panelAccidentTab);
            this.panelTabs.Controls.Add(this.panelCaptureBeforeTab);
            this.panelTabs.Controls.Add(this.panelAvodaTab);
            this.panelTabs.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTabs.Location = new System.Drawing.Point(0, 0);
            this.panelTabs.Name = "panelTabs";
            this.panelTabs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelTabs.Size = new System.Drawing.Size(628, 49);
            this.panelTabs.TabIndex = 42;
            // 
            // panelCarPoolTab
            // 
            this.panelCarPoolTab.Controls.Add(this.tabCarPool);
            this.panelCarPoolTab.Controls.Add(this.label6);
            this.panelCarPoolTab.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCarPoolTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.panelCarPoolTab.Location = new System.Drawing.Point(-24, 0);
            this.panelCarPoolTab.Name = "panelCarPoolTab";
            this.panelCarPoolTab.Size = new System.Drawing.Size(163, 49);
            this.panelCarPoolTab.TabIndex = 45;
            // 
            // tabCarPool
            // 
            this.tabCarPool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCarPool.FlatAppearance.BorderSize = 0;
            this.tabCarPool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tabCarPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.tabCarPool.Location = new System.Drawing.Point(0, 0);
            this.tabCarPool.Name = "tabCarPool";
            this.tabCarPool.Size = new System.Drawing.Size(163, 46);
            this.tabCarPool.TabIndex = 41;
            this.tabCarPool.Text = "Replacement Cars";
            this.tabCarPool.UseVisualStyleBackColor = true;
            this.tabCarPool.Click += new System.EventHandler(this.tabCarPool_Click);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(50, 50, 75);
            this.label6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label6.Location = new System.Drawing.Point(0, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(163, 3);
            this.label6.TabIndex = 0;
            // 
            // panelAccidentTab
            // 
            this.panelAccidentTab.Controls.Add(this.tabAccidents);
            this.panelAccidentTab.Controls.Add(this.label5);
            this.panelAccidentTab.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAccidentTab.Location = new System.Drawing.Point(139, 0);
            this.panelAccidentTab.Name = "panelAccidentTab";
            this.panelAccidentTab.Size = new System.Drawing.Size(163, 49);
            this.panelAccidentTab.TabIndex = 44;
            // 
            // tabAccidents
            // 
            this.tabAccidents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabAccidents.FlatAppearance.BorderSize = 0;
            this.tabAccidents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tabAccidents.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabAccidents.Location = new System.Drawing.Point(0, 0);
            this.tabAccidents.Name = "tabAccidents";
            this.tabAccidents.Size = new System.Drawing.Size(163, 46);
            this.tabAccidents.TabIndex = 41;
            this.tabAccidents.Text = "Accidents";
            this.tabAccidents.UseVisualStyleBackColor = true;
            this.tabAccidents.Click += new System.EventHandler(this.tabAccidents_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(50, 50, 75);
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Location = new System.Drawing.Point(0, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(163, 3);
            this.label5.TabIndex = 0;
            // 
            // panelCaptureBeforeTab
            // 
            this.panelCaptureBeforeTab.Controls.Add(this.tabCaptureBefore);
            this.panelCaptureBeforeTab.Controls.Add(this.label4);
            this.panelCaptureBeforeTab.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelCaptureBeforeTab.Location = new System.Drawing.Point(302, 0);
            this.panelCaptureBeforeTab.Name = "panelCaptureBeforeTab";
            this.panelCaptureBeforeTab.Size = new System.Drawing.Size(163, 49);
            this.panelCaptureBeforeTab.TabIndex = 43;
            // 
            // tabCaptureBefore
            // 
            this.tabCaptureBefore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCaptureBefore.FlatAppearance.BorderSize = 0;
            this.tabCaptureBefore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tabCaptureBefore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCaptureBefore.Location = new System.Drawing.Point(0, 0);
            this.tabCaptureBefore.Name = "tabCaptureBefore";
            this.tabCaptureBefore.Size = new System.Drawing.Size(163, 46);
            this.tabCaptureBefore.TabIndex = 41;
            this.tabCaptureBefore.Text = "Capture before";
            this.tabCaptureBefore.UseVisualStyleBackColor = true;
            this.tabCaptureBefore.Click += new System.EventHandler(this.tabCaptureBefore_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(50, 50, 75);
            this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label4.Location = new System.Drawing.Point(0, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 3);
            this.label4.TabIndex = 0;
            // 
            // panelAvodaTab
            // 
            this.panelAvodaTab.Controls.Add(this.tabMekhona2ot);
            this.panelAvodaTab.Controls.Add(this.label3);
            this.panelAvodaTab.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAvodaTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelAvodaTab.Location = new System.Drawing.Point(465, 0);
            this.panelAvodaTab.Name = "panelAvodaTab";
            this.panelAvodaTab.Size = new System.Drawing.Size(163, 49);
            this.panelAvodaTab.TabIndex = 42;
            // 
            // tabMekhona2ot
            // 
            this.tabMekhona2ot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMekhona2ot.FlatAppearance.BorderSize = 0;
            this.tabMekhona2ot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tabMekhona2ot.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMekhona2ot.Location = new System.Drawing.Point(0, 0);
            this.tabMekhona2ot.Name = "tabMekhona2ot";
            this.tabMekhona2ot.Size = new System.Drawing.Size(163, 46);
            this.tabMekhona2ot.TabIndex = 41;
            this.tabMekhona2ot.Text = "Warranty Jobs";
            this.tabMekhona2ot.UseVisualStyleBackColor = true;
            this.tabMekhona2ot.Click += new System.EventHandler(this.tabMekhona2ot_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(50, 50, 75);
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Location = new System.Drawing.Point(0, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 3);
            this.label3.TabIndex = 0;
            // 
            // buttonCreateNew
            // 
            this.buttonCreateNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCreateNew.Font = new System.Drawing.Font("Modern No. 20", 23.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCreateNew.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonCreateNew.Image = ((System.Drawing.Image)(resources.GetObject("buttonCreateNew.Image")));
            this.buttonCreateNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCreateNew.Location = new System.Drawing.Point(150, 79);
            this.buttonCreateNew.Name = "buttonCreateNew";
            this.buttonCreateNew.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonCreateNew.Size = new System.Drawing.Size(341, 63);
            this.buttonCreateNew.TabIndex = 37;
            this.buttonCreateNew.Text = "New Accident";
            this.buttonCreateNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCreateNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonCreateNew.UseVisualStyleBackColor = true;
            this.buttonCreateNew.Click += new System.EventHandler(this.buttonCreateNew_Click);
            // 
            // buttonThird
            // 
            this.buttonThird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonThird.Font = new System.Drawing.Font("Modern No. 20", 23.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonThird.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonThird.Image = ((System.Drawing.Image)(resources.GetObject("buttonThird.Image")));
            this.buttonThird.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonThird.Location = new System.Drawing.Point(150, 217);
            this.buttonThird.Name = "buttonThird";
            this.buttonThird.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonThird.Size = new System.Drawing.Size(341, 63);
            this.buttonThird.TabIndex = 39;
            this.buttonThird.Text = "Contacts";
            this.buttonThird.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonThird.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonThird.UseVisualStyleBackColor = true;
            this.buttonThird.Click += new System.EventHandler(this.buttonContacts_Click);
            // 
            // buttonSearchAccident
            // 
            this.buttonSearchAccident.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearchAccident.Font = new System.Drawing.Font("Modern No. 20", 23.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSearchAccident.ForeColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.buttonSearchAccident.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearchAccident.Image")));
            this.buttonSearchAccident.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSearchAccident.Location = new System.Drawing.Point(150, 148);
            this.buttonSearchAccident.Name = "buttonSearchAccident";
            this.buttonSearchAccident.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonSearchAccident.Size = new System.Drawing.Size(341, 63);
            this.buttonSearchAccident.TabIndex = 38;
            this.buttonSearchAccident.Text = "Search Accident";
            this.buttonSearchAccident.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSearchAccident.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonSearchAccident.UseVisualStyleBackColor = true;
            this.buttonSearchAccident.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(624, 49);
            this.panelTitle.TabIndex = 41;
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(76, 150, 80);
            this.panelUpper.Controls.Add(this.pictureBoxMinimize);
            this.panelUpper.Controls.Add(this.closeButton);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(843, 39);
            this.panelUpper.TabIndex = 34;
            this.panelUpper.Paint += new System.Windows.Forms.PaintEventHandler(this.panelUpper_Paint);
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.BackColor = System.Drawing.Color.FromArgb(76, 150, 80);
            this.pictureBoxMinimize.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMinimize.Image")));
            this.pictureBoxMinimize.Location = new System.Drawing.Point(754, -3);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBoxMinimize.Size = new System.Drawing.Size(47, 47);
            this.pictureBoxMinimize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMinimize.TabIndex = 37;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.Click += new System.EventHandler(this.pictureBoxMinimize_Click);
            this.pictureBoxMinimize.MouseEnter += new System.EventHandler(this.pictureBoxMinimize_MouseEnter);
            this.pictureBoxMinimize.MouseLeave += new System.EventHandler(this.pictureBoxMinimize_MouseLeave);
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.FromArgb(76, 150, 80);
            this.closeButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.Location = new System.Drawing.Point(793, -5);
            this.closeButton.Name = "closeButton";
            this.closeButton.Padding = new System.Windows.Forms.Padding(5);
            this.closeButton.Size = new System.Drawing.Size(54, 50);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeButton.TabIndex = 36;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            this.closeButton.MouseEnter += new System.EventHandler(this.closeButton_MouseEnter);
            this.closeButton.MouseLeave += new System.EventHandler(this.closeButton_MouseLeave);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(843, 639);
            this.Controls.Add(this.panelDesktopPane);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.panelUpper);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ניהול תמונות  ";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseClick);
            this.panelMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelDesktopPane.ResumeLayout(false);
            this.panelContainer.ResumeLayout(false);
            this.panelTabs.ResumeLayout(false);
            this.panelCarPoolTab.ResumeLayout(false);
            this.panelAccidentTab.ResumeLayout(false);
            this.panelCaptureBeforeTab.ResumeLayout(false);
            this.panelAvodaTab.ResumeLayout(false);
            this.panelUpper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelPercentage;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelLoading;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button buttonRemoteDesktop;
        private System.Windows.Forms.Button buttonCloudSearch;
        private System.Windows.Forms.Button buttonSupport;
        private System.Windows.Forms.Button buttonLogout;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Panel panelDesktopPane;
        private System.Windows.Forms.Button buttonSearchAccident;
        private System.Windows.Forms.Button buttonCreateNew;
        private System.Windows.Forms.Button buttonThird;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Button buttonAddUser;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox closeButton;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Button buttonCheckUpdates;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelTabs;
        private System.Windows.Forms.Panel panelCarPoolTab;
        private System.Windows.Forms.Button tabCarPool;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelAccidentTab;
        private System.Windows.Forms.Button tabAccidents;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelCaptureBeforeTab;
        private System.Windows.Forms.Button tabCaptureBefore;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelAvodaTab;
        private System.Windows.Forms.Button tabMekhona2ot;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.BackgroundWorker backgroundMailSender;
        private System.Windows.Forms.PictureBox pictureBoxMinimize;
    }
}
