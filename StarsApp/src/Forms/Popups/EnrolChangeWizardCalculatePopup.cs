/*
 * Works out an invoice line for an enrolment change. A billing rate (default, alternate or typed
 * custom) is multiplied by the enrolment length, the module count or 1, depending on the billing
 * option, and tax is split into or out of that figure, with an agent commission derived alongside.
 * The public constructor stores the rates, the commission table and the tax rates, fills the
 * combo, then runs UpdateDisplay and RecalculateTotals; setting EnrolLength or EnrolModules
 * repeats those two steps. Rate controls feed RecalculateTotals, and most commission controls feed
 * RecalculateCommission; both write the Tuition, Tax, Total and AgentCommission properties. Apply
 * recomputes the commission, raises ApplyClicked so the host can read those properties, then
 * closes the parent Popup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.DataSets.LanguageEnrolDetail;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace SelnoVel.Stars.Forms.Popups
{
    public partial class EnrolChangeWizardCalculatePopup : System.Windows.Forms.UserControl
    {
        private EnrolChangeWizardCalculatePopup()
        {
            this.InitializeComponent();
            ResizeRedraw = true;

            // The binding makes the commission panel's Enabled follow the Apply Commission
            // checkbox, so the whole commission choice greys out whenever commission is not
            // applied.
            CommissionPanel.DataBindings.Add("Enabled", checkApplyCommission, "Checked");
        }

        internal EnrolChangeWizardCalculatePopup(decimal defaultRate, decimal alternateRate, P_LIST_AGENT_COMMISSION_NEWDataTable commissionInfo, IEnumerable<TaxRateInfo> agentTaxRates, bool hasAgent, IEnumerable<TaxRateInfo> itemTaxRates, TaxOption taxOption, EnrolChangeWizardBillingOption billingOption)
            : this()
        {
            _defaultRate = defaultRate;
            _alternateRate = alternateRate;
            _commissionInfo = commissionInfo;
            _agentTaxRates = agentTaxRates;
            _itemTaxRates = itemTaxRates;
            // The incoming option is cast to the StarsDB enum that RecalculateTotals compares
            // against.
            _taxOption = (StarsDB.Enums.TaxOption)taxOption;
            _billingOption = billingOption;

            // This matches radioDefault, which the designer leaves checked, so the first totals
            // use the default rate.
            _billingRate = defaultRate;
            textDefaultRate.Text = defaultRate.ToUnroundedCurrencyString();
            textAlternateRate.Text = alternateRate.ToUnroundedCurrencyString();

            // Order matters: the combo is bound before the totals so RecalculateCommission can
            // find a selected row. UpdateDisplay runs before RecalculateTotals because, with the
            // length or module count still null, it forces radioCustom; that fires the rate
            // handler, which sets the rate from the empty custom box to 0.
            this.PopulateCommissionInfoComboBox();
            this.UpdateDisplay();
            this.RecalculateTotals();

            // With no commission rows there is nothing for the default rate to use, so custom
            // becomes the only choice; checking it fires its handler and recomputes the
            // commission.
            if (!commissionInfo.Any())
            {
                comboCommission.Enabled = false;
                CommissionDefault.Enabled = false;
                CommissionCustom.Checked = true;
            }

            // Without an agent the checkbox stays cleared and locked, and through the binding the
            // commission panel stays disabled.
            if (!hasAgent)
            {
                checkApplyCommission.Checked = false;
                checkApplyCommission.Enabled = false;
            }
        }

        #region private fields

        /// <summary>
        /// Null means the host has not supplied a value, which UpdateDisplay treats as an unknown
        /// multiplier.
        /// </summary>
        private decimal? _enrolLength;
        private decimal? _enrolModules;
        /// <summary>
        /// This is a backing field so that TryParse in RecalculateCommission can write straight
        /// into it.
        /// </summary>
        private decimal _agentCommission;
        /// <summary>
        /// This holds the rate of whichever billing radio is checked; the radio and custom-text
        /// handlers refresh it.
        /// </summary>
        private decimal _billingRate;

        private readonly decimal _defaultRate;
        private readonly decimal _alternateRate;
        private readonly P_LIST_AGENT_COMMISSION_NEWDataTable _commissionInfo;
        private readonly IEnumerable<TaxRateInfo> _agentTaxRates;
        private readonly IEnumerable<TaxRateInfo> _itemTaxRates;
        private readonly StarsDB.Enums.TaxOption _taxOption;
        private readonly EnrolChangeWizardBillingOption _billingOption;

        #endregion

        #region properties

        /// <summary>
        /// The getter is private, so the host can only write. The setter recalculates only when the
        /// value really changes.
        /// </summary>
        public decimal? EnrolLength
        {
            private get { return _enrolLength; }
            set
            {
                if (_enrolLength != value)
                {
                    _enrolLength = value;
                    UpdateDisplay();
                    RecalculateTotals();
                }
            }
        }

        public decimal? EnrolModules
        {
            private get { return _enrolModules; }
            set
            {
                if (_enrolModules != value)
                {
                    _enrolModules = value;
                    UpdateDisplay();
                    RecalculateTotals();
                }
            }
        }

        /// <summary>
        /// This picks the multiplier for the billing option and throws if the option is unknown.
        /// When the multiplier is null, the rate must be typed, so the default and alternate radios
        /// are disabled and custom is selected. For example, WeeklyRate with EnrolLength 12 gives
        /// "x 12", the SmartPlural result for " week", then " =".
        /// </summary>
        private void UpdateDisplay()
        {
            decimal? multiplicand;
            switch (_billingOption)
            {
                case EnrolChangeWizardBillingOption.CourseCost:
                    multiplicand = 1;
                    break;
                case EnrolChangeWizardBillingOption.WeeklyRate:
                    multiplicand = EnrolLength;
                    break;
                case EnrolChangeWizardBillingOption.ModuleRate:
                    multiplicand = EnrolModules;
                    break;
                default:
                    throw new InvalidOperationException("Unknown billing option");
            }

            if (multiplicand.HasValue)
            {
                LengthLabel.Visible = true;
                radioDefault.Enabled = true;
                radioAlternate.Enabled = true;

                switch (_billingOption)
                {
                    case EnrolChangeWizardBillingOption.CourseCost:
                        LengthLabel.Text = "x 1 course =";
                        break;
                    case EnrolChangeWizardBillingOption.WeeklyRate:
                        LengthLabel.Text = "x " + multiplicand.Value + multiplicand.Value.SmartPlural(" week") + " =";
                        break;
                    case EnrolChangeWizardBillingOption.ModuleRate:
                        LengthLabel.Text = "x " + multiplicand.Value + multiplicand.Value.SmartPlural(" lesson") + " =";
                        break;
                }
            }
            else
            {
                LengthLabel.Visible = false;
                radioDefault.Enabled = false;
                radioAlternate.Enabled = false;
                // Checking radioCustom fires BillingRateRadioButton_CheckedChanged, which rereads
                // the custom text and recalculates. When a value arrives later, the other radios
                // are enabled again but custom stays checked.
                if (radioAlternate.Checked || radioDefault.Checked)
                    radioCustom.Checked = true;
            }
        }

        public decimal Tuition
        {
            get; private set;
        }

        public decimal AgentCommission
        {
            get { return _agentCommission; }
            private set { _agentCommission = value; }
        }

        public decimal Tax
        {
            get; private set;
        }

        public decimal Total
        {
            get; private set;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Populates the commission type combo box.
        /// </summary>
        private void PopulateCommissionInfoComboBox()
        {
            comboCommission.DisplayMember = "NAME";
            comboCommission.ValueMember = "AGENT_COMMISSION_NO";
            comboCommission.DataSource = _commissionInfo;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // A resize message that the parent Popup reports as handled skips normal processing.
            // When the parent is not a Popup, the ?? false lets every message through.
            if (((Parent as Popup)?.ProcessResizing(ref m)) ?? false) return;

            base.WndProc(ref m);
        }

        /// <summary>
        /// Recalculates the total fields.
        /// </summary>
        private void RecalculateTotals()
        {
            // The gross amount is rate times multiplier, and a null length or module count counts
            // as 0; for example, 100 a week for 10 weeks gives 1000.
            switch (_billingOption)
            {
                case EnrolChangeWizardBillingOption.WeeklyRate:
                    this.Tuition = _billingRate * EnrolLength.GetValueOrDefault();
                    break;
                case EnrolChangeWizardBillingOption.ModuleRate:
                    this.Tuition = _billingRate * EnrolModules.GetValueOrDefault();
                    break;
                case EnrolChangeWizardBillingOption.CourseCost:
                    this.Tuition = _billingRate;
                    break;
            }

            TaxCalculator calculator = new TaxCalculator(this._itemTaxRates);

            // Exclusive treats the gross as the taxable amount, and Inclusive treats it as the
            // total. With any other option neither amount is set on the calculator.
            if (_taxOption == StarsDB.Enums.TaxOption.Exclusive)
                calculator.TaxableAmount = this.Tuition;
            else if (_taxOption == StarsDB.Enums.TaxOption.Inclusive)
                calculator.TotalAmount = this.Tuition;

            this.Tax = calculator.TaxAmount;
            // Tuition is replaced by what the calculator reports as taxable, so in inclusive mode
            // it no longer equals the gross.
            this.Tuition = calculator.TaxableAmount;

            // The sum is taken from the unrounded tuition and tax, so Total is rounded once
            // instead of adding two rounded figures.
            this.Total = (this.Tuition + this.Tax);
            this.Total = this.Total.CurrencyRound();
            this.Tuition = this.Tuition.CurrencyRound();

            // Commission comes after Total because percentage commissions are taken from Total.
            this.RecalculateCommission();

            textAmount.Text = Tuition.ToString("c");
            textTax.Text = Tax.ToString("c");
            textTotal.Text = Total.ToString("c");
        }

        private void BillingRateRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // All three billing radios share this handler. It fires for the button being unchecked
            // as well, and only the newly checked one acts.
            System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton) sender;
            if (!rb.Checked)
                return;

            // The handler dispatches on the control Name, so renaming a radio in the designer
            // silently stops that case from matching.
            switch (rb.Name)
            {
                case "radioDefault":
                    _billingRate = _defaultRate;
                    break;
                case "radioAlternate":
                    _billingRate = _alternateRate;
                    break;
                case "radioCustom":
                    if (!decimal.TryParse(textCustomRate.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out _billingRate))
                        _billingRate = 0;
                    break;
            }

            this.RecalculateTotals();
        }

        private void comboCommission_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // With no selection the default-commission box is simply cleared.
            if (comboCommission.SelectedIndex == -1)
            {
                textDefaultCommission.Text = "";
                return;
            }

            var type = _commissionInfo.FindByAGENT_COMMISSION_NO((int) comboCommission.SelectedValue);
            // A null or zero percentage shows the flat amount as currency; otherwise the
            // percentage shows, for example "15%".
            if (type.IsRATE_PERCENTNull() || type.RATE_PERCENT == 0)
            {
                textDefaultCommission.Text = type.RATE_AMOUNT.ToString("c");
            }
            else
            {
                textDefaultCommission.Text = $"{type.RATE_PERCENT}%";
            }

            // The tax-option prompt only matters when the agent has tax rates. This handler
            // updates the display only and does not recompute AgentCommission.
            if (_agentTaxRates == null || !_agentTaxRates.Any())
                return;

            if (type.IsTAX_OPTIONNull())
            {
                // If the prompt is declined the default rate cannot be resolved, so custom is
                // forced. If it is accepted, TAX_OPTION is now set and the check below uses it.
                if (!DoCommissionAlert(type))
                {
                    CommissionCustom.Checked = true;

                    return;
                }
            }

            if (type.TAX_OPTION == 1)
            {
                textDefaultCommission.Text += " + Tax";
            }
        }

        /// <summary>
        /// On OK the chosen tax option is saved through P_SET_COMMISSION_TAX_OPTION and also
        /// written to the in-memory row, so IsTAX_OPTIONNull turns false and the prompt is not
        /// shown again. Any other dialog result returns false.
        /// </summary>
        private bool DoCommissionAlert(P_LIST_AGENT_COMMISSION_NEWRow commissionRow)
        {
            AgentCommissionTaxOptionDialog dialog = new AgentCommissionTaxOptionDialog(commissionRow);
            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                var adapter = new QueriesTableAdapter().NoTimeout();
                adapter.P_SET_COMMISSION_TAX_OPTION(commissionRow.AGENT_COMMISSION_NO,
                    dialog.SelectedTaxOption);

                commissionRow.TAX_OPTION = dialog.SelectedTaxOption;

                return true;
            }

            return false;
        }

        private void RecalculateCommission()
        {
            // Commission is zero when no row is selected or commission is not being applied.
            if ((comboCommission.SelectedIndex == -1) || (!checkApplyCommission.Checked))
            {
                this.AgentCommission = 0;
            }
            else
            {
                if (CommissionDefault.Checked)
                {
                    var type = _commissionInfo.FindByAGENT_COMMISSION_NO((int) comboCommission.SelectedValue);
                    if (type.IsRATE_PERCENTNull() || type.RATE_PERCENT == 0)
                    {
                        AgentCommission = type.RATE_AMOUNT;
                    }
                    else
                    {
                        // For example, 10 percent of a Total of 1100 gives 110.
                        AgentCommission = type.RATE_PERCENT*Total/100;
                    }

                    if (this._agentTaxRates != null && this._agentTaxRates.Any())
                    {
                        if (type.IsTAX_OPTIONNull())
                        {
                            // Checking CommissionCustom fires the radio handlers, which recompute
                            // along the custom path. The return keeps that result and skips the
                            // rounding below.
                            if (!DoCommissionAlert(type))
                            {
                                CommissionCustom.Checked = true;
                                return;
                            }
                        }

                        // Only TAX_OPTION 1 adds tax. A fixed RATE_AMOUNT is added as it stands;
                        // otherwise a percentage of the running commission is added, so several
                        // percentage rates compound. For example, 110 with 10 percent gives 121.
                        foreach (TaxRateInfo tax in _agentTaxRates)
                        {
                            if (type.TAX_OPTION == 1) // add tax
                            {
                                if (tax.RATE_AMOUNT.HasValue)
                                {
                                    AgentCommission = AgentCommission + tax.RATE_AMOUNT.Value;
                                }
                                else
                                {
                                    AgentCommission = AgentCommission + AgentCommission*tax.RATE_PERCENT.GetValueOrDefault()/100;
                                }
                            }
                        }
                    }
                }
                else if (CommissionCustom.Checked)
                {
                    // TryParse writes directly into the backing field, and unparsable text gives
                    // 0.
                    if (!decimal.TryParse(textCustomCommission.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out _agentCommission))
                        AgentCommission = 0m;
                }

                // Both the default and custom results are rounded to currency here.
                AgentCommission = AgentCommission.CurrencyRound();
            }
        }

        #endregion

        #region events

        /// <summary>
        /// The handler is expected to read Tuition, Tax, Total and AgentCommission from the sender.
        /// </summary>
        public event EventHandler ApplyClicked;

        protected virtual void OnApplyClicked(EventArgs e)
        {
            var handler = ApplyClicked;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Commission is recomputed first so the event reports the current control state. Apply
        /// closes with ItemClicked and Cancel with CloseCalled, so the popup can tell them apart.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            RecalculateCommission();
            OnApplyClicked(EventArgs.Empty);
            ((Popup) Parent).Close(System.Windows.Forms.ToolStripDropDownCloseReason.ItemClicked);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ((Popup)Parent).Close(System.Windows.Forms.ToolStripDropDownCloseReason.CloseCalled);
        }

        private void textCustomRate_TextChanged(object sender, EventArgs e)
        {
            // Typing only counts while custom is selected; selecting custom later makes the radio
            // handler read the text.
            if (!radioCustom.Checked)
                return;

            if (!decimal.TryParse(textCustomRate.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out _billingRate))
                _billingRate = 0;

            this.RecalculateTotals();
        }

        /// <summary>
        /// The commission controls below only refresh the AgentCommission property and change no
        /// displayed totals.
        /// </summary>
        private void checkApplyCommission_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateCommission();
        }

        private void CommissionDefault_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateCommission();
        }

        private void CommissionCustom_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateCommission();
        }

        private void textCustomCommission_TextChanged(object sender, EventArgs e)
        {
            RecalculateCommission();
        }

        #endregion
    }
}
