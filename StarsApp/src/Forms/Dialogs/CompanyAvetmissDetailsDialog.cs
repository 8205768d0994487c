/*
 * Copies a company row's AVETMISS_* columns into text boxes, two enum combos and a checkbox, then
 * writes every control back to the same row when OK is clicked. The combos list enum values with
 * their descriptions. Numeric columns are cast to the enum on load and back to short on save.
 * Cancel leaves the row untouched, because only the constructor reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Edits the AVETMISS training organisation details of a company (its AVETMISS_* columns,
    /// which the AVETMISS export reads); OK writes them to the row.
    /// </summary>
    public partial class CompanyAvetmissDetailsDialog : Form
    {
        private readonly DataRow _row;

        public CompanyAvetmissDetailsDialog(SystemConfiguration.COMPANYRow row)
        {
            InitializeComponent();
            _row = row;
            // Both lists are bound before the stored values are selected below, so those values
            // have items to match.
            comboOrgType.BindKvpList(EnumItems<TrainingOrganisationTypeIdentifier>());
            comboState.BindKvpList(EnumItems<StateIdentifier>());
            // A null column gives null through as, which the text box shows as empty.
            textOrgId.Text = row["AVETMISS_ORG_ID"] as string;
            // Convert.ToInt16 accepts any numeric type the column holds: a stored 3 selects the
            // item for the value 3.
            if (!row.IsNull("AVETMISS_ORG_TYPE")) comboOrgType.SelectedValue = (TrainingOrganisationTypeIdentifier)Convert.ToInt16(row["AVETMISS_ORG_TYPE"]);
            // A null flag reads as unticked, so a later OK stores false rather than null.
            checkIsRto.Checked = !row.IsNull("AVETMISS_IS_RTO") && (bool)row["AVETMISS_IS_RTO"];
            textContactName.Text = row["AVETMISS_CONTACT_NAME"] as string;
            textEmail.Text = row["AVETMISS_EMAIL"] as string;
            textTel.Text = row["AVETMISS_TEL"] as string;
            textFax.Text = row["AVETMISS_FAX"] as string;
            textAddr1.Text = row["AVETMISS_ADDR1"] as string;
            textAddr2.Text = row["AVETMISS_ADDR2"] as string;
            textLocality.Text = row["AVETMISS_LOCALITY"] as string;
            textPostcode.Text = row["AVETMISS_POSTCODE"] as string;
            if (!row.IsNull("AVETMISS_STATE")) comboState.SelectedValue = (StateIdentifier)Convert.ToInt16(row["AVETMISS_STATE"]);
        }

        /// <summary>
        /// Enum.GetValues returns the values in order of their numbers, so the lists follow that
        /// order.
        /// </summary>
        internal static List<KeyValuePair<T, string>> EnumItems<T>() where T : Enum =>
            Enum.GetValues(typeof(T)).Cast<T>().Select(v => new KeyValuePair<T, string>(v, v.GetDescription())).ToList();

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Text is stored as typed, so a blank box becomes an empty string, not DBNull.
            _row["AVETMISS_ORG_ID"] = textOrgId.Text;
            // An empty selection stores DBNull. Otherwise the enum is cast back to short, matching
            // the read in the constructor.
            _row["AVETMISS_ORG_TYPE"] = comboOrgType.SelectedValue == null ? (object)DBNull.Value : (short)(TrainingOrganisationTypeIdentifier)comboOrgType.SelectedValue;
            _row["AVETMISS_IS_RTO"] = checkIsRto.Checked;
            _row["AVETMISS_CONTACT_NAME"] = textContactName.Text;
            _row["AVETMISS_EMAIL"] = textEmail.Text;
            _row["AVETMISS_TEL"] = textTel.Text;
            _row["AVETMISS_FAX"] = textFax.Text;
            _row["AVETMISS_ADDR1"] = textAddr1.Text;
            _row["AVETMISS_ADDR2"] = textAddr2.Text;
            _row["AVETMISS_LOCALITY"] = textLocality.Text;
            _row["AVETMISS_POSTCODE"] = textPostcode.Text;
            _row["AVETMISS_STATE"] = comboState.SelectedValue == null ? (object)DBNull.Value : (short)(StateIdentifier)comboState.SelectedValue;
            DialogResult = DialogResult.OK;
        }
    }
}
