/*
 * Shows a searchable grid of course module rows and hands the chosen row back to the caller. The
 * grid is bound to a DataView over the given table, so each keystroke only rewrites the view's
 * RowFilter. OK or a double-click raises OKClicked and then closes the hosting Popup, whose
 * handler reads SelectedCourseModule.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the course modules of a CourseDetail COURSE_MODULES table, filtered by the typed code
    /// or name.
    /// </summary>
    internal partial class CourseModuleSearchPopup : UserControl
    {
        private readonly DataView _modules;

        public CourseModuleSearchPopup(CourseDetail.COURSE_MODULESDataTable modules)
        {
            InitializeComponent();
            _modules = new DataView(modules);
            dataGrid.DataSource = _modules;
        }

        /// <summary>
        /// Unwraps the grid's DataRowView back to the typed row. It is null when no row is current,
        /// for example when the filter leaves the grid empty.
        /// </summary>
        public CourseDetail.COURSE_MODULESRow SelectedCourseModule => dataGrid.CurrentRow == null ? null : (CourseDetail.COURSE_MODULESRow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row;

        private void ApplyFilter()
        {
            _modules.RowFilter = PopupSearch.Contains(textSearch.Text, "CODE", "NAME");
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
            // The column header reports RowIndex -1, so double-clicking it does not confirm.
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
