/*
 * Shows a searchable grid of courses and reports the chosen course number to the caller. The
 * constructor rejects an empty COURSE table before any controls are built. Filtering passes the
 * code, name and faculty column names to PopupSearch.Contains for the DataView's RowFilter. OK or
 * a double-click raises OKClicked and closes the hosting Popup with ItemClicked, while Cancel
 * closes it with CloseCalled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the courses of a CourseSimple DataSet, filtered by the typed code, name or faculty.
    /// Throws NoFeesException when there are no courses to choose from.
    /// </summary>
    internal partial class CourseSearchPopup : UserControl
    {
        private readonly DataView _courses;

        public CourseSearchPopup(CourseSimple courseSimple)
        {
            if (courseSimple.COURSE.Count == 0) throw new NoFeesException("There are no courses.");
            InitializeComponent();
            _courses = new DataView(courseSimple.COURSE);
            dataGrid.DataSource = _courses;
        }

        /// <summary>
        /// Returns the current row's COURSE_NO rather than the row, or null when nothing is
        /// current, so callers must check HasValue.
        /// </summary>
        public int? SelectedCourse => dataGrid.CurrentRow == null ? (int?)null : ((CourseSimple.COURSERow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row).COURSE_NO;

        private void ApplyFilter()
        {
            _courses.RowFilter = PopupSearch.Contains(textSearch.Text, "CODE", "NAME", "CRT_NAME");
        }

        protected override void WndProc(ref Message m)
        {
            // With no Popup parent the null-conditional yields null, which is not true, so the
            // message goes to normal handling.
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;

        private void textSearch_TextChanged(object sender, EventArgs e) => ApplyFilter();

        private void dataGrid_SelectionChanged(object sender, EventArgs e) => buttonOK.Enabled = dataGrid.CurrentRow != null;

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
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
