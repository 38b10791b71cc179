/*
 * Shows the current user's active or previous tenders in a grid, loads the parts and offers of the
 * tender the user clicks, and lets a supplier price those parts and send an offer. The constructor
 * fixes the form kind and the user kind, and columns, panels and the submit button are switched on
 * or off from these two values. Loading fills the tenders list and the grid rows in the same
 * order, so a clicked row index picks its tender. Opening a tender stores it in openedTender and
 * records in hasMyOffer whether this user already has an offer; the submit button reads both
 * later. Prices always come from the second cell of each parts row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace QuaraNor
{
    /// <summary>
    /// The active or previous tenders of this user: an insurance company's own, or for a supplier
    /// those of its brands. Opening a tender shows its parts; a supplier prices them and submits an
    /// offer, the insurance company sees the offers once the tender's minViewOffersDate has passed.
    /// </summary>
    public partial class TendesForm : Form
    {
        public enum FormType { ActiveTenders, PreviousTenders }

        private readonly FormType formType;
        private readonly UserType userType;
        /// <summary>
        /// Holds the tenders in the same order as the grid rows, which is what lets the cell click
        /// handler index it by row.
        /// </summary>
        private List<TenderItem> tenders = new List<TenderItem>();
        /// <summary>
        /// Stays null until a row is clicked; the submit handler returns at once while it is null.
        /// </summary>
        private TenderItem openedTender;
        /// <summary>
        /// Chooses between the edit and the first-submit confirmation text, and becomes true after
        /// a successful submit.
        /// </summary>
        private bool hasMyOffer;

        public TendesForm(FormType formType, UserType userType)
        {
            this.formType = formType;
            this.userType = userType;
            InitializeComponent();
            Translator.TranslateFormControls(this.Controls);

            bool active = formType == FormType.ActiveTenders;
            labelTendersTitle.Text = active ? TextKeys.ACTIVE_TENDERS : TextKeys.PREVIOUS_TENDERS;
            Text = labelTendersTitle.Text;
            labelParts.Text = TextKeys.PARTS;
            labelOffers.Text = active ? TextKeys.ACTIVE_OFFERS : TextKeys.PREVIOUS_OFFERS;
            columnCarNumber.HeaderText = TextKeys.CAR_NUMBER;
            columnCarModel.HeaderText = TextKeys.CAR_MODEL;
            columnYear.HeaderText = TextKeys.MF_YEAR;
            columnColor.HeaderText = TextKeys.CAR_COLOR;
            columnPublicationDate.HeaderText = TextKeys.PUBLICATION_DATE;
            columnPublisher.HeaderText = TextKeys.INS_ADJUSTER;
            columnOffersNum.HeaderText = TextKeys.OFFERS_NUM;
            columnPartName.HeaderText = TextKeys.PART_NAME;
            columnPartPrice.HeaderText = TextKeys.PART_PRICE;

            // Suppliers price parts and submit offers on active tenders; insurance companies see
            // the offers.
            bool supplier = userType == UserType.supplier;
            columnOffersNum.Visible = !supplier;
            columnPartPrice.Visible = supplier;
            // A supplier can edit price cells only on active tenders; on previous tenders the
            // prices are shown read-only.
            columnPartPrice.ReadOnly = !(supplier && active);
            buttonSubmitOffer.Visible = supplier && active;
            panelPartsBottom.Visible = supplier;
            panelOffers.Visible = !supplier;

            // Any language key whose lowercase form does not contain "en" switches the whole form
            // to right-to-left layout.
            if (!Translator.langKey.ToLower().Contains("en"))
            {
                RightToLeft = RightToLeft.Yes;
            }
        }

        private async void TendesForm_Load(object sender, EventArgs e)
        {
            await LoadTendersAsync();
        }

        private async Task LoadTendersAsync()
        {
            // A blocked supplier sees only the info message and the grid stays empty; other user
            // kinds skip this check.
            if (userType == UserType.supplier && await DataBase.AmIBlocked())
            {
                labelTendersInfo.Text = Messages.TENDER_NOT_SHOWN_USER_BLOCKED_MSG;
                labelTendersInfo.Visible = true;
                return;
            }
            tenders = await DataBase.GetTendersAsync(formType == FormType.ActiveTenders, userType);
            dataGridViewTenders.Rows.Clear();
            foreach (TenderItem tender in tenders)
            {
                // The cell order must match the column order set in the designer; the publication
                // time is shown in local time.
                dataGridViewTenders.Rows.Add(tender.CarNumber, tender.CarManufacturer, tender.ManufacturingYear, tender.Color,
                    tender.PublicationDate.ToDateTime().ToLocalTime().ToString("dd/MM/yyyy HH:mm"), tender.PublisherName, tender.OffersCount);
            }
            // Clearing the selection keeps any row from looking opened before the user clicks one.
            dataGridViewTenders.ClearSelection();
        }

        private async void dataGridViewTenders_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header gives row index -1, and only rows backed by an entry in
            // tenders are opened.
            if (e.RowIndex < 0 || e.RowIndex >= tenders.Count)
            {
                return;
            }
            await OpenTenderAsync(tenders[e.RowIndex]);
        }

        private async Task OpenTenderAsync(TenderItem tender)
        {
            openedTender = tender;
            var offers = await DataBase.GetOffersAsync(tender.ID);

            dataGridViewParts.Rows.Clear();
            // The offers are value tuples, so FirstOrDefault returns a default tuple with a null
            // SupplierID when this user has no offer; the null test below relies on that.
            var myOffer = offers.FirstOrDefault(offer => offer.SupplierID == DataBase.GetUserID());
            hasMyOffer = myOffer.SupplierID != null;
            for (int i = 0; i < tender.parts.Count; i++)
            {
                // Prefills the supplier's earlier prices, matched to parts by position; parts
                // beyond the price list stay blank. Invariant culture keeps a price such as 12.5
                // written with a dot.
                string price = hasMyOffer && i < myOffer.Prices.Count ? myOffer.Prices[i].ToString(CultureInfo.InvariantCulture) : "";
                dataGridViewParts.Rows.Add(tender.parts[i], price);
            }
            UpdateTotal();

            // Only non-supplier users get the offers grid; a supplier sees just its own prices.
            if (userType != UserType.supplier)
            {
                ShowOffers(tender, offers);
            }
        }

        private void ShowOffers(TenderItem tender, List<(string SupplierID, string SupplierName, List<double> Prices, double Total)> offers)
        {
            // The columns are rebuilt for each tender because there is one column per part.
            dataGridViewOffers.Rows.Clear();
            dataGridViewOffers.Columns.Clear();
            // minViewOffersDate is local time written as "yyyy-MM-ddTHH:mm:ss.fff".
            if (DateTime.TryParse(tender.MinViewOffersDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime minViewOffersDate)
                && DateTime.Now < minViewOffersDate)
            {
                // Until the view date passes, the grid stays without columns and only the date is
                // shown. A date that does not parse skips this check, and the offers are shown.
                labelOffersInfo.Text = Messages.TENDER_PERIOD_NO_ENDED_MSG + " (" + minViewOffersDate.ToString("dd/MM/yyyy HH:mm") + ")";
                return;
            }
            labelOffersInfo.Text = TextKeys.OFFERS_NUM + ": " + offers.Count;

            dataGridViewOffers.Columns.Add("columnSupplierName", TextKeys.SUPPLIER_NAME);
            foreach (string part in tender.parts)
            {
                dataGridViewOffers.Columns.Add("", part);
            }
            dataGridViewOffers.Columns.Add("columnTotal", TextKeys.TOTAL);
            // Cheapest offer first. Each row holds the supplier, one price per part by position,
            // and the total.
            foreach (var offer in offers.OrderBy(offer => offer.Total))
            {
                List<object> cells = new List<object> { offer.SupplierName };
                cells.AddRange(tender.parts.Select((part, i) => i < offer.Prices.Count ? offer.Prices[i].ToString(CultureInfo.InvariantCulture) : ""));
                cells.Add(offer.Total.ToString(CultureInfo.InvariantCulture));
                dataGridViewOffers.Rows.Add(cells.ToArray());
            }
        }

        /// <summary>
        /// The prices of all parts, or null when a part has no valid price.
        /// </summary>
        private List<double> ReadPrices()
        {
            List<double> prices = new List<double>();
            foreach (DataGridViewRow row in dataGridViewParts.Rows)
            {
                // An empty cell, a negative number or text that is not an invariant number rejects
                // the whole list; for example "12,5" fails because NumberStyles.Float does not
                // allow a comma. An empty parts grid gives an empty list, not null.
                if (!double.TryParse(Convert.ToString(row.Cells[1].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out double price) || price < 0)
                {
                    return null;
                }
                prices.Add(price);
            }
            return prices;
        }

        private void UpdateTotal()
        {
            double total = 0;
            foreach (DataGridViewRow row in dataGridViewParts.Rows)
            {
                // Unlike ReadPrices, cells that do not parse are skipped so a running total shows
                // while the user types; for example "10", "abc" and "2.5" give 12.5.
                if (double.TryParse(Convert.ToString(row.Cells[1].Value), NumberStyles.Float, CultureInfo.InvariantCulture, out double price))
                {
                    total += price;
                }
            }
            labelTotal.Text = TextKeys.TOTAL + ": " + total.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs once a cell edit is committed, so the total follows each price change.
        /// </summary>
        private void dataGridViewParts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            UpdateTotal();
        }

        private async void buttonSubmitOffer_Click(object sender, EventArgs e)
        {
            if (openedTender == null)
            {
                return;
            }
            // Commits the cell that is still being edited, so its value is included when the
            // prices are read.
            dataGridViewParts.EndEdit();
            List<double> prices = ReadPrices();
            if (prices == null || prices.Count == 0)
            {
                MessageBox.Show(Messages.NOT_ALL_PARTS_SELECTED_MSG, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The server is asked again whether the tender is active, because it may have closed
            // since the form loaded.
            if (!await DataBase.IsTenderActiveAsync(openedTender.ID))
            {
                MessageBox.Show(Messages.TENDER_CLOSED_ALREADY_MSG, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string confirmation = hasMyOffer ? Messages.EDIT_OFFER_CONFIRMATION : Messages.SUBMIT_OFFER_CONFIRMATION;
            if (MessageBox.Show(confirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                await DataBase.SubmitOfferAsync(openedTender.ID, prices);
                // After this, a new submit on the same tender asks for the edit confirmation.
                hasMyOffer = true;
                MessageBox.Show(Messages.OFFER_SUBMITTED, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // On failure hasMyOffer keeps its old value and the tender ID goes to the log.
                Logger.Error("Submitting the offer for tender " + openedTender.ID + " failed: " + ex.Message);
                MessageBox.Show(Messages.SUBMIT_OFFER_ERROR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
