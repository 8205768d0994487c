/*
 * Edits a contact's ten text fields in a popup panel. The caller clears them with SetDefaultValues
 * or loads a CONTACTS row with SetValues, then reads the Contact properties when OKClicked fires.
 * OK raises the event before closing the hosting Popup, so handlers still see the typed text;
 * Cancel only closes it.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Enters or changes one of a student's contacts (a CONTACTS row).
    /// </summary>
    internal partial class ContactPopup : UserControl
    {
        public ContactPopup()
        {
            InitializeComponent();
        }

        public string ContactName => textName.Text;
        public string ContactAddress1 => textAddress1.Text;
        public string ContactAddress2 => textAddress2.Text;
        public string ContactCity => textCity.Text;
        public string ContactState => textState.Text;
        public string ContactZip => textZip.Text;
        public string ContactPhone1 => textPhone1.Text;
        public string ContactPhone2 => textPhone2.Text;
        public string ContactEmail => textEmail.Text;
        public string ContactInfo => textInfo.Text;

        public void SetDefaultValues()
        {
            // Clears the same ten boxes the properties read, so a new contact starts blank.
            foreach (var box in new[] { textName, textAddress1, textAddress2, textCity, textState, textZip, textPhone1, textPhone2, textEmail, textInfo })
                box.Text = "";
        }

        public void SetValues(StudentDetail.CONTACTSRow row)
        {
            textName.Text = row.NAME;
            textAddress1.Text = row.ADDRESS1;
            textAddress2.Text = row.ADDRESS2;
            // The City and Zip boxes take the row's SUBURB and POSTCODE columns.
            textCity.Text = row.SUBURB;
            textState.Text = row.STATE;
            textZip.Text = row.POSTCODE;
            textPhone1.Text = row.PHONE1;
            textPhone2.Text = row.PHONE2;
            textEmail.Text = row.EMAIL;
            textInfo.Text = row.CONTACT_INFO;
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
