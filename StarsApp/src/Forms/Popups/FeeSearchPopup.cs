/*
 * Shows the PRODUCT rows of a FeeSimple set in a grid through a DataView. The view's row filter
 * joins a faculty-type clause, built once in the constructor, with a text clause rebuilt from the
 * search box on each keystroke. The caller reads SelectedItem, the PRODUCT_NO of the current grid
 * row, when OKClicked fires. OK, or a double-click on a data row, raises that event and then
 * closes the hosting Popup.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the fees (products) of a FeeSimple DataSet, filtered by the typed code, name or
    /// faculty. When the PRODUCT table carries the faculty type (CRT_TYPE), only fees of the given
    /// faculty types are listed. Throws NoFeesException when there are no fees to choose from.
    /// </summary>
    internal partial class FeeSearchPopup : UserControl
    {
        private readonly DataView _fees;
        private readonly string _facultyFilter = "";

        public FeeSearchPopup(FeeSimple feeSimple, params FacultyType[] facultyTypes)
        {
            // The check runs before InitializeComponent, so an empty set throws before any control
            // is created.
            if (feeSimple.PRODUCT.Count == 0) throw new NoFeesException("There are no fees.");
            InitializeComponent();
            // Two faculty types give "CRT_TYPE IN (x, y)" with their short values. With no types
            // or no CRT_TYPE column the clause stays empty, and PopupSearch.And drops it.
            if (facultyTypes.Length > 0 && feeSimple.PRODUCT.Columns.Contains("CRT_TYPE"))
                _facultyFilter = "CRT_TYPE IN (" + string.Join(", ", facultyTypes.Select(t => (short)t)) + ")";
            _fees = new DataView(feeSimple.PRODUCT);
            ApplyFilter();
            dataGrid.DataSource = _fees;
        }

        public int? SelectedItem => dataGrid.CurrentRow == null ? (int?)null : ((FeeSimple.PRODUCTRow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row).PRODUCT_NO;

        private void ApplyFilter()
        {
            _fees.RowFilter = PopupSearch.And(_facultyFilter, PopupSearch.Contains(textSearch.Text, "CODE", "NAME", "CRT_NAME"));
        }

        protected override void WndProc(ref Message m)
        {
            // The hosting Popup sees each message first for resizing; when it handles one, base
            // processing is skipped.
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;

        private void textSearch_TextChanged(object sender, EventArgs e) => ApplyFilter();

        private void dataGrid_SelectionChanged(object sender, EventArgs e) => buttonOK.Enabled = dataGrid.CurrentRow != null;

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header, so a header double-click chooses nothing.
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
