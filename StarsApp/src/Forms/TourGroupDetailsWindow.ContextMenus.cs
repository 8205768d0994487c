/*
 * Handles grid interactions in the tour group details window: double-clicking a class row opens
 * that row's enrolment, and right-clicking the class or accommodation grid records the clicked
 * student row and builds a shared student context menu. Both right-click handlers reset the shared
 * studentContextRow and the delete item's Tag before calling PrepareStudentContextMenu, which
 * reads both values. The window also exposes its tab control, action layout and tour group id
 * through IEntityDetailsWindow, rechecks the location combo after a committed selection, and
 * disposes its designer components.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    partial class TourGroupDetailsWindow : IEntityDetailsWindow
    {
        /// <summary>
        /// Class grid, double-click opens the enrolment
        /// </summary>
        private void ClassesDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks (index -1) are ignored, and so is every double-click while the
            // window is in edit mode.
            if (e.RowIndex == -1 || this.editing) return;
            object o = ClassesDataGridView.Rows[e.RowIndex].DataBoundItem;
            if (o == null) return;
            DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow row = (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)o).Row;
            // Rows without an enrolment number are skipped because there is nothing to open.
            if (!row.IsENROL_NONull())
                ShowEnrollment(row.ENROL_NO);
        }

        /// <summary>
        /// Student context menu, class grid, show
        /// </summary>
        private void ClassesDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Cleared first so that a right-click on the header or an unbound row does not reuse
            // the previously clicked row.
            studentContextRow = null;
            // With Tag cleared and no row, PrepareStudentContextMenu returns null and no menu is
            // shown.
            StudentContextMenuDelete.Tag = null;
            if (e.RowIndex != -1)
            {
                object o = ClassesDataGridView.Rows[e.RowIndex].DataBoundItem;
                if (o != null)
                    studentContextRow = (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)o).Row;
            }
            e.ContextMenuStrip = PrepareStudentContextMenu();
        }

        /// <summary>
        /// Student context menu, accom grid, show
        /// </summary>
        private void AccomDataGrid_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            studentContextRow = null;
            StudentContextMenuDelete.Tag = null;
            if (e.RowIndex != -1)
            {
                object o = AccomDataGrid.Rows[e.RowIndex].DataBoundItem;
                if (o != null)
                    studentContextRow = (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)o).Row;
            }
            e.ContextMenuStrip = PrepareStudentContextMenu();
        }

        private ContextMenuStrip PrepareStudentContextMenu()
        {
            if (studentContextRow == null)
            {
                // With no row, a menu appears only when the delete item carries a Tag and the
                // window is editing.
                if (StudentContextMenuDelete.Tag == null || !editing)
                {
                    return null;
                }
                // In that case the menu offers only Delete: both view items are disabled and the
                // separator is hidden.
                viewStudentToolStripMenuItem.Enabled = false;
                viewEnrolmentToolStripMenuItem.Enabled = false;
                StudentContextMenuSeparator.Visible = false;
                StudentContextMenuDelete.Visible = true;
            }
            else
            {
                // Each view item is enabled only when the row holds the number it needs, and
                // Delete shows only in edit mode.
                viewStudentToolStripMenuItem.Enabled = !studentContextRow.IsSTUD_NONull();
                viewEnrolmentToolStripMenuItem.Enabled = !studentContextRow.IsENROL_NONull();
                StudentContextMenuSeparator.Visible = editing;
                StudentContextMenuDelete.Visible = editing;
            }
            return StudentContextMenu;

        }

        TabControl IEntityDetailsWindow.TabControl => tabControl1;
        VerticalFlowLayoutPanel IEntityDetailsWindow.ActionItemsLayout => ActionItemsLayout;
        int? IEntityDetailsWindow.EntityId => _tourGroupID;
        private void comboLocation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a user's committed choice, so programmatic
            // selection changes do not trigger this check.
            CheckLocationComboBoxForErrors();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, and base.Dispose runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
