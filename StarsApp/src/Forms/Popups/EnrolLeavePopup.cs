/*
 * Holds one leave period. The caller fills it with SetDefaultValues for new leave or with
 * SetValues from an ENROL_HOLIDAY row, then reads FromDate, ToDate, LeaveOption and Comment when
 * OKClicked fires. OK raises that event before closing the hosting Popup, so handlers read the
 * values while the control is still open; Cancel closes it without raising the event.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Enters or changes a period of leave of an enrolment: dates, whether the enrolment is
    /// extended by it, and a comment.
    /// </summary>
    internal partial class EnrolLeavePopup : UserControl
    {
        public EnrolLeavePopup()
        {
            InitializeComponent();
            // Binding here, in the constructor, gives SetDefaultValues and SetValues the option
            // list they select from.
            comboOption.BindKvpList(Util.EnumToList<HolidayOption>());
        }

        public DateTime FromDate => dateFrom.Value;
        public DateTime ToDate => dateTo.Value;
        public int LeaveOption => (int)comboOption.SelectedValue;
        public string Comment => textComment.Text;

        /// <summary>New leave: today for a week, extending the enrolment.</summary>
        public void SetDefaultValues()
        {
            dateFrom.Value = DateTime.Today;
            // Today plus six days is seven days counting both ends, such as the 1st to the 7th.
            dateTo.Value = DateTime.Today.AddDays(6);
            comboOption.SelectedValue = HolidayOption.Extend;
            textComment.Text = "";
        }

        public void SetValues(LanguageEnrolDetail.ENROL_HOLIDAYRow row)
        {
            dateFrom.Value = row.FROM_DATE;
            dateTo.Value = row.TO_DATE;
            // OPTION_NO is a number; the cast makes it match the HolidayOption values the combo
            // was bound with.
            comboOption.SelectedValue = (HolidayOption)row.OPTION_NO;
            textComment.Text = row.NAME;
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
