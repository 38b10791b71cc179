/*
 * Lets the user split car brands into two lists, the ones to work with and the rest, and save the
 * chosen set. On load a background task fetches the stored brands; then, on the UI thread, every
 * logo file in the image folder becomes a tile, placed in the active list if its name matches a
 * stored brand. The allActiveBrands and allInactiveBrands lists hold the full membership of each
 * side. The move buttons keep them in step, and the filter boxes rebuild each view from them.
 * Saving sends allActiveBrands rather than the visible tiles, so an active filter never drops
 * hidden brands.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuaraNor.Properties;

namespace QuaraNor
{
    public partial class SupplierPreferences : Form
    {
        public SupplierPreferences()
        {
            InitializeComponent();
        }

        private Dictionary<string, int> allCarBrands = new Dictionary<string, int>();

        /// <summary>
        /// Relative path, so it is resolved against the process's current working directory, not
        /// the executable's folder.
        /// </summary>
        private string imagesFolder = "car_logos";

        /// <summary>
        /// Full membership of each side; the list views may show only a filtered subset, so these
        /// lists are what filtering and saving read from.
        /// </summary>
        private List<ListViewItem> allActiveBrands = new List<ListViewItem>();
        private List<ListViewItem> allInactiveBrands = new List<ListViewItem>();
        /// <summary>
        /// One ImageList is shared by both views, so an item keeps a valid ImageIndex when it moves
        /// from one view to the other.
        /// </summary>
        private ImageList imageList;

        private void SupplierPreferences_Load(object sender, EventArgs e)
        {
            // With the border removed the window has no title bar of its own, so the mouse
            // handlers attached to the title label below are what move the form.
            FormBorderStyle = FormBorderStyle.None;

            // Shrinks each icon to 90% of its control: the close picture at 45x38 becomes 40x34,
            // and the save image becomes a 23x23 square taken from the button height of 26.
            pictureBoxClose.Image = Helper.ResizeImage(pictureBoxClose.Image, new Size((int)(pictureBoxClose.Width * 0.90), (int)(pictureBoxClose.Height * 0.90)));
            buttonSaveActiveBrands.Image = Helper.ResizeImage(buttonSaveActiveBrands.Image, new Size((int)(buttonSaveActiveBrands.Height * 0.90), (int)(buttonSaveActiveBrands.Height * 0.90)));

            // Call the method to translate all form controls
            Translator.TranslateFormControls(Controls);
            SwitchToLeft2Right();

            labelPreferencesTitle.MouseDown += topPanel_MouseDown;
            labelPreferencesTitle.MouseMove += topPanel_MouseMove;
            labelPreferencesTitle.MouseUp += topPanel_MouseUp;

            // Start a background task to load car brands
            Task.Run(async () =>
            {
                List<string> brands;
                try
                {
                    // The database call runs off the UI thread, so the form stays responsive while
                    // brands load.
                    brands = await DataBase.GetBrands();
                }
                catch (Exception ex)
                {
                    // Brands that failed to load must not be saved over the stored ones.
                    Logger.Error("Loading the car brands failed: " + ex.Message);
                    // Controls may only be touched on the thread that created them, so the error
                    // handling is posted to the form's thread without blocking the worker.
                    BeginInvoke(new Action(() =>
                    {
                        buttonSaveActiveBrands.Enabled = false;
                        MessageBox.Show(Messages.SYSTEM_ERROR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }));
                    return;
                }

                // Once the task is complete, update the UI on the form's thread
                Invoke(new Action(() =>
                {
                    // Update your ListView with the loaded car brands
                    InitCarsBrandsGallery(brands);

                    // Store all items in a list
                    foreach (ListViewItem item in listViewActiveBrands.Items)
                    {
                        // The master lists are filled from the views only after the gallery is
                        // built, since that is where the items are created.
                        allActiveBrands.Add(item);
                    }

                    foreach (ListViewItem item in listViewInactiveBrands.Items)
                    {
                        allInactiveBrands.Add(item);
                    }
                }));
            });
        }

        /// <summary>
        /// Drag state shared by the three mouse handlers; the cursor and form positions captured at
        /// mouse down are the base that every move is measured from.
        /// </summary>
        private bool isDragging = false;
        private Point lastCursor;
        private Point lastForm;

        private void topPanel_MouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            lastCursor = Cursor.Position;
            lastForm = Location;
        }

        private void topPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point currentCursor = Cursor.Position;
                // Offset from the press point; e.g. pressing at (100,100) with the form at
                // (50,50), then moving to (130,110), gives a diff of (30,10) and a form location
                // of (80,60).
                Point diff = Point.Subtract(currentCursor, new Size(lastCursor));
                Location = Point.Add(lastForm, new Size(diff));
            }
        }

        private void topPanel_MouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        private void InitCarsBrandsGallery(List<string> brands)
        {
            // A missing folder, or one with no files, shows an error and returns before any tile
            // is created.
            if (!Directory.Exists(imagesFolder))
            {
                MessageBox.Show("Image folder not found!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            imageList = new ImageList();
            imageList.ImageSize = new Size(40, 40); // Set the size of brand logos

            // Lowercased so matching against file names ignores case; e.g. a stored "BMW" and a
            // file "bmw.png" both yield "bmw". Duplicate names collapse into one entry.
            HashSet<string> allBrands = new HashSet<string>(brands.Select(b => b.ToLower()));

            listViewInactiveBrands.Items.Clear();
            listViewActiveBrands.Items.Clear();
            listViewInactiveBrands.View = View.Tile;
            listViewActiveBrands.View = View.Tile;
            listViewInactiveBrands.LargeImageList = imageList;
            listViewActiveBrands.LargeImageList = imageList;

            // Load images from the specified folder
            string[] imageFiles = Directory.GetFiles(imagesFolder, "*.*");

            if (imageFiles.Length == 0)
            {
                MessageBox.Show("No image files found in the folder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            foreach (string imagePath in imageFiles)
            {
                try
                {
                    // The file name without its extension is the brand name, lowercased to match
                    // the set above.
                    string carName = Path.GetFileNameWithoutExtension(imagePath).ToLower();

                    Image originalImage = new Bitmap(imagePath);
                    Bitmap resizedBitmap = new Bitmap(originalImage, new Size(40, 40)); // Resize the image
                    // Only the 40x40 copy is kept; disposing the original releases the lock GDI+
                    // holds on the file.
                    originalImage.Dispose();

                    imageList.Images.Add(resizedBitmap);

                    // Create a ListViewItem with the car brand name and image
                    ListViewItem item = new ListViewItem
                    {
                        Text = carName,
                        ImageIndex = imageList.Images.Count - 1 // Set the image index
                    };

                    // A logo whose name is among the stored brands starts on the active side;
                    // every other logo starts inactive.
                    if (allBrands.Contains(carName))
                    {
                        listViewActiveBrands.Items.Add(item);
                    }
                    else
                    {
                        listViewInactiveBrands.Items.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    // A file that cannot be decoded is logged and skipped; its image is never
                    // added, so the indices of later items still point at their own images.
                    Console.WriteLine("Error loading brand image " + imagePath + ": " + ex.Message);
                }
            }
        }

        private void buttonMoveToActive_Click(object sender, EventArgs e)
        {
            // Move items from listViewInactiveBrands to listViewActiveBrands
            MoveSelectedItems(listViewInactiveBrands, listViewActiveBrands);
        }

        private void buttonMoveToInactive_Click(object sender, EventArgs e)
        {
            // Move items from listViewActiveBrands to listViewInactiveBrands
            MoveSelectedItems(listViewActiveBrands, listViewInactiveBrands);
        }

        private void MoveSelectedItems(ListView source, ListView destination)
        {
            // Snapshot the selection first, because removing an item from the source changes
            // SelectedItems while it is being enumerated.
            foreach (ListViewItem item in source.SelectedItems.Cast<ListViewItem>().ToArray())
            {
                source.Items.Remove(item);
                destination.Items.Add(item);
                // Mirrors the move in the master lists, so a later filter shows the item on its
                // new side and saving includes or drops it.
                if (destination == listViewActiveBrands)
                {
                    allActiveBrands.Add(item);
                    allInactiveBrands.Remove(item);
                }
                else
                {
                    allInactiveBrands.Add(item);
                    allActiveBrands.Remove(item);
                }

            }

            return;
        }

        private void textBoxFilterActiveBrands_TextChanged2(object sender, EventArgs e)
        {
            string filter = textBoxFilterActiveBrands.Text.ToLower();
            List<ListViewItem> result = new List<ListViewItem>();

            foreach (ListViewItem item in allActiveBrands)
            {
                if (item.Text.ToLower().Contains(filter))
                {
                    result.Add(item);
                }
            }

            listViewActiveBrands.Items.Clear();
            listViewActiveBrands.Items.AddRange(result.ToArray());
        }

        private void textBoxFilterActiveBrands_TextChanged(object sender, EventArgs e)
        {
            // Empty text matches every item, since any string contains the empty string; e.g. "me"
            // matches "mercedes". Clearing and refilling from allActiveBrands brings back items
            // hidden by an earlier filter.
            string filter = textBoxFilterActiveBrands.Text.ToLower();
            List<ListViewItem> result = new List<ListViewItem>();

            foreach (ListViewItem item in allActiveBrands)
            {
                if (item.Text.ToLower().Contains(filter))
                {
                    result.Add(item);
                }
            }

            listViewActiveBrands.Items.Clear();
            listViewActiveBrands.Items.AddRange(result.ToArray());
        }

        private void textBoxFilterInActiveBrands_TextChanged2(object sender, EventArgs e)
        {
            string filter = textBoxFilterInActiveBrands.Text.ToLower();
            List<ListViewItem> result = new List<ListViewItem>();

            foreach (ListViewItem item in allInactiveBrands)
            {
                if (item.Text.ToLower().Contains(filter))
                {
                    result.Add(item);
                }
            }

            listViewInactiveBrands.Items.Clear();
            listViewInactiveBrands.Items.AddRange(result.ToArray());
        }

        private void textBoxFilterInActiveBrands_TextChanged(object sender, EventArgs e)
        {
            // Same filtering for the inactive side, drawn from allInactiveBrands.
            string filter = textBoxFilterInActiveBrands.Text.ToLower();
            List<ListViewItem> result = new List<ListViewItem>();

            foreach (ListViewItem item in allInactiveBrands)
            {
                if (item.Text.ToLower().Contains(filter))
                {
                    result.Add(item);
                }
            }

            listViewInactiveBrands.Items.Clear();
            listViewInactiveBrands.Items.AddRange(result.ToArray());
        }

        private async void buttonSaveActiveBrands_Click(object sender, EventArgs e)
        {
            try
            {
                // Names were lowercased on load, so they are re-cased before saving: "mercedes"
                // becomes "Mercedes" and "bmw" becomes "Bmw".
                await DataBase.SetBrands(allActiveBrands.Select(item => CapitalizeFirstLetter(item.Text)).ToList());
            }
            catch (Exception ex)
            {
                Logger.Error("Saving the car brands failed: " + ex.Message);
                MessageBox.Show(Messages.SAVING_CHANGES_FAILED_CAP, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private string CapitalizeFirstLetter(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            // First character upper, the rest lower; null and empty input are returned unchanged.
            return char.ToUpper(input[0]) + input.Substring(1).ToLower();
        }
        

        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            // Darker green on hover; leaving restores 76,150,80, the same colour as the upper bar
            // behind it.
            pictureBoxClose.BackColor = Color.FromArgb(76, 130, 80);
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxClose.BackColor = Color.FromArgb(76, 150, 80);
        }

        private void SwitchToLeft2Right()
        {
            // The designed layout is right-to-left; any language key containing "en" mirrors the
            // docking of the close button, the label panel and the margin.
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                return;
            }

            pictureBoxClose.Dock = DockStyle.Left;
            panelLabels.Dock = DockStyle.Left;
            panelLeftMargin.Dock = DockStyle.Right;

            labelCarsBrands.RightToLeft = RightToLeft.No;
        }
    }
}
