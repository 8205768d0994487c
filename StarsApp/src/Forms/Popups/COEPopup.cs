/*
 * Holds an eCoE's number, date range and status in a popup panel. The caller fills it with
 * SetDefaultValues or SetValues, then reads the four properties in its OKClicked handler; Cancel
 * closes the hosting Popup without raising the event.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Enters or changes a student's eCoE (an ATTEND_TRACKING row): number, dates and status.
    /// </summary>
    internal partial class COEPopup : UserControl
    {
        public COEPopup()
        {
            InitializeComponent();
            // The status list is bound here, before either setter runs, so both can select a
            // COEStatus value in it.
            comboStatus.BindKvpList(Util.EnumToList<COEStatus>());
        }

        public string COENo => textCOENo.Text;
        /// <summary>
        /// The time of day is dropped, so the range holds whole dates.
        /// </summary>
        public DateTime FromDate => dateFrom.Value.Date;
        public DateTime ToDate => dateTo.Value.Date;
        public COEStatus Status => (COEStatus)comboStatus.SelectedValue;

        /// <summary>A new eCoE: no number, from today for a year, active.</summary>
        public void SetDefaultValues()
        {
            textCOENo.Text = "";
            dateFrom.Value = DateTime.Today;
            // One year on from today; AddYears keeps the day and month, except that 29 February
            // becomes 28 February.
            dateTo.Value = DateTime.Today.AddYears(1);
            comboStatus.SelectedValue = COEStatus.Active;
        }

        public void SetValues(StudentDetail.ATTEND_TRACKINGRow row)
        {
            textCOENo.Text = row.CODE;
            dateFrom.Value = row.FROM_DATE;
            dateTo.Value = row.TO_DATE;
            // The stored number is cast to COEStatus so it matches the enum values the list was
            // bound with.
            comboStatus.SelectedValue = (COEStatus)row.STATUS_NO;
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
