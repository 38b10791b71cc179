/*
 * A maximized viewer pages through a list of photo paths, one at a time, and can rotate, edit in
 * Paint, delete or open the current photo. Navigation from buttons, arrow keys and the mouse wheel
 * moves currentIndex and then calls loadImage. loadImage decodes the file, decrypting it first
 * when SecurityHelper reports it as encrypted, then shows a copy and refreshes the buttons,
 * counter and picture size. Rotate and edit first decrypt the file in place, write a new JPEG
 * under a new name and register it with DataBase. They then mark the old name deleted and swap the
 * new path into the same list slot. The public flags tell the caller what changed once the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuaraNor
{
    public class ImagePreview : Form
    {
        /// <summary>
        /// Holds the list passed to the constructor by reference, so removals and path swaps made
        /// here are seen by the caller's list too.
        /// </summary>
        private List<string> fileNames = new List<string>();
        private string accidentID = "";
        /// <summary>
        /// Position in fileNames of the shown photo; navigation keeps it within 0 to Count - 1.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Width divided by height of the shown image, set by loadImage and read by
        /// fitPictureBoxSize.
        /// </summary>
        private float currentAspectRatio;
        /// <summary>
        /// Public flags set once a rotation, edit or deletion has succeeded, for the caller to read
        /// after the form closes.
        /// </summary>
        public bool ImagesRotated = false;
        public bool ImageEdited = false;
        public bool ImageDeleted = false;
        /// <summary>
        /// The image loadImage returned last; it is the same object the PictureBox shows, and it is
        /// disposed when the form closes.
        /// </summary>
        Image loadedImage;

        private IContainer components = null;
        private BackgroundWorker backgroundWorker1;
        private Button buttonBack;
        private Button buttonNext;
        private PictureBox pictureBox;
        private PictureBox buttonRotateLeft;
        private PictureBox buttonRotateRight;
        private Button ButtonIndex;
        private PictureBox buttonEdit;
        private PictureBox buttonRefresh;
        private Label label1;
        private PictureBox pictureBoxDelete;

        public ImagePreview(int ImageIndex, List<string> fileNames,string accidentID)
        {
            InitializeComponent();
            currentIndex = ImageIndex;
            this.fileNames = fileNames;
            this.accidentID = accidentID;
        }

        private void ImagePreview_Load(object sender, EventArgs e)
        {
            // With nothing to show, the form closes at once instead of indexing into an empty
            // list.
            if(fileNames == null || fileNames.Count == 0)
            {
                Close();
                return;
            }

            loadedImage = loadImage();

            // MouseWheel is attached in code because the designer setup below does not wire it.
            pictureBox.MouseWheel += new MouseEventHandler(PictureBox_MouseWheel);

        }
        private void PictureBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // A positive delta (wheel turned away from the user) steps forward, a negative one
            // steps back; each move is bounds-checked first because the click handlers do not
            // check.
            int scrollOffset = e.Delta;

            if (scrollOffset > 0)
            {
                if ((currentIndex + 1) < fileNames.Count)
                    buttonNext_Click(null, null);
            }
            else if (scrollOffset < 0)
            {
                if ((currentIndex - 1) > -1)
                    buttonBack_Click(null, null);
            }
        }
        /// <summary>
        /// Up and Left go back, Down and Right go forward. Returning true marks the key handled, so
        /// it does not move focus between controls. PerformClick does nothing on a disabled button,
        /// so the ends of the list are guarded by EnableDisableButtons.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                buttonBack.PerformClick();
                return true;
            }

            if (keyData == Keys.Down)
            {
                buttonNext.PerformClick();
                return true;
            }

            if (keyData == Keys.Left)
            {
                buttonBack.PerformClick();
                return true;
            }

            if (keyData == Keys.Right)
            {
                buttonNext.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Example with 3 files: index 0 disables Back only, index 2 disables Next only, and index
        /// 1 enables both. With a single file both are disabled.
        /// </summary>
        private void EnableDisableButtons()
        {
            if(fileNames.Count == 1)
            {
                buttonBack.Enabled = false;
                buttonNext.Enabled = false;
                return;
            }

            if((currentIndex+1) == (fileNames.Count))
            {
                buttonNext.Enabled = false;
            }
            else
            {
                buttonNext.Enabled = true;
            }
            if ((currentIndex - 1) == (-1))
            {
                buttonBack.Enabled = false;
            }
            else
            {
                buttonBack.Enabled = true;
            }
        }
        /// <summary>
        /// Asks the user first and does nothing on No. On success it deletes the file, marks the
        /// name deleted in DataBase and removes the path, then shows a neighbour or closes when the
        /// list becomes empty. Any exception is shown to the user and logged, and the list is left
        /// unchanged.
        /// </summary>
        private int DeleteCurrentPhoto()
        {
            string path = fileNames[currentIndex];
            DialogResult dialogResult = MessageBox.Show(Messages.DELETE_CONFIMATION_QUESTION, Messages.DELETE_CONFIMATION_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                try
                {
                    System.IO.File.Delete(path);
                    DataBase.Connect();
                    DataBase.MarkPhotoAsDeleted(accidentID, Path.GetFileName(path));
                    ImageDeleted = true;
                    fileNames.Remove(path);
                    if (fileNames.Count == 0)
                    {
                        Close();
                    }
                    else
                    {
                        // Removing the last entry leaves currentIndex one past the end, so it
                        // steps back; e.g. with 3 files and index 2 deleted, Count is 2 and the
                        // index becomes 1.
                        if (currentIndex == fileNames.Count)
                        {
                            currentIndex--;
                        }
                        loadedImage = loadImage();
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(String.Format("Deleting {0} failed due to: {1}", path, exception.Message));
                    Logger.WriteLine(String.Format("Deleting {0} failed due to: {1}", path, exception.Message), Types.LogLevel.DEBUG);
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns the shown copy, or null if decoding failed; on failure the error is logged and
        /// the previous picture stays in the box.
        /// </summary>
        private Image loadImage()
        {
            Image displayedImage = null;
            Bitmap loadedBitmap;
            long ManualTime = -1;
            // The timestamp label is this base time plus the file name read as milliseconds; e.g.
            // a name of 60000 shows the base time plus one minute.
            DateTime realBaseTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddHours(2);
            label1.Text = "";
            string fileName = Path.GetFileNameWithoutExtension(fileNames[currentIndex]);

            // Names carrying a rotate or edit marker contain '#', so only plain numeric names get
            // a date label; any other name leaves the label empty.
            if (!fileName.Contains("#") && Int64.TryParse(fileName, out ManualTime))
            {
                try
                {
                    DateTime TimeOfPicture = realBaseTime.AddMilliseconds(ManualTime);
                    label1.Text = TimeOfPicture.ToString("dd/MM/yyyy - HH:mm:ss");
                }
                catch (Exception)
                {
                    Logger.Error("Cannot Parse file name " + fileName + " to date time");
                }            
            }
            try
            {
                string path = fileNames[currentIndex];
                if (SecurityHelper.IsEncryptedPhoto(fileNames[currentIndex]))
                {
                    loadedBitmap = SecurityHelper.DecryptFileToBitmap(path);
                }
                else
                {
                    loadedBitmap = new Bitmap(fileNames[currentIndex]);
                }
                // The decoded bitmap is disposed at the end of this block; only the independent
                // copy made below lives on in the PictureBox.
                using (loadedBitmap)
                {
                    //Code to determine if the picture was taken in rotational mode, and if so how to rotate it back.
                    var propertyItem = loadedBitmap.PropertyItems.FirstOrDefault(p => p.Id == 0x0112);

                    // Metadata item 0x0112 is read; a first byte of 6 turns the bitmap 90 degrees,
                    // 8 turns it 270 degrees, and any other value leaves it as is.
                    if (propertyItem != null)
                    {
                        byte rotationValue = propertyItem.Value[0];

                        if (rotationValue == 6)
                        {
                            loadedBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        }
                        if (rotationValue == 8)
                        {
                            loadedBitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        }
                    }
                    // A fresh Bitmap copy is needed because loadedBitmap is disposed when the
                    // using block ends.
                    displayedImage = new Bitmap(loadedBitmap); 
                    currentAspectRatio = (float)displayedImage.Width / (float)displayedImage.Height;
                    // The copy shown so far is released once the new one replaces it.
                    Image previousImage = pictureBox.Image;
                    pictureBox.Image = null;
                    pictureBox.Image = displayedImage;
                    previousImage?.Dispose();
                    EnableDisableButtons();
                    fitPictureBoxSize();
                    // The counter is 1-based, e.g. index 0 of 5 shows "1/5".
                    ButtonIndex.Text = String.Format("{0}/{1}", currentIndex + 1, fileNames.Count);
                }
            }
            catch (Exception exception)
            {
                Logger.Error("Cannot Load image " + fileName + " due to: " + exception.Message);
            }
            return displayedImage;
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            currentIndex++;
            // A path containing ".mov" or ".mp4" anywhere is not displayed: the index is put back,
            // so forward navigation stops before that entry.
            if ((fileNames[currentIndex].ToLower().Contains(".mov")) || (fileNames[currentIndex].ToLower().Contains(".mp4")))
            {
                currentIndex--;
                return;
            }
            loadedImage = loadImage();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            currentIndex--;
            // Mirrors buttonNext_Click: a video entry at the previous position stops backward
            // navigation there.
            if ((fileNames[currentIndex].ToLower().Contains(".mov")) || (fileNames[currentIndex].ToLower().Contains(".mp4")))
            {
                currentIndex++;
                return;
            }
            loadedImage = loadImage();
        }

        /// <summary>
        /// Example: form height 900 gives a box 800 high; with aspect 1.5 it is 1200 wide. With
        /// Back's right edge at 88 and Next's left at 1350, the spare gap is 62, so Left = 88 + 31
        /// = 119, centring the picture between the buttons.
        /// </summary>
        private void fitPictureBoxSize()
        {
            pictureBox.Height = this.Height - 100;
            pictureBox.Top = 20;
            pictureBox.Width = (int)(pictureBox.Height * currentAspectRatio);
            int buttonsGap = buttonNext.Left - buttonBack.Right - pictureBox.Width;
            pictureBox.Left = buttonBack.Right + (buttonsGap / 2);
        }

        private void ImagePreview_SizeChanged(object sender, EventArgs e)
        {
            fitPictureBoxSize();
        }

        private void buttonRotateRight_Click(object sender, EventArgs e)
        {
            RotateImage(RotateFlipType.Rotate90FlipNone);
        }

        private void buttonRotateLeft_Click(object sender, EventArgs e)
        {
            RotateImage(RotateFlipType.Rotate270FlipNone);
        }

        /// <summary>
        /// The rotated pixels are saved as a new JPEG named by the marker scheme below, and that
        /// name is registered for upload. The old file is deleted and its name marked deleted in
        /// DataBase. The new path takes the old path's slot in fileNames, so currentIndex still
        /// points at it for the reload.
        /// </summary>
        private void RotateImage(RotateFlipType rotateFileType)
        {
            string pathToFile = fileNames[currentIndex];
            // Decrypts the file in place first so new Bitmap below can read the raw image.
            ReplaceEncryptedImage(pathToFile);
            string fileName = Path.GetFileNameWithoutExtension(pathToFile);

            // Strips any existing rotate marker so the new one is not appended after the old one.
            string rotatedFileName = Regex.Replace(fileName, "#r_\\d+_r#", "");

            // The first rotation turns "name" into "name#r_1_r#.jpg". Later rotations read the
            // count between "#r_" and "_r#", drop the whole marker and add a new one with the
            // count plus one, e.g. "name#r_1_r#" becomes "name#r_2_r#.jpg".
            if (fileName.Contains("#r_") && fileName.Contains("_r#"))
            {
                // The count is parsed as a double and printed back with its default formatting, so
                // whole counts such as 2 come out as "3".
                double numberOfRotations = Convert.ToDouble(Regex.Match(fileName, "#r_(\\d+)_r#").Groups[1].Value);

                rotatedFileName = String.Format("{0}#r_{1}_r#.jpg", rotatedFileName, numberOfRotations + 1);
            }
            else
            {
                rotatedFileName = rotatedFileName + "#r_1_r#.jpg";
            }

            string rotatedFilePath = Path.Combine(Path.GetDirectoryName(pathToFile), rotatedFileName);

            Bitmap image = new Bitmap(pathToFile);
            image.RotateFlip(rotateFileType);
            image.Save(rotatedFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
            image.Dispose();

            DataBase.AddPhoto2ToUploadFile(accidentID, rotatedFileName);

            if (loadedImage != null)
            {
                loadedImage.Dispose();
            }
            File.Delete(pathToFile);

            fileName = fileName + ".jpg"; //la Database maintain the "real" datetime filename
            DataBase.Connect();
            DataBase.MarkPhotoAsDeleted(accidentID, fileName);

            // Replacing in the same slot keeps the order of the list and the meaning of
            // currentIndex.
            int filePathIndex = fileNames.IndexOf(pathToFile);
            fileNames.RemoveAt(filePathIndex);
            fileNames.Insert(filePathIndex, rotatedFilePath);

            loadedImage = loadImage();

            ImagesRotated = true;
        }

        /// <summary>
        /// Decrypts the file in place, records a CRC of its bytes and shows a modal dialog whose
        /// Edit button starts Paint on the file. After the dialog closes, a changed CRC together
        /// with an Edit click saves a copy under a new "_edit#n" name. The old file and name are
        /// then retired the same way as in RotateImage.
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            string imagePath = fileNames[currentIndex];
            ReplaceEncryptedImage(imagePath);
            uint originalCrc32 = Crc32.CalcCrc(File.ReadAllBytes(imagePath));
            ConfirmationDialog editConfirmationDialog = new ConfirmationDialog();
            editConfirmationDialog.SetLabelText(Messages.ASK_BEFORE_PHOTO_EDIT);
            editConfirmationDialog.SetButton1Method(TextKeys.EDIT, () => {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = "mspaint";
                process.StartInfo.WorkingDirectory = Path.GetDirectoryName(imagePath);               
                process.StartInfo.Arguments = Path.GetFileName(imagePath);               
                Logger.Debug("Trying to open " + imagePath + " via Paint 3D App");
                process.Start();
            });
            editConfirmationDialog.SetButton3Method(TextKeys.FINISH, () => 
            {
                editConfirmationDialog.Close();
            });
            // ShowDialog blocks until the dialog is closed, so the CRC check below runs after the
            // user has finished in Paint; Paint itself is not waited for.
            Hide();
            editConfirmationDialog.ShowDialog();
            Show();
            if(Crc32.CalcCrc(File.ReadAllBytes(imagePath)) != originalCrc32)
            {
                if (editConfirmationDialog.button1Clicked)
                {
                    string fileName = Path.GetFileNameWithoutExtension(imagePath);

                    // Strips any existing edit marker; e.g. "photo_edit#2" becomes "photo" and
                    // then "photo_edit#3.jpg" below, while "photo" becomes "photo_edit#1.jpg".
                    string editedFileName = Regex.Replace(fileName, "_edit#\\d+", "");

                    if (fileName.Contains("_edit#"))
                    {
                        double numberOfEdits = Convert.ToDouble(Regex.Match(fileName, "_edit#(\\d+)").Groups[1].Value);

                        editedFileName = String.Format("{0}_edit#{1}.jpg", editedFileName, numberOfEdits + 1);
                    }
                    else
                    {
                        editedFileName = editedFileName + "_edit#1.jpg";
                    }

                    string editedFilePath = Path.Combine(Path.GetDirectoryName(imagePath), editedFileName);

                    Bitmap image = new Bitmap(imagePath);
                    image.Save(editedFilePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    image.Dispose();

                    DataBase.AddPhoto2ToUploadFile(accidentID, editedFileName);

                    if (loadedImage != null)
                    {
                        loadedImage.Dispose();
                    }
                    File.Delete(imagePath);

                    fileName = fileName + ".jpg"; //la Database maintain the "real" datetime filename
                    DataBase.Connect();
                    DataBase.MarkPhotoAsDeleted(accidentID, fileName);

                    int filePathIndex = fileNames.IndexOf(imagePath);
                    fileNames.RemoveAt(filePathIndex);
                    fileNames.Insert(filePathIndex, editedFilePath);

                    loadedImage = loadImage();

                    ImageEdited = true;
                }
            }
            else
            {
                Logger.Debug("Image " + imagePath + " was opened for editing but wasn't edited");
            }
        }

        /// <summary>
        /// Reloads the current file from disk, but only once an edit has been recorded during this
        /// session.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (!ImageEdited) {
                return;
            }
            loadedImage = loadImage();
        }

        /// <summary>
        /// Encrypted photos are decrypted to a randomly named .jpg in the temp folder and that copy
        /// is opened; plain photos are opened in place. Either way the shell picks the program, and
        /// any failure is logged and reported in a message box.
        /// </summary>
        private void pictureBox_DoubleClick(object sender, EventArgs e)
        {
            string path = fileNames[currentIndex];
            
            try
            {
                string tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".jpg");
                if (SecurityHelper.IsEncryptedPhoto(path))
                {
                    SecurityHelper.DecryptAndSaveFile(path, tempPath);
                    System.Diagnostics.Process.Start(tempPath);
                }
                else
                {
                    System.Diagnostics.Process.Start(path);
                }
                
            }
            catch(Exception ex)
            {
                Logger.Error("Error during decryption or opening image: " + ex.Message);
                System.Windows.Forms.MessageBox.Show("An error occurred while opening the image.", "Error", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ImagePreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (loadedImage != null)
            {
                loadedImage.Dispose();
            }
        }

        private void pictureBoxDelete_Click(object sender, EventArgs e)
        {
            DeleteCurrentPhoto();
        }
        /// <summary>
        /// Decrypts beside the original under a "_decrypted.jpg" name, deletes the original and
        /// moves the decrypted file to the original path, so callers keep using the same path. A
        /// failed delete or move is only logged, and the caller carries on.
        /// </summary>
        private void ReplaceEncryptedImage(string imagePath)
        {
            Logger.Debug("ReplaceEncryptedImage() method started");
            string tempDecryptedFile = Path.Combine(Path.GetDirectoryName(imagePath), Path.GetFileNameWithoutExtension(imagePath) +  "_decrypted.jpg");
            
            if (SecurityHelper.IsEncryptedPhoto(imagePath))
            {
                SecurityHelper.DecryptAndSaveFile(imagePath, tempDecryptedFile);
                try
                {
                    File.Delete(imagePath);
                    File.Move(tempDecryptedFile, imagePath);
                }
                catch (Exception)
                {
                    Logger.Error("Failed to Replace the encrypted file " + imagePath + " with Decrypted one");
                }
            }
            else
            {
                Logger.Debug("Photo: " + imagePath + " already decrypted");
            }
        }

        /// <summary>
        /// Disposes designer components when called from Dispose(), then lets the base Form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires the Click, Load, SizeChanged and FormClosed
        /// handlers used above. The form opens maximized, so the first fitPictureBoxSize works from
        /// the maximized height.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImagePreview));
            this.backgroundWorker1 = new BackgroundWorker();
            this.buttonBack = new Button();
            this.buttonNext = new Button();
            this.pictureBox = new PictureBox();
            this.buttonRotateLeft = new PictureBox();
            this.buttonRotateRight = new PictureBox();
            this.ButtonIndex = new Button();
            this.buttonEdit = new PictureBox();
            this.buttonRefresh = new PictureBox();
            this.label1 = new Label();
            this.pictureBoxDelete = new PictureBox();
            ((ISupportInitialize)(this.pictureBox)).BeginInit();
            ((ISupportInitialize)(this.buttonRotateLeft)).BeginInit();
            ((ISupportInitialize)(this.buttonRotateRight)).BeginInit();
            ((ISupportInitialize)(this.buttonEdit)).BeginInit();
            ((ISupportInitialize)(this.buttonRefresh)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = AnchorStyles.Left;
            this.buttonBack.BackColor = SystemColors.Info;
            this.buttonBack.FlatStyle = FlatStyle.Popup;
            this.buttonBack.Font = new Font("Microsoft Sans Serif", 12F);
            this.buttonBack.Location = new Point(18, 398);
            this.buttonBack.Margin = new Padding(4, 5, 4, 5);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(70, 71);
            this.buttonBack.TabIndex = 0;
            this.buttonBack.Text = "<<";
            this.buttonBack.UseVisualStyleBackColor = false;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = AnchorStyles.Right;
            this.buttonNext.BackColor = SystemColors.Info;
            this.buttonNext.FlatStyle = FlatStyle.Popup;
            this.buttonNext.Font = new Font("Microsoft Sans Serif", 12F);
            this.buttonNext.Location = new Point(1350, 398);
            this.buttonNext.Margin = new Padding(4, 5, 4, 5);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(70, 71);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = ">>";
            this.buttonNext.UseVisualStyleBackColor = false;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox.Location = new Point(117, 58);
            this.pictureBox.Margin = new Padding(4, 5, 4, 5);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new Size(1224, 734);
            this.pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 2;
            this.pictureBox.TabStop = false;
            this.pictureBox.DoubleClick += new EventHandler(this.pictureBox_DoubleClick);
            // 
            // buttonRotateLeft
            // 
            this.buttonRotateLeft.Anchor = AnchorStyles.Bottom;
            this.buttonRotateLeft.Image = ((Image)(resources.GetObject("buttonRotateLeft.Image")));
            this.buttonRotateLeft.Location = new Point(615, 815);
            this.buttonRotateLeft.Margin = new Padding(4, 5, 4, 5);
            this.buttonRotateLeft.Name = "buttonRotateLeft";
            this.buttonRotateLeft.Size = new Size(72, 54);
            this.buttonRotateLeft.SizeMode = PictureBoxSizeMode.StretchImage;
            this.buttonRotateLeft.TabIndex = 4;
            this.buttonRotateLeft.TabStop = false;
            this.buttonRotateLeft.Click += new EventHandler(this.buttonRotateLeft_Click);
            // 
            // buttonRotateRight
            // 
            this.buttonRotateRight.Anchor = AnchorStyles.Bottom;
            this.buttonRotateRight.Image = ((Image)(resources.GetObject("buttonRotateRight.Image")));
            this.buttonRotateRight.Location = new Point(858, 815);
            this.buttonRotateRight.Margin = new Padding(4, 5, 4, 5);
            this.buttonRotateRight.Name = "buttonRotateRight";
            this.buttonRotateRight.Size = new Size(72, 54);
            this.buttonRotateRight.SizeMode = PictureBoxSizeMode.StretchImage;
            this.buttonRotateRight.TabIndex = 5;
            this.buttonRotateRight.TabStop = false;
            this.buttonRotateRight.Click += new EventHandler(this.buttonRotateRight_Click);
            // 
            // ButtonIndex
            // 
            this.ButtonIndex.Anchor = AnchorStyles.Bottom;
            this.ButtonIndex.BackColor = SystemColors.Window;
            this.ButtonIndex.FlatStyle = FlatStyle.Popup;
            this.ButtonIndex.Font = new Font("Microsoft Sans Serif", 19F);
            this.ButtonIndex.Location = new Point(694, 815);
            this.ButtonIndex.Margin = new Padding(4, 5, 4, 5);
            this.ButtonIndex.Name = "ButtonIndex";
            this.ButtonIndex.Size = new Size(154, 54);
            this.ButtonIndex.TabIndex = 6;
            this.ButtonIndex.UseVisualStyleBackColor = false;
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = AnchorStyles.Bottom;
            this.buttonEdit.Image = ((Image)(resources.GetObject("buttonEdit.Image")));
            this.buttonEdit.Location = new Point(554, 815);
            this.buttonEdit.Margin = new Padding(4, 5, 4, 5);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(52, 54);
            this.buttonEdit.SizeMode = PictureBoxSizeMode.StretchImage;
            this.buttonEdit.TabIndex = 26;
            this.buttonEdit.TabStop = false;
            this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = AnchorStyles.Bottom;
            this.buttonRefresh.Image = ((Image)(resources.GetObject("buttonRefresh.Image")));
            this.buttonRefresh.Location = new Point(492, 815);
            this.buttonRefresh.Margin = new Padding(4, 5, 4, 5);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new Size(52, 54);
            this.buttonRefresh.SizeMode = PictureBoxSizeMode.StretchImage;
            this.buttonRefresh.TabIndex = 27;
            this.buttonRefresh.TabStop = false;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Bottom;
            this.label1.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 853);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 25);
            this.label1.TabIndex = 28;
            this.label1.Text = "label1";
            // 
            // pictureBoxDelete
            // 
            this.pictureBoxDelete.Anchor = AnchorStyles.Bottom;
            this.pictureBoxDelete.Image = ((Image)(resources.GetObject("pictureBoxDelete.Image")));
            this.pictureBoxDelete.Location = new Point(430, 815);
            this.pictureBoxDelete.Margin = new Padding(4, 5, 4, 5);
            this.pictureBoxDelete.Name = "pictureBoxDelete";
            this.pictureBoxDelete.Size = new Size(52, 54);
            this.pictureBoxDelete.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxDelete.TabIndex = 29;
            this.pictureBoxDelete.TabStop = false;
            this.pictureBoxDelete.Click += new EventHandler(this.pictureBoxDelete_Click);
            // 
            // ImagePreview
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1438, 878);
            this.Controls.Add(this.pictureBoxDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.ButtonIndex);
            this.Controls.Add(this.buttonRotateRight);
            this.Controls.Add(this.buttonRotateLeft);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "ImagePreview";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ImagePreview";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.ImagePreview_FormClosed);
            this.Load += new EventHandler(this.ImagePreview_Load);
            this.SizeChanged += new EventHandler(this.ImagePreview_SizeChanged);
            ((ISupportInitialize)(this.pictureBox)).EndInit();
            ((ISupportInitialize)(this.buttonRotateLeft)).EndInit();
            ((ISupportInitialize)(this.buttonRotateRight)).EndInit();
            ((ISupportInitialize)(this.buttonEdit)).EndInit();
            ((ISupportInitialize)(this.buttonRefresh)).EndInit();
            ((ISupportInitialize)(this.pictureBoxDelete)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
