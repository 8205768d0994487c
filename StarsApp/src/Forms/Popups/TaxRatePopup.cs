using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Enters or changes a tax rate: code, location (none for every location), a percentage or an
    /// amount, and the dates it is valid (no end date for an open rate).
    /// </summary>
    internal partial class TaxRatePopup : UserControl
    {
        public TaxRatePopup()
        {
            InitializeComponent();
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", false);
            comboRateType.BindKvpList(new List<KeyValuePair<RateType, string>> {
                new KeyValuePair<RateType, string>(RateType.Percent, "%"),
                new KeyValuePair<RateType, string>(RateType.Amount, "Amount") });
        }

        public string TaxCode => textCode.Text;
        public int? LocationNo => comboLocation.SelectedValue as int?;
        public decimal TaxRate => decimal.TryParse(textRate.Text, out var rate) ? rate : 0m;
        public RateType TaxRateType => (RateType)comboRateType.SelectedValue;
        public DateTime FromDate => dateFrom.Value.Date;
        public DateTime? ToDate => dateTo.Checked ? dateTo.Value.Date : (DateTime?)null;

        /// <summary>A new rate: no code, every location, 0 %, valid from today with no end.</summary>
        public void SetDefaultValues()
        {
            textCode.Text = "";
            comboLocation.SelectedIndex = 0;
            textRate.Text = "0";
            comboRateType.SelectedValue = RateType.Percent;
            dateFrom.Value = DateTime.Today;
            dateTo.Value = DateTime.Today;
            dateTo.Checked = false;
        }

        public void SetValues(SystemConfiguration.TAX_RATERow row)
        {
            textCode.Text = row.CODE;
            if (row.IsLOCATION_NONull()) comboLocation.SelectedIndex = 0;
            else comboLocation.SelectedValue = row.LOCATION_NO;
            // A rate holds either a percentage or an amount.
            comboRateType.SelectedValue = row.IsRATE_PERCENTNull() ? RateType.Amount : RateType.Percent;
            textRate.Text = (row.IsRATE_PERCENTNull() ? row.RATE_AMOUNT : row.RATE_PERCENT).ToString();
            dateFrom.Value = row.VALID_FROM;
            dateTo.Value = row.IsVALID_TONull() ? DateTime.Today : row.VALID_TO;
            dateTo.Checked = !row.IsVALID_TONull();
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
