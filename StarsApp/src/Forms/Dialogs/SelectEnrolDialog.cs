/*
 * Shows the given enrolments in a read-only grid with single-row selection, and gives back the
 * current row's number, agent and dates. OK starts disabled and is enabled by a selection change;
 * double-clicking a data row also confirms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Lists a student's enrolments and gives back the one chosen. OK needs a row selected.
    /// </summary>
    public partial class SelectEnrolDialog : Form
    {
        private StudentDetail.ENROL_SIMPLERow SelectedRow =>
            dataGrid.CurrentRow == null ? null : (StudentDetail.ENROL_SIMPLERow)((DataRowView)dataGrid.CurrentRow.DataBoundItem).Row;

        /// <summary>
        /// Each of these reads SelectedRow, which is null when the grid has no current row, so read
        /// them only after OK.
        /// </summary>
        public int SelectedEnrolNo => SelectedRow.ENROL_NO;
        public int SelectedEnrolAgentNo => SelectedRow.AGENT_NO;
        public DateTime SelectedEnrolStartDate => SelectedRow.ST_DATE;
        public DateTime SelectedEnrolEndDate => SelectedRow.END_DATE;

        public SelectEnrolDialog(StudentDetail.ENROL_SIMPLEDataTable enrols)
        {
            InitializeComponent();
            // With auto-generation off, the grid shows only the three designer columns bound by
            // DataPropertyName.
            dataGrid.AutoGenerateColumns = false;
            dataGrid.DataSource = new DataView(enrols);
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = dataGrid.CurrentRow != null;
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) DialogResult = DialogResult.OK;
        }
    }
}
