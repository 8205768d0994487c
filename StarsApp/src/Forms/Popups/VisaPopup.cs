/*
 * Lets the user enter or edit one visa inside a Popup. The caller fills it with SetDefaultValues
 * for a new visa or SetValues from an existing row, then reads the entered values back through the
 * getter properties. OK raises OKClicked and then closes the hosting Popup; Cancel closes it
 * without raising the event.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Codes;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Enters or changes a student's visa: type (from the visa type lookup list), number and
    /// dates.
    /// </summary>
    internal partial class VisaPopup : UserControl
    {
        public VisaPopup()
        {
            InitializeComponent();
            Globals.Configuration.BindCategoryComboBox(comboVisaType, LookupType.VisaType, false);
        }

        /// <summary>
        /// Unboxes SelectedValue, so a visa type must be selected before this is read.
        /// </summary>
        public int VisaType => (int)comboVisaType.SelectedValue;
        public string VisaNo => textVisaNo.Text;
        public DateTime FromDate => dateFrom.Value.Date;
        public DateTime ToDate => dateTo.Value.Date;

        /// <summary>A new visa: the first visa type, no number, from today for a year.</summary>
        public void SetDefaultValues()
        {
            // Guarded so an empty lookup list leaves no selection instead of throwing.
            if (comboVisaType.Items.Count > 0) comboVisaType.SelectedIndex = 0;
            textVisaNo.Text = "";
            dateFrom.Value = DateTime.Today;
            dateTo.Value = DateTime.Today.AddYears(1);
        }

        public void SetValues(StudentDetail.VISARow row)
        {
            comboVisaType.SelectedValue = row.VISA_TYPE;
            textVisaNo.Text = row.VISA_NO;
            dateFrom.Value = row.FROM_DATE;
            dateTo.Value = row.TO_DATE;
        }

        public event EventHandler OKClicked;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Raised before the popup closes, so handlers read the values while the control is
            // still shown.
            OKClicked?.Invoke(this, EventArgs.Empty);
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        /// <summary>
        /// Closes without raising OKClicked, so nothing is read back.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) => (Parent as Popup)?.Close(ToolStripDropDownCloseReason.CloseCalled);
    }
}
