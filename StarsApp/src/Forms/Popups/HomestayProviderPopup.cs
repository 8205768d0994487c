/*
 * Shows the homestay providers returned for a date range in a searchable grid, and keeps a bed
 * list in step with the chosen provider. SetDates stores the range, refills the provider table and
 * then selects the earlier provider again. Each selection refills the shared beds table that
 * BedPopup is built on, using the same range and the same placement ids. OK refreshes the beds
 * once more, raises OKClicked and closes the parent popup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.HomestayPlacementTableAdapters;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the homestay providers free for the period given to SetDates, and through BedPopup
    /// the free beds of the provider chosen. The placement being edited (a homestay, a tour group
    /// student or an offer item) is left out of the clash check, so its own provider and bed stay
    /// free.
    /// </summary>
    internal partial class HomestayProviderPopup : UserControl
    {
        private readonly HomestayPlacement _homestayPlacement;
        private readonly int? _offerItemNo, _homestayNo, _tourGroupStudentId;
        private readonly DataView _families;
        private DateTime _start, _finish;

        /// <summary>
        /// The offer item number stays null here. The homestay and tour group student ids are set
        /// after the chained constructor has built the grid and BedPopup.
        /// </summary>
        public HomestayProviderPopup(int? homestayNo, int? tourGroupStudentId, HomestayPlacement homestayPlacement)
            : this(homestayPlacement, null)
        {
            _homestayNo = homestayNo;
            _tourGroupStudentId = tourGroupStudentId;
        }

        public HomestayProviderPopup(HomestayPlacement homestayPlacement, int? offerItemNo)
        {
            InitializeComponent();
            _homestayPlacement = homestayPlacement;
            _offerItemNo = offerItemNo;
            // The grid shows this view rather than the table, so ApplyFilter can hide rows without
            // touching the data.
            _families = new DataView(homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM);
            dataGrid.DataSource = _families;
            // BedPopup is given the same beds table that FillBeds clears and refills, so it sees
            // each refill.
            BedPopup = new HomestayBedPopup(homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM);
        }

        public HomestayBedPopup BedPopup { get; }

        /// <summary>The chosen provider's FAMILY_NO; setting it selects that provider.</summary>
        public int? SelectedFamily
        {
            get => dataGrid.CurrentRow == null ? (int?)null : ((HomestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAMRow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row).FAMILY_NO;
            set
            {
                // Clearing the search drops the row filter, so the loop below can find the
                // provider even if the typed text had hidden it.
                textSearch.Text = "";
                dataGrid.ClearSelection();
                dataGrid.CurrentCell = null;
                // If the value is null or nothing matches, no row stays current and the bed list
                // ends up empty. If two rows share the number, the last one wins.
                foreach (DataGridViewRow row in dataGrid.Rows)
                    if (value.HasValue && (int)((DataRowView)row.DataBoundItem)["FAMILY_NO"] == value.Value)
                        dataGrid.CurrentCell = row.Cells[0];
                FillBeds();
            }
        }

        /// <summary>Lists the providers, and the chosen provider's beds, free from start to finish.</summary>
        public void SetDates(DateTime start, DateTime finish)
        {
            _start = start;
            _finish = finish;
            // The provider is read before the fill replaces the rows. Setting it back selects it
            // again if it is still listed for the new range, and reloads its beds with the new
            // dates; otherwise nothing is selected.
            var family = SelectedFamily;
            using (var adapter = new P_LIST_AVAILABLE_HOMESTAY_FAMTableAdapter().NoTimeout())
                adapter.Fill(_homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM, start, finish, _offerItemNo, _homestayNo, _tourGroupStudentId);
            SelectedFamily = family;
        }

        private void FillBeds()
        {
            // The table is cleared before the check, so no beds from an earlier provider remain
            // when none is chosen.
            _homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM.Clear();
            if (SelectedFamily == null) return;
            using (var adapter = new P_LIST_AVAILABLE_BEDS_FOR_FAMTableAdapter().NoTimeout())
                adapter.Fill(_homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM, SelectedFamily, _start, _finish, _offerItemNo, _homestayNo, _tourGroupStudentId);
        }

        private void ApplyFilter()
        {
            _families.RowFilter = PopupSearch.Contains(textSearch.Text, "FAMILY_NAME", "FIRST_NAMES", "EMAIL");
        }

        protected override void WndProc(ref Message m)
        {
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;

        private void textSearch_TextChanged(object sender, EventArgs e) => ApplyFilter();

        private void dataGrid_SelectionChanged(object sender, EventArgs e) => buttonOK.Enabled = dataGrid.CurrentRow != null;

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header, which picks no provider.
            if (e.RowIndex >= 0) buttonOK_Click(sender, e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The beds are refilled first, so OKClicked handlers read the beds of the provider
            // being confirmed.
            FillBeds();
            OKClicked?.Invoke(this, EventArgs.Empty);
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void buttonCancel_Click(object sender, EventArgs e) => (Parent as Popup)?.Close(ToolStripDropDownCloseReason.CloseCalled);
    }
}
