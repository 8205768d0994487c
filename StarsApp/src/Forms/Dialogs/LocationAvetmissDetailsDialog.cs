/*
 * Loads a location row's AVETMISS locality, postcode, state and country into the controls and, on
 * OK, writes them back into that same row; Cancel leaves the row untouched.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Edits the AVETMISS delivery location details of a location (its AVETMISS_* columns, which
    /// the AVETMISS export reads); OK writes them to the row.
    /// </summary>
    public partial class LocationAvetmissDetailsDialog : Form
    {
        private readonly DataRow _row;

        public LocationAvetmissDetailsDialog(SystemConfiguration.LOCATIONRow row)
        {
            InitializeComponent();
            _row = row;
            comboState.BindKvpList(CompanyAvetmissDetailsDialog.EnumItems<StateIdentifier>());
            comboCountry.DisplayMember = "FullName";
            comboCountry.ValueMember = "Identifier";
            comboCountry.DataSource = CountryIdentifierList.Instance.Values.OrderBy(c => c.FullName).ToList();
            // A DBNull column yields null through as string, so the box shows empty.
            textLocality.Text = row["AVETMISS_LOCALITY"] as string;
            textPostcode.Text = row["AVETMISS_POSTCODE"] as string;
            // The state is stored as a number, so it is converted to short and cast to the enum to
            // match the combo's values.
            if (!row.IsNull("AVETMISS_STATE")) comboState.SelectedValue = (StateIdentifier)Convert.ToInt16(row["AVETMISS_STATE"]);
            if (!row.IsNull("AVETMISS_COUNTRY")) comboCountry.SelectedValue = row["AVETMISS_COUNTRY"];
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _row["AVETMISS_LOCALITY"] = textLocality.Text;
            _row["AVETMISS_POSTCODE"] = textPostcode.Text;
            // Empty text boxes are stored as empty strings, while an unselected state or country
            // becomes DBNull; the state goes back as a short.
            _row["AVETMISS_STATE"] = comboState.SelectedValue == null ? (object)DBNull.Value : (short)(StateIdentifier)comboState.SelectedValue;
            _row["AVETMISS_COUNTRY"] = comboCountry.SelectedValue ?? DBNull.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
