/*
 * Lets the user move suppliers between an allowed list and a blocked list, and saves the IDs of
 * the blocked ones. On load, a background task fetches all suppliers and the blocked IDs, splits
 * the suppliers into two lists, and fills both list views through Invoke on the UI thread. Each
 * side keeps a working list and a filter-source copy. The move buttons change both pairs together
 * and redraw the views. The filter boxes search only the copies. Saving sends the IDs held in
 * blockedSuppliers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    public partial class FormEditSuppliersList : Form
    {
        /// <summary>
        /// Working lists: both views are redrawn from these after a move, and the save reads its
        /// IDs from blockedSuppliers.
        /// </summary>
        List<(string ID, string Name)> allowedSuppliers = new List<(string ID, string Name)>();
        List<(string ID, string Name)> blockedSuppliers = new List<(string ID, string Name)>();

        /// <summary>
        /// Filter sources, copied from the working lists after load. Moves add and remove the same
        /// entries here, so each copy holds what its working list holds.
        /// </summary>
        List<(string ID, string Name)> allAllowedSuppliers = new List<(string ID, string Name)>();
        List<(string ID, string Name)> allBlockedSuppliers = new List<(string ID, string Name)>();

        public FormEditSuppliersList()
        {
            InitializeComponent();
        }

        private void FormEditSuppliersList_Load(object sender, EventArgs e)
        {
            FitButtonsIcons();

            Translator.TranslateFormControls(Controls);

            listViewSuppliers.FullRowSelect = true;
            listViewSuppliers.View = View.Details;
            listViewSuppliers.HeaderStyle = ColumnHeaderStyle.None;
            // The views have one header-less column for the supplier name. A width of -2 lets the
            // list view size that column itself.
            listViewSuppliers.Columns.Add("", -2, HorizontalAlignment.Left);

            listViewBlockedSuppliers.FullRowSelect = true;
            listViewBlockedSuppliers.View = View.Details;
            listViewBlockedSuppliers.HeaderStyle = ColumnHeaderStyle.None;
            listViewBlockedSuppliers.Columns.Add("", -2, HorizontalAlignment.Left);

            // Loading runs off the UI thread, so this handler returns before any data arrives.
            // Until the task finishes, all four lists are empty, and typing in a filter box shows
            // nothing.
            Task.Run(async () =>
            {
                try
                {
                    var allSuppliers = await DataBase.GetSuppliersList();
                    List<string> blockedSuppliersIDs = await DataBase.GetBlockedSuppliersIDs();

                    // A supplier counts as blocked when its ID is in the fetched ID list. A
                    // blocked ID that matches no supplier appears in neither list.
                    var allowedSuppliersTemp = allSuppliers.Where(supplier => !blockedSuppliersIDs.Contains(supplier.ID)).ToList();
                    var blockedSuppliersTemp = allSuppliers.Where(supplier => blockedSuppliersIDs.Contains(supplier.ID)).ToList();

                    // A supplier whose Data has no "Name" key is listed as "Unknown", and filters
                    // match against that text.
                    allowedSuppliers = allowedSuppliersTemp.Select(s => (s.ID, s.Data.ContainsKey("Name") ? s.Data["Name"] : "Unknown")).ToList();
                    blockedSuppliers = blockedSuppliersTemp.Select(s => (s.ID, s.Data.ContainsKey("Name") ? s.Data["Name"] : "Unknown")).ToList();

                    // New lists, so the filter sources are separate objects from the working lists
                    // they start out equal to.
                    allAllowedSuppliers = new List<(string ID, string Name)>(allowedSuppliers);
                    allBlockedSuppliers = new List<(string ID, string Name)>(blockedSuppliers);

                    // List views must be changed on the UI thread. Invoke runs this there and
                    // waits for it to finish.
                    Invoke(new Action(() =>
                    {
                        PopulateListViewSuppliers(allowedSuppliers);
                        PopulateListViewBlockedSuppliers(blockedSuppliers);
                    }));
                }
                catch (Exception ex)
                {
                    // Lists that failed to load must not be saved over the stored blocked IDs. A
                    // form already closed needs neither.
                    Logger.Error("Loading the suppliers list failed: " + ex.Message);
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            buttonSaveSuppliersList.Enabled = false;
                            MessageBox.Show(Messages.SYSTEM_ERROR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }));
                    }
                }
            });

            textBoxFilterSupplier.TextChanged += TextBoxFilterSupplier_TextChanged;
            textBoxFilterBlockedSupplier.TextChanged += TextBoxFilterBlockedSupplier_TextChanged;
        }

        private void TextBoxFilterSupplier_TextChanged(object sender, EventArgs e)
        {
            // Both sides are lowercased, so matching ignores case; for example, "ab" matches
            // "Cabin". An empty filter matches every name and restores the full list.
            string filterText = textBoxFilterSupplier.Text.ToLower();
            var filteredSuppliers = allAllowedSuppliers
                .Where(supplier => supplier.Name.ToLower().Contains(filterText))
                .ToList();
            PopulateListViewSuppliers(filteredSuppliers);
        }

        private void TextBoxFilterBlockedSupplier_TextChanged(object sender, EventArgs e)
        {
            string filterText = textBoxFilterBlockedSupplier.Text.ToLower();
            var filteredSuppliers = allBlockedSuppliers
                .Where(supplier => supplier.Name.ToLower().Contains(filterText))
                .ToList();
            PopulateListViewBlockedSuppliers(filteredSuppliers);
        }

        /// <summary>
        /// Rebuilds the view from scratch. Each item's Tag holds the supplier ID, which the move
        /// buttons read back.
        /// </summary>
        private void PopulateListViewSuppliers(List<(string ID, string Name)> suppliers)
        {
            listViewSuppliers.Items.Clear();
            foreach (var supplier in suppliers)
            {
                var item = new ListViewItem(supplier.Name);
                item.Tag = supplier.ID;
                listViewSuppliers.Items.Add(item);
            }
        }

        private void PopulateListViewBlockedSuppliers(List<(string ID, string Name)> suppliers)
        {
            listViewBlockedSuppliers.Items.Clear();
            foreach (var supplier in suppliers)
            {
                var item = new ListViewItem(supplier.Name);
                item.Tag = supplier.ID;
                listViewBlockedSuppliers.Items.Add(item);
            }
        }

        private void buttonMoveToBlocked_Click(object sender, EventArgs e)
        {
            // Only the first selected item moves, even if several are selected. With nothing
            // selected, the click does nothing.
            if (listViewSuppliers.SelectedItems.Count > 0)
            {
                var selectedItem = listViewSuppliers.SelectedItems[0];
                var supplierID = selectedItem.Tag.ToString();
                var allowedSupplierName = selectedItem.Text;

                // Removal is by ID, so every entry with that ID leaves both allowed lists. The
                // name is taken from the item's displayed text.
                allowedSuppliers.RemoveAll(s => s.ID == supplierID);
                blockedSuppliers.Add((supplierID, allowedSupplierName));
                allAllowedSuppliers.RemoveAll(s => s.ID == supplierID);
                allBlockedSuppliers.Add((supplierID, allowedSupplierName));

                UpdateSuppliersListViews();
            }
        }

        private void buttonUnblock_Click(object sender, EventArgs e)
        {
            if (listViewBlockedSuppliers.SelectedItems.Count > 0)
            {
                var selectedItem = listViewBlockedSuppliers.SelectedItems[0];
                var supplierID = selectedItem.Tag.ToString();
                var blockedSupplierName = selectedItem.Text;

                blockedSuppliers.RemoveAll(s => s.ID == supplierID);
                allowedSuppliers.Add((supplierID, blockedSupplierName));
                allBlockedSuppliers.RemoveAll(s => s.ID == supplierID);
                allAllowedSuppliers.Add((supplierID, blockedSupplierName));

                UpdateSuppliersListViews();
            }
        }

        /// <summary>
        /// Setting the filter boxes to "" raises TextChanged when they held text. The handlers then
        /// refill the views from the filter sources, which hold the same entries as the working
        /// lists drawn just above.
        /// </summary>
        private void UpdateSuppliersListViews()
        {
            PopulateListViewSuppliers(allowedSuppliers);
            PopulateListViewBlockedSuppliers(blockedSuppliers);

            textBoxFilterBlockedSupplier.Text = "";
            textBoxFilterSupplier.Text = "";
        }

        private async void buttonSaveSuppliersList_Click(object sender, EventArgs e)
        {
            // The write runs on a thread-pool task; a failure is shown once it ends.
            try
            {
                await Task.Run(async () =>
                {
                    // Every ID in blockedSuppliers is sent, whatever the filter boxes currently
                    // show.
                    await DataBase.SetBlockedSuppliersIDs(blockedSuppliers.Select(supplier => supplier.ID).ToList());
                });
            }
            catch (Exception ex)
            {
                Logger.Error("Saving the blocked suppliers failed: " + ex.Message);
                // The await resumes on the UI thread, so the message box is shown there.
                MessageBox.Show(Messages.SAVING_CHANGES_FAILED_CAP, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FitButtonsIcons()
        {
            // The icon is 70% of the button height, truncated: 26 px × 0.7 = 18.2, giving an 18 ×
            // 18 image.
            int iconSize = (int) (buttonSaveSuppliersList.Height * 0.7);

            buttonSaveSuppliersList.Image = Helper.ResizeImage(buttonSaveSuppliersList.Image, new System.Drawing.Size(iconSize, iconSize));
        }
    }
}
