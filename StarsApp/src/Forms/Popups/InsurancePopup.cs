/*
 * Shows a cover period and notes in a popup. SetValues loads an existing row into the controls,
 * and the caller reads FromDate, ToDate and Notes when OKClicked is raised.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Changes a student's insurance cover: dates and notes.
    /// </summary>
    internal partial class InsurancePopup : UserControl
    {
        public InsurancePopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the date part is returned; any time of day the picker holds is dropped.
        /// </summary>
        public DateTime FromDate => dateFrom.Value.Date;
        public DateTime ToDate => dateTo.Value.Date;
        public string Notes => textNotes.Text;

        public void SetValues(StudentDetail.INSURANCERow row)
        {
            dateFrom.Value = row.FROM_DATE;
            dateTo.Value = row.TO_DATE;
            textNotes.Text = row.NOTES;
        }

        public event EventHandler OKClicked;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            OKClicked?.Invoke(this, EventArgs.Empty);
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void buttonCancel_Click(object sender, EventArgs e) => (Parent as Popup)?.Close(ToolStripDropDownCloseReason.CloseCalled);
    }
}
