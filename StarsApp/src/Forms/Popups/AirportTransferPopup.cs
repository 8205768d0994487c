using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Changes an airport transfer: time, flight, where from and to, who picks up, location,
    /// status and notes. Takes the transfer row of the search window or of the student window.
    /// </summary>
    internal partial class AirportTransferPopup : UserControl
    {
        public AirportTransferPopup()
        {
            InitializeComponent();
            Globals.Configuration.BindLocationComboBox(comboLocation);
            comboStatus.BindKvpList(Util.EnumToList<AirportStatus>());
        }

        public DateTime AirportTime => dateTime.Value;
        public string Flight => textFlight.Text;
        public string From => textFrom.Text;
        public string To => textTo.Text;
        public string PickUpBy => textPickUpBy.Text;
        public int LocationNo => (int)comboLocation.SelectedValue;
        public AirportStatus Status => (AirportStatus)comboStatus.SelectedValue;
        public string Notes => textNotes.Text;

        public void SetValues(AirportTransfer.AIRPORTRow row)
        {
            SetValues(row.APU_DATE, row.FLIGHT, row.PU_FROM, row.PU_TO, row.PU_BY, row.LOCATION_NO, row.STATUS_NO, row.NOTES);
        }

        /// <summary>
        /// The student is the one the transfer is for; the popup shows their name in its title.
        /// </summary>
        public void SetValues(StudentDetail.AIRPORTRow row, StudentDetail.STUDENTRow student)
        {
            SetValues(row.APU_DATE, row.FLIGHT, row.PU_FROM, row.PU_TO, row.PU_BY, row.LOCATION_NO, row.STATUS_NO, row.NOTES);
            Text = Util.FormatName(student.FNAME, null, student.LNAME);
        }

        private void SetValues(DateTime time, string flight, string from, string to, string pickUpBy, int locationNo, int status, string notes)
        {
            dateTime.Value = time;
            textFlight.Text = flight;
            textFrom.Text = from;
            textTo.Text = to;
            textPickUpBy.Text = pickUpBy;
            comboLocation.SelectedValue = locationNo;
            comboStatus.SelectedValue = (AirportStatus)status;
            textNotes.Text = notes;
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
