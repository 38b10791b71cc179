/*
 * A borderless Windows Forms dialog for adding a replacement car or editing an existing one. Its
 * input rows are built at load time from a map of control names to label texts, and each entry
 * becomes a text box or a date picker. On save, the values are gathered into an update map and
 * written through DataBase.updateReplacementCarLocally under the car's ID; a new car's ID is its
 * plate plus a millisecond timestamp. In edit mode, background tasks sync the car's photos and
 * documents between the cloud bucket and the local photos and docs folders, and thumbnails are
 * added on the UI thread. A plate of seven or more characters typed while the model box is empty
 * fills the model, year and color from a public vehicle registry search.
 */
using Google.Apis.Storage.v1.Data;
using MediaToolkit.Util;
using MimeKit.Encodings;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace QuaraNor
{
    /// <summary>
    /// Runs in one of two modes chosen by the constructor. AddNew starts with empty rows and hides
    /// the photo and document tools. Edit loads the given car's values and its files. Callers read
    /// DialogResult and Edited after the form closes.
    /// </summary>
    public class AddEditCarForm : Form
    {
        /// <summary>
        /// Set to true by a save, a photo import, a photo delete, or a documents dialog that
        /// reports a change. Only the constructor ever sets it back to false.
        /// </summary>
        public bool Edited;
        /// <summary>
        /// Load and save both check this mode. Edit mode also needs a non-null carItem, because
        /// carItem.carID is read without a null check.
        /// </summary>
        FormType formType = FormType.AddNew;
        CarItem carItem = null;
        private ImageList imageList;
        /// <summary>
        /// These references are filled by CreateDynamicControls when a created text box's name
        /// contains model, color, year, code, agent or towing. The registry lookup writes into
        /// carMf, carMfYear and carColor.
        /// </summary>
        TextBox carMf;
        TextBox carColor;
        TextBox carMfYear;
        TextBox carPassCode;
        TextBox insAgent;
        TextBox towingCompany;
        CheckBox checkBoxOutdated;
        /// <summary>
        /// Drag state for the borderless form. MouseDown over the title area sets it, MouseMove
        /// reads it, and MouseUp clears it.
        /// </summary>
        private bool isDragging;
        private Point lastCursor;
        private Point lastForm;

        /// <summary>
        /// Records the cursor and the form in screen coordinates rather than relative to the
        /// clicked control. That is why the same handlers work for both the panel and the title
        /// label.
        /// </summary>
        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            lastCursor = Cursor.Position;
            lastForm = this.Location;
        }
        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point newCursor = Cursor.Position;
                // The form moves by the cursor's offset from where the press began. Example:
                // pressed at (500,300) with the form at (200,100), then moved to (530,290), gives
                // a delta of (30,-10) and places the form at (230,90).
                Point delta = Point.Subtract(newCursor, new Size(lastCursor));
                this.Location = Point.Add(lastForm, new Size(delta));
            }
        }
        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        /// <summary>
        /// Maps each dynamic control's Name to its label text. Save and fill later use these names
        /// as keys for Controls.Find. Any name containing "date", in any case, makes that row a
        /// DateTimePicker instead of a TextBox.
        /// </summary>
        Dictionary<string,string> fields = new Dictionary<string,string>();
        /// <summary>
        /// Paths of the displayed photos, kept at the same positions as the list view items. The
        /// double-click, delete and copy handlers read it by item index.
        /// </summary>
        List<string> photosNames = new List<string>();
        /// <summary>
        /// Number of files last counted in the car's local documents folder. It keeps its previous
        /// value when that folder does not exist.
        /// </summary>
        int attachedFilesCount = 0;
        /// <summary>
        /// Relative folder photos/&lt;carID&gt;. It is set only in Edit mode, the only mode in
        /// which the photo buttons that use it are visible.
        /// </summary>
        private string photoLocalDirPath = null;

        /// <summary>
        /// InitializeComponent must run first, because InitializeListView uses the designer's list
        /// view. The field map is filled here, but the controls themselves are created only in
        /// Load.
        /// </summary>
        public AddEditCarForm(FormType fT, CarItem car = null)
        {
            InitializeComponent();
                      
            formType = fT;
            carItem = car;
            Edited = false;
            InitializeListView();

            fields["textBoxPlateNum"] = TextKeys.CAR_NUMBER;
            fields["textBoxModel"] = TextKeys.CAR_MODEL;
            fields["textBoxColor"] = TextKeys.CAR_COLOR;
            fields["textBoxmanufacturerYear"] = TextKeys.MF_YEAR;
            fields["textboxLastKM"] = TextKeys.LAST_KM;
            fields["textboxTestDateTill"] = TextKeys.TEST_DATE_TILL;
            fields["textboxInsDateTIll"] = TextKeys.INS_DATE_TILL;
            fields["textboxPassCode"] = TextKeys.CODE;
            fields["textboxInsAgent"] = TextKeys.INS_AGENT;
            fields["textboxTowingCompany"] = TextKeys.TOWING_COMPANY;

            // Needs car in Edit mode; a null car throws here.
            if (fT == FormType.Edit) {
                photoLocalDirPath = System.IO.Path.Combine("photos", carItem.carID);
            }
        }
        /// <summary>
        /// Makes TxtBoxPlate_TextChanged skip the first plate change. In Edit mode that change
        /// normally comes from FillTextBoxesValues writing the stored plate, so opening a car does
        /// not start a registry lookup.
        /// </summary>
        bool firstEntence = true;

        /// <summary>
        /// The order of these steps matters. The dynamic controls must exist before
        /// FillTextBoxesValues finds them by name. Font scaling runs after both, so the filled
        /// controls are already in the tree it receives.
        /// </summary>
        private void AddEditCarForm_Load(object sender, EventArgs e)
        {
            // With the system title bar removed, the custom title panel and label carry the drag
            // handlers wired below.
            this.FormBorderStyle = FormBorderStyle.None;

            Translator.TranslateFormControls(Controls);
            AdaptIconsSize();

            panelUpper.MouseDown += topPanel_MouseDown;
            panelUpper.MouseMove += topPanel_MouseMove;
            panelUpper.MouseUp += topPanel_MouseUp;

            labelTitle.MouseDown += topPanel_MouseDown;
            labelTitle.MouseMove += topPanel_MouseMove;
            labelTitle.MouseUp += topPanel_MouseUp;

            labelTitle.Text = formType == FormType.Edit ? TextKeys.LABEL_EDIT_CAR : TextKeys.LABEL_ADD_CAR;

            CreateDynamicControls();

            if (carItem != null)
            {
                FillTextBoxesValues(carItem);
            }

            float ScaleFactor = (float)Helper.GetDisplayScale();
            Helper.AdjustFontSizes(this, ScaleFactor);

            // Both cloud syncs start without being awaited. Load therefore finishes and the form
            // shows while photos and documents are still being fetched.
            if (formType == FormType.Edit)
            {
                DownloadAndDisplayImages();
                // Shows the count of documents already on disk at once. pullNewDocs refreshes it
                // on the UI thread if its sync changes the folder.
                updateAttachedFilesCount();
                pullNewDocs();
            }

            SwitchToLeft2Right();

            if (formType == FormType.AddNew)
            {
                buttonAttachPhotoToCar.Visible = false;
                buttonDeletePhoto.Visible = false;
                buttonOtherDocuments.Visible = false;
                buttonCopyToFolder.Visible = false;
                listViewThumbnails.Visible = false;
                // With the designer widths, 326 + 36 + 50 gives a 412-pixel form. The thumbnail
                // area is hidden, so this is roughly the width of the fields panel plus the right
                // margin.
                Width = panelFeildsContainer.Width + panelRightMargin.Width + 50;
            }

            this.listViewThumbnails.AllowDrop = true;
        }

        #region Thumbnails
        /// <summary>
        /// Must run after InitializeComponent, since it attaches the image list to the designer's
        /// list view. Every thumbnail added later is drawn at the ImageList's 100 by 100 pixel
        /// size.
        /// </summary>
        private void InitializeListView()
        {

            imageList = new ImageList();
            imageList.ImageSize = new Size(100, 100);

            listViewThumbnails.View = View.LargeIcon;
            listViewThumbnails.LargeImageList = imageList;
        }

        /// <summary>
        /// Counts only the files directly inside docs/&lt;carID&gt;; subfolders are not searched.
        /// Example: three files give the button text OTHER_DOCS followed by " (3)".
        /// </summary>
        private void updateAttachedFilesCount()
        {
            string dir = Path.Combine(Paths.DOCS_DIR_NAME, carItem.carID);

            if (Directory.Exists(dir))
            {
                attachedFilesCount = Directory.GetFiles(dir).Count();
            }
            buttonOtherDocuments.Text = string.Format("{0} ({1})", TextKeys.OTHER_DOCS, attachedFilesCount);
        }

        /// <summary>
        /// Syncs the car's cloud documents into the local docs/&lt;carID&gt; folder on a
        /// thread-pool task. The method returns at once. Each cloud file gets its own task that
        /// deletes, replaces or downloads the local copy. The button count is refreshed through
        /// Invoke whenever any change has been seen.
        /// </summary>
        private void pullNewDocs()
        {
            Task task = Task.Run(async () =>
            {
                DataBase.Connect();
                DataBase.InitDataBucket("your-project-id", "your-project-id.appspot.com");

                Thread.Sleep(100);
                // One flag is shared by all the per-file tasks. Once any task sets it, every task
                // that finishes afterwards also refreshes the count.
                bool docsUpdated = false;

                // Lists the objects under the car's Docs prefix in the bucket.
                var files = DataBase.GetListCouldFiles("ReplacementCars/" + carItem.carID + "/Docs");
                int delDocs = 0;
                int i = 0;

                var tasks = new List<Task>();
                foreach (var file in files)
                {
                    // Any isDeletedDoc value other than "false", ignoring case, marks the document
                    // as deleted. If the metadata or the key is missing, the lookup throws, a
                    // warning is logged, and the document counts as not deleted.
                    var isDeleted = false;
                    try
                    {
                        isDeleted = ("false".Equals(file.Metadata["isDeletedDoc"].ToString().ToLower()) ? false : true);
                    }
                    catch (Exception e)
                    {
                        Logger.Warning($"Quering {file.Name} MD Failed on {e.Message}");
                    }

                    // The tasks are created cold and started only after the whole list is built.
                    // Each one captures its own file and isDeleted, because both are declared
                    // inside the loop body.
                    Task t = new Task(() =>
                    {
                        Interlocked.Increment(ref i);
                        // Cloud folder parts of the name are dropped, so every document lands
                        // directly in docs/<carID>.
                        var local_path = Path.Combine("docs", carItem.carID, Path.GetFileName(file.Name));
                        if (isDeleted)
                        {
                            Interlocked.Increment(ref delDocs);
                            if (File.Exists(local_path))
                            {
                                Logger.Debug($"Deleting local doc from: " + local_path);
                                File.Delete(local_path);
                                docsUpdated = true;
                            }
                        }
                        else
                        {
                            // A local copy whose creation time is earlier than the cloud object's
                            // creation time is removed first. The download is then requested
                            // whether or not the copy was removed.
                            if (File.Exists(local_path))
                            {
                                FileInfo fi = new FileInfo(local_path);

                                if (file.TimeCreated > fi.CreationTime)
                                {
                                    Logger.Debug($"Deleting local doc from: " + local_path + " it's out of date");
                                    File.Delete(local_path);
                                }
                                if (DataBase.DownloadFile(file.Name, "docs\\" + carItem.carID, true)) docsUpdated = true;
                            }
                            else
                            {
                                Logger.Debug($"Downloading the file: " + local_path + " for the first time");
                                if (DataBase.DownloadFile(file.Name, "docs\\" + carItem.carID, true)) docsUpdated = true;
                            }
                        }

                        if (docsUpdated)
                        {
                            // The count is shown on a button, which only the UI thread may touch.
                            Invoke((Action)updateAttachedFilesCount);
                        }
                    });

                    tasks.Add(t);
                }

                // Starting the tasks after construction means every per-file task exists before
                // any of them runs. WhenAll then keeps the outer task alive until all of them
                // finish.
                foreach (var t in tasks)
                {
                    t.Start();
                }
                await Task.WhenAll(tasks);
            });
        }

        /// <summary>
        /// Runs the whole photo sync on a thread-pool task that is not awaited, so the method
        /// returns immediately. DisplayImage moves each thumbnail onto the UI thread with a
        /// blocking Invoke, so the loop waits until each one is added.
        /// </summary>
        private async void DownloadAndDisplayImages()
        {
            Task task = Task.Run(() =>
            {
                DataBase.Connect();
                DataBase.InitDataBucket("your-project-id", "your-project-id.appspot.com");

                // The listing covers everything under the car's prefix, including the documents
                // and videos, which the loop then skips by name.
                var files = DataBase.GetListCouldFiles("ReplacementCars/" + carItem.carID);

                var filesCount = files.Count;
                var deletedPhotos = 0;

                var path = Path.Combine("photos", carItem.carID);
                // Photos already on disk are shown first. The cloud pass below downloads and shows
                // only files that are missing locally, so an existing photo is not added twice.
                // DisplayImage lists each path in photosNames as its thumbnail is added.
                if (Directory.Exists(path))
                {
                    foreach (var fileName in Directory.GetFiles(path))
                    {
                        Console.WriteLine("display available");
                        DisplayImage(fileName);
                    }
                }

                foreach (var file in files)
                {
                    // Any object whose full cloud name contains "docs" or "videos", in any case,
                    // is left out of the photo pass.
                    if (file.Name.ToLower().Contains("docs"))
                    {
                        filesCount -= 1;
                        continue;
                    }
                    if (file.Name.ToLower().Contains("videos"))
                    {
                        filesCount -= 1;
                        continue;
                    }

                    var isDeleted = false;
                    try
                    {
                        // Uses the same rule as the documents sync, with the isDeletedPhoto key.
                        // Missing metadata is logged and the photo is treated as not deleted.
                        isDeleted = ("false".Equals(file.Metadata["isDeletedPhoto"].ToString().ToLower()) ? false : true);
                    }
                    catch (Exception e)
                    {
                        Logger.Warning($"Querying {file.Name} MD Failed on {e.Message}");
                    }

                    // The photo is flattened into photos/<carID> by its file name, the same folder
                    // the local pass above reads.
                    var localPhotoPath = Path.Combine(path, Path.GetFileName(file.Name));

                    if (isDeleted)
                    {
                        deletedPhotos += 1;
                        if (File.Exists(localPhotoPath))
                        {
                            Logger.Debug($"Deleting local photo from: " + localPhotoPath);
                            File.Delete(localPhotoPath);
                        }
                        filesCount -= 1;
                        continue;
                    }

                    // Existing local photos are not downloaded again or checked against the cloud.
                    // Only a successful download adds a new thumbnail here.
                    if (!File.Exists(localPhotoPath))
                    {
                        if (DataBase.DownloadFile(file.Name, Path.Combine("photos", carItem.carID), true))
                        {
                            Console.WriteLine("display Exists");
                            DisplayImage(localPhotoPath);
                        }
                    }
                    filesCount -= 1;
                }
            });
        }

        private void DisplayImage_(string imagePath)
        {
            Console.WriteLine("DisplayImage");
            if (this.InvokeRequired)
            {
                Console.WriteLine("InvokeRequired dispaly");
                this.Invoke(new Action<string>(DisplayImage), imagePath);
                return;
            }

            if (File.Exists(imagePath))
            {
                try
                {
                    using (var fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                    {
                        using (var originalImage = System.Drawing.Image.FromStream(fs))
                        {
                            imageList.Images.Add(imagePath, new Bitmap(originalImage));
                            listViewThumbnails.Items.Add(new ListViewItem { ImageKey = imagePath });
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Can be called from any thread; off the UI thread it calls itself again through Invoke. A
        /// missing file is skipped silently. A file that fails to load or decrypt shows a message
        /// box and adds nothing, so photosNames and the list view stay aligned.
        /// </summary>
        private void DisplayImage(string imagePath)
        {
            Console.WriteLine("DisplayImage");
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(DisplayImage), imagePath);
                return;
            }

            if (File.Exists(imagePath))
            {
                try
                {
                    Image originalImage = null;
                    // SecurityHelper decides whether the file is encrypted. An encrypted photo is
                    // decrypted to a bitmap and copied. Any other photo is read from a read-only
                    // stream.
                    if (SecurityHelper.IsEncryptedPhoto(imagePath))
                    {
                        originalImage = new Bitmap(SecurityHelper.DecryptFileToBitmap(imagePath));
                    }
                    else
                    {
                        using (var fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                        {
                            // Copied while the stream is open: GDI+ may read the image from it later.
                            originalImage = new Bitmap(Image.FromStream(fs));
                        }
                    }

                    if (originalImage != null)
                    {
                        // The ImageList key and the item's ImageKey are the same path, which ties
                        // each thumbnail to its image. photosNames gets the path at the item's index.
                        imageList.Images.Add(imagePath, new Bitmap(originalImage));
                        listViewThumbnails.Items.Add(new ListViewItem { ImageKey = imagePath });
                        photosNames.Add(imagePath);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Error loading image: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Moves the call onto the UI thread with the same Invoke pattern as DisplayImage. The
        /// bar's value is capped at its Maximum, and the bar is hidden when the computed progress
        /// equals 100.
        /// </summary>
        private void UpdateProgressBar(int completedTasks, int totalTasks)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int, int>(UpdateProgressBar), completedTasks, totalTasks);
                return;
            }

            int progress = (int)(((float)completedTasks / totalTasks) + 100);
            progressBar1.Value = Math.Min(progress, progressBar1.Maximum);
            if (progress == 100)
            {
                progressBar1.Visible = false;
            }
        }

        #endregion

        #region Create Dynamic Controls
        /// <summary>
        /// Lays out one row for each entry in fields, then adds the outdated checkbox and the
        /// Cancel and Save buttons below the last row. All sizes follow from the fields panel
        /// width, the fixed 120-pixel label width and the 10 and 20 pixel paddings. Example: with
        /// the designer panel width of 326, w = 326 - 20 - 120 = 186.
        /// </summary>
        void CreateDynamicControls()
        {
            // Any language key containing "en" gets the left-to-right layout. Every other key gets
            // right-to-left text boxes, right-aligned labels, and labels placed on the right.
            bool isEnglish = Translator.langKey.ToLower().Contains("en");
            var y = 0;
            int boxesWidth = 120;
            int vPad = 10;
            int hPad = 20;
            var w = panelFeildsContainer.Width - hPad - boxesWidth;
            int bottomPointY = 0;
            int rightPointX = 0;
            var i = 0;

            foreach (var key in fields.Keys)
            {
                TextBox txtBox = null;
                DateTimePicker datePicker = null;

                // Rows are 40 pixels apart (30 plus vPad 10). Row 0 sits at y 0 and row 3 at y
                // 120.
                y = (30 + vPad) * i;

                // Only the two names containing "Date" become pickers. The custom dd/MM/yyyy
                // format shows only the day, while Value still carries a time of day.
                if (key.ToLower().Contains("date"))
                {
                    datePicker = new DateTimePicker();
                    datePicker.Name = key;
                    datePicker.Width = w;
                    datePicker.Location = new Point(10, y + 5);
                    datePicker.Font = new Font(datePicker.Font.FontFamily, 12,
                        System.Drawing.FontStyle.Regular);
                    datePicker.Format = DateTimePickerFormat.Custom;
                    datePicker.CustomFormat = "dd/MM/yyyy";
                    var right = datePicker.Right;
                    // This is overwritten on every row, so after the loop it holds the bottom of
                    // the last row, which places the checkbox below it.
                    bottomPointY = y + datePicker.Height;

                    panelFeildsContainer.Controls.Add(datePicker);
                }
                else
                {
                    txtBox = new TextBox();
                    txtBox.Name = key;
                    txtBox.Width = w;
                    txtBox.RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
                    txtBox.Font = new Font(txtBox.Font.FontFamily, 12, System.Drawing.FontStyle.Regular);

                    var right = txtBox.Right;
                    bottomPointY = y + txtBox.Height;

                    panelFeildsContainer.Controls.Add(txtBox);

                    // Only the plate box gets a handler. The name checks below bind the fields
                    // that the registry lookup fills, and each created name matches at most one of
                    // them.
                    if (txtBox.Name.ToLower().Contains("plate"))
                    {
                        txtBox.TextChanged += TxtBoxPlate_TextChanged;
                    }
                    if (txtBox.Name.ToLower().Contains("model"))
                    {
                        this.carMf = txtBox;
                    }
                    if (txtBox.Name.ToLower().Contains("color"))
                    {
                        this.carColor = txtBox;
                    }
                    if (txtBox.Name.ToLower().Contains("year"))
                    {
                        this.carMfYear = txtBox;
                    }
                    if (txtBox.Name.ToLower().Contains("code"))
                    {
                        this.carPassCode = txtBox;
                    }
                    if (txtBox.Name.ToLower().Contains("agent"))
                    {
                        this.insAgent = txtBox;
                    }
                    if (txtBox.Name.ToLower().Contains("towing"))
                    {
                        this.towingCompany = txtBox;
                    }
                }

                Label label = new Label();
                label.Text = fields[key];
                label.Width = boxesWidth;
                label.AutoSize = false;
                label.Font = new Font(label.Font.FontFamily, 14, System.Drawing.FontStyle.Regular);
                label.TextAlign = isEnglish ? System.Drawing.ContentAlignment.MiddleLeft : System.Drawing.ContentAlignment.MiddleRight;

                panelFeildsContainer.Controls.Add(label);

                i += 1;

                // English layout: the label is at x 10 and the control at x 130 (label width 120
                // plus 10). With w = 186, the control's right edge, and so rightPointX, is 316.
                if (isEnglish)
                {
                    label.Location = new Point(10, y + 5);
                    if (txtBox != null)
                    {
                        txtBox.Location = new Point(label.Width + 10, y);
                        rightPointX = txtBox.Right;
                    }

                    if (datePicker != null)
                    {
                        datePicker.Location = new Point(label.Width + 10, y);
                        rightPointX = datePicker.Right;
                    }
                }
                else
                {
                    // Right-to-left layout: the control is at x 10 and the label at w + 10 = 196.
                    // rightPointX is the label's right edge, 196 + 120 = 316, the same total width
                    // as the English layout.
                    label.Location = new Point(w + 10, y);
                    if (txtBox != null)
                    {
                        txtBox.Location = new Point(10, y + 5);
                    }

                    if (datePicker != null)
                    {
                        datePicker.Location = new Point(10, y + 5);
                    }
                    rightPointX = label.Right;
                }
            }

            // An outdated car leaves the pool list (FormCarsPool shows it only with "show deleted").
            checkBoxOutdated = new CheckBox();
            checkBoxOutdated.Name = "checkBoxOutdated";
            checkBoxOutdated.Text = Translator.GetText(checkBoxOutdated.Name);
            checkBoxOutdated.AutoSize = true;
            checkBoxOutdated.Font = new Font(checkBoxOutdated.Font.FontFamily, 12, System.Drawing.FontStyle.Regular);
            checkBoxOutdated.RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
            checkBoxOutdated.Location = new Point(10, bottomPointY + 15);
            panelFeildsContainer.Controls.Add(checkBoxOutdated);
            bottomPointY = checkBoxOutdated.Bottom;

            // Splits the row width between the two buttons: (316 - 10) / 2 = 153. Each button is
            // 148 wide, and Save starts 10 pixels right of Cancel.
            var bottomAreaWidth = (rightPointX - 10) / 2;

            var buttonCancel = new Button();
            buttonCancel.BackColor = System.Drawing.SystemColors.Window;
            buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.Font = new Font("Modern No. 20", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonCancel.ForeColor = Color.FromArgb(39, 39, 58);
            buttonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonCancel.Location = new Point(10, bottomPointY + 20);
            buttonCancel.RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(bottomAreaWidth - 5, 33);
            buttonCancel.TabIndex = 38;
            buttonCancel.Text = TextKeys.BUTTON_CANCEL; 
            buttonCancel.UseVisualStyleBackColor = false;
            // The icon is sized from the button height: 33 - 5 = 28 pixels square.
            buttonCancel.Image = Helper.ResizeImage(Properties.Resources.cancel, new Size(buttonCancel.Height - 5, buttonCancel.Height - 5));
            buttonCancel.Click += BtnCancel_Click;

            panelFeildsContainer.Controls.Add(buttonCancel);

            var buttonSave = new Button();
            buttonSave.BackColor = System.Drawing.SystemColors.Window;
            buttonSave.FlatStyle = FlatStyle.Flat;
            buttonSave.Font = new Font("Modern No. 20", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonSave.ForeColor = Color.FromArgb(39, 39, 58);
            buttonSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            buttonSave.RightToLeft = isEnglish ? RightToLeft.No : RightToLeft.Yes;
            buttonSave.Location = new Point(buttonCancel.Right + 10, bottomPointY + 20);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(bottomAreaWidth - 5, 33);
            buttonSave.TabIndex = 38;
            buttonSave.Text = TextKeys.BUTTON_SAVE;
            buttonSave.UseVisualStyleBackColor = false;
            buttonSave.Image = Helper.ResizeImage(Properties.Resources.save, new Size(buttonSave.Height - 5, buttonSave.Height - 5));
            buttonSave.Click += BtnSave_Click;

            panelFeildsContainer.Controls.Add(buttonSave);
        }
        /// <summary>
        /// Asks the registry only when the plate has at least 7 characters and the model box is
        /// empty or only spaces, so a model that is already filled is not replaced. Example: the
        /// 7th typed character of a new plate starts a lookup, and each further character starts
        /// another while the model is still empty.
        /// </summary>
        private void TxtBoxPlate_TextChanged(object sender, EventArgs e)
        {
            if (firstEntence)
            {
                firstEntence = false;
                return;
            }
            if (((TextBox)sender).Text.Length >= 7 && carMf.Text.Replace(" ","")=="")
            {
                GetCarDetailsFromGov(((TextBox)sender).Text);
            }
        }
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Finds the dynamic controls by name, so it depends on CreateDynamicControls having built
        /// them. Find with false searches only the fields panel's direct children, and [0] throws
        /// if a name is missing.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            Dictionary<string, object> updates = new Dictionary<string, object>();

            var plateNumBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxPlateNum", false)[0];
            var carMFBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxModel", false)[0];
            var carColorBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxColor", false)[0];
            var carMfYearBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxmanufacturerYear", false)[0];
            var carLastKMBox = (TextBox)panelFeildsContainer.Controls.Find("textboxLastKM", false)[0];
            var carTestUntilPicker = (DateTimePicker)panelFeildsContainer.Controls.Find("textboxTestDateTill", false)[0];
            var carInsUntilPicker = (DateTimePicker)panelFeildsContainer.Controls.Find("textboxInsDateTIll", false)[0];
            var carPassCodeBox = (TextBox)panelFeildsContainer.Controls.Find("textboxPassCode", false)[0];
            var carInsAgentBox = (TextBox)panelFeildsContainer.Controls.Find("textboxInsAgent", false)[0];
            var carTowingCoBox = (TextBox)panelFeildsContainer.Controls.Find("textboxTowingCompany", false)[0];

            var isAvailable = true;
            string carID = null;

            List<CarItem> cars = DataBase.GetReplacementCarFromDisk(DataBase.CarsSorting.ByAvailablelity);

            if (formType == FormType.AddNew)
            {
                // The duplicate test is an exact, case-sensitive comparison of the plate text
                // against every car read from disk. It runs only when adding.
                if (cars.Any(c => c.plateNumber == plateNumBox.Text))
                {
                    Logger.Error("This car is exist " + plateNumBox.Text + " - car not added");

                    MessageBox.Show(Messages.CAR_EXIST_ERROR);
                    return;
                }
                // Milliseconds since the Unix epoch in UTC. Example: plate 1234567 saved 1000 ms
                // after the epoch gives the ID 1234567_1000.
                var milisecTimestamp = (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
                carID = string.Format($"{plateNumBox.Text}_{milisecTimestamp}");
            }
            else
            {
                carID = carItem.carID;
            }

            if (carID == null)
            {
                Logger.Error($"Cannot Edit / save car item due to null value in CarID");
                MessageBox.Show(Messages.CANNOT_ADD_EDIT_CAR_ERROR);
                this.Close();
            }

            // The in-memory CarItem is updated only in Edit mode. Its dates take the pickers'
            // displayed dd/MM/yyyy text, and isOutdated takes the text of bool.ToString.
            // Availability keeps the car's current value.
            if (carItem != null)
            {
                carItem.plateNumber = plateNumBox.Text;
                carItem.carManufacturer = carMFBox.Text;
                carItem.color = carColorBox.Text;
                carItem.manufacturingYear = carMfYearBox.Text;
                carItem.lastKnownKilometers = carLastKMBox.Text;
                carItem.testUntilDate = carTestUntilPicker.Text;
                carItem.insuranceUntilDate = carInsUntilPicker.Text;
                carItem.passCode = carPassCodeBox.Text;
                carItem.InsAgentName = carInsAgentBox.Text;
                carItem.TowingCompany = carTowingCoBox.Text;
                isAvailable = carItem.isAvailable.ToLower().Equals("true");
                carItem.isOutdated = checkBoxOutdated.Checked.ToString();
            }

            // A new car is saved as available. Dates are stored with a time part as dd/MM/yyyy
            // HH:mm:ss, the pattern FillTextBoxesValues tries first when reading them back.
            updates["isAvailable"] = isAvailable;
            updates["plateNumber"] = plateNumBox.Text;
            updates["carManufacturer"] = carMFBox.Text;
            updates["color"] = carColorBox.Text;
            updates["manufacturingYear"] = carMfYearBox.Text;
            updates["lastKnownKilometers"] = carLastKMBox.Text;
            updates["testUntilDate"] = carTestUntilPicker.Value.ToString("dd/MM/yyyy HH:mm:ss");
            updates["insuranceUntilDate"] = carInsUntilPicker.Value.ToString("dd/MM/yyyy HH:mm:ss");
            updates["carID"] = carID;
            updates["carCode"] = carPassCodeBox.Text;
            updates["insAgentName"] = carInsAgentBox.Text;
            updates["towingCompany"] = carTowingCoBox.Text;
            updates["isOutdated"] = checkBoxOutdated.Checked;

            // Writes the update map under carID. The form closes with OK and Edited set only after
            // this call returns.
            DataBase.updateReplacementCarLocally(carID, updates);

            this.DialogResult = DialogResult.OK;
            Edited = true;
            this.Close();
        }
        /// <summary>
        /// Expects the controls built by CreateDynamicControls. Assigning the plate fires
        /// TxtBoxPlate_TextChanged, which firstEntence turns into a no-op on that first change.
        /// </summary>
        void FillTextBoxesValues(CarItem car)
        {
            var plateNumBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxPlateNum", false)[0];
            var carMFBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxModel", false)[0];
            var carColorBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxColor", false)[0];
            var carMfYearBox = (TextBox)panelFeildsContainer.Controls.Find("textBoxmanufacturerYear", false)[0];
            var carLastKMBox = (TextBox)panelFeildsContainer.Controls.Find("textboxLastKM", false)[0];
            var carTestUntilPicker = (DateTimePicker)panelFeildsContainer.Controls.Find("textboxTestDateTill", false)[0];
            var carInsUntilPicker = (DateTimePicker)panelFeildsContainer.Controls.Find("textboxInsDateTIll", false)[0];
            var carPassCodeBox = (TextBox)panelFeildsContainer.Controls.Find("textboxPassCode", false)[0];
            var carInsAgentBox = (TextBox)panelFeildsContainer.Controls.Find("textboxInsAgent", false)[0];
            var carTowingCoBox = (TextBox)panelFeildsContainer.Controls.Find("textboxTowingCompany", false)[0];

            plateNumBox.Text = car.plateNumber;
            carMFBox.Text = car.carManufacturer;
            carColorBox.Text = car.color;
            carMfYearBox.Text = car.manufacturingYear;
            carLastKMBox.Text = car.lastKnownKilometers;
            carPassCodeBox.Text = car.passCode;
            carInsAgentBox.Text = car.InsAgentName;
            carTowingCoBox.Text = car.TowingCompany;
            // The comparison ignores case, so the "True" written by bool.ToString at save checks
            // the box.
            checkBoxOutdated.Checked = car.isOutdated.ToLower().Equals("true");

            try
            {
                // Stored dates are the dd/MM/yyyy HH:mm:ss text that save writes, or may carry a
                // "Timestamp: " prefix. On a parse failure the picker
                // keeps its current value and only a log entry is written.
                string originalDateString = car.testUntilDate.Replace("Timestamp: ","");

                // If the exact pattern fails, a general parse with RoundtripKind is tried, which
                // accepts ISO-style text. A failure there throws into the catch below.
                carTestUntilPicker.Value = DateTime.TryParseExact(originalDateString, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime saved) ? saved : DateTime.Parse(originalDateString, null, DateTimeStyles.RoundtripKind);
            }
            catch(Exception)
            {
                Logger.Error("Cannot parse date test until string " + car.testUntilDate);
            }

            try
            {
                string originalDateString = car.insuranceUntilDate.Replace("Timestamp: ", "");

                carInsUntilPicker.Value = DateTime.TryParseExact(originalDateString, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime saved) ? saved : DateTime.Parse(originalDateString, null, DateTimeStyles.RoundtripKind);
            }
            catch (Exception)
            {
                Logger.Error("Cannot parse date ins until string " + car.insuranceUntilDate);
            }
        }
        #endregion

        private void buttonOtherDocuments_Click(object sender, EventArgs e)
        {
            // Opens a modal documents dialog on docs/<carID>. The count is read again after it
            // closes in every case, but Edited is raised only when the dialog reports a change.
            var showDialog = new ShowDocsDialog(Path.Combine(Paths.DOCS_DIR_NAME, carItem.carID), carItem.carID, ShowDocsDialog.DocType.ReplacementCar);
            showDialog.ShowDialog();

            updateAttachedFilesCount();
            if (showDialog.AnythingChanged)
            {
                Edited = true;
            }
        }

        /// <summary>
        /// GetItemAt returns null for clicks on empty space, and those are ignored. The item index
        /// picks the path from photosNames. The form is hidden during the modal preview and shown
        /// again when the preview closes.
        /// </summary>
        private void listViewThumbnails_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem itemAtPosition = listViewThumbnails.GetItemAt(e.X, e.Y);
            if (itemAtPosition != null)
            {
                int clickedIndex = itemAtPosition.Index;
                string fileName = photosNames[clickedIndex];

                ImagePreview imagePreview = new ImagePreview(clickedIndex, photosNames, carItem.carID);
                this.Hide();
                imagePreview.ShowDialog();
                this.Show();
            }
        }

        /// <summary>
        /// The confirmation is asked even when nothing is selected. With no selection, a Yes answer
        /// changes nothing.
        /// </summary>
        private void buttonDeletePhoto_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Messages.DELETE_CONFIMATION_QUESTION, TextKeys.DELETE_PHOTOS,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }

            if (listViewThumbnails.SelectedIndices.Count > 0)
            {
                // Each selected file is deleted locally first and then marked as deleted through
                // DataBase by its file name, and every deletion sets Edited.
                foreach (int selectedIndex in listViewThumbnails.SelectedIndices)
                {
                    File.Delete(photosNames[selectedIndex]);
                    DataBase.MarkReplacementCarPhotoAsDeleted(carItem.carID, Path.GetFileName(photosNames[selectedIndex]));
                    Edited = true;
                }

                // After the deletes, the thumbnails of the paths still in the folder are rebuilt,
                // and DisplayImage lists them again in photosNames in the new order.
                var updatedFilesNames = Directory.GetFiles(photoLocalDirPath);
                // Paths are compared as whole strings. This matches because both lists hold paths
                // built from the same photos/<carID> folder.
                var keptNames = photosNames.Where(item => updatedFilesNames.Contains(item)).ToList();

                photosNames.Clear();
                listViewThumbnails.Items.Clear();
                DisplayImages(photoLocalDirPath, keptNames);
            }
        }

        /// <summary>
        /// Shows the files in directoryPath whose full path contains the extension-less name of any
        /// entry in filesNames. Example: a chosen ...\car1.jpg selects photos\&lt;id&gt;\car1.jpg.
        /// Entries may be full paths from another folder, since only their stems are compared. A
        /// missing folder shows nothing.
        /// </summary>
        private void DisplayImages(string directoryPath, List<string> filesNames)
        {
            List<String> images = new List<String>();

            if (Directory.Exists(directoryPath))
            {
                images = Directory.GetFiles(directoryPath)
                       .Where(filePath => filesNames.Any(
                           fileName => filePath.Contains(Path.GetFileNameWithoutExtension(fileName))))
                       .ToList();
            }

            foreach (var imagePath in images)
            {
                DisplayImage(imagePath);
            }
        }

        #region ImportingAndExportingImages
        /// <summary>
        /// The modal copy dialog imports the chosen files into the car's photo folder. Only after
        /// it closes are the imported copies found by file stem and shown.
        /// </summary>
        private void buttonAttachPhotoToCar_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string tabelaDest = photoLocalDirPath;

                CopyDialog copyDialog = new CopyDialog(openFileDialog1.FileNames.ToList(),
                    tabelaDest, Messages.IMPORTING_PHOTOS_PLEASE_WAIT, false, true, false,
                     CopyDialog.PhotoType.ReplacementCar, CopyDialog.CopyType.Import);
                copyDialog.ShowDialog();

                MessageBox.Show(Messages.IMPORTING_DONE);
                DisplayImages(tabelaDest, openFileDialog1.FileNames.ToList());
                Edited = true;
            }
        }

        /// <summary>
        /// Turns the stored relative paths into absolute paths under the process's current
        /// directory. A stored path that is already rooted comes back unchanged from Path.Combine.
        /// </summary>
        private List<string> GetSelectedImages()
        {
            List<string> images = new List<string>();

            foreach (ListViewItem item in listViewThumbnails.SelectedItems)
            {
                int selectedIndex = item.Index;

                string fileName = photosNames[selectedIndex];

                images.Add(Path.Combine(Environment.CurrentDirectory, fileName));
            }

            return images;
        }

        /// <summary>
        /// Nothing happens when no thumbnail is selected. The selected photos pass through
        /// SecurityHelper.CopyAndDecryptPhotos, and the list it returns is copied into the chosen
        /// folder. The copy dialog is shown modeless, so this handler returns while the copy runs.
        /// </summary>
        private void buttonCopyToFolder_Click(object sender, EventArgs e)
        {
            List<string> files = GetSelectedImages();

            if (files.Count > 0)
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string tabelaDest = folderBrowserDialog.SelectedPath;

                    var copyDialog = new CopyDialog(SecurityHelper.CopyAndDecryptPhotos(files),
                        tabelaDest, Messages.COPYING_PHOTOS_PLEASE_WAIT,
                        true, false, false,
                        CopyDialog.PhotoType.Accident, CopyDialog.CopyType.Export);
                    copyDialog.GenerateNewName = true;
                    copyDialog.Show();

                }
            }
        }
        #endregion

        /// <summary>
        /// After the await, execution resumes on the UI thread that raised TextChanged, so the text
        /// boxes are set directly. oldAPI picks the path without a version segment. When that path
        /// yields no records or the reply cannot be read, the call repeats once with the /api/3
        /// path, and a failure there ends quietly. Only an error from the request itself reaches
        /// the outer catch, where Retry starts again with the old path.
        /// </summary>
        private async void GetCarDetailsFromGov(string carPlateNum, bool oldAPI = true)
        {
            try
            {
                // The base URL comes from the vehicle_registry_url app setting, with the built-in
                // host used when that key is absent.
                string registry = System.Configuration.ConfigurationManager.AppSettings["vehicle_registry_url"] ?? "https://data.gov.il";
                string url = registry + "/api/action/datastore_search?" +
                   "resource_id=053cea08-09bc-40ec-8f7a-156f0677aff3" +
                   $"&q={carPlateNum}";

                if (!oldAPI)
                {
                    url = registry + "/api/3/action/datastore_search?" +
                   "resource_id=053cea08-09bc-40ec-8f7a-156f0677aff3" +
                   $"&q={carPlateNum}";
                }

                string jsonString = await getCarDetails(url);
                try
                {
                    JObject jsonObject = JObject.Parse(jsonString);

                    if (jsonObject["result"]["records"].Count() == 0)
                    {
                        if (oldAPI)
                        {
                            //APi v3
                            GetCarDetailsFromGov(carPlateNum, false);
                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                    
                    // Drops the last space-separated word of the tozeret_nm field. Example: "A B
                    // C" becomes "A B", and the model box then reads "A B " followed by the
                    // kinuy_mishari field. A one-word value leaves only a leading space before
                    // that field.
                    var makerAndModel = jsonObject["result"]["records"][0]["tozeret_nm"].ToString().Split(' ').ToList();
                    makerAndModel.Remove(makerAndModel.Last());

                    carMf.Text = String.Join(" ", makerAndModel);

                    this.carMf.Text = this.carMf.Text + " ";

                    this.carMf.Text = this.carMf.Text + jsonObject["result"]["records"][0]["kinuy_mishari"].ToString();
                    // Year and color come straight from the first record. Setting them does not
                    // start another lookup, because only the plate box has a TextChanged handler.
                    this.carMfYear.Text = jsonObject["result"]["records"][0]["shnat_yitzur"].ToString();
                    this.carColor.Text = jsonObject["result"]["records"][0]["tzeva_rechev"].ToString();
                }
                catch
                {
                    if (oldAPI)
                    {
                        //APi v3
                        GetCarDetailsFromGov(carPlateNum, false);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                if (System.Windows.Forms.MessageBox.Show(Messages.GET_DATA_FROM_GOV_FAILED + " " + e.Message, Messages.SYSTEM_ERROR, 
                    MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    GetCarDetailsFromGov(carPlateNum, true);
                }                                  
            }
        }

        /// <summary>
        /// Creates a new HttpClient for each call and returns the response body without checking
        /// the status code. An error reply therefore reaches JObject.Parse or the records check in
        /// the caller.
        /// </summary>
        private async Task<string> getCarDetails(string url)
        {
            HttpClient http = new HttpClient();
            var response = await http.GetAsync(url);
            return await response.Content.ReadAsStringAsync();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies only to English layouts: the thumbnails dock to the right and the fields panel
        /// to the left. Other languages keep the designer's right-to-left arrangement.
        /// </summary>
        private void SwitchToLeft2Right()
        {
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }
            this.listViewThumbnails.Dock = DockStyle.Right;
            this.panelFeildsContainer.Dock = DockStyle.Left;

            this.buttonOtherDocuments.RightToLeft  = RightToLeft.No;
        }

        /// <summary>
        /// Every Button in panelButtons needs an Image, because each one is rescaled to 70% of the
        /// button height. Example: the designer height of 41 gives (int)28.7 = 28 pixels. This runs
        /// in Load before the font scaling.
        /// </summary>
        private void AdaptIconsSize()
        {
            foreach (Control control in panelButtons.Controls)
            {
                Button button = control as Button;
                if (button != null)
                {
                    int newSize = (int)(button.Height * 0.7);

                    // Resize the image
                    Image resizedImage = new Bitmap(button.Image, new Size(newSize, newSize));

                    // Set the image in the button
                    button.Image = resizedImage;
                }
            }
            // Makes the attach and copy buttons square. The delete button takes its width from the
            // documents button's height, which the designer also sets to 41.
            buttonAttachPhotoToCar.Width = buttonAttachPhotoToCar.Height;
            buttonDeletePhoto.Width = buttonOtherDocuments.Height;
            buttonCopyToFolder.Width = buttonCopyToFolder.Height;
        }

        /// <summary>
        /// AddNew builds an empty form. Edit needs a CarItem and loads its values, photos and
        /// documents.
        /// </summary>
        public enum FormType
        {
            AddNew,
            Edit
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.PictureBox closeButton;
        private System.Windows.Forms.Panel panelLeftMargin;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Panel panelRightMargin;
        private System.Windows.Forms.Panel panelFeildsContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOtherDocuments;
        private System.Windows.Forms.Button buttonDeletePhoto;
        private System.Windows.Forms.Button buttonAttachPhotoToCar;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ListView listViewThumbnails;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button buttonCopyToFolder;

        /// <summary>
        /// components is not assigned in InitializeComponent, so it stays null and only
        /// base.Dispose does any work.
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
        /// Builds the static layout. Docked controls are laid out from the last one added to
        /// Controls back to the first. panelUpper therefore takes the top edge first, then
        /// panelButtons and panel2 stack under it, the margins, panel1 and the fields panel take
        /// their edges, and listViewThumbnails fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditCarForm));
            this.panelUpper = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.closeButton = new System.Windows.Forms.PictureBox();
            this.panelLeftMargin = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOtherDocuments = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.buttonCopyToFolder = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.buttonDeletePhoto = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonAttachPhotoToCar = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelRightMargin = new System.Windows.Forms.Panel();
            this.panelFeildsContainer = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.listViewThumbnails = new System.Windows.Forms.ListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelUpper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpper
            // 
            this.panelUpper.BackColor = System.Drawing.Color.FromArgb(39, 39, 58);
            this.panelUpper.Controls.Add(this.labelTitle);
            this.panelUpper.Controls.Add(this.closeButton);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUpper.Location = new System.Drawing.Point(0, 0);
            this.panelUpper.Margin = new System.Windows.Forms.Padding(2);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(959, 39);
            this.panelUpper.TabIndex = 37;
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.labelTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(909, 39);
            this.labelTitle.TabIndex = 36;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // closeButton
            // 
            this.closeButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject("closeButton.Image")));
            this.closeButton.Location = new System.Drawing.Point(909, 0);
            this.closeButton.Margin = new System.Windows.Forms.Padding(2);
            this.closeButton.Name = "closeButton";
            this.closeButton.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.closeButton.Size = new System.Drawing.Size(50, 39);
            this.closeButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.closeButton.TabIndex = 37;
            this.closeButton.TabStop = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // panelLeftMargin
            // 
            this.panelLeftMargin.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.panelLeftMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftMargin.Location = new System.Drawing.Point(0, 94);
            this.panelLeftMargin.Margin = new System.Windows.Forms.Padding(2);
            this.panelLeftMargin.Name = "panelLeftMargin";
            this.panelLeftMargin.Size = new System.Drawing.Size(19, 549);
            this.panelLeftMargin.TabIndex = 38;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.panelButtons.Controls.Add(this.buttonOtherDocuments);
            this.panelButtons.Controls.Add(this.panel6);
            this.panelButtons.Controls.Add(this.buttonCopyToFolder);
            this.panelButtons.Controls.Add(this.panel4);
            this.panelButtons.Controls.Add(this.buttonDeletePhoto);
            this.panelButtons.Controls.Add(this.panel3);
            this.panelButtons.Controls.Add(this.buttonAttachPhotoToCar);
            this.panelButtons.Controls.Add(this.panel5);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Location = new System.Drawing.Point(0, 39);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(2);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(959, 41);
            this.panelButtons.TabIndex = 39;
            // 
            // buttonOtherDocuments
            // 
            this.buttonOtherDocuments.BackColor = System.Drawing.Color.FromArgb(170, 170, 210);
            this.buttonOtherDocuments.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonOtherDocuments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOtherDocuments.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOtherDocuments.Image = ((System.Drawing.Image)(resources.GetObject("buttonOtherDocuments.Image")));
            this.buttonOtherDocuments.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOtherDocuments.Location = new System.Drawing.Point(178, 0);
            this.buttonOtherDocuments.Name = "buttonOtherDocuments";
            this.buttonOtherDocuments.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonOtherDocuments.Size = new System.Drawing.Size(246, 41);
            this.buttonOtherDocuments.TabIndex = 24;
            this.buttonOtherDocuments.Text = "מסמכים אחרים";
            this.buttonOtherDocuments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOtherDocuments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOtherDocuments.UseVisualStyleBackColor = false;
            this.buttonOtherDocuments.Click += new System.EventHandler(this.buttonOtherDocuments_Click);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(170, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(8, 41);
            this.panel6.TabIndex = 31;
            // 
            // buttonCopyToFolder
            // 
            this.buttonCopyToFolder.BackColor = System.Drawing.Color.FromArgb(170, 170, 210);
            this.buttonCopyToFolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonCopyToFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopyToFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonCopyToFolder.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopyToFolder.Image")));
            this.buttonCopyToFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCopyToFolder.Location = new System.Drawing.Point(126, 0);
            this.buttonCopyToFolder.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCopyToFolder.Name = "buttonCopyToFolder";
            this.buttonCopyToFolder.Size = new System.Drawing.Size(44, 41);
            this.buttonCopyToFolder.TabIndex = 30;
            this.buttonCopyToFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCopyToFolder.UseVisualStyleBackColor = false;
            this.buttonCopyToFolder.Click += new System.EventHandler(this.buttonCopyToFolder_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(118, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(8, 41);
            this.panel4.TabIndex = 28;
            // 
            // buttonDeletePhoto
            // 
            this.buttonDeletePhoto.BackColor = System.Drawing.Color.FromArgb(170, 170, 210);
            this.buttonDeletePhoto.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonDeletePhoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeletePhoto.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonDeletePhoto.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeletePhoto.Image")));
            this.buttonDeletePhoto.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDeletePhoto.Location = new System.Drawing.Point(74, 0);
            this.buttonDeletePhoto.Margin = new System.Windows.Forms.Padding(2);
            this.buttonDeletePhoto.Name = "buttonDeletePhoto";
            this.buttonDeletePhoto.Size = new System.Drawing.Size(44, 41);
            this.buttonDeletePhoto.TabIndex = 26;
            this.buttonDeletePhoto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDeletePhoto.UseVisualStyleBackColor = false;
            this.buttonDeletePhoto.Click += new System.EventHandler(this.buttonDeletePhoto_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(66, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(8, 41);
            this.panel3.TabIndex = 27;
            // 
            // buttonAttachPhotoToCar
            // 
            this.buttonAttachPhotoToCar.BackColor = System.Drawing.Color.FromArgb(170, 170, 210);
            this.buttonAttachPhotoToCar.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAttachPhotoToCar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAttachPhotoToCar.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
            this.buttonAttachPhotoToCar.Image = ((System.Drawing.Image)(resources.GetObject("buttonAttachPhotoToCar.Image")));
            this.buttonAttachPhotoToCar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAttachPhotoToCar.Location = new System.Drawing.Point(19, 0);
            this.buttonAttachPhotoToCar.Margin = new System.Windows.Forms.Padding(2);
            this.buttonAttachPhotoToCar.Name = "buttonAttachPhotoToCar";
            this.buttonAttachPhotoToCar.Size = new System.Drawing.Size(47, 41);
            this.buttonAttachPhotoToCar.TabIndex = 25;
            this.buttonAttachPhotoToCar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAttachPhotoToCar.UseVisualStyleBackColor = false;
            this.buttonAttachPhotoToCar.Click += new System.EventHandler(this.buttonAttachPhotoToCar_Click);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(19, 41);
            this.panel5.TabIndex = 29;
            // 
            // panelRightMargin
            // 
            this.panelRightMargin.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.panelRightMargin.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightMargin.Location = new System.Drawing.Point(923, 94);
            this.panelRightMargin.Margin = new System.Windows.Forms.Padding(2);
            this.panelRightMargin.Name = "panelRightMargin";
            this.panelRightMargin.Size = new System.Drawing.Size(36, 549);
            this.panelRightMargin.TabIndex = 39;
            // 
            // panelFeildsContainer
            // 
            this.panelFeildsContainer.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.panelFeildsContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFeildsContainer.Location = new System.Drawing.Point(597, 94);
            this.panelFeildsContainer.Margin = new System.Windows.Forms.Padding(2);
            this.panelFeildsContainer.Name = "panelFeildsContainer";
            this.panelFeildsContainer.Size = new System.Drawing.Size(326, 512);
            this.panelFeildsContainer.TabIndex = 40;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(19, 606);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(904, 37);
            this.panel1.TabIndex = 43;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(904, 37);
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // listViewThumbnails
            // 
            this.listViewThumbnails.AllowDrop = true;
            this.listViewThumbnails.BackColor = System.Drawing.Color.FromArgb(140, 140, 160);
            this.listViewThumbnails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewThumbnails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewThumbnails.ForeColor = System.Drawing.SystemColors.Window;
            this.listViewThumbnails.HideSelection = false;
            this.listViewThumbnails.Location = new System.Drawing.Point(19, 94);
            this.listViewThumbnails.Name = "listViewThumbnails";
            this.listViewThumbnails.ShowItemToolTips = true;
            this.listViewThumbnails.Size = new System.Drawing.Size(578, 512);
            this.listViewThumbnails.TabIndex = 20;
            this.listViewThumbnails.UseCompatibleStateImageBehavior = false;
            this.listViewThumbnails.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewThumbnails_MouseDoubleClick);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(190, 190, 220);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 80);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(959, 14);
            this.panel2.TabIndex = 27;
            // 
            // AddEditCarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 9F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(70, 70, 90);
            this.ClientSize = new System.Drawing.Size(959, 643);
            this.Controls.Add(this.listViewThumbnails);
            this.Controls.Add(this.panelFeildsContainer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelRightMargin);
            this.Controls.Add(this.panelLeftMargin);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelUpper);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "AddEditCarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AddEditCarForm_Load);
            this.panelUpper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
