/*
 * Presents the rows of a HomestayPlacement bed table in a single-column searchable grid and
 * returns the chosen bed's FAM_BED_NO. Each text change refilters a DataView on BED_DESC, and the
 * selection toggles OK. OK or a double-click raises OKClicked before closing the parent Popup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the free beds of the provider chosen in HomestayProviderPopup, which fills them.
    /// </summary>
    internal partial class HomestayBedPopup : UserControl
    {
        private readonly DataView _beds;

        public HomestayBedPopup(HomestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAMDataTable beds)
        {
            InitializeComponent();
            _beds = new DataView(beds);
            dataGrid.DataSource = _beds;
        }

        public int? SelectedBed => dataGrid.CurrentRow == null ? (int?)null : ((HomestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAMRow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row).FAM_BED_NO;

        private void ApplyFilter()
        {
            _beds.RowFilter = PopupSearch.Contains(textSearch.Text, "BED_DESC");
        }

        protected override void WndProc(ref Message m)
        {
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;

        private void textSearch_TextChanged(object sender, EventArgs e) => ApplyFilter();

        /// <summary>
        /// OK starts disabled in the designer and is enabled only while the grid has a current row,
        /// so SelectedBed has a value when OKClicked fires from the button.
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e) => buttonOK.Enabled = dataGrid.CurrentRow != null;

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks report RowIndex -1 and are ignored.
            if (e.RowIndex >= 0) buttonOK_Click(sender, e);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OKClicked?.Invoke(this, EventArgs.Empty);
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void buttonCancel_Click(object sender, EventArgs e) => (Parent as Popup)?.Close(ToolStripDropDownCloseReason.CloseCalled);
    }
}
