#region

using Google.Cloud.Firestore;
using Google.Cloud.Storage.V1;
using Google.Protobuf;
using MediaToolkit;
using MediaToolkit.Model;
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

#endregion
#nullable enable
namespace QuaraNor
{
	public partial class AccidentsDetailsForm : Form
	{
		/// <summary>
		/// Layout stays suspended until every control is added; docked children are laid out
		/// last-added first, so reordering the adds changes which one claims an edge.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccidentsDetailsForm));
			this.itemsList = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.labelTotalPhotos = new System.Windows.Forms.Label();
			this.labelPlateNum = new System.Windows.Forms.Label();
			this.labelCustomerName = new System.Windows.Forms.Label();
			this.labelCarMF = new System.Windows.Forms.Label();
			this.labelRepType = new System.Windows.Forms.Label();
			this.labelInsCom = new System.Windows.Forms.Label();
			this.labelInsAgent = new System.Windows.Forms.Label();
			this.textBoxPlateNum = new System.Windows.Forms.TextBox();
			this.textBoxCustomerName = new System.Windows.Forms.TextBox();
			this.textBoxCarMF = new System.Windows.Forms.TextBox();
			this.textBoxInsCompany = new System.Windows.Forms.TextBox();
			this.textBoxInsAgent = new System.Windows.Forms.TextBox();
			this.comboBoxRepKind = new System.Windows.Forms.ComboBox();
			this.labelAdjuster = new System.Windows.Forms.Label();
			this.textBoxAdjusterName = new System.Windows.Forms.TextBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.labelCheckingNewImgaes = new System.Windows.Forms.Label();
			this.labelMfYear = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonDiscard = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.labelphoneNum = new System.Windows.Forms.Label();
			this.labelchassisNum = new System.Windows.Forms.Label();
			this.textBoxMfYear = new System.Windows.Forms.TextBox();
			this.labelKM = new System.Windows.Forms.Label();
			this.textBoxPhoneNum = new System.Windows.Forms.TextBox();
			this.textBoxChassisNum = new System.Windows.Forms.TextBox();
			this.textBoxKM = new System.Windows.Forms.TextBox();
			this.labelcheckupLocation = new System.Windows.Forms.Label();
			this.textBoxCheckupLocation = new System.Windows.Forms.TextBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.textBoxNotes = new System.Windows.Forms.TextBox();
			this.panelStatus = new System.Windows.Forms.Panel();
			this.panelAccStatus = new System.Windows.Forms.Panel();
			this.labelSwitchProgress = new System.Windows.Forms.Label();
			this.textBoxAccidentStatus = new System.Windows.Forms.TextBox();
			this.labelStatus = new System.Windows.Forms.Label();
			this.groupBoxDetails = new System.Windows.Forms.GroupBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panelSentPhotos = new System.Windows.Forms.Panel();
			this.labelPhotosSentCnt = new System.Windows.Forms.Label();
			this.labelSentItemsCount = new System.Windows.Forms.Label();
			this.panelReplacementCar = new System.Windows.Forms.Panel();
			this.labelReplacementCarInfo = new System.Windows.Forms.Label();
			this.labelReplacementCar = new System.Windows.Forms.Label();
			this.pictureBoxShowReplacementCar = new System.Windows.Forms.PictureBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelSnif = new System.Windows.Forms.Panel();
			this.comboBoxSnif = new System.Windows.Forms.ComboBox();
			this.labelSnif = new System.Windows.Forms.Label();
			this.panelPlateNum = new System.Windows.Forms.Panel();
			this.panelTicketNum = new System.Windows.Forms.Panel();
			this.textBoxTicketNum = new System.Windows.Forms.TextBox();
			this.labelTicket = new System.Windows.Forms.Label();
			this.panelAccDate = new System.Windows.Forms.Panel();
			this.textAccDate = new System.Windows.Forms.TextBox();
			this.pictureBoxDeleteAccDate = new System.Windows.Forms.PictureBox();
			this.labelAccDate = new System.Windows.Forms.Label();
			this.panelCheckDate = new System.Windows.Forms.Panel();
			this.textCheckDate = new System.Windows.Forms.TextBox();
			this.pictureBoxDeleteCheckDate = new System.Windows.Forms.PictureBox();
			this.labelcheckupDate = new System.Windows.Forms.Label();
			this.panelPurchaseDate = new System.Windows.Forms.Panel();
			this.textPurchaseDate = new System.Windows.Forms.TextBox();
			this.pictureBoxDeletePurchaseDate = new System.Windows.Forms.PictureBox();
			this.labelPurchaseDate = new System.Windows.Forms.Label();
			this.panelCustomerName = new System.Windows.Forms.Panel();
			this.panelMail = new System.Windows.Forms.Panel();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.panelCarMF = new System.Windows.Forms.Panel();
			this.panelCarColor = new System.Windows.Forms.Panel();
			this.textBoxCarColor = new System.Windows.Forms.TextBox();
			this.labelCarColor = new System.Windows.Forms.Label();
			this.panelPhoneNum = new System.Windows.Forms.Panel();
			this.panelRepType = new System.Windows.Forms.Panel();
			this.panelThirdPartyInsurance = new System.Windows.Forms.Panel();
			this.textBoxThirdPartyInsurance = new System.Windows.Forms.TextBox();
			this.labelThirdPartyInsurance = new System.Windows.Forms.Label();
			this.panelThirdPartyCustomer = new System.Windows.Forms.Panel();
			this.textBoxThirdPartyCustomer = new System.Windows.Forms.TextBox();
			this.labelThirdPartyCustomer = new System.Windows.Forms.Label();
			this.panelThirdPartCarNum = new System.Windows.Forms.Panel();
			this.textBoxThirdPartyCarNum = new System.Windows.Forms.TextBox();
			this.labelThirdPartCarNum = new System.Windows.Forms.Label();
			this.panelInsCom = new System.Windows.Forms.Panel();
			this.panelMokedNezek = new System.Windows.Forms.Panel();
			this.textBoxMokedNezek = new System.Windows.Forms.TextBox();
			this.labelMokedNezek = new System.Windows.Forms.Label();
			this.panelMesparTviea = new System.Windows.Forms.Panel();
			this.textBoxTviaaNum = new System.Windows.Forms.TextBox();
			this.labelMesparTviea = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.textBoxCreatedByName = new System.Windows.Forms.TextBox();
			this.labelCreatedBy = new System.Windows.Forms.Label();
			this.panelInsAgent = new System.Windows.Forms.Panel();
			this.panelAppraiser = new System.Windows.Forms.Panel();
			this.panelYearMF = new System.Windows.Forms.Panel();
			this.panelChassisNum = new System.Windows.Forms.Panel();
			this.panelKM = new System.Windows.Forms.Panel();
			this.panelCheckupLocation = new System.Windows.Forms.Panel();
			this.panelNotes = new System.Windows.Forms.Panel();
			this.listViewThumbnails = new System.Windows.Forms.ListView();
			this.labelImageSize = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonDistribute = new System.Windows.Forms.Button();
			this.buttonShowFiles = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.openTempFolderButton = new System.Windows.Forms.PictureBox();
			this.deletePhotosButton = new System.Windows.Forms.PictureBox();
			this.buttonZoomIn = new System.Windows.Forms.Button();
			this.buttonZoomOut = new System.Windows.Forms.Button();
			this.exportToPdfButton = new System.Windows.Forms.PictureBox();
			this.buttonSync = new System.Windows.Forms.Button();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.PrintButton = new System.Windows.Forms.PictureBox();
			this.panelBelowButtons = new System.Windows.Forms.Panel();
			this.buttonSendToMail = new System.Windows.Forms.Button();
			this.buttonMoveToAccident = new System.Windows.Forms.Button();
			this.buttonAttach = new System.Windows.Forms.Button();
			this.buttoncopyToTemp = new System.Windows.Forms.Button();
			this.buttonCopy = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panelProgress = new System.Windows.Forms.Panel();
			this.panelButtons.SuspendLayout();
			this.panelStatus.SuspendLayout();
			this.panelAccStatus.SuspendLayout();
			this.groupBoxDetails.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panelSentPhotos.SuspendLayout();
			this.panelReplacementCar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowReplacementCar)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelSnif.SuspendLayout();
			this.panelPlateNum.SuspendLayout();
			this.panelTicketNum.SuspendLayout();
			this.panelAccDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeleteAccDate)).BeginInit();
			this.panelCheckDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeleteCheckDate)).BeginInit();
			this.panelPurchaseDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeletePurchaseDate)).BeginInit();
			this.panelCustomerName.SuspendLayout();
			this.panelMail.SuspendLayout();
			this.panelCarMF.SuspendLayout();
			this.panelCarColor.SuspendLayout();
			this.panelPhoneNum.SuspendLayout();
			this.panelRepType.SuspendLayout();
			this.panelThirdPartyInsurance.SuspendLayout();
			this.panelThirdPartyCustomer.SuspendLayout();
			this.panelThirdPartCarNum.SuspendLayout();
			this.panelInsCom.SuspendLayout();
			this.panelMokedNezek.SuspendLayout();
			this.panelMesparTviea.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panelInsAgent.SuspendLayout();
			this.panelAppraiser.SuspendLayout();
			this.panelYearMF.SuspendLayout();
			this.panelChassisNum.SuspendLayout();
			this.panelKM.SuspendLayout();
			this.panelCheckupLocation.SuspendLayout();
			this.panelNotes.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.openTempFolderButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.deletePhotosButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exportToPdfButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintButton)).BeginInit();
			this.panelBelowButtons.SuspendLayout();
			this.panelProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// itemsList
			// 
			this.itemsList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.itemsList.ImageSize = new System.Drawing.Size(100, 100);
			this.itemsList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// labelTotalPhotos
			// 
			this.labelTotalPhotos.BackColor = System.Drawing.Color.White;
			this.labelTotalPhotos.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelTotalPhotos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelTotalPhotos.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelTotalPhotos.Location = new System.Drawing.Point(143, 0);
			this.labelTotalPhotos.Margin = new System.Windows.Forms.Padding(0);
			this.labelTotalPhotos.Name = "labelTotalPhotos";
			this.labelTotalPhotos.Padding = new System.Windows.Forms.Padding(10);
			this.labelTotalPhotos.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelTotalPhotos.Size = new System.Drawing.Size(162, 48);
			this.labelTotalPhotos.TabIndex = 23;
			this.labelTotalPhotos.Text = "סך הכל תמונות: ";
			this.labelTotalPhotos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPlateNum
			// 
			this.labelPlateNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPlateNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelPlateNum.Location = new System.Drawing.Point(0, 0);
			this.labelPlateNum.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelPlateNum.Name = "labelPlateNum";
			this.labelPlateNum.Size = new System.Drawing.Size(372, 27);
			this.labelPlateNum.TabIndex = 0;
			this.labelPlateNum.Text = "מספר רכב: ";
			this.labelPlateNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelPlateNum.Click += new System.EventHandler(this.labelPlateNum_Click);
			// 
			// labelCustomerName
			// 
			this.labelCustomerName.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelCustomerName.Location = new System.Drawing.Point(230, 0);
			this.labelCustomerName.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelCustomerName.Name = "labelCustomerName";
			this.labelCustomerName.Size = new System.Drawing.Size(142, 27);
			this.labelCustomerName.TabIndex = 2;
			this.labelCustomerName.Text = "שם לקוח:";
			this.labelCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelCarMF
			// 
			this.labelCarMF.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelCarMF.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelCarMF.Location = new System.Drawing.Point(230, 0);
			this.labelCarMF.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelCarMF.Name = "labelCarMF";
			this.labelCarMF.Size = new System.Drawing.Size(142, 27);
			this.labelCarMF.TabIndex = 2;
			this.labelCarMF.Text = "יצרן רכב:";
			this.labelCarMF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelRepType
			// 
			this.labelRepType.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelRepType.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelRepType.Location = new System.Drawing.Point(230, 0);
			this.labelRepType.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelRepType.Name = "labelRepType";
			this.labelRepType.Size = new System.Drawing.Size(142, 27);
			this.labelRepType.TabIndex = 2;
			this.labelRepType.Text = "סוג דו\"ח:";
			this.labelRepType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelInsCom
			// 
			this.labelInsCom.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelInsCom.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelInsCom.Location = new System.Drawing.Point(230, 0);
			this.labelInsCom.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelInsCom.Name = "labelInsCom";
			this.labelInsCom.Size = new System.Drawing.Size(142, 27);
			this.labelInsCom.TabIndex = 2;
			this.labelInsCom.Text = "חברת ביטוח:";
			this.labelInsCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelInsAgent
			// 
			this.labelInsAgent.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelInsAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelInsAgent.Location = new System.Drawing.Point(230, 0);
			this.labelInsAgent.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelInsAgent.Name = "labelInsAgent";
			this.labelInsAgent.Size = new System.Drawing.Size(142, 27);
			this.labelInsAgent.TabIndex = 3;
			this.labelInsAgent.Text = "שם סוכן:";
			this.labelInsAgent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPlateNum
			// 
			this.textBoxPlateNum.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxPlateNum.Enabled = false;
			this.textBoxPlateNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxPlateNum.Location = new System.Drawing.Point(0, 0);
			this.textBoxPlateNum.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxPlateNum.Name = "textBoxPlateNum";
			this.textBoxPlateNum.Size = new System.Drawing.Size(225, 25);
			this.textBoxPlateNum.TabIndex = 1;
			// 
			// textBoxCustomerName
			// 
			this.textBoxCustomerName.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxCustomerName.Enabled = false;
			this.textBoxCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxCustomerName.Location = new System.Drawing.Point(0, 0);
			this.textBoxCustomerName.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxCustomerName.Name = "textBoxCustomerName";
			this.textBoxCustomerName.Size = new System.Drawing.Size(225, 25);
			this.textBoxCustomerName.TabIndex = 6;
			// 
			// textBoxCarMF
			// 
			this.textBoxCarMF.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxCarMF.Enabled = false;
			this.textBoxCarMF.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxCarMF.Location = new System.Drawing.Point(0, 0);
			this.textBoxCarMF.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxCarMF.Name = "textBoxCarMF";
			this.textBoxCarMF.Size = new System.Drawing.Size(225, 25);
			this.textBoxCarMF.TabIndex = 8;
			// 
			// textBoxInsCompany
			// 
			this.textBoxInsCompany.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxInsCompany.Enabled = false;
			this.textBoxInsCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxInsCompany.Location = new System.Drawing.Point(0, 0);
			this.textBoxInsCompany.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxInsCompany.Name = "textBoxInsCompany";
			this.textBoxInsCompany.Size = new System.Drawing.Size(225, 25);
			this.textBoxInsCompany.TabIndex = 15;
			// 
			// textBoxInsAgent
			// 
			this.textBoxInsAgent.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxInsAgent.Enabled = false;
			this.textBoxInsAgent.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxInsAgent.Location = new System.Drawing.Point(0, 0);
			this.textBoxInsAgent.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxInsAgent.Name = "textBoxInsAgent";
			this.textBoxInsAgent.Size = new System.Drawing.Size(225, 25);
			this.textBoxInsAgent.TabIndex = 19;
			// 
			// comboBoxRepKind
			// 
			this.comboBoxRepKind.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboBoxRepKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRepKind.Enabled = false;
			this.comboBoxRepKind.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.comboBoxRepKind.FormattingEnabled = true;
			this.comboBoxRepKind.Location = new System.Drawing.Point(0, 0);
			this.comboBoxRepKind.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.comboBoxRepKind.Name = "comboBoxRepKind";
			this.comboBoxRepKind.Size = new System.Drawing.Size(225, 28);
			this.comboBoxRepKind.TabIndex = 5;
			this.comboBoxRepKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxRepKind_SelectedIndexChanged);
			// 
			// labelAdjuster
			// 
			this.labelAdjuster.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelAdjuster.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelAdjuster.Location = new System.Drawing.Point(230, 0);
			this.labelAdjuster.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelAdjuster.Name = "labelAdjuster";
			this.labelAdjuster.Size = new System.Drawing.Size(142, 27);
			this.labelAdjuster.TabIndex = 14;
			this.labelAdjuster.Text = "שמאי:";
			this.labelAdjuster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxAdjusterName
			// 
			this.textBoxAdjusterName.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxAdjusterName.Enabled = false;
			this.textBoxAdjusterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxAdjusterName.Location = new System.Drawing.Point(0, 0);
			this.textBoxAdjusterName.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxAdjusterName.Name = "textBoxAdjusterName";
			this.textBoxAdjusterName.Size = new System.Drawing.Size(225, 25);
			this.textBoxAdjusterName.TabIndex = 20;
			this.textBoxAdjusterName.Click += new System.EventHandler(this.textBoxAdjusterName_Click);
			this.textBoxAdjusterName.TextChanged += new System.EventHandler(this.textBoxAdjusterName_TextChanged);
			// 
			// progressBar1
			// 
			this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.progressBar1.Location = new System.Drawing.Point(0, 44);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(402, 37);
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 23;
			this.progressBar1.Visible = false;
			// 
			// labelCheckingNewImgaes
			// 
			this.labelCheckingNewImgaes.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelCheckingNewImgaes.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.labelCheckingNewImgaes.Location = new System.Drawing.Point(0, 0);
			this.labelCheckingNewImgaes.Name = "labelCheckingNewImgaes";
			this.labelCheckingNewImgaes.Size = new System.Drawing.Size(402, 44);
			this.labelCheckingNewImgaes.TabIndex = 24;
			this.labelCheckingNewImgaes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelCheckingNewImgaes.Visible = false;
			// 
			// labelMfYear
			// 
			this.labelMfYear.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelMfYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelMfYear.Location = new System.Drawing.Point(230, 0);
			this.labelMfYear.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelMfYear.Name = "labelMfYear";
			this.labelMfYear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelMfYear.Size = new System.Drawing.Size(142, 27);
			this.labelMfYear.TabIndex = 80;
			this.labelMfYear.Text = "שנת יצור:";
			this.labelMfYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonDiscard);
			this.panelButtons.Controls.Add(this.buttonSave);
			this.panelButtons.Controls.Add(this.editButton);
			this.panelButtons.Location = new System.Drawing.Point(23, 554);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(378, 41);
			this.panelButtons.TabIndex = 25;
			// 
			// buttonDiscard
			// 
			this.buttonDiscard.BackColor = System.Drawing.Color.White;
			this.buttonDiscard.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonDiscard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDiscard.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonDiscard.ForeColor = System.Drawing.SystemColors.MenuText;
			this.buttonDiscard.Image = ((System.Drawing.Image)(resources.GetObject("buttonDiscard.Image")));
			this.buttonDiscard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDiscard.Location = new System.Drawing.Point(3, 0);
			this.buttonDiscard.Name = "buttonDiscard";
			this.buttonDiscard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonDiscard.Size = new System.Drawing.Size(103, 41);
			this.buttonDiscard.TabIndex = 30;
			this.buttonDiscard.Text = "ביטול";
			this.buttonDiscard.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDiscard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonDiscard.UseVisualStyleBackColor = false;
			this.buttonDiscard.Visible = false;
			this.buttonDiscard.Click += new System.EventHandler(this.buttonDiscard_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.BackColor = System.Drawing.Color.White;
			this.buttonSave.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSave.ForeColor = System.Drawing.SystemColors.MenuText;
			this.buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Image")));
			this.buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSave.Location = new System.Drawing.Point(106, 0);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonSave.Size = new System.Drawing.Size(123, 41);
			this.buttonSave.TabIndex = 29;
			this.buttonSave.Text = "שמירה";
			this.buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonSave.UseVisualStyleBackColor = false;
			this.buttonSave.Visible = false;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// editButton
			// 
			this.editButton.BackColor = System.Drawing.Color.White;
			this.editButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.editButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.editButton.ForeColor = System.Drawing.SystemColors.MenuText;
			this.editButton.Image = ((System.Drawing.Image)(resources.GetObject("editButton.Image")));
			this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editButton.Location = new System.Drawing.Point(229, 0);
			this.editButton.Name = "editButton";
			this.editButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.editButton.Size = new System.Drawing.Size(149, 41);
			this.editButton.TabIndex = 28;
			this.editButton.Text = "עריכה";
			this.editButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.editButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.editButton.UseVisualStyleBackColor = false;
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// labelphoneNum
			// 
			this.labelphoneNum.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelphoneNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelphoneNum.Location = new System.Drawing.Point(230, 0);
			this.labelphoneNum.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelphoneNum.Name = "labelphoneNum";
			this.labelphoneNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelphoneNum.Size = new System.Drawing.Size(142, 27);
			this.labelphoneNum.TabIndex = 78;
			this.labelphoneNum.Text = "מס\' טלפון:";
			this.labelphoneNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelchassisNum
			// 
			this.labelchassisNum.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelchassisNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelchassisNum.Location = new System.Drawing.Point(230, 0);
			this.labelchassisNum.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelchassisNum.Name = "labelchassisNum";
			this.labelchassisNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelchassisNum.Size = new System.Drawing.Size(142, 27);
			this.labelchassisNum.TabIndex = 79;
			this.labelchassisNum.Text = "מס\' שלדה:";
			this.labelchassisNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxMfYear
			// 
			this.textBoxMfYear.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxMfYear.Enabled = false;
			this.textBoxMfYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxMfYear.Location = new System.Drawing.Point(0, 0);
			this.textBoxMfYear.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxMfYear.Name = "textBoxMfYear";
			this.textBoxMfYear.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxMfYear.Size = new System.Drawing.Size(225, 25);
			this.textBoxMfYear.TabIndex = 21;
			// 
			// labelKM
			// 
			this.labelKM.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelKM.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelKM.Location = new System.Drawing.Point(230, 0);
			this.labelKM.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelKM.Name = "labelKM";
			this.labelKM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelKM.Size = new System.Drawing.Size(142, 27);
			this.labelKM.TabIndex = 77;
			this.labelKM.Text = "מד אוץ:";
			this.labelKM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxPhoneNum
			// 
			this.textBoxPhoneNum.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxPhoneNum.Enabled = false;
			this.textBoxPhoneNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxPhoneNum.Location = new System.Drawing.Point(0, 0);
			this.textBoxPhoneNum.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxPhoneNum.Name = "textBoxPhoneNum";
			this.textBoxPhoneNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxPhoneNum.Size = new System.Drawing.Size(225, 25);
			this.textBoxPhoneNum.TabIndex = 10;
			// 
			// textBoxChassisNum
			// 
			this.textBoxChassisNum.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxChassisNum.Enabled = false;
			this.textBoxChassisNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxChassisNum.Location = new System.Drawing.Point(0, 0);
			this.textBoxChassisNum.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxChassisNum.Name = "textBoxChassisNum";
			this.textBoxChassisNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxChassisNum.Size = new System.Drawing.Size(225, 25);
			this.textBoxChassisNum.TabIndex = 22;
			// 
			// textBoxKM
			// 
			this.textBoxKM.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxKM.Enabled = false;
			this.textBoxKM.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxKM.Location = new System.Drawing.Point(0, 0);
			this.textBoxKM.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxKM.Name = "textBoxKM";
			this.textBoxKM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxKM.Size = new System.Drawing.Size(225, 25);
			this.textBoxKM.TabIndex = 23;
			// 
			// labelcheckupLocation
			// 
			this.labelcheckupLocation.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelcheckupLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelcheckupLocation.Location = new System.Drawing.Point(230, 0);
			this.labelcheckupLocation.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelcheckupLocation.Name = "labelcheckupLocation";
			this.labelcheckupLocation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelcheckupLocation.Size = new System.Drawing.Size(142, 27);
			this.labelcheckupLocation.TabIndex = 82;
			this.labelcheckupLocation.Text = "נבדק ב-:";
			this.labelcheckupLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxCheckupLocation
			// 
			this.textBoxCheckupLocation.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxCheckupLocation.Enabled = false;
			this.textBoxCheckupLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxCheckupLocation.Location = new System.Drawing.Point(0, 0);
			this.textBoxCheckupLocation.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxCheckupLocation.Name = "textBoxCheckupLocation";
			this.textBoxCheckupLocation.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxCheckupLocation.Size = new System.Drawing.Size(225, 25);
			this.textBoxCheckupLocation.TabIndex = 24;
			// 
			// labelNotes
			// 
			this.labelNotes.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelNotes.Location = new System.Drawing.Point(230, 0);
			this.labelNotes.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelNotes.Name = "labelNotes";
			this.labelNotes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelNotes.Size = new System.Drawing.Size(142, 100);
			this.labelNotes.TabIndex = 84;
			this.labelNotes.Text = "הערות:";
			this.labelNotes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxNotes
			// 
			this.textBoxNotes.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxNotes.Enabled = false;
			this.textBoxNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxNotes.Location = new System.Drawing.Point(0, 0);
			this.textBoxNotes.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxNotes.Multiline = true;
			this.textBoxNotes.Name = "textBoxNotes";
			this.textBoxNotes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxNotes.Size = new System.Drawing.Size(225, 100);
			this.textBoxNotes.TabIndex = 25;
			// 
			// panelStatus
			// 
			this.panelStatus.Controls.Add(this.panelAccStatus);
			this.panelStatus.Controls.Add(this.labelStatus);
			this.panelStatus.Location = new System.Drawing.Point(39, 468);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(372, 68);
			this.panelStatus.TabIndex = 90;
			// 
			// panelAccStatus
			// 
			this.panelAccStatus.Controls.Add(this.labelSwitchProgress);
			this.panelAccStatus.Controls.Add(this.textBoxAccidentStatus);
			this.panelAccStatus.Location = new System.Drawing.Point(0, 3);
			this.panelAccStatus.Name = "panelAccStatus";
			this.panelAccStatus.Size = new System.Drawing.Size(227, 54);
			this.panelAccStatus.TabIndex = 94;
			// 
			// labelSwitchProgress
			// 
			this.labelSwitchProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelSwitchProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelSwitchProgress.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.labelSwitchProgress.Location = new System.Drawing.Point(0, 27);
			this.labelSwitchProgress.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelSwitchProgress.Name = "labelSwitchProgress";
			this.labelSwitchProgress.Size = new System.Drawing.Size(227, 27);
			this.labelSwitchProgress.TabIndex = 27;
			this.labelSwitchProgress.Text = "xxxxxx";
			this.labelSwitchProgress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelSwitchProgress.Click += new System.EventHandler(this.labelSwitchProgress_Click);
			// 
			// textBoxAccidentStatus
			// 
			this.textBoxAccidentStatus.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxAccidentStatus.Enabled = false;
			this.textBoxAccidentStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.textBoxAccidentStatus.ForeColor = System.Drawing.SystemColors.MenuText;
			this.textBoxAccidentStatus.Location = new System.Drawing.Point(0, 0);
			this.textBoxAccidentStatus.Name = "textBoxAccidentStatus";
			this.textBoxAccidentStatus.Size = new System.Drawing.Size(227, 26);
			this.textBoxAccidentStatus.TabIndex = 26;
			// 
			// labelStatus
			// 
			this.labelStatus.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelStatus.Location = new System.Drawing.Point(240, 0);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(132, 68);
			this.labelStatus.TabIndex = 91;
			this.labelStatus.Text = "סטטוס:";
			// 
			// groupBoxDetails
			// 
			this.groupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(130)))), ((int)(((byte)(80)))));
			this.groupBoxDetails.Controls.Add(this.panel6);
			this.groupBoxDetails.Controls.Add(this.flowLayoutPanel1);
			this.groupBoxDetails.Controls.Add(this.panelStatus);
			this.groupBoxDetails.Controls.Add(this.panelButtons);
			this.groupBoxDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.groupBoxDetails.ForeColor = System.Drawing.SystemColors.Window;
			this.groupBoxDetails.Location = new System.Drawing.Point(15, 12);
			this.groupBoxDetails.Name = "groupBoxDetails";
			this.groupBoxDetails.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.groupBoxDetails.Size = new System.Drawing.Size(410, 820);
			this.groupBoxDetails.TabIndex = 6;
			this.groupBoxDetails.TabStop = false;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.panelSentPhotos);
			this.panel6.Controls.Add(this.panelReplacementCar);
			this.panel6.Location = new System.Drawing.Point(6, 613);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(401, 209);
			this.panel6.TabIndex = 98;
			// 
			// panelSentPhotos
			// 
			this.panelSentPhotos.Controls.Add(this.labelPhotosSentCnt);
			this.panelSentPhotos.Controls.Add(this.labelSentItemsCount);
			this.panelSentPhotos.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSentPhotos.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.panelSentPhotos.Location = new System.Drawing.Point(0, 44);
			this.panelSentPhotos.Name = "panelSentPhotos";
			this.panelSentPhotos.Size = new System.Drawing.Size(401, 44);
			this.panelSentPhotos.TabIndex = 97;
			this.panelSentPhotos.Visible = false;
			// 
			// labelPhotosSentCnt
			// 
			this.labelPhotosSentCnt.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelPhotosSentCnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelPhotosSentCnt.Location = new System.Drawing.Point(0, 0);
			this.labelPhotosSentCnt.Name = "labelPhotosSentCnt";
			this.labelPhotosSentCnt.Size = new System.Drawing.Size(273, 44);
			this.labelPhotosSentCnt.TabIndex = 92;
			this.labelPhotosSentCnt.Text = "-------------";
			this.labelPhotosSentCnt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSentItemsCount
			// 
			this.labelSentItemsCount.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelSentItemsCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelSentItemsCount.Location = new System.Drawing.Point(279, 0);
			this.labelSentItemsCount.Name = "labelSentItemsCount";
			this.labelSentItemsCount.Size = new System.Drawing.Size(122, 44);
			this.labelSentItemsCount.TabIndex = 91;
			this.labelSentItemsCount.Text = "תמונות שנשלחו:";
			this.labelSentItemsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelReplacementCar
			// 
			this.panelReplacementCar.Controls.Add(this.labelReplacementCarInfo);
			this.panelReplacementCar.Controls.Add(this.labelReplacementCar);
			this.panelReplacementCar.Controls.Add(this.pictureBoxShowReplacementCar);
			this.panelReplacementCar.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelReplacementCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.panelReplacementCar.Location = new System.Drawing.Point(0, 0);
			this.panelReplacementCar.Name = "panelReplacementCar";
			this.panelReplacementCar.Size = new System.Drawing.Size(401, 44);
			this.panelReplacementCar.TabIndex = 98;
			// 
			// labelReplacementCarInfo
			// 
			this.labelReplacementCarInfo.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelReplacementCarInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelReplacementCarInfo.Location = new System.Drawing.Point(41, 0);
			this.labelReplacementCarInfo.Name = "labelReplacementCarInfo";
			this.labelReplacementCarInfo.Size = new System.Drawing.Size(232, 44);
			this.labelReplacementCarInfo.TabIndex = 92;
			this.labelReplacementCarInfo.Text = "-------------";
			this.labelReplacementCarInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelReplacementCar
			// 
			this.labelReplacementCar.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelReplacementCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelReplacementCar.Location = new System.Drawing.Point(269, 0);
			this.labelReplacementCar.Name = "labelReplacementCar";
			this.labelReplacementCar.Size = new System.Drawing.Size(132, 44);
			this.labelReplacementCar.TabIndex = 91;
			this.labelReplacementCar.Text = "רכב חלופי";
			this.labelReplacementCar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBoxShowReplacementCar
			// 
			this.pictureBoxShowReplacementCar.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxShowReplacementCar.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxShowReplacementCar.Image")));
			this.pictureBoxShowReplacementCar.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxShowReplacementCar.Name = "pictureBoxShowReplacementCar";
			this.pictureBoxShowReplacementCar.Size = new System.Drawing.Size(41, 44);
			this.pictureBoxShowReplacementCar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxShowReplacementCar.TabIndex = 33;
			this.pictureBoxShowReplacementCar.TabStop = false;
			this.pictureBoxShowReplacementCar.Click += new System.EventHandler(this.pictureBoxShowReplacementCar_Click);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(130)))), ((int)(((byte)(80)))));
			this.flowLayoutPanel1.Controls.Add(this.panelSnif);
			this.flowLayoutPanel1.Controls.Add(this.panelPlateNum);
			this.flowLayoutPanel1.Controls.Add(this.panelTicketNum);
			this.flowLayoutPanel1.Controls.Add(this.panelAccDate);
			this.flowLayoutPanel1.Controls.Add(this.panelCheckDate);
			this.flowLayoutPanel1.Controls.Add(this.panelPurchaseDate);
			this.flowLayoutPanel1.Controls.Add(this.panelCustomerName);
			this.flowLayoutPanel1.Controls.Add(this.panelMail);
			this.flowLayoutPanel1.Controls.Add(this.panelCarMF);
			this.flowLayoutPanel1.Controls.Add(this.panelCarColor);
			this.flowLayoutPanel1.Controls.Add(this.panelPhoneNum);
			this.flowLayoutPanel1.Controls.Add(this.panelRepType);
			this.flowLayoutPanel1.Controls.Add(this.panelThirdPartyInsurance);
			this.flowLayoutPanel1.Controls.Add(this.panelThirdPartyCustomer);
			this.flowLayoutPanel1.Controls.Add(this.panelThirdPartCarNum);
			this.flowLayoutPanel1.Controls.Add(this.panelInsCom);
			this.flowLayoutPanel1.Controls.Add(this.panelMokedNezek);
			this.flowLayoutPanel1.Controls.Add(this.panelMesparTviea);
			this.flowLayoutPanel1.Controls.Add(this.panel8);
			this.flowLayoutPanel1.Controls.Add(this.panelInsAgent);
			this.flowLayoutPanel1.Controls.Add(this.panelAppraiser);
			this.flowLayoutPanel1.Controls.Add(this.panelYearMF);
			this.flowLayoutPanel1.Controls.Add(this.panelChassisNum);
			this.flowLayoutPanel1.Controls.Add(this.panelKM);
			this.flowLayoutPanel1.Controls.Add(this.panelCheckupLocation);
			this.flowLayoutPanel1.Controls.Add(this.panelNotes);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 24);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(408, 430);
			this.flowLayoutPanel1.TabIndex = 94;
			// 
			// panelSnif
			// 
			this.panelSnif.Controls.Add(this.comboBoxSnif);
			this.panelSnif.Controls.Add(this.labelSnif);
			this.panelSnif.Location = new System.Drawing.Point(16, 3);
			this.panelSnif.Name = "panelSnif";
			this.panelSnif.Size = new System.Drawing.Size(372, 27);
			this.panelSnif.TabIndex = 4;
			// 
			// comboBoxSnif
			// 
			this.comboBoxSnif.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboBoxSnif.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSnif.Enabled = false;
			this.comboBoxSnif.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.comboBoxSnif.FormattingEnabled = true;
			this.comboBoxSnif.Location = new System.Drawing.Point(0, 0);
			this.comboBoxSnif.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.comboBoxSnif.Name = "comboBoxSnif";
			this.comboBoxSnif.Size = new System.Drawing.Size(225, 28);
			this.comboBoxSnif.TabIndex = 0;
			// 
			// labelSnif
			// 
			this.labelSnif.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelSnif.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelSnif.Location = new System.Drawing.Point(230, 0);
			this.labelSnif.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelSnif.Name = "labelSnif";
			this.labelSnif.Size = new System.Drawing.Size(142, 27);
			this.labelSnif.TabIndex = 2;
			this.labelSnif.Text = "סניף:";
			this.labelSnif.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPlateNum
			// 
			this.panelPlateNum.Controls.Add(this.textBoxPlateNum);
			this.panelPlateNum.Controls.Add(this.labelPlateNum);
			this.panelPlateNum.Location = new System.Drawing.Point(16, 36);
			this.panelPlateNum.Name = "panelPlateNum";
			this.panelPlateNum.Size = new System.Drawing.Size(372, 27);
			this.panelPlateNum.TabIndex = 0;
			// 
			// panelTicketNum
			// 
			this.panelTicketNum.Controls.Add(this.textBoxTicketNum);
			this.panelTicketNum.Controls.Add(this.labelTicket);
			this.panelTicketNum.Location = new System.Drawing.Point(16, 69);
			this.panelTicketNum.Name = "panelTicketNum";
			this.panelTicketNum.Size = new System.Drawing.Size(372, 27);
			this.panelTicketNum.TabIndex = 3;
			// 
			// textBoxTicketNum
			// 
			this.textBoxTicketNum.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxTicketNum.Enabled = false;
			this.textBoxTicketNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxTicketNum.Location = new System.Drawing.Point(0, 0);
			this.textBoxTicketNum.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxTicketNum.Name = "textBoxTicketNum";
			this.textBoxTicketNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxTicketNum.Size = new System.Drawing.Size(225, 25);
			this.textBoxTicketNum.TabIndex = 2;
			// 
			// labelTicket
			// 
			this.labelTicket.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelTicket.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelTicket.Location = new System.Drawing.Point(230, 0);
			this.labelTicket.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelTicket.Name = "labelTicket";
			this.labelTicket.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelTicket.Size = new System.Drawing.Size(142, 27);
			this.labelTicket.TabIndex = 82;
			this.labelTicket.Text = "מספר כרטיס:";
			this.labelTicket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelAccDate
			// 
			this.panelAccDate.Controls.Add(this.textAccDate);
			this.panelAccDate.Controls.Add(this.pictureBoxDeleteAccDate);
			this.panelAccDate.Controls.Add(this.labelAccDate);
			this.panelAccDate.Location = new System.Drawing.Point(16, 102);
			this.panelAccDate.Name = "panelAccDate";
			this.panelAccDate.Size = new System.Drawing.Size(372, 27);
			this.panelAccDate.TabIndex = 12;
			// 
			// textAccDate
			// 
			this.textAccDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.textAccDate.Enabled = false;
			this.textAccDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textAccDate.Location = new System.Drawing.Point(32, 0);
			this.textAccDate.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.textAccDate.Name = "textAccDate";
			this.textAccDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textAccDate.Size = new System.Drawing.Size(191, 26);
			this.textAccDate.TabIndex = 3;
			// 
			// pictureBoxDeleteAccDate
			// 
			this.pictureBoxDeleteAccDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxDeleteAccDate.Enabled = false;
			this.pictureBoxDeleteAccDate.Image = global::QuaraNor.Properties.Resources.delete;
			this.pictureBoxDeleteAccDate.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxDeleteAccDate.Name = "pictureBoxDeleteAccDate";
			this.pictureBoxDeleteAccDate.Size = new System.Drawing.Size(32, 27);
			this.pictureBoxDeleteAccDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDeleteAccDate.TabIndex = 88;
			this.pictureBoxDeleteAccDate.TabStop = false;
			this.pictureBoxDeleteAccDate.Click += new System.EventHandler(this.pictureBoxDeleteAccDate_Click);
			// 
			// labelAccDate
			// 
			this.labelAccDate.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelAccDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelAccDate.Location = new System.Drawing.Point(225, 0);
			this.labelAccDate.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelAccDate.Name = "labelAccDate";
			this.labelAccDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelAccDate.Size = new System.Drawing.Size(147, 27);
			this.labelAccDate.TabIndex = 86;
			this.labelAccDate.Text = "תאריך תאונה:";
			this.labelAccDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelCheckDate
			// 
			this.panelCheckDate.Controls.Add(this.textCheckDate);
			this.panelCheckDate.Controls.Add(this.pictureBoxDeleteCheckDate);
			this.panelCheckDate.Controls.Add(this.labelcheckupDate);
			this.panelCheckDate.Location = new System.Drawing.Point(16, 135);
			this.panelCheckDate.Name = "panelCheckDate";
			this.panelCheckDate.Size = new System.Drawing.Size(372, 27);
			this.panelCheckDate.TabIndex = 13;
			// 
			// textCheckDate
			// 
			this.textCheckDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.textCheckDate.Enabled = false;
			this.textCheckDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textCheckDate.Location = new System.Drawing.Point(32, 0);
			this.textCheckDate.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.textCheckDate.Name = "textCheckDate";
			this.textCheckDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textCheckDate.Size = new System.Drawing.Size(191, 26);
			this.textCheckDate.TabIndex = 4;
			// 
			// pictureBoxDeleteCheckDate
			// 
			this.pictureBoxDeleteCheckDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxDeleteCheckDate.Enabled = false;
			this.pictureBoxDeleteCheckDate.Image = global::QuaraNor.Properties.Resources.delete;
			this.pictureBoxDeleteCheckDate.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxDeleteCheckDate.Name = "pictureBoxDeleteCheckDate";
			this.pictureBoxDeleteCheckDate.Size = new System.Drawing.Size(32, 27);
			this.pictureBoxDeleteCheckDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDeleteCheckDate.TabIndex = 88;
			this.pictureBoxDeleteCheckDate.TabStop = false;
			this.pictureBoxDeleteCheckDate.Click += new System.EventHandler(this.pictureBoxDeleteCheckDate_Click);
			// 
			// labelcheckupDate
			// 
			this.labelcheckupDate.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelcheckupDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelcheckupDate.Location = new System.Drawing.Point(225, 0);
			this.labelcheckupDate.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelcheckupDate.Name = "labelcheckupDate";
			this.labelcheckupDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelcheckupDate.Size = new System.Drawing.Size(147, 27);
			this.labelcheckupDate.TabIndex = 86;
			this.labelcheckupDate.Text = "תאריך בדיקה:";
			this.labelcheckupDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPurchaseDate
			// 
			this.panelPurchaseDate.Controls.Add(this.textPurchaseDate);
			this.panelPurchaseDate.Controls.Add(this.pictureBoxDeletePurchaseDate);
			this.panelPurchaseDate.Controls.Add(this.labelPurchaseDate);
			this.panelPurchaseDate.Location = new System.Drawing.Point(16, 168);
			this.panelPurchaseDate.Name = "panelPurchaseDate";
			this.panelPurchaseDate.Size = new System.Drawing.Size(372, 27);
			this.panelPurchaseDate.TabIndex = 14;
			// 
			// textPurchaseDate
			// 
			this.textPurchaseDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.textPurchaseDate.Enabled = false;
			this.textPurchaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textPurchaseDate.Location = new System.Drawing.Point(32, 0);
			this.textPurchaseDate.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
			this.textPurchaseDate.Name = "textPurchaseDate";
			this.textPurchaseDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textPurchaseDate.Size = new System.Drawing.Size(191, 26);
			this.textPurchaseDate.TabIndex = 5;
			// 
			// pictureBoxDeletePurchaseDate
			// 
			this.pictureBoxDeletePurchaseDate.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxDeletePurchaseDate.Enabled = false;
			this.pictureBoxDeletePurchaseDate.Image = global::QuaraNor.Properties.Resources.delete;
			this.pictureBoxDeletePurchaseDate.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxDeletePurchaseDate.Name = "pictureBoxDeletePurchaseDate";
			this.pictureBoxDeletePurchaseDate.Size = new System.Drawing.Size(32, 27);
			this.pictureBoxDeletePurchaseDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDeletePurchaseDate.TabIndex = 88;
			this.pictureBoxDeletePurchaseDate.TabStop = false;
			this.pictureBoxDeletePurchaseDate.Click += new System.EventHandler(this.pictureBoxDeletePurchaseDate_Click);
			// 
			// labelPurchaseDate
			// 
			this.labelPurchaseDate.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelPurchaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelPurchaseDate.Location = new System.Drawing.Point(225, 0);
			this.labelPurchaseDate.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelPurchaseDate.Name = "labelPurchaseDate";
			this.labelPurchaseDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelPurchaseDate.Size = new System.Drawing.Size(147, 27);
			this.labelPurchaseDate.TabIndex = 86;
			this.labelPurchaseDate.Text = "תאריך רכישה:";
			this.labelPurchaseDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelCustomerName
			// 
			this.panelCustomerName.Controls.Add(this.labelCustomerName);
			this.panelCustomerName.Controls.Add(this.textBoxCustomerName);
			this.panelCustomerName.Location = new System.Drawing.Point(16, 201);
			this.panelCustomerName.Name = "panelCustomerName";
			this.panelCustomerName.Size = new System.Drawing.Size(372, 27);
			this.panelCustomerName.TabIndex = 3;
			// 
			// panelMail
			// 
			this.panelMail.Controls.Add(this.textBoxEmail);
			this.panelMail.Controls.Add(this.label2);
			this.panelMail.Location = new System.Drawing.Point(16, 234);
			this.panelMail.Name = "panelMail";
			this.panelMail.Size = new System.Drawing.Size(372, 27);
			this.panelMail.TabIndex = 3;
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxEmail.Enabled = false;
			this.textBoxEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxEmail.Location = new System.Drawing.Point(0, 0);
			this.textBoxEmail.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBoxEmail.Size = new System.Drawing.Size(225, 25);
			this.textBoxEmail.TabIndex = 7;
			// 
			// label2
			// 
			this.label2.Dock = System.Windows.Forms.DockStyle.Right;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(230, 0);
			this.label2.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label2.Size = new System.Drawing.Size(142, 27);
			this.label2.TabIndex = 82;
			this.label2.Text = "מייל:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelCarMF
			// 
			this.panelCarMF.Controls.Add(this.textBoxCarMF);
			this.panelCarMF.Controls.Add(this.labelCarMF);
			this.panelCarMF.Location = new System.Drawing.Point(16, 267);
			this.panelCarMF.Name = "panelCarMF";
			this.panelCarMF.Size = new System.Drawing.Size(372, 27);
			this.panelCarMF.TabIndex = 3;
			// 
			// panelCarColor
			// 
			this.panelCarColor.Controls.Add(this.textBoxCarColor);
			this.panelCarColor.Controls.Add(this.labelCarColor);
			this.panelCarColor.Location = new System.Drawing.Point(16, 300);
			this.panelCarColor.Name = "panelCarColor";
			this.panelCarColor.Size = new System.Drawing.Size(372, 27);
			this.panelCarColor.TabIndex = 11;
			// 
			// textBoxCarColor
			// 
			this.textBoxCarColor.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxCarColor.Enabled = false;
			this.textBoxCarColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxCarColor.Location = new System.Drawing.Point(0, 0);
			this.textBoxCarColor.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxCarColor.Name = "textBoxCarColor";
			this.textBoxCarColor.Size = new System.Drawing.Size(225, 25);
			this.textBoxCarColor.TabIndex = 9;
			// 
			// labelCarColor
			// 
			this.labelCarColor.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelCarColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelCarColor.Location = new System.Drawing.Point(230, 0);
			this.labelCarColor.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelCarColor.Name = "labelCarColor";
			this.labelCarColor.Size = new System.Drawing.Size(142, 27);
			this.labelCarColor.TabIndex = 2;
			this.labelCarColor.Text = "צבע הרכב:";
			this.labelCarColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPhoneNum
			// 
			this.panelPhoneNum.Controls.Add(this.textBoxPhoneNum);
			this.panelPhoneNum.Controls.Add(this.labelphoneNum);
			this.panelPhoneNum.Location = new System.Drawing.Point(16, 333);
			this.panelPhoneNum.Name = "panelPhoneNum";
			this.panelPhoneNum.Size = new System.Drawing.Size(372, 27);
			this.panelPhoneNum.TabIndex = 3;
			// 
			// panelRepType
			// 
			this.panelRepType.Controls.Add(this.comboBoxRepKind);
			this.panelRepType.Controls.Add(this.labelRepType);
			this.panelRepType.Location = new System.Drawing.Point(16, 366);
			this.panelRepType.Name = "panelRepType";
			this.panelRepType.Size = new System.Drawing.Size(372, 27);
			this.panelRepType.TabIndex = 3;
			// 
			// panelThirdPartyInsurance
			// 
			this.panelThirdPartyInsurance.Controls.Add(this.textBoxThirdPartyInsurance);
			this.panelThirdPartyInsurance.Controls.Add(this.labelThirdPartyInsurance);
			this.panelThirdPartyInsurance.Location = new System.Drawing.Point(16, 399);
			this.panelThirdPartyInsurance.Name = "panelThirdPartyInsurance";
			this.panelThirdPartyInsurance.Size = new System.Drawing.Size(372, 27);
			this.panelThirdPartyInsurance.TabIndex = 7;
			// 
			// textBoxThirdPartyInsurance
			// 
			this.textBoxThirdPartyInsurance.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxThirdPartyInsurance.Enabled = false;
			this.textBoxThirdPartyInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxThirdPartyInsurance.Location = new System.Drawing.Point(0, 0);
			this.textBoxThirdPartyInsurance.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxThirdPartyInsurance.Name = "textBoxThirdPartyInsurance";
			this.textBoxThirdPartyInsurance.Size = new System.Drawing.Size(225, 25);
			this.textBoxThirdPartyInsurance.TabIndex = 12;
			// 
			// labelThirdPartyInsurance
			// 
			this.labelThirdPartyInsurance.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelThirdPartyInsurance.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelThirdPartyInsurance.Location = new System.Drawing.Point(230, 0);
			this.labelThirdPartyInsurance.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelThirdPartyInsurance.Name = "labelThirdPartyInsurance";
			this.labelThirdPartyInsurance.Size = new System.Drawing.Size(142, 27);
			this.labelThirdPartyInsurance.TabIndex = 2;
			this.labelThirdPartyInsurance.Text = "חב\' ביטוח צד ג";
			this.labelThirdPartyInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelThirdPartyCustomer
			// 
			this.panelThirdPartyCustomer.Controls.Add(this.textBoxThirdPartyCustomer);
			this.panelThirdPartyCustomer.Controls.Add(this.labelThirdPartyCustomer);
			this.panelThirdPartyCustomer.Location = new System.Drawing.Point(16, 432);
			this.panelThirdPartyCustomer.Name = "panelThirdPartyCustomer";
			this.panelThirdPartyCustomer.Size = new System.Drawing.Size(372, 27);
			this.panelThirdPartyCustomer.TabIndex = 9;
			// 
			// textBoxThirdPartyCustomer
			// 
			this.textBoxThirdPartyCustomer.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxThirdPartyCustomer.Enabled = false;
			this.textBoxThirdPartyCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxThirdPartyCustomer.Location = new System.Drawing.Point(0, 0);
			this.textBoxThirdPartyCustomer.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxThirdPartyCustomer.Name = "textBoxThirdPartyCustomer";
			this.textBoxThirdPartyCustomer.Size = new System.Drawing.Size(225, 25);
			this.textBoxThirdPartyCustomer.TabIndex = 13;
			// 
			// labelThirdPartyCustomer
			// 
			this.labelThirdPartyCustomer.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelThirdPartyCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelThirdPartyCustomer.Location = new System.Drawing.Point(230, 0);
			this.labelThirdPartyCustomer.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelThirdPartyCustomer.Name = "labelThirdPartyCustomer";
			this.labelThirdPartyCustomer.Size = new System.Drawing.Size(142, 27);
			this.labelThirdPartyCustomer.TabIndex = 3;
			this.labelThirdPartyCustomer.Text = "מבוטח צד ג";
			this.labelThirdPartyCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelThirdPartCarNum
			// 
			this.panelThirdPartCarNum.Controls.Add(this.textBoxThirdPartyCarNum);
			this.panelThirdPartCarNum.Controls.Add(this.labelThirdPartCarNum);
			this.panelThirdPartCarNum.Location = new System.Drawing.Point(16, 465);
			this.panelThirdPartCarNum.Name = "panelThirdPartCarNum";
			this.panelThirdPartCarNum.Size = new System.Drawing.Size(372, 27);
			this.panelThirdPartCarNum.TabIndex = 10;
			// 
			// textBoxThirdPartyCarNum
			// 
			this.textBoxThirdPartyCarNum.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxThirdPartyCarNum.Enabled = false;
			this.textBoxThirdPartyCarNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxThirdPartyCarNum.Location = new System.Drawing.Point(0, 0);
			this.textBoxThirdPartyCarNum.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxThirdPartyCarNum.Name = "textBoxThirdPartyCarNum";
			this.textBoxThirdPartyCarNum.Size = new System.Drawing.Size(225, 25);
			this.textBoxThirdPartyCarNum.TabIndex = 14;
			// 
			// labelThirdPartCarNum
			// 
			this.labelThirdPartCarNum.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelThirdPartCarNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelThirdPartCarNum.Location = new System.Drawing.Point(230, 0);
			this.labelThirdPartCarNum.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelThirdPartCarNum.Name = "labelThirdPartCarNum";
			this.labelThirdPartCarNum.Size = new System.Drawing.Size(142, 27);
			this.labelThirdPartCarNum.TabIndex = 3;
			this.labelThirdPartCarNum.Text = "מס\' רכב צד ג";
			this.labelThirdPartCarNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelInsCom
			// 
			this.panelInsCom.Controls.Add(this.textBoxInsCompany);
			this.panelInsCom.Controls.Add(this.labelInsCom);
			this.panelInsCom.Location = new System.Drawing.Point(16, 498);
			this.panelInsCom.Name = "panelInsCom";
			this.panelInsCom.Size = new System.Drawing.Size(372, 27);
			this.panelInsCom.TabIndex = 3;
			// 
			// panelMokedNezek
			// 
			this.panelMokedNezek.Controls.Add(this.textBoxMokedNezek);
			this.panelMokedNezek.Controls.Add(this.labelMokedNezek);
			this.panelMokedNezek.Location = new System.Drawing.Point(16, 531);
			this.panelMokedNezek.Name = "panelMokedNezek";
			this.panelMokedNezek.Size = new System.Drawing.Size(372, 27);
			this.panelMokedNezek.TabIndex = 8;
			// 
			// textBoxMokedNezek
			// 
			this.textBoxMokedNezek.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxMokedNezek.Enabled = false;
			this.textBoxMokedNezek.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxMokedNezek.Location = new System.Drawing.Point(0, 0);
			this.textBoxMokedNezek.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxMokedNezek.Name = "textBoxMokedNezek";
			this.textBoxMokedNezek.Size = new System.Drawing.Size(225, 25);
			this.textBoxMokedNezek.TabIndex = 16;
			// 
			// labelMokedNezek
			// 
			this.labelMokedNezek.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelMokedNezek.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelMokedNezek.Location = new System.Drawing.Point(230, 0);
			this.labelMokedNezek.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelMokedNezek.Name = "labelMokedNezek";
			this.labelMokedNezek.Size = new System.Drawing.Size(142, 27);
			this.labelMokedNezek.TabIndex = 3;
			this.labelMokedNezek.Text = "מוקד נזק:";
			this.labelMokedNezek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMesparTviea
			// 
			this.panelMesparTviea.Controls.Add(this.textBoxTviaaNum);
			this.panelMesparTviea.Controls.Add(this.labelMesparTviea);
			this.panelMesparTviea.Location = new System.Drawing.Point(16, 564);
			this.panelMesparTviea.Name = "panelMesparTviea";
			this.panelMesparTviea.Size = new System.Drawing.Size(372, 27);
			this.panelMesparTviea.TabIndex = 9;
			// 
			// textBoxTviaaNum
			// 
			this.textBoxTviaaNum.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxTviaaNum.Enabled = false;
			this.textBoxTviaaNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxTviaaNum.Location = new System.Drawing.Point(0, 0);
			this.textBoxTviaaNum.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxTviaaNum.Name = "textBoxTviaaNum";
			this.textBoxTviaaNum.Size = new System.Drawing.Size(225, 25);
			this.textBoxTviaaNum.TabIndex = 17;
			// 
			// labelMesparTviea
			// 
			this.labelMesparTviea.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelMesparTviea.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelMesparTviea.Location = new System.Drawing.Point(230, 0);
			this.labelMesparTviea.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelMesparTviea.Name = "labelMesparTviea";
			this.labelMesparTviea.Size = new System.Drawing.Size(142, 27);
			this.labelMesparTviea.TabIndex = 3;
			this.labelMesparTviea.Text = "מס\' תביעה:";
			this.labelMesparTviea.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.textBoxCreatedByName);
			this.panel8.Controls.Add(this.labelCreatedBy);
			this.panel8.Location = new System.Drawing.Point(16, 597);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(372, 27);
			this.panel8.TabIndex = 10;
			// 
			// textBoxCreatedByName
			// 
			this.textBoxCreatedByName.Dock = System.Windows.Forms.DockStyle.Left;
			this.textBoxCreatedByName.Enabled = false;
			this.textBoxCreatedByName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(177)));
			this.textBoxCreatedByName.Location = new System.Drawing.Point(0, 0);
			this.textBoxCreatedByName.Margin = new System.Windows.Forms.Padding(0, 8, 0, 0);
			this.textBoxCreatedByName.Name = "textBoxCreatedByName";
			this.textBoxCreatedByName.Size = new System.Drawing.Size(225, 25);
			this.textBoxCreatedByName.TabIndex = 18;
			// 
			// labelCreatedBy
			// 
			this.labelCreatedBy.Dock = System.Windows.Forms.DockStyle.Right;
			this.labelCreatedBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelCreatedBy.Location = new System.Drawing.Point(230, 0);
			this.labelCreatedBy.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
			this.labelCreatedBy.Name = "labelCreatedBy";
			this.labelCreatedBy.Size = new System.Drawing.Size(142, 27);
			this.labelCreatedBy.TabIndex = 3;
			this.labelCreatedBy.Text = "נפתח ע\"י";
			this.labelCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelInsAgent
			// 
			this.panelInsAgent.Controls.Add(this.textBoxInsAgent);
			this.panelInsAgent.Controls.Add(this.labelInsAgent);
			this.panelInsAgent.Location = new System.Drawing.Point(16, 630);
			this.panelInsAgent.Name = "panelInsAgent";
			this.panelInsAgent.Size = new System.Drawing.Size(372, 27);
			this.panelInsAgent.TabIndex = 3;
			// 
			// panelAppraiser
			// 
			this.panelAppraiser.Controls.Add(this.textBoxAdjusterName);
			this.panelAppraiser.Controls.Add(this.labelAdjuster);
			this.panelAppraiser.Location = new System.Drawing.Point(16, 663);
			this.panelAppraiser.Name = "panelAppraiser";
			this.panelAppraiser.Size = new System.Drawing.Size(372, 27);
			this.panelAppraiser.TabIndex = 3;
			// 
			// panelYearMF
			// 
			this.panelYearMF.Controls.Add(this.textBoxMfYear);
			this.panelYearMF.Controls.Add(this.labelMfYear);
			this.panelYearMF.Location = new System.Drawing.Point(16, 696);
			this.panelYearMF.Name = "panelYearMF";
			this.panelYearMF.Size = new System.Drawing.Size(372, 27);
			this.panelYearMF.TabIndex = 3;
			// 
			// panelChassisNum
			// 
			this.panelChassisNum.Controls.Add(this.labelchassisNum);
			this.panelChassisNum.Controls.Add(this.textBoxChassisNum);
			this.panelChassisNum.Location = new System.Drawing.Point(16, 729);
			this.panelChassisNum.Name = "panelChassisNum";
			this.panelChassisNum.Size = new System.Drawing.Size(372, 27);
			this.panelChassisNum.TabIndex = 3;
			// 
			// panelKM
			// 
			this.panelKM.Controls.Add(this.textBoxKM);
			this.panelKM.Controls.Add(this.labelKM);
			this.panelKM.Location = new System.Drawing.Point(16, 762);
			this.panelKM.Name = "panelKM";
			this.panelKM.Size = new System.Drawing.Size(372, 27);
			this.panelKM.TabIndex = 3;
			// 
			// panelCheckupLocation
			// 
			this.panelCheckupLocation.Controls.Add(this.textBoxCheckupLocation);
			this.panelCheckupLocation.Controls.Add(this.labelcheckupLocation);
			this.panelCheckupLocation.Location = new System.Drawing.Point(16, 795);
			this.panelCheckupLocation.Name = "panelCheckupLocation";
			this.panelCheckupLocation.Size = new System.Drawing.Size(372, 27);
			this.panelCheckupLocation.TabIndex = 3;
			// 
			// panelNotes
			// 
			this.panelNotes.Controls.Add(this.labelNotes);
			this.panelNotes.Controls.Add(this.textBoxNotes);
			this.panelNotes.Location = new System.Drawing.Point(16, 828);
			this.panelNotes.Name = "panelNotes";
			this.panelNotes.Size = new System.Drawing.Size(372, 100);
			this.panelNotes.TabIndex = 3;
			// 
			// listViewThumbnails
			// 
			this.listViewThumbnails.AllowDrop = true;
			this.listViewThumbnails.BackColor = System.Drawing.Color.White;
			this.listViewThumbnails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewThumbnails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewThumbnails.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.listViewThumbnails.HideSelection = false;
			this.listViewThumbnails.LargeImageList = this.itemsList;
			this.listViewThumbnails.Location = new System.Drawing.Point(0, 58);
			this.listViewThumbnails.Name = "listViewThumbnails";
			this.listViewThumbnails.ShowItemToolTips = true;
			this.listViewThumbnails.Size = new System.Drawing.Size(1103, 738);
			this.listViewThumbnails.TabIndex = 15;
			this.listViewThumbnails.UseCompatibleStateImageBehavior = false;
			this.listViewThumbnails.ItemActivate += new System.EventHandler(this.listViewThumbnails_ItemActivate);
			this.listViewThumbnails.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.listViewThumbnails_ItemMouseHover);
			this.listViewThumbnails.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewThumbnails_ItemSelectionChanged);
			this.listViewThumbnails.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewThumbnails_DragDrop);
			this.listViewThumbnails.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewThumbnails_DragEnter);
			this.listViewThumbnails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewThumbnails_KeyDown);
			// 
			// labelImageSize
			// 
			this.labelImageSize.AutoSize = true;
			this.labelImageSize.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelImageSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelImageSize.ForeColor = System.Drawing.SystemColors.Window;
			this.labelImageSize.Location = new System.Drawing.Point(0, 0);
			this.labelImageSize.Name = "labelImageSize";
			this.labelImageSize.Size = new System.Drawing.Size(20, 29);
			this.labelImageSize.TabIndex = 26;
			this.labelImageSize.Text = ".";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(130)))), ((int)(((byte)(80)))));
			this.panel1.Controls.Add(this.groupBoxDetails);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(1103, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(437, 845);
			this.panel1.TabIndex = 28;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(130)))), ((int)(((byte)(80)))));
			this.panel2.Controls.Add(this.buttonDistribute);
			this.panel2.Controls.Add(this.buttonShowFiles);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Controls.Add(this.openTempFolderButton);
			this.panel2.Controls.Add(this.deletePhotosButton);
			this.panel2.Controls.Add(this.buttonZoomIn);
			this.panel2.Controls.Add(this.buttonZoomOut);
			this.panel2.Controls.Add(this.exportToPdfButton);
			this.panel2.Controls.Add(this.buttonSync);
			this.panel2.Controls.Add(this.labelTotalPhotos);
			this.panel2.Controls.Add(this.buttonSelectAll);
			this.panel2.Controls.Add(this.PrintButton);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(1103, 48);
			this.panel2.TabIndex = 29;
			// 
			// buttonDistribute
			// 
			this.buttonDistribute.BackColor = System.Drawing.SystemColors.Window;
			this.buttonDistribute.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonDistribute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonDistribute.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonDistribute.Image = global::QuaraNor.Properties.Resources.distribute_64;
			this.buttonDistribute.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonDistribute.Location = new System.Drawing.Point(512, 0);
			this.buttonDistribute.Name = "buttonDistribute";
			this.buttonDistribute.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonDistribute.Size = new System.Drawing.Size(201, 48);
			this.buttonDistribute.TabIndex = 29;
			this.buttonDistribute.Text = "Distribute";
			this.buttonDistribute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDistribute.UseVisualStyleBackColor = false;
			this.buttonDistribute.Click += new System.EventHandler(this.buttonDistribute_Click);
			// 
			// buttonShowFiles
			// 
			this.buttonShowFiles.BackColor = System.Drawing.SystemColors.Window;
			this.buttonShowFiles.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonShowFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonShowFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonShowFiles.Image = ((System.Drawing.Image)(resources.GetObject("buttonShowFiles.Image")));
			this.buttonShowFiles.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonShowFiles.Location = new System.Drawing.Point(713, 0);
			this.buttonShowFiles.Name = "buttonShowFiles";
			this.buttonShowFiles.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonShowFiles.Size = new System.Drawing.Size(201, 48);
			this.buttonShowFiles.TabIndex = 16;
			this.buttonShowFiles.Text = "מסמכים";
			this.buttonShowFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonShowFiles.UseVisualStyleBackColor = false;
			this.buttonShowFiles.Click += new System.EventHandler(this.buttonShowFiles_Click);
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(914, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(24, 48);
			this.panel3.TabIndex = 28;
			// 
			// openTempFolderButton
			// 
			this.openTempFolderButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.openTempFolderButton.Image = ((System.Drawing.Image)(resources.GetObject("openTempFolderButton.Image")));
			this.openTempFolderButton.Location = new System.Drawing.Point(938, 0);
			this.openTempFolderButton.Name = "openTempFolderButton";
			this.openTempFolderButton.Size = new System.Drawing.Size(41, 48);
			this.openTempFolderButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.openTempFolderButton.TabIndex = 12;
			this.openTempFolderButton.TabStop = false;
			this.openTempFolderButton.Click += new System.EventHandler(this.openTempFolderButton_Click);
			// 
			// deletePhotosButton
			// 
			this.deletePhotosButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.deletePhotosButton.Image = ((System.Drawing.Image)(resources.GetObject("deletePhotosButton.Image")));
			this.deletePhotosButton.Location = new System.Drawing.Point(979, 0);
			this.deletePhotosButton.Name = "deletePhotosButton";
			this.deletePhotosButton.Size = new System.Drawing.Size(39, 48);
			this.deletePhotosButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.deletePhotosButton.TabIndex = 12;
			this.deletePhotosButton.TabStop = false;
			this.deletePhotosButton.Click += new System.EventHandler(this.deletePhotosButton_Click);
			// 
			// buttonZoomIn
			// 
			this.buttonZoomIn.AutoSize = true;
			this.buttonZoomIn.BackColor = System.Drawing.SystemColors.Window;
			this.buttonZoomIn.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonZoomIn.FlatAppearance.BorderSize = 2;
			this.buttonZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.Image")));
			this.buttonZoomIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonZoomIn.Location = new System.Drawing.Point(421, 0);
			this.buttonZoomIn.Name = "buttonZoomIn";
			this.buttonZoomIn.Size = new System.Drawing.Size(58, 48);
			this.buttonZoomIn.TabIndex = 32;
			this.buttonZoomIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonZoomIn.UseVisualStyleBackColor = false;
			this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
			// 
			// buttonZoomOut
			// 
			this.buttonZoomOut.AutoSize = true;
			this.buttonZoomOut.BackColor = System.Drawing.SystemColors.Window;
			this.buttonZoomOut.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonZoomOut.FlatAppearance.BorderSize = 2;
			this.buttonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.Image")));
			this.buttonZoomOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonZoomOut.Location = new System.Drawing.Point(363, 0);
			this.buttonZoomOut.Name = "buttonZoomOut";
			this.buttonZoomOut.Size = new System.Drawing.Size(58, 48);
			this.buttonZoomOut.TabIndex = 33;
			this.buttonZoomOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonZoomOut.UseVisualStyleBackColor = false;
			this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
			// 
			// exportToPdfButton
			// 
			this.exportToPdfButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.exportToPdfButton.Image = ((System.Drawing.Image)(resources.GetObject("exportToPdfButton.Image")));
			this.exportToPdfButton.Location = new System.Drawing.Point(1018, 0);
			this.exportToPdfButton.Name = "exportToPdfButton";
			this.exportToPdfButton.Size = new System.Drawing.Size(41, 48);
			this.exportToPdfButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.exportToPdfButton.TabIndex = 27;
			this.exportToPdfButton.TabStop = false;
			this.exportToPdfButton.Click += new System.EventHandler(this.exportToPdfButton_Click);
			// 
			// buttonSync
			// 
			this.buttonSync.AutoSize = true;
			this.buttonSync.BackColor = System.Drawing.SystemColors.Window;
			this.buttonSync.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonSync.FlatAppearance.BorderSize = 2;
			this.buttonSync.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSync.Image = ((System.Drawing.Image)(resources.GetObject("buttonSync.Image")));
			this.buttonSync.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSync.Location = new System.Drawing.Point(305, 0);
			this.buttonSync.Name = "buttonSync";
			this.buttonSync.Size = new System.Drawing.Size(58, 48);
			this.buttonSync.TabIndex = 34;
			this.buttonSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSync.UseVisualStyleBackColor = false;
			this.buttonSync.Click += new System.EventHandler(this.buttonSync_Click);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.AutoSize = true;
			this.buttonSelectAll.BackColor = System.Drawing.SystemColors.Window;
			this.buttonSelectAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.buttonSelectAll.FlatAppearance.BorderSize = 2;
			this.buttonSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.buttonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectAll.Image")));
			this.buttonSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonSelectAll.Location = new System.Drawing.Point(0, 0);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(143, 48);
			this.buttonSelectAll.TabIndex = 17;
			this.buttonSelectAll.Text = "בחר הכל";
			this.buttonSelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSelectAll.UseVisualStyleBackColor = false;
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// PrintButton
			// 
			this.PrintButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.PrintButton.Image = ((System.Drawing.Image)(resources.GetObject("PrintButton.Image")));
			this.PrintButton.Location = new System.Drawing.Point(1059, 0);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(44, 48);
			this.PrintButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PrintButton.TabIndex = 12;
			this.PrintButton.TabStop = false;
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			// 
			// panelBelowButtons
			// 
			this.panelBelowButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(150)))), ((int)(((byte)(80)))));
			this.panelBelowButtons.Controls.Add(this.buttonSendToMail);
			this.panelBelowButtons.Controls.Add(this.buttonMoveToAccident);
			this.panelBelowButtons.Controls.Add(this.buttonAttach);
			this.panelBelowButtons.Controls.Add(this.labelImageSize);
			this.panelBelowButtons.Controls.Add(this.buttoncopyToTemp);
			this.panelBelowButtons.Controls.Add(this.buttonCopy);
			this.panelBelowButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBelowButtons.Location = new System.Drawing.Point(0, 796);
			this.panelBelowButtons.Name = "panelBelowButtons";
			this.panelBelowButtons.Size = new System.Drawing.Size(1103, 49);
			this.panelBelowButtons.TabIndex = 30;
			// 
			// buttonSendToMail
			// 
			this.buttonSendToMail.BackColor = System.Drawing.Color.White;
			this.buttonSendToMail.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonSendToMail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSendToMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.buttonSendToMail.Image = ((System.Drawing.Image)(resources.GetObject("buttonSendToMail.Image")));
			this.buttonSendToMail.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSendToMail.Location = new System.Drawing.Point(122, 0);
			this.buttonSendToMail.Name = "buttonSendToMail";
			this.buttonSendToMail.Size = new System.Drawing.Size(198, 49);
			this.buttonSendToMail.TabIndex = 13;
			this.buttonSendToMail.Text = "שתף במייל";
			this.buttonSendToMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSendToMail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonSendToMail.UseVisualStyleBackColor = false;
			this.buttonSendToMail.Click += new System.EventHandler(this.buttonSendToMail_Click);
			// 
			// buttonMoveToAccident
			// 
			this.buttonMoveToAccident.BackColor = System.Drawing.Color.White;
			this.buttonMoveToAccident.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonMoveToAccident.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonMoveToAccident.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.buttonMoveToAccident.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveToAccident.Image")));
			this.buttonMoveToAccident.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonMoveToAccident.Location = new System.Drawing.Point(320, 0);
			this.buttonMoveToAccident.Name = "buttonMoveToAccident";
			this.buttonMoveToAccident.Size = new System.Drawing.Size(212, 49);
			this.buttonMoveToAccident.TabIndex = 24;
			this.buttonMoveToAccident.Text = "העבר לתאונה";
			this.buttonMoveToAccident.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonMoveToAccident.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonMoveToAccident.UseVisualStyleBackColor = false;
			this.buttonMoveToAccident.Click += new System.EventHandler(this.buttonMoveToAccident_Click);
			// 
			// buttonAttach
			// 
			this.buttonAttach.BackColor = System.Drawing.Color.White;
			this.buttonAttach.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonAttach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAttach.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.buttonAttach.Image = ((System.Drawing.Image)(resources.GetObject("buttonAttach.Image")));
			this.buttonAttach.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAttach.Location = new System.Drawing.Point(532, 0);
			this.buttonAttach.Name = "buttonAttach";
			this.buttonAttach.Size = new System.Drawing.Size(181, 49);
			this.buttonAttach.TabIndex = 12;
			this.buttonAttach.Text = "צרף תמונות";
			this.buttonAttach.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAttach.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonAttach.UseVisualStyleBackColor = false;
			this.buttonAttach.Click += new System.EventHandler(this.buttonAttach_Click);
			// 
			// buttoncopyToTemp
			// 
			this.buttoncopyToTemp.BackColor = System.Drawing.Color.White;
			this.buttoncopyToTemp.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttoncopyToTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttoncopyToTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.buttoncopyToTemp.Image = ((System.Drawing.Image)(resources.GetObject("buttoncopyToTemp.Image")));
			this.buttoncopyToTemp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttoncopyToTemp.Location = new System.Drawing.Point(713, 0);
			this.buttoncopyToTemp.Name = "buttoncopyToTemp";
			this.buttoncopyToTemp.Size = new System.Drawing.Size(225, 49);
			this.buttoncopyToTemp.TabIndex = 11;
			this.buttoncopyToTemp.Text = "העתק לתיקייה זמנית";
			this.buttoncopyToTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttoncopyToTemp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttoncopyToTemp.UseVisualStyleBackColor = false;
			this.buttoncopyToTemp.Click += new System.EventHandler(this.buttoncopyToTemp_Click);
			// 
			// buttonCopy
			// 
			this.buttonCopy.BackColor = System.Drawing.Color.White;
			this.buttonCopy.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
			this.buttonCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCopy.Location = new System.Drawing.Point(938, 0);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(165, 49);
			this.buttonCopy.TabIndex = 10;
			this.buttonCopy.Text = "העתק אל";
			this.buttonCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonCopy.UseVisualStyleBackColor = false;
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 48);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(1103, 10);
			this.panel5.TabIndex = 31;
			// 
			// panelProgress
			// 
			this.panelProgress.BackColor = System.Drawing.SystemColors.Window;
			this.panelProgress.Controls.Add(this.labelCheckingNewImgaes);
			this.panelProgress.Controls.Add(this.progressBar1);
			this.panelProgress.Location = new System.Drawing.Point(329, 366);
			this.panelProgress.Name = "panelProgress";
			this.panelProgress.Size = new System.Drawing.Size(402, 81);
			this.panelProgress.TabIndex = 32;
			this.panelProgress.Visible = false;
			// 
			// AccidentsDetailsForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(176)))), ((int)(((byte)(80)))));
			this.ClientSize = new System.Drawing.Size(1540, 845);
			this.Controls.Add(this.panelProgress);
			this.Controls.Add(this.listViewThumbnails);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panelBelowButtons);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "AccidentsDetailsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccidentsDetailsForm_FormClosing);
			this.Load += new System.EventHandler(this.AccidentsDetailsForm_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AccidentsDetailsForm_KeyDown);
			this.panelButtons.ResumeLayout(false);
			this.panelStatus.ResumeLayout(false);
			this.panelAccStatus.ResumeLayout(false);
			this.panelAccStatus.PerformLayout();
			this.groupBoxDetails.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panelSentPhotos.ResumeLayout(false);
			this.panelReplacementCar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowReplacementCar)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panelSnif.ResumeLayout(false);
			this.panelPlateNum.ResumeLayout(false);
			this.panelPlateNum.PerformLayout();
			this.panelTicketNum.ResumeLayout(false);
			this.panelTicketNum.PerformLayout();
			this.panelAccDate.ResumeLayout(false);
			this.panelAccDate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeleteAccDate)).EndInit();
			this.panelCheckDate.ResumeLayout(false);
			this.panelCheckDate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeleteCheckDate)).EndInit();
			this.panelPurchaseDate.ResumeLayout(false);
			this.panelPurchaseDate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeletePurchaseDate)).EndInit();
			this.panelCustomerName.ResumeLayout(false);
			this.panelCustomerName.PerformLayout();
			this.panelMail.ResumeLayout(false);
			this.panelMail.PerformLayout();
			this.panelCarMF.ResumeLayout(false);
			this.panelCarMF.PerformLayout();
			this.panelCarColor.ResumeLayout(false);
			this.panelCarColor.PerformLayout();
			this.panelPhoneNum.ResumeLayout(false);
			this.panelPhoneNum.PerformLayout();
			this.panelRepType.ResumeLayout(false);
			this.panelThirdPartyInsurance.ResumeLayout(false);
			this.panelThirdPartyInsurance.PerformLayout();
			this.panelThirdPartyCustomer.ResumeLayout(false);
			this.panelThirdPartyCustomer.PerformLayout();
			this.panelThirdPartCarNum.ResumeLayout(false);
			this.panelThirdPartCarNum.PerformLayout();
			this.panelInsCom.ResumeLayout(false);
			this.panelInsCom.PerformLayout();
			this.panelMokedNezek.ResumeLayout(false);
			this.panelMokedNezek.PerformLayout();
			this.panelMesparTviea.ResumeLayout(false);
			this.panelMesparTviea.PerformLayout();
			this.panel8.ResumeLayout(false);
			this.panel8.PerformLayout();
			this.panelInsAgent.ResumeLayout(false);
			this.panelInsAgent.PerformLayout();
			this.panelAppraiser.ResumeLayout(false);
			this.panelAppraiser.PerformLayout();
			this.panelYearMF.ResumeLayout(false);
			this.panelYearMF.PerformLayout();
			this.panelChassisNum.ResumeLayout(false);
			this.panelChassisNum.PerformLayout();
			this.panelKM.ResumeLayout(false);
			this.panelKM.PerformLayout();
			this.panelCheckupLocation.ResumeLayout(false);
			this.panelCheckupLocation.PerformLayout();
			this.panelNotes.ResumeLayout(false);
			this.panelNotes.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.openTempFolderButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.deletePhotosButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exportToPdfButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintButton)).EndInit();
			this.panelBelowButtons.ResumeLayout(false);
			this.panelBelowButtons.PerformLayout();
			this.panelProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
