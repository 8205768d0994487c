/*
 * Runs a modal editor for one offer item row: the user picks a fee product by typing its code or
 * from a popup, then sets quantity, billing rate, discount and agent commission, and on OK the
 * form writes amount, tax, discount, discount tax, description, quantity and commission back into
 * the row. Every selection path sets selectedItem and BillingRate, then calls LoadItemData, which
 * refreshes the item fields, filters the commission list, gathers the product's tax rates and
 * calls RecalculateTotals. The working figures live in shared decimal fields that
 * RecalculateTotals rebuilds in a fixed order. Flag fields stop change handlers from reacting
 * while code sets controls. Subclasses change the quantity, description, billing-rate and save
 * steps through the protected virtual members and can add fields with AddExtraField.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.FeeDetailTableAdapters;
using SelnoVel.Stars.DataSets.FeeSimpleTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Properties;
using _accounts = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable;
using _account = SelnoVel.Stars.DataSets.OfferDetail.P_LIST_AGENT_COMMISSION_NEWRow;
using _commissionTaxes = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;
using _taxRates = System.Collections.Generic.IEnumerable<SelnoVel.Stars.StarsConfiguration.DataAbstraction.TaxRateInfo>;
using _item = SelnoVel.Stars.DataSets.IOfferItemRow;

namespace SelnoVel.Stars.Forms
{
    using TaxOption = StarsDB.Enums.TaxOption;
    public class TourGroupOfferItemOther : Form
    {
        /// <summary>
        /// The unit the discount box is read in: a percentage of the pre-tax Amount, or a currency
        /// amount.
        /// </summary>
        private enum DiscountType
        {
            Percent,
            Amount
        }

        /// <summary>
        /// When true, FilterCommissionInfoComboBox moves the selection to the item's default rate.
        /// </summary>
        private bool automaticallySelectDefaultCommissionRate;
        /// <summary>
        /// Watches textCode and looks codes up in feeSimple.PRODUCT. Its two events are the
        /// code-entry path for choosing or clearing the product.
        /// </summary>
        private FeeInstantSearcher feeInstantSearcher;
        /// <summary>
        /// The row being edited. PRODUCT_NO changes as soon as a product is chosen or the search
        /// fails, and PopulateUnboundControls may null AGENT_COMMISSION_NO. Every other value is
        /// written back only in buttonOK_Click.
        /// </summary>
        protected _item offerItemData;
        private BindingSource oFFERITEMBindingSource;
        /// <summary>
        /// Every commission rate offered for this row, each keyed by AGENT_COMMISSION_NO. When it
        /// is null the commission group is disabled, and the filtering and default-rate code
        /// returns early or is never reached.
        /// </summary>
        private _accounts CommissionInfo;
        /// <summary>
        /// Taxes added on top of a default-rate commission when that rate's TAX_OPTION is 1. Null
        /// and empty both mean no agent tax.
        /// </summary>
        private _commissionTaxes agentTaxRates;
        private FeeSearchPopup itemPopupContent;
        /// <summary>
        /// The chosen product, or null when none is chosen. Tax, the discount's tax, location and
        /// the default description all depend on it being set.
        /// </summary>
        protected FeeSimple.PRODUCTRow selectedItem;
        /// <summary>
        /// The lowest billing rate accepted without a prompt, or null when the product has none.
        /// </summary>
        private decimal? PurchaseRate;
        /// <summary>
        /// AgentCommission is only stored in the row on OK. It is never shown or added into Total.
        /// </summary>
        private decimal AgentCommission = 0;
        /// <summary>
        /// Per-unit rate. RecalculateTotals reads it but never changes it. Only item selection,
        /// InitializeItemInfo and textBillingRate_Validating set it.
        /// </summary>
        private decimal BillingRate = 0;
        /// <summary>
        /// After RecalculateTotals, Amount is the pre-tax figure for the quantity, Tax is the tax
        /// on it, Discount includes its own tax (DiscountTax), and Total is Amount + Tax −
        /// Discount.
        /// </summary>
        private decimal Amount = 0;
        private decimal Total = 0;
        private decimal Tax = 0;
        private decimal Discount = 0;
        private decimal DiscountTax = 0;
        /// <summary>
        /// Tax rates of the current product, rebuilt by LoadItemData. This is empty when no product
        /// is chosen.
        /// </summary>
        private _taxRates taxRates;
        /// <summary>
        /// Guards checkApplyCommission changes made from code against the confirmation prompt.
        /// </summary>
        private bool _manuallySettingCommission;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupBox5;
        private Button buttonDefaultDescription;
        private TextBox textDescription;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private GroupBox groupBox6;
        private Label label3;
        private Label label4;
        private Label label2;
        private RestrictedInputTextBox textTotal;
        private RestrictedInputTextBox textTax;
        private RestrictedInputTextBox textAmount;
        private Label label5;
        private TextBox textFaculty;
        private PopupComboBox comboItem;
        private Label labelLocation;
        private TextBox textLocation;
        private Label label12;
        private RestrictedInputTextBox textDiscountAmount;
        private ComboBox comboDiscount;
        /// <summary>
        /// Products of this form's product type for each of its faculty types. The code searcher
        /// and the popup both read from this one table.
        /// </summary>
        private FeeSimple feeSimple = new FeeSimple();
        /// <summary>
        /// ClearBeforeFill is off so filling adds to the table rather than emptying it first.
        /// </summary>
        private DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter pRODUCTTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter() {ClearBeforeFill = false});
        /// <summary>
        /// Returns the tax rate numbers linked to a product. LoadItemData joins them with the
        /// configured TAX_RATE table.
        /// </summary>
        private P_GET_PRODUCT_TAX_RATESTableAdapter p_GET_PRODUCT_TAX_RATESTableAdapter = ExtendedTableAdapter.NoTimeout(new P_GET_PRODUCT_TAX_RATESTableAdapter());
        private ErrorProvider errorProvider1;
        private Label label6;
        private NumericUpDown numericQty;
        private Label label7;
        private TextBox textBillingRate;
        private ErrorProvider errorProviderDescription;
        private GroupBox groupCommission;
        private Panel CommissionPanel;
        private ComboBox comboCommission;
        private Label label8;
        private RestrictedInputTextBox textCustomCommission;
        private RadioButton CommissionCustom;
        private RestrictedInputTextBox textDefaultCommission;
        private RadioButton CommissionDefault;
        private CheckBox checkApplyCommission;
        private TextBox textCode;
        private Label label10;
        /// <summary>
        /// Suppresses the recalculation in textDiscountAmount_TextChanged while code sets the box.
        /// </summary>
        private bool SettingDiscount = false;
        /// <summary>
        /// True while the description is still the generated default and may be regenerated.
        /// </summary>
        private bool usingDefaultDesc = false;
        /// <summary>
        /// Owns the two error providers so Dispose releases them.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Fixed at construction. Together with facultyTypes it decides which products
        /// InitializePopups loads.
        /// </summary>
        private readonly short productType;
        private readonly FacultyType[] facultyTypes;
        /// <summary>
        /// Created on the first AddExtraField call and null until then.
        /// </summary>
        private Panel panelExtra;

        /// <summary>
        /// Builds the form without an item row, so offerItemData stays null and HasErrors keeps OK
        /// disabled.
        /// </summary>
        TourGroupOfferItemOther() : this((short)ProductType.Other, "Offer Item - Other", FacultyType.TourGroup)
        {
        }

        /// <summary>
        /// For TourGroupOfferItemEditor and OfferItemEditor: the fees of the given product type and
        /// faculty types, under the given title.
        /// </summary>
        private protected TourGroupOfferItemOther(short productType, string title, params FacultyType[] facultyTypes) {
            // These must be stored before InitializePopups, which fills the product table from
            // them.
            this.productType = productType;
            this.facultyTypes = facultyTypes;
            Icon = Resources.mainicon;

            // InitializeComponent must come first because every step after it uses the designer's
            // controls.
            InitializeComponent();
            // Set after InitializeComponent, which would otherwise overwrite it with the designer
            // title.
            Text = title;

            InitializePopups();
            // Selecting the amount type here may run the discount handlers before any row or
            // product is attached, so they must cope with a null selectedItem.
            InitializeComboValues();

            // The billing rate can only be edited when fee override is configured.
            textBillingRate.ReadOnly = !Globals.Configuration.FeeOverride;

            // Location fields are shown only when multiple locations are configured.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            textLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            errorProviderDescription.Icon = Resources.warning_16;

            // Wired here rather than in InitializeComponent. The SetApplyCommission calls made
            // later in the row constructor are kept quiet by _manuallySettingCommission.
            checkApplyCommission.CheckedChanged += CheckApplyCommission_CheckedChanged;
        }

        /// <summary>
        /// This handler does not recalculate AgentCommission. That happens on the next
        /// RecalculateTotals or RecalculateCommission call, and buttonOK_Click always runs one
        /// before saving.
        /// </summary>
        private void CheckApplyCommission_CheckedChanged(object sender, EventArgs e)
        {
            // Set by SetApplyCommission, so that ticking the box from code while loading a row
            // does not show the confirmation prompt.
            if (_manuallySettingCommission) return;

            if (Globals.Configuration.PromptOnNonTuitionCommission && checkApplyCommission.Checked)
            {
                // Yes keeps the box ticked. Any other answer unticks it, which raises this handler
                // again, but it only prompts while the box is checked, so it does not loop.
                if (MessageBox.Show(this, "Really apply commission to this non-course item?", "Apply Commission",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) ==
                    DialogResult.Yes) return;
                checkApplyCommission.Checked = false;
            }
        }

        /// <summary>
        /// Uses the same product type, title and faculty type as the parameterless constructor, but
        /// for an existing row.
        /// </summary>
        internal TourGroupOfferItemOther(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo) : this(itemRow, commissionInfo, taxRateInfo, (short)ProductType.Other, "Offer Item - Other", FacultyType.TourGroup)
        {
        }

        /// <summary>
        /// The order of the steps below matters. Loading the item uses the searcher, and filling
        /// the unbound controls reads AgentCommission as left by the totals computed while loading.
        /// </summary>
        internal TourGroupOfferItemOther(_item itemRow, _accounts commissionInfo, _taxRates taxRateInfo, short productType, string title, params FacultyType[] facultyTypes) : this(productType, title, facultyTypes)
        {
            offerItemData = itemRow;
            oFFERITEMBindingSource = new UIThreadSafeBindingSource(itemRow);
            CommissionInfo = commissionInfo;
            agentTaxRates = taxRateInfo;

            // Set before the bindings and item load so the first totals use the saved quantity.
            numericQty.Value = InitialQuantity(itemRow);

            // The commission panel must follow the checkbox before PopulateUnboundControls ticks
            // or unticks it.
            InitializeBindings();
            // Must come before InitializeItemInfo, because LoadItemData switches the searcher's
            // auto-search off and on around setting the code text.
            InitializeInstantSearchers();
            InitializeItemInfo();

            // Runs while groupCommission is still enabled, so its SetApplyCommission calls do not
            // throw even when commissionInfo is null. The group is disabled only afterwards.
            // AgentCommission here is the value RecalculateCommission left while the item loaded.
            PopulateUnboundControls();

            if (commissionInfo != null)
            {
                // The list is bound here only if loading the item has not already bound a filtered
                // list.
                if (comboCommission.DataSource == null) SetCommissionInfoDataSource(CommissionInfo);

                // A positive saved commission means commission was applied. LoadCommissionAmount
                // then decides whether it is shown as a default or a custom amount.
                if (itemRow.COMMISSION_AMOUNT > 0)
                {
                    SetApplyCommission(true);
                    LoadCommissionAmount();
                    var defaultCommission = GetDefaultCommissionRateForSelectedItem();
                    // A saved commission keeps its rate unless that rate is the item's current
                    // default.
                    if (defaultCommission != null && !itemRow.IsAGENT_COMMISSION_NONull() && itemRow.AGENT_COMMISSION_NO == defaultCommission.AGENT_COMMISSION_NO)
                    {
                        automaticallySelectDefaultCommissionRate = true;
                    }
                }
                else
                {
                    // With no commission saved, the default rate follows whichever item is chosen.
                    automaticallySelectDefaultCommissionRate = true;
                }
            }
            else
            {
                // With no commission info, nothing can be chosen in the group. buttonOK_Click
                // still reads checkApplyCommission to decide what to save.
                groupCommission.Enabled = false;
            }

            // The final check, after the product, discount and commission have all been loaded.
            CheckOKButton();
        }

        /// <summary>
        /// Returns null when no product is chosen or no default rate qualifies. Callers reach it
        /// only while CommissionInfo is set.
        /// </summary>
        private _account GetDefaultCommissionRateForSelectedItem()
        {
            // A default rate qualifies if it has no CRT_NO (it applies to every item) or if its
            // CRT_NO matches the item's. OrderBy puts false before true, so a default tied to the
            // item's CRT_NO wins over a general one.
            return selectedItem == null ? null : 
                CommissionInfo
                    .Where(comm => comm.IsDefault && (comm.IsCRT_NONull() || comm.CRT_NO == selectedItem.CRT_NO))
                    .OrderBy(comm => comm.IsCRT_NONull()).FirstOrDefault();
        }

        /// <summary>
        /// Auto-search is enabled last, after both handlers are attached, so no search can finish
        /// unobserved.
        /// </summary>
        private void InitializeInstantSearchers()
        {
            feeInstantSearcher = new FeeInstantSearcher(textCode, feeSimple.PRODUCT);
            feeInstantSearcher.SearchSucceeded += feeInstantSearcher_SearchSucceeded;
            feeInstantSearcher.SearchFailed += feeInstantSearcher_SearchFailed;

            feeInstantSearcher.AutoSearchEnabled = true;

        }

        /// <summary>
        /// With no match, the row loses its product and BillingRate drops to 0. The totals then
        /// fall to zero and HasErrors disables OK.
        /// </summary>
        private void feeInstantSearcher_SearchFailed(object sender, EventArgs e) {
            selectedItem = null;
            offerItemData.SetPRODUCT_NONull();

            BillingRate = 0;

            // With selectedItem null, LoadItemData clears the item fields and tax rates but leaves
            // the code box alone while the user is typing in it.
            LoadItemData();
            // "(Not Found)" appears only when a code was typed. An empty code clears the item
            // name.
            comboItem.Text = textCode.Text.IsNullOrEmpty() ? "" : "(Not Found)";

            ResetDescriptionIfDefault();
        }

        private void feeInstantSearcher_SearchSucceeded(object sender, EventArgs e) {
            // The product is looked up in the same table the searcher used, so the match is
            // expected to exist there.
            selectedItem = feeSimple.PRODUCT.FindByPRODUCT_NO(feeInstantSearcher.SearchResult.Value);
            offerItemData.PRODUCT_NO = feeInstantSearcher.SearchResult.Value;

            // Choosing an item resets the rate to its catalogue RATE_1 and drops any override.
            BillingRate = selectedItem.RATE_1;

            LoadItemData();

            ResetDescriptionIfDefault();
        }

        /// <summary>
        /// Called only when a positive commission was saved. A row without AGENT_COMMISSION_NO held
        /// a custom amount. A row with one is checked against a fresh calculation: with a 10% rate
        /// applied after tax, AMOUNT 110 and no discount give 11, so a saved 12 is shown as custom
        /// 12.
        /// </summary>
        public void LoadCommissionAmount()
        {
            if (offerItemData.IsAGENT_COMMISSION_NONull())
            {
                CommissionCustom.Checked = true;
                // Formatted as currency. RecalculateCommission reads it back with
                // NumberStyles.Currency in the current culture.
                textCustomCommission.Text = offerItemData.COMMISSION_AMOUNT.ToString("c");
            }
            else
            {
                CommissionDefault.Checked = true;
                // If the saved commission no longer matches what its default rate gives, it is
                // shown as a custom amount so the saved figure is kept.
                if (CalculateCommissionFromRow() != offerItemData.COMMISSION_AMOUNT)
                {
                    CommissionCustom.Checked = true;
                    textCustomCommission.Text = offerItemData.COMMISSION_AMOUNT.ToString("c");
                }
            }
        }

        /// <summary>
        /// The parameter defaults to true, so a call without an argument ticks the box.
        /// </summary>
        public void SetApplyCommission(bool commissionApplied = true)
        {
            // Throws if called while the commission group is disabled, which happens when no
            // commission info was given.
            if (!groupCommission.Enabled) throw new InvalidOperationException("Commission group not enabled but requested to apply commission.");
            // The flag is raised only around the assignment, so any change the user makes
            // afterwards still prompts.
            _manuallySettingCommission = true;
            checkApplyCommission.Checked = commissionApplied;
            _manuallySettingCommission = false; 
        }

        private void SetCommissionInfoDataSource(IEnumerable<_account> dataSource)
        {
            // DisplayMember and ValueMember are set before DataSource so the combo binds to NAME
            // and AGENT_COMMISSION_NO from the start.
            comboCommission.DisplayMember = "NAME";
            comboCommission.ValueMember = "AGENT_COMMISSION_NO";
            comboCommission.DataSource = dataSource;

            // With no rates the default path cannot work, so only a custom amount is allowed.
            if (!dataSource.Any())
            {
                CommissionDefault.Enabled = false;
                comboCommission.Enabled = false;

                if (CommissionDefault.Checked) CommissionCustom.Checked = true;
            }
        }

        /// <summary>
        /// Runs on every product change. The list is narrowed to the product's rates, and the
        /// selection is either kept or moved to the product's default according to
        /// automaticallySelectDefaultCommissionRate.
        /// </summary>
        private void FilterCommissionInfoComboBox()
        {
            if (selectedItem == null || CommissionInfo == null) return;

            // Keep the current choice before rebinding, because changing DataSource resets the
            // selection.
            var selectedCommissionInfo = comboCommission.SelectedIndex != -1 ? (int?) comboCommission.SelectedValue : null;
            // Same CRT_NO rule as GetDefaultCommissionRateForSelectedItem, but it keeps every
            // rate, not only the defaults.
            var filteredComboList = CommissionInfo.Where(comm => comm.IsCRT_NONull() || comm.CRT_NO == selectedItem.CRT_NO).ToList();
            SetCommissionInfoDataSource(filteredComboList);

            if (!selectedCommissionInfo.HasValue)
            {
                SetCommissionRateToDefault();
            }
            else
            {
                // A default chosen automatically follows the item, so a different item gets its
                // own default. An explicit choice is kept while it is still in the filtered list.
                if (automaticallySelectDefaultCommissionRate && CommissionInfo.FindByAGENT_COMMISSION_NO(selectedCommissionInfo.Value).IsDefault)
                {
                    SetCommissionRateToDefault();
                }
                else if (filteredComboList.Any(comm => comm.AGENT_COMMISSION_NO == selectedCommissionInfo))
                {
                    comboCommission.SelectedValue = selectedCommissionInfo;
                }
                else
                {
                    // The previous choice is not valid for this item's CRT_NO, so the default is
                    // used and kept following the item from now on.
                    SetCommissionRateToDefault();
                    automaticallySelectDefaultCommissionRate = true;
                }
            }
        }

        /// <summary>
        /// If no default qualifies, the selection stays as the rebinding left it.
        /// </summary>
        private void SetCommissionRateToDefault()
        {
            var defaultCommission = GetDefaultCommissionRateForSelectedItem();
            if (defaultCommission != null) comboCommission.SelectedValue = defaultCommission.AGENT_COMMISSION_NO;;
        }

        /// <summary>
        /// Setting the description here runs textDescription_TextChanged. Whether the default
        /// description is in use is decided later, in OnShown.
        /// </summary>
        private void PopulateUnboundControls() {
            textDescription.Text = offerItemData.DESCRIPTION;

            // A null rate number means either no commission or a custom amount, and
            // AgentCommission tells them apart: 0 leaves commission off.
            if (offerItemData.IsAGENT_COMMISSION_NONull())
            {
                if (AgentCommission == 0.00M)
                {
                    SetApplyCommission(false);
                }
                else
                {
                    textCustomCommission.Text = $"{AgentCommission:c}";
                    SetApplyCommission(true);
                    CommissionCustom.Checked = true;
                }
            }
            else
            {
                // A non-null rate number means a default rate was saved, so commission is switched
                // on whether or not its amount is still valid.
                SetApplyCommission(true);

                // The saved rate is no longer in the list. The row is switched to a custom amount
                // and the user is warned.
                if (CommissionInfo.FindByAGENT_COMMISSION_NO(offerItemData.AGENT_COMMISSION_NO) == null)
                {
                    offerItemData.SetAGENT_COMMISSION_NONull();
                    textCustomCommission.Text = $"{AgentCommission:c}";
                    CommissionCustom.Checked = true;

                    errorProvider1.SetError(CommissionPanel, "Previously selected default rate not available.");
                }
                else
                {
                    CommissionDefault.Checked = true;
                    comboCommission.SelectedValue = offerItemData.AGENT_COMMISSION_NO;
                }
            }
        }

        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            // Decided here, after loading, because setting the description while loading runs
            // textDescription_TextChanged, which clears the flag.
            if (selectedItem == null || offerItemData.DESCRIPTION == GetDefaultDescription(true)) usingDefaultDesc = true;

            // Clears any description warning left over from loading, so the dialog opens without
            // it.
            errorProviderDescription.SetError(textDescription, "");
        }

        protected override void OnLoad(EventArgs e)
        {
            // The icon is set again just before the form is first shown, after the constructor has
            // also set it.
            Icon = Resources.mainicon;
            base.OnLoad(e);
        }

        /// <summary>
        /// The currency entry shows the current culture's currency symbol. Amount is selected
        /// first, matching how LoadDiscount reads saved discounts.
        /// </summary>
        private void InitializeComboValues()
        {
            var discountSelections = new List<KeyValuePair<DiscountType, string>> {
                new KeyValuePair<DiscountType, string>(DiscountType.Percent, "%"),
                new KeyValuePair<DiscountType, string>(DiscountType.Amount, CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol)
            };

            comboDiscount.BindKvpList(discountSelections);
            comboDiscount.SelectedValue = DiscountType.Amount;
        }

        private void LoadDiscount()
        {
            // Stops textDiscountAmount_TextChanged from recalculating while saved values load. The
            // amount type is used because saved discounts are amounts.
            SettingDiscount = true;
            comboDiscount.SelectedValue = DiscountType.Amount;
            // These saved figures are not final. The next RecalculateTotals parses the box again.
            // An exclusive item saved with DISC_AMOUNT 11 and DISC_TAX_AMOUNT 1 shows 10, which at
            // 10% tax grows back to Discount 11.
            Discount = offerItemData.DISC_AMOUNT;
            DiscountTax = offerItemData.DISC_TAX_AMOUNT;

            // The box shows the discount without its tax for tax option 1, which reverses the
            // gross-up done in RecalculateDiscount.
            if (selectedItem != null && (TaxOption)selectedItem.TAX_OPTION_NO == TaxOption.Exclusive)
                textDiscountAmount.Text = (Discount - DiscountTax).ToString();
            else
                textDiscountAmount.Text = Discount.ToString();

            SettingDiscount = false;
        }

        private void InitializeBindings()
        {
            // The whole panel, with both radios, the rate combo and the custom box, is usable only
            // while the checkbox is ticked.
            CommissionPanel.DataBindings.Add("Enabled", checkApplyCommission, "Checked");
        }

        private void InitializePopups()
        {
            // Each faculty type adds its products to the one table, because the adapter does not
            // clear it before filling.
            foreach (var facultyType in facultyTypes)
                pRODUCTTableAdapter.FillByTypeNo(feeSimple.PRODUCT, productType, (short)facultyType);

            // The popup searches the same dataset the code searcher uses, so both paths choose
            // from the same products.
            itemPopupContent = new FeeSearchPopup(feeSimple, facultyTypes);
            comboItem.DropDownControl = itemPopupContent;
            comboItem.DropDownPopup.Resizable = true;
            itemPopupContent.OKClicked += itemPopupContent_OKClicked;
        }

        /// <summary>
        /// A row without a product returns early: BillingRate stays 0 and no saved discount is
        /// loaded. Otherwise the saved product must be among those loaded by InitializePopups, or
        /// First throws.
        /// </summary>
        private void InitializeItemInfo()
        {
            if (offerItemData.IsPRODUCT_NONull()) return;
            selectedItem = feeSimple.PRODUCT.Where(item => item.PRODUCT_NO == offerItemData.PRODUCT_NO).First();

            // A TAX_OPTION_NO other than the two handled leaves BillingRate unchanged.
            switch ((TaxOption) selectedItem.TAX_OPTION_NO) {

                case TaxOption.Exclusive:
                    // Rebuilds the per-unit rate from the saved row. The saved AMOUNT includes tax
                    // (see buttonOK_Click), so exclusive items take the tax off first: AMOUNT 110,
                    // TAX_AMOUNT 10, QTY 2 gives 50.
                    BillingRate = (offerItemData.AMOUNT - offerItemData.TAX_AMOUNT) / offerItemData.QTY;
                    break;
                case TaxOption.Inclusive:
                    // For inclusive items the saved AMOUNT already is the billed price: AMOUNT
                    // 110, QTY 2 gives 55.
                    BillingRate = offerItemData.AMOUNT / offerItemData.QTY;
                    break;
            }

            // The discount box must be filled before LoadItemData, whose RecalculateTotals parses
            // it. LoadDiscount also needs selectedItem already set to pick how to show the
            // discount.
            LoadDiscount();

            LoadItemData();
        }

        /// <summary>
        /// Called on every product change, whether from loading, the code searcher or the popup. It
        /// refreshes the display and leaves the totals and the OK button up to date.
        /// </summary>
        private void LoadItemData()
        {
            if (selectedItem != null) {
                comboItem.Text = selectedItem.NAME;
                textFaculty.Text = selectedItem.CRT_NAME;
                // The product's LOCATION_NO must exist in the configured LOCATION table for the
                // name lookup to succeed.
                textLocation.Text = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(selectedItem.LOCATION_NO).LOCATION_NAME;

                // The code box is only overwritten when the user is not typing in it. Auto-search
                // is switched off around the assignment so that setting the text does not start
                // another search.
                if (!textCode.ContainsFocus || textCode.Text.IsNullOrEmpty()) {
                    feeInstantSearcher.AutoSearchEnabled = false;
                    textCode.Text = selectedItem.CODE;
                    feeInstantSearcher.AutoSearchEnabled = true;
                }

                // A purchase rate exists only when PURCHASE_ITEM_NO is 1.
                // textBillingRate_Validating uses it as the lowest allowed billing rate.
                PurchaseRate = selectedItem.PURCHASE_ITEM_NO == 1 ? (decimal?) selectedItem.RATE_2 : null;

                // Filtered before the totals, so RecalculateCommission sees the rate the product
                // should use. taxRates is then replaced before RecalculateTotals reads it.
                FilterCommissionInfoComboBox();

                // Keeps only tax rates that are not deleted and are valid today, with both ends
                // inclusive and an open VALID_TO. The query is deferred, so GetData runs again
                // each time taxRates is enumerated.
                taxRates = from a in (from taxRate in p_GET_PRODUCT_TAX_RATESTableAdapter.GetData(selectedItem.PRODUCT_NO) join rate in Globals.Configuration.DataTables.TAX_RATE on taxRate.TAX_RATE_NO equals rate.TAX_RATE_NO select new {taxRate, rate}) where a.rate.IsDELETE_DATENull() && a.rate.VALID_FROM <= DateTime.Today && (a.rate.IsVALID_TONull() || a.rate.VALID_TO >= DateTime.Today) select new StarsConfiguration.DataAbstraction.TaxRateInfo(a.rate);
            }
            else {
                comboItem.Text = null;
                textFaculty.Text = null;
                textLocation.Text = null;

                if (!textCode.ContainsFocus || textCode.Text.IsNullOrEmpty()) {
                    feeInstantSearcher.AutoSearchEnabled = false;
                    textCode.Text = null;
                    feeInstantSearcher.AutoSearchEnabled = true;
                }

                PurchaseRate = null;
                // With no product, tax is never worked out from taxRates. The empty sequence just
                // keeps it from holding the previous product's rates.
                taxRates = Enumerable.Empty<StarsConfiguration.DataAbstraction.TaxRateInfo>();
            }

            // Always recalculates, so every path through here leaves the displayed totals matching
            // the current product and BillingRate.
            RecalculateTotals();

            CheckOKButton();
        }

        private void itemPopupContent_OKClicked(object sender, EventArgs e)
        {
            // Uses the popup's chosen product number, looked up in the shared product table.
            selectedItem = feeSimple.PRODUCT.FindByPRODUCT_NO(itemPopupContent.SelectedItem.Value);
            offerItemData.PRODUCT_NO = itemPopupContent.SelectedItem.Value;

            // Same as a search match: the catalogue rate replaces any override.
            BillingRate = selectedItem.RATE_1;

            LoadItemData();

            ResetDescriptionIfDefault();
        }

        /// <summary>
        /// Order matters. The discount is worked out before tax, Total needs both, the commission
        /// may be a percentage of Total, and rounding comes after the commission so it sees the
        /// unrounded figures.
        /// </summary>
        private void RecalculateTotals(TaxOption? TaxOption = null)
        {
            // Before the tax step this is the price times quantity as billed: net for an exclusive
            // item, tax-inclusive for an inclusive one.
            Amount = BillingRate * numericQty.Value;

            RecalculateDiscount();

            if (selectedItem != null) {
                TaxOption option = TaxOption ?? (StarsDB.Enums.TaxOption) selectedItem.TAX_OPTION_NO;

                switch (option) {

                    case StarsDB.Enums.TaxOption.Exclusive:
                        RecalculateTotalsFromExclusive();
                        break;
                    case StarsDB.Enums.TaxOption.Inclusive:
                        RecalculateTotalsFromInclusive();
                        break;
                }
            }
            else {
                // With no product there is no tax. Amount is still BillingRate × quantity, and
                // BillingRate is 0 after a failed search.
                Tax = 0;
            }

            // Discount already includes its own tax here (see RecalculateDiscount). Amount 100,
            // Tax 10, Discount 11 gives Total 99.
            Total = Amount + Tax - Discount;

            RecalculateCommission();

            Total = Total.CurrencyRound();
            Amount = Amount.CurrencyRound();
            textBillingRate.Text = BillingRate.ToUnroundedCurrencyString();
            // The tax box shows the item's tax and, when a discount carries tax, that discount tax
            // next to it. Total already has both taken into account.
            textAmount.Text = $"{Amount:c}";
            textTax.Text = $"{Tax:c}";
            if (DiscountTax != 0) textTax.Text += $" - {DiscountTax:c} Disc.";
            textTotal.Text = $"{Total:c}";
        }


        /// <summary>
        /// Exclusive: Amount is the taxable base and the calculator adds the tax to it.
        /// </summary>
        private void RecalculateTotalsFromExclusive()
        {

            TaxCalculator calc = new TaxCalculator(taxRates) {
                TaxableAmount = Amount
            };

            Tax = calc.TaxAmount;
            // Both tax paths set Amount to the taxable figure, so after this step Amount is always
            // pre-tax.
            Amount = calc.TaxableAmount;
        }

        /// <summary>
        /// Inclusive: Amount is treated as the tax-inclusive total and the calculator splits it
        /// into taxable part and tax. With 10% tax, 110 becomes Amount 100 and Tax 10.
        /// </summary>
        private void RecalculateTotalsFromInclusive()
        {
            TaxCalculator calc = new TaxCalculator(taxRates) {
                TotalAmount = Amount
            };

            Tax = calc.TaxAmount;
            Amount = calc.TaxableAmount;
        }

        private void RecalculateDiscount()
        {
            
            // Recomputes Discount from the box text on every call, so the text, not the field, is
            // what persists.
            switch ((DiscountType)comboDiscount.SelectedValue) {

                case DiscountType.Amount:
                    // If parsing fails, TryParse sets Discount to 0, so an empty or invalid box
                    // means no discount.
                    decimal.TryParse(textDiscountAmount.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out Discount);
                    break;
                case DiscountType.Percent:
                    decimal discount;
                    // The percent branch parses with the default number style, not the currency
                    // style used for amounts.
                    decimal.TryParse(textDiscountAmount.Text, out discount);
                    // A percentage discount is taken from the pre-tax Amount: 15% of 200 is 30.
                    Discount = Amount * discount / 100;
                    break;
            }
            // Rounded before its tax is split out, so the tax is worked from a currency amount.
            Discount = Discount.CurrencyRound();

            if (selectedItem != null) {
                
                // Discount tax rounds half to even. Other TaxCalculator uses in this form keep its
                // default rounding.
                TaxCalculator tax = new TaxCalculator(taxRates) { MidpointRoundingMethod = MidpointRounding.ToEven };
                var taxOption = (TaxOption)selectedItem.TAX_OPTION_NO;
                switch (taxOption) {
                    // The discount is treated the same way as the item: net for exclusive items
                    // and tax-inclusive for inclusive ones.
                    case TaxOption.Exclusive:
                        tax.TaxableAmount = Discount;
                        break;
                    case TaxOption.Inclusive:
                        tax.TotalAmount = Discount;
                        break;
                }

                DiscountTax = tax.TaxAmount;
                // Discount is replaced by its tax-inclusive value. For an exclusive item with 10%
                // tax, a typed discount of 10 becomes Discount 11 with DiscountTax 1.
                Discount = tax.TotalAmount;
            }
            else {
                // With no product the discount carries no tax and keeps its typed value.
                DiscountTax = 0;
            }
        }

        /// <summary>
        /// Runs on every keystroke in the discount box unless code is filling it under
        /// SettingDiscount.
        /// </summary>
        private void textDiscountAmount_TextChanged(object sender, EventArgs e)
        {
            if (SettingDiscount) return;

            RecalculateTotals();
            CheckOKButton();
        }

        /// <summary>
        /// Setting the text below runs textDiscountAmount_TextChanged, which parses it again in the
        /// new unit. For an exclusive item at 10%, Discount 11 shows as 10%, which is then read as
        /// 10 off the pre-tax 100 and grows back to 11.
        /// </summary>
        private void comboDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((DiscountType) comboDiscount.SelectedValue)
            {
                case DiscountType.Amount:
                    // Switching back to an amount shows the stored discount, without its tax for
                    // tax option 1, matching LoadDiscount.
                    textDiscountAmount.Text =
                        (selectedItem != null && (TaxOption)selectedItem.TAX_OPTION_NO == TaxOption.Exclusive ? Discount - DiscountTax : Discount).ToString();
                    break;
                case DiscountType.Percent:
                    // Shows the discount as a share of Amount plus Tax. A zero Amount gives 0 and
                    // avoids dividing by zero. Example: Discount 11 against 100 + 10 gives 10.
                    decimal discountPercent = Amount == 0 ? 0 : 100 * Discount / (Amount + Tax);
                    textDiscountAmount.Text = discountPercent.ToString();
                    break;
            }
        }

        private void comboCommission_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing selected: the rate display is blanked.
            if (comboCommission.SelectedIndex == -1)
            {
                textDefaultCommission.Text = "";
                return;
            }

            // The selected value comes from CommissionInfo, so the row is expected to exist there.
            _account row = CommissionInfo.FindByAGENT_COMMISSION_NO((int) comboCommission.SelectedValue);

            // A missing or zero percentage means the rate is a fixed amount. Otherwise the
            // percentage is shown.
            if (row.IsRATE_PERCENTNull() || row.RATE_PERCENT == 0)
            {
                textDefaultCommission.Text = $"{row.RATE_AMOUNT:c}";
            }
            else
            {
                textDefaultCommission.Text = $"{row.RATE_PERCENT}%";
            }

            // Without agent taxes there is nothing to add, so the tax option is neither shown nor
            // asked for.
            if (agentTaxRates == null || !agentTaxRates.Any()) return;

            if (row.IsTAX_OPTIONNull()) {
                // Cancelling the prompt switches to a custom amount and leaves the display without
                // " + Tax".
                if (!DoCommissionAlert(row)) {
                    CommissionCustom.Checked = true;
                    return;
                }
            }

            if (row.TAX_OPTION == 1)
            {
                textDefaultCommission.Text += " + Tax";
            }
        }

        /// <summary>
        /// Only runs when the checkbox, radios, custom box or totals change. Changing the selected
        /// rate alone updates the display in comboCommission_SelectedIndexChanged and does not run
        /// this.
        /// </summary>
        private void RecalculateCommission()
        {
            if (!checkApplyCommission.Checked)
            {
                // Unticked means no commission, whatever the radios or boxes hold.
                AgentCommission = 0;
                return;
            }

            if (CommissionDefault.Checked)
            {

                // The default radio with no rate selected gives no commission.
                if (comboCommission.SelectedIndex == -1)
                {
                    AgentCommission = 0;
                    return;
                }

                _account selectedRow = CommissionInfo.FindByAGENT_COMMISSION_NO((int) comboCommission.SelectedValue);

                if (selectedRow.IsRATE_PERCENTNull() || selectedRow.RATE_PERCENT == 0)
                {
                    // A fixed rate amount does not scale with quantity.
                    AgentCommission = selectedRow.RATE_AMOUNT;
                }
                else
                {
                    // A percentage rate is based either on the net amount before tax (Amount −
                    // Discount) or on the final Total. 10% of 90 is 9.
                    AgentCommission = selectedRow.RATE_PERCENT * (selectedRow.APPLY_BEFORE_TAX ? Amount - Discount : Total) / 100;
                }

                if (agentTaxRates != null && agentTaxRates.Any())
                {
                    // When the rate has no tax option, the user must choose one. If they cancel,
                    // the form switches to a custom rate and leaves the commission uncalculated.
                    if (selectedRow.IsTAX_OPTIONNull()) {
                        if (!DoCommissionAlert(selectedRow)) {
                            CommissionCustom.Checked = true;
                            return;
                        }
                    }

                    // Agent taxes are added only when the rate's TAX_OPTION is 1. A percentage tax
                    // compounds on the running value, so 9 plus 10% becomes 9.90, and a fixed
                    // amount is added before or after depending on the order of the list.
                    foreach (var rate in agentTaxRates)
                    {
                        if (selectedRow.TAX_OPTION == 1)
                        {
                            if (rate.RATE_AMOUNT.HasValue)
                            {
                                AgentCommission += rate.RATE_AMOUNT.Value;
                            }
                            else
                            {
                                AgentCommission += AgentCommission * rate.RATE_PERCENT.Value / 100;
                            }
                        }
                    }
                }

            }
            else if (CommissionCustom.Checked)
            {
                // If parsing fails, the custom commission becomes 0.
                decimal.TryParse(textCustomCommission.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out AgentCommission);
            }

            // Rounded once, after the agent taxes, so the compounding works on unrounded values.
            AgentCommission = AgentCommission.CurrencyRound();
        }

        /// <summary>
        /// Mirrors the default-rate branch of RecalculateCommission, but uses the saved row's
        /// figures instead of the form's. Returns 0 when the row has no rate number.
        /// </summary>
        private decimal CalculateCommissionFromRow()
        {
            if (offerItemData.IsAGENT_COMMISSION_NONull()) return 0;

            decimal value;

            // The saved rate number is looked up in CommissionInfo.
            _account selectedRow = CommissionInfo.FindByAGENT_COMMISSION_NO(offerItemData.AGENT_COMMISSION_NO);

            if (selectedRow.IsRATE_PERCENTNull() || selectedRow.RATE_PERCENT == 0)
            {
                value = selectedRow.RATE_AMOUNT;
            }
            else
            {
                // Works the same base out from the saved row: before tax is the net amount minus
                // net tax, otherwise the net amount including tax.
                value = selectedRow.RATE_PERCENT * (selectedRow.APPLY_BEFORE_TAX ? offerItemData.AMOUNT - offerItemData.DISC_AMOUNT - (offerItemData.TAX_AMOUNT - offerItemData.DISC_TAX_AMOUNT) : offerItemData.AMOUNT - offerItemData.DISC_AMOUNT) / 100;
            }

            if (agentTaxRates != null && agentTaxRates.Any())
            {
                if (selectedRow.IsTAX_OPTIONNull()) {
                    if (!DoCommissionAlert(selectedRow)) {
                        // A cancelled tax-option prompt counts as 0 here, so LoadCommissionAmount
                        // will then treat the saved amount as custom.
                        return 0;
                    }
                }

                foreach (var rate in agentTaxRates)
                {
                    if (selectedRow.TAX_OPTION == 1)
                    {
                        if (rate.RATE_AMOUNT.HasValue)
                        {
                            value += rate.RATE_AMOUNT.Value;
                        }
                        else
                        {
                            value += value * rate.RATE_PERCENT.Value / 100;
                        }

                    }
                }
            }
            // Rounded the same way as RecalculateCommission, so the comparison in
            // LoadCommissionAmount sees matching precision.
            return value.CurrencyRound();
        }

        /// <summary>
        /// Choosing OK saves the tax option to the database straight away, before the dialog's own
        /// OK, and updates the cached row so later calculations don't ask again.
        /// </summary>
        private bool DoCommissionAlert(_account commissionRow) {
            AgentCommissionTaxOptionDialog dialog = new AgentCommissionTaxOptionDialog(commissionRow);
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                // The stored procedure receives the rate number and the chosen option.
                ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.QueriesTableAdapter()).P_SET_COMMISSION_TAX_OPTION(commissionRow.AGENT_COMMISSION_NO, dialog.SelectedTaxOption);
                // Once set, IsTAX_OPTIONNull is false for this row, so later calculations skip the
                // prompt.
                commissionRow.TAX_OPTION = dialog.SelectedTaxOption;
                return true;
            }
            return false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Recalculates first, so the saved figures match the current inputs even when the last
            // change, such as ticking commission, did not trigger a recalculation.
            RecalculateTotals();

            // AMOUNT is stored including tax, which InitializeItemInfo relies on when it rebuilds
            // the billing rate.
            offerItemData.AMOUNT = Amount + Tax;
            // Saved tax-inclusive, together with its tax. CalculateCommissionFromRow and
            // LoadDiscount both rely on this.
            offerItemData.DISC_AMOUNT = Discount;
            offerItemData.TAX_AMOUNT = Tax;
            offerItemData.DESCRIPTION = textDescription.Text;
            // The quantity box allows 1 to 999, so the cast cannot overflow.
            offerItemData.QTY = (int)numericQty.Value;
            offerItemData.DISC_TAX_AMOUNT = DiscountTax;

            if (!checkApplyCommission.Checked)
            {
                // No commission clears both the rate number and the amount, which is what
                // PopulateUnboundControls treats as "off" next time.
                offerItemData.SetAGENT_COMMISSION_NONull();
                offerItemData.COMMISSION_AMOUNT = 0;
            }
            else
            {
                offerItemData.COMMISSION_AMOUNT = AgentCommission;
                // A default rate with nothing selected leaves AGENT_COMMISSION_NO as it was.
                if (CommissionDefault.Checked && comboCommission.SelectedValue != null)
                {
                    offerItemData.AGENT_COMMISSION_NO = (int)comboCommission.SelectedValue;
                }
                else if (CommissionCustom.Checked)
                {
                    // A custom amount is saved without a rate number. LoadCommissionAmount reads
                    // that as custom.
                    offerItemData.SetAGENT_COMMISSION_NONull();
                }
            }

            // Subclass fields are written before the dialog result is set, so the row is complete
            // when the caller sees OK.
            SaveExtraFields();
            DialogResult = DialogResult.OK;
            Close();
        }

        private bool HasErrors() {
            // OK stays disabled until a product is chosen and while the total is negative.
            return offerItemData == null || offerItemData.IsPRODUCT_NONull() || Total < 0.0M;
        }

        /// <summary>
        /// Called after every change that can affect the product or Total.
        /// </summary>
        private void CheckOKButton()
        {
            buttonOK.Enabled = !HasErrors();
        }

        private void ResetDescription()
        {
            // With no product, the default description is empty.
            textDescription.Text = selectedItem == null ? "" : GetDefaultDescription();
            errorProviderDescription.SetError(textDescription, "");
            usingDefaultDesc = true;
        }

        /// <summary>
        /// Called after product, quantity or extra-date changes. A description still in default
        /// form is regenerated. A hand-edited one that no longer matches the default gets a warning
        /// and is left as typed.
        /// </summary>
        protected void ResetDescriptionIfDefault()
        {
            if (usingDefaultDesc)
                ResetDescription();
            else if (selectedItem != null && GetDefaultDescription() != textDescription.Text)
                errorProviderDescription.SetError(textDescription, "The description has not been automatically updated to reflect recent changes.");
        } 

        /// <summary>
        /// True uses the saved QTY, so OnShown compares against the description as it was stored.
        /// False uses the quantity now entered.
        /// </summary>
        protected virtual string GetDefaultDescription(bool LoadFromDataRow) {
            // Both branches read selectedItem, so callers check it is not null first.
            return LoadFromDataRow ? ItemDescriptionFormatter.FormatOtherDescription(selectedItem.CODE, selectedItem.NAME, offerItemData.QTY) : ItemDescriptionFormatter.FormatOtherDescription(selectedItem.CODE, selectedItem.NAME, (int)numericQty.Value);
        }

        private string GetDefaultDescription()
        {
            // Uses the quantity currently entered.
            return GetDefaultDescription(false);
        }

        private void buttonDefaultDescription_Click(object sender, EventArgs e)
        {
            // Also clears the warning and makes the description follow later changes again.
            ResetDescription();
        }

        /// <summary>
        /// Any change, including one made from code, marks the description as hand-edited.
        /// ResetDescription therefore sets the flag after it sets the text.
        /// </summary>
        private void textDescription_TextChanged(object sender, EventArgs e) {
            errorProviderDescription.SetError(textDescription, "");
            usingDefaultDesc = false;
        }

        /// <summary>
        /// The box is read-only unless fee override is configured. BillingRate changes only when
        /// this handler runs, and totals and OK are refreshed on every path except Cancel.
        /// </summary>
        private void textBillingRate_Validating(object sender, CancelEventArgs e) {
            decimal parse;

            if (textBillingRate.Text.IsNullOrEmpty() ||
                !decimal.TryParse(textBillingRate.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out parse)) {

                // An empty or unparsable entry falls back to the catalogue RATE_1, or to 0 when no
                // item is chosen.
                if (selectedItem == null) BillingRate = 0;
                else BillingRate = selectedItem.RATE_1;

                RecalculateTotals();
            }
            else {
                // A rate below the purchase rate is refused. Yes keeps the purchase rate and moves
                // the difference into the amount discount: purchase 80, typed 70 adds 10 to
                // Discount.
                if (!PurchaseRate.HasValue || PurchaseRate.Value <= parse) {
                    // Called before BillingRate is assigned, so an override still sees the
                    // previous rate in BillingRate.
                    BillingRateTyped(parse);
                    BillingRate = parse;
                }
                else {
                    DialogResult result = MessageBox.Show(this, $"The invoice amount cannot be less than the purchase rate ({PurchaseRate.Value:c}).\nDo you wish to apply the excess as a discount instead?", "Error", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    switch (result) {
                        case DialogResult.Yes:
                            // SettingDiscount stops textDiscountAmount_TextChanged from
                            // recalculating partway through. RecalculateTotals below runs once
                            // with the final values.
                            SettingDiscount = true;
                            comboDiscount.SelectedValue = DiscountType.Amount;
                            // RecalculateTotals below parses the discount box again, so the text
                            // set here, not this field, becomes the final discount.
                            Discount += PurchaseRate.Value - parse;
                            BillingRate = PurchaseRate.Value;
                            textDiscountAmount.Text = Discount.ToString("c");
                            SettingDiscount = false;
                            break;
                        case DialogResult.No:
                            // No keeps the purchase rate and leaves the discount as it was.
                            BillingRate = PurchaseRate.Value;
                            break;
                        case DialogResult.Cancel:
                            // Cancel keeps focus in the billing rate box and leaves BillingRate
                            // unchanged.
                            e.Cancel = true;
                            return;
                    }
                }

                RecalculateTotals();
            }
            // Skipped by the Cancel path, which returns early.
            CheckOKButton();
        }

        /// <summary>The quantity entered.</summary>
        protected int Quantity => (int)numericQty.Value;

        /// <summary>The quantity first shown for the row.</summary>
        protected virtual int InitialQuantity(_item itemRow) => itemRow.QTY;

        /// <summary>A billing rate at or above the purchase rate was typed, before it is applied.</summary>
        protected virtual void BillingRateTyped(decimal rate)
        {
        }

        /// <summary>Writes the item type's own fields into the row on OK.</summary>
        protected virtual void SaveExtraFields()
        {
        }

        /// <summary>
        /// Adds one of the item type's own fields in a row above the item details; a date field
        /// keeps a default description up to date.
        /// </summary>
        protected void AddExtraField(string label, Control field)
        {
            // The panel is created once and grows by one 26-pixel row per field.
            if (panelExtra == null)
            {
                // Added after the fill-docked split container, so it docks to the top strip and
                // the container fills the rest.
                panelExtra = new Panel { Dock = DockStyle.Top, Height = 6 };
                Controls.Add(panelExtra);
            }
            // The label sits 3 pixels below the field's top to line up with its text. The first
            // field goes at y 6 with its label at 9, and the next at 32.
            panelExtra.Controls.Add(new Label { Text = label, AutoSize = true, Location = new Point(12, panelExtra.Height + 3) });
            field.Location = new Point(110, panelExtra.Height);
            field.Width = 200;
            panelExtra.Controls.Add(field);
            // The form grows by the same 26 pixels, so the existing layout keeps its size.
            panelExtra.Height += 26;
            ClientSize = new Size(ClientSize.Width, ClientSize.Height + 26);
            // A date field is treated as part of the description, so changing it refreshes or
            // flags the description.
            if (field is DateTimePicker date) date.ValueChanged += (s, e) => ResetDescriptionIfDefault();
        }

        /// <summary>
        /// A quantity change affects the totals, the OK state and the default description, which
        /// includes the quantity.
        /// </summary>
        private void numericQty_ValueChanged(object sender, EventArgs e)
        {
            RecalculateTotals();
            CheckOKButton();

            ResetDescriptionIfDefault();
        }

        /// <summary>
        /// Both radios share this handler, so one switch runs it twice: once for the radio that
        /// unchecks and once for the one that checks. AgentCommission is not shown or added into
        /// Total, so no other figure needs refreshing.
        /// </summary>
        private void CommissionRateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RecalculateCommission();
        }

        private void textCustomCommission_TextChanged(object sender, EventArgs e)
        {
            // Recalculates on each keystroke. Unparsable text gives 0.
            RecalculateCommission();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here. The base class disposes
            // the form's controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires every handler except the apply-commission checkbox, which the
        /// constructor attaches. It leaves the billing rate read-only for the constructor to
        /// change, limits quantity to 1–999, and starts with the default commission radio checked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            splitContainer1 = new SplitContainer();
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBox5 = new GroupBox();
            buttonDefaultDescription = new Button();
            textDescription = new TextBox();
            groupBox1 = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            textCode = new TextBox();
            comboItem = new PopupComboBox();
            label10 = new Label();
            label6 = new Label();
            numericQty = new NumericUpDown();
            label5 = new Label();
            textFaculty = new TextBox();
            labelLocation = new Label();
            textLocation = new TextBox();
            label7 = new Label();
            textBillingRate = new TextBox();
            label1 = new Label();
            tableLayoutPanel4 = new TableLayoutPanel();
            groupCommission = new GroupBox();
            CommissionPanel = new Panel();
            comboCommission = new ComboBox();
            label8 = new Label();
            textCustomCommission = new RestrictedInputTextBox();
            CommissionCustom = new RadioButton();
            textDefaultCommission = new RestrictedInputTextBox();
            CommissionDefault = new RadioButton();
            checkApplyCommission = new CheckBox();
            groupBox6 = new GroupBox();
            comboDiscount = new ComboBox();
            label12 = new Label();
            label3 = new Label();
            label4 = new Label();
            label2 = new Label();
            textTotal = new RestrictedInputTextBox();
            textDiscountAmount = new RestrictedInputTextBox();
            textTax = new RestrictedInputTextBox();
            textAmount = new RestrictedInputTextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            errorProvider1 = new ErrorProvider(components);
            errorProviderDescription = new ErrorProvider(components);
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)numericQty).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            groupCommission.SuspendLayout();
            CommissionPanel.SuspendLayout();
            groupBox6.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)errorProviderDescription).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel2;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(tableLayoutPanel1);
            splitContainer1.Panel2.Controls.Add(buttonOK);
            splitContainer1.Panel2.Controls.Add(buttonCancel);
            splitContainer1.Panel2MinSize = 30;
            splitContainer1.Size = new Size(643, 303);
            splitContainer1.SplitterDistance = 272;
            splitContainer1.SplitterWidth = 1;
            splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox5, 0, 1);
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 32.20974F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 17.97754F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 49.81273F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(643, 272);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(buttonDefaultDescription);
            groupBox5.Controls.Add(textDescription);
            groupBox5.Dock = DockStyle.Fill;
            groupBox5.Location = new Point(3, 90);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(637, 42);
            groupBox5.TabIndex = 1;
            groupBox5.TabStop = false;
            groupBox5.Text = "Item Description";
            // 
            // buttonDefaultDescription
            // 
            buttonDefaultDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonDefaultDescription.Location = new Point(559, 14);
            buttonDefaultDescription.Name = "buttonDefaultDescription";
            buttonDefaultDescription.Size = new Size(75, 23);
            buttonDefaultDescription.TabIndex = 1;
            buttonDefaultDescription.Text = "&Default";
            buttonDefaultDescription.UseVisualStyleBackColor = true;
            buttonDefaultDescription.Click += buttonDefaultDescription_Click;
            // 
            // textDescription
            // 
            textDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            errorProviderDescription.SetIconPadding(textDescription, -20);
            textDescription.Location = new Point(3, 16);
            textDescription.Name = "textDescription";
            textDescription.Size = new Size(547, 20);
            textDescription.TabIndex = 0;
            textDescription.TextChanged += textDescription_TextChanged;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel2);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(637, 81);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Item Details";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 8;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 53F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.7935F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.01617F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.55658F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.05008F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 101F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.5767F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
            tableLayoutPanel2.Controls.Add(textCode, 1, 0);
            tableLayoutPanel2.Controls.Add(comboItem, 4, 0);
            tableLayoutPanel2.Controls.Add(label10, 0, 0);
            tableLayoutPanel2.Controls.Add(label6, 6, 0);
            tableLayoutPanel2.Controls.Add(numericQty, 7, 0);
            tableLayoutPanel2.Controls.Add(label5, 0, 1);
            tableLayoutPanel2.Controls.Add(textFaculty, 1, 1);
            tableLayoutPanel2.Controls.Add(labelLocation, 3, 1);
            tableLayoutPanel2.Controls.Add(textLocation, 4, 1);
            tableLayoutPanel2.Controls.Add(label7, 5, 1);
            tableLayoutPanel2.Controls.Add(textBillingRate, 6, 1);
            tableLayoutPanel2.Controls.Add(label1, 3, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new Size(631, 62);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // textCode
            // 
            textCode.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(textCode, 2);
            textCode.Location = new Point(56, 5);
            textCode.MaxLength = 20;
            textCode.Name = "textCode";
            textCode.Size = new Size(122, 20);
            textCode.TabIndex = 0;
            // 
            // comboItem
            // 
            comboItem.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(comboItem, 2);
            comboItem.DropDownControl = null;
            comboItem.Enabled = true;
            comboItem.FormattingEnabled = true;
            comboItem.Location = new Point(279, 5);
            comboItem.Name = "comboItem";
            comboItem.Size = new Size(225, 21);
            comboItem.TabIndex = 1;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Location = new Point(18, 9);
            label10.Name = "label10";
            label10.Size = new Size(32, 13);
            label10.TabIndex = 8;
            label10.Text = "Code";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new Point(532, 9);
            label6.Name = "label6";
            label6.Size = new Size(23, 13);
            label6.TabIndex = 2;
            label6.Text = "Qty";
            // 
            // numericQty
            // 
            numericQty.Anchor = AnchorStyles.Left;
            numericQty.Location = new Point(561, 5);
            numericQty.Maximum = 999;
            numericQty.Minimum = 1;
            numericQty.Name = "numericQty";
            numericQty.Size = new Size(38, 20);
            numericQty.TabIndex = 2;
            numericQty.Value = 1;
            numericQty.ValueChanged += numericQty_ValueChanged;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(9, 40);
            label5.Name = "label5";
            label5.Size = new Size(41, 13);
            label5.TabIndex = 3;
            label5.Text = "Faculty";
            // 
            // textFaculty
            // 
            textFaculty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(textFaculty, 2);
            textFaculty.Location = new Point(56, 36);
            textFaculty.Name = "textFaculty";
            textFaculty.ReadOnly = true;
            textFaculty.Size = new Size(122, 20);
            textFaculty.TabIndex = 3;
            textFaculty.TabStop = false;
            // 
            // labelLocation
            // 
            labelLocation.Anchor = AnchorStyles.Right;
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(225, 40);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(48, 13);
            labelLocation.TabIndex = 3;
            labelLocation.Text = "Location";
            // 
            // textLocation
            // 
            textLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            textLocation.Location = new Point(279, 36);
            textLocation.Name = "textLocation";
            textLocation.ReadOnly = true;
            textLocation.Size = new Size(124, 20);
            textLocation.TabIndex = 4;
            textLocation.TabStop = false;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Location = new Point(444, 40);
            label7.Name = "label7";
            label7.Size = new Size(60, 13);
            label7.TabIndex = 3;
            label7.Text = "Billing Rate";
            // 
            // textBillingRate
            // 
            textBillingRate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.SetColumnSpan(textBillingRate, 2);
            textBillingRate.Location = new Point(510, 36);
            textBillingRate.Name = "textBillingRate";
            textBillingRate.ReadOnly = true;
            textBillingRate.Size = new Size(118, 20);
            textBillingRate.TabIndex = 5;
            textBillingRate.Validating += textBillingRate_Validating;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(246, 9);
            label1.Name = "label1";
            label1.Size = new Size(27, 13);
            label1.TabIndex = 3;
            label1.Text = "Item";
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            tableLayoutPanel4.Controls.Add(groupCommission, 0, 0);
            tableLayoutPanel4.Controls.Add(groupBox6, 1, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(3, 138);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(637, 131);
            tableLayoutPanel4.TabIndex = 2;
            // 
            // groupCommission
            // 
            groupCommission.Controls.Add(CommissionPanel);
            groupCommission.Controls.Add(checkApplyCommission);
            groupCommission.Dock = DockStyle.Fill;
            groupCommission.Location = new Point(3, 3);
            groupCommission.Name = "groupCommission";
            groupCommission.Size = new Size(420, 125);
            groupCommission.TabIndex = 0;
            groupCommission.TabStop = false;
            groupCommission.Text = "Agent Commission";
            // 
            // CommissionPanel
            // 
            CommissionPanel.Controls.Add(comboCommission);
            CommissionPanel.Controls.Add(label8);
            CommissionPanel.Controls.Add(textCustomCommission);
            CommissionPanel.Controls.Add(CommissionCustom);
            CommissionPanel.Controls.Add(textDefaultCommission);
            CommissionPanel.Controls.Add(CommissionDefault);
            errorProvider1.SetIconAlignment(CommissionPanel, ErrorIconAlignment.MiddleLeft);
            CommissionPanel.Location = new Point(39, 46);
            CommissionPanel.Name = "CommissionPanel";
            CommissionPanel.Size = new Size(358, 51);
            CommissionPanel.TabIndex = 6;
            // 
            // comboCommission
            // 
            comboCommission.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboCommission.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboCommission.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCommission.FormattingEnabled = true;
            comboCommission.Location = new Point(100, 2);
            comboCommission.Name = "comboCommission";
            comboCommission.Size = new Size(121, 21);
            comboCommission.TabIndex = 1;
            comboCommission.SelectedIndexChanged += comboCommission_SelectedIndexChanged;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Wingdings", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 2);
            label8.Location = new Point(225, 7);
            label8.Name = "label8";
            label8.Size = new Size(15, 12);
            label8.TabIndex = 3;
            label8.Text = "ð";
            // 
            // textCustomCommission
            // 
            textCustomCommission.InputType = RestrictedInputType.DecimalNonNegative;
            textCustomCommission.Location = new Point(100, 26);
            textCustomCommission.Name = "textCustomCommission";
            textCustomCommission.Size = new Size(100, 20);
            textCustomCommission.TabIndex = 3;
            textCustomCommission.TextChanged += textCustomCommission_TextChanged;
            // 
            // CommissionCustom
            // 
            CommissionCustom.AutoSize = true;
            CommissionCustom.Location = new Point(9, 27);
            CommissionCustom.Name = "CommissionCustom";
            CommissionCustom.Size = new Size(86, 17);
            CommissionCustom.TabIndex = 2;
            CommissionCustom.Text = "Custom Rate";
            CommissionCustom.UseVisualStyleBackColor = true;
            CommissionCustom.CheckedChanged += CommissionRateRadioButton_CheckedChanged;
            // 
            // textDefaultCommission
            // 
            textDefaultCommission.InputType = RestrictedInputType.Any;
            textDefaultCommission.Location = new Point(244, 3);
            textDefaultCommission.Name = "textDefaultCommission";
            textDefaultCommission.ReadOnly = true;
            textDefaultCommission.Size = new Size(100, 20);
            textDefaultCommission.TabIndex = 2;
            textDefaultCommission.TabStop = false;
            // 
            // CommissionDefault
            // 
            CommissionDefault.AutoSize = true;
            CommissionDefault.Checked = true;
            CommissionDefault.Location = new Point(9, 4);
            CommissionDefault.Name = "CommissionDefault";
            CommissionDefault.Size = new Size(85, 17);
            CommissionDefault.TabIndex = 0;
            CommissionDefault.TabStop = true;
            CommissionDefault.Text = "Default Rate";
            CommissionDefault.UseVisualStyleBackColor = true;
            CommissionDefault.CheckedChanged += CommissionRateRadioButton_CheckedChanged;
            // 
            // checkApplyCommission
            // 
            checkApplyCommission.AutoSize = true;
            checkApplyCommission.Location = new Point(16, 23);
            checkApplyCommission.Name = "checkApplyCommission";
            checkApplyCommission.Size = new Size(141, 17);
            checkApplyCommission.TabIndex = 0;
            checkApplyCommission.Text = "Apply Agent Commission";
            checkApplyCommission.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(comboDiscount);
            groupBox6.Controls.Add(label12);
            groupBox6.Controls.Add(label3);
            groupBox6.Controls.Add(label4);
            groupBox6.Controls.Add(label2);
            groupBox6.Controls.Add(textTotal);
            groupBox6.Controls.Add(textDiscountAmount);
            groupBox6.Controls.Add(textTax);
            groupBox6.Controls.Add(textAmount);
            groupBox6.Dock = DockStyle.Fill;
            groupBox6.Location = new Point(429, 3);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(205, 125);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "Billing Amount";
            // 
            // comboDiscount
            // 
            comboDiscount.DropDownStyle = ComboBoxStyle.DropDownList;
            comboDiscount.FormattingEnabled = true;
            comboDiscount.Location = new Point(67, 46);
            comboDiscount.Name = "comboDiscount";
            comboDiscount.Size = new Size(46, 21);
            comboDiscount.TabIndex = 1;
            comboDiscount.SelectedIndexChanged += comboDiscount_SelectedIndexChanged;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(12, 49);
            label12.Name = "label12";
            label12.Size = new Size(49, 13);
            label12.TabIndex = 3;
            label12.Text = "Discount";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(36, 73);
            label3.Name = "label3";
            label3.Size = new Size(25, 13);
            label3.TabIndex = 3;
            label3.Text = "Tax";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(30, 96);
            label4.Name = "label4";
            label4.Size = new Size(31, 13);
            label4.TabIndex = 3;
            label4.Text = "Total";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(18, 25);
            label2.Name = "label2";
            label2.Size = new Size(43, 13);
            label2.TabIndex = 3;
            label2.Text = "Amount";
            // 
            // textTotal
            // 
            textTotal.InputType = RestrictedInputType.DecimalNonNegative;
            textTotal.Location = new Point(67, 93);
            textTotal.Name = "textTotal";
            textTotal.ReadOnly = true;
            textTotal.Size = new Size(126, 20);
            textTotal.TabIndex = 4;
            // 
            // textDiscountAmount
            // 
            textDiscountAmount.InputType = RestrictedInputType.DecimalNonNegative;
            textDiscountAmount.Location = new Point(119, 46);
            textDiscountAmount.Name = "textDiscountAmount";
            textDiscountAmount.Size = new Size(74, 20);
            textDiscountAmount.TabIndex = 2;
            textDiscountAmount.TextChanged += textDiscountAmount_TextChanged;
            // 
            // textTax
            // 
            textTax.InputType = RestrictedInputType.Any;
            textTax.Location = new Point(67, 70);
            textTax.Name = "textTax";
            textTax.ReadOnly = true;
            textTax.Size = new Size(126, 20);
            textTax.TabIndex = 3;
            // 
            // textAmount
            // 
            textAmount.InputType = RestrictedInputType.DecimalNonNegative;
            textAmount.Location = new Point(67, 22);
            textAmount.Name = "textAmount";
            textAmount.ReadOnly = true;
            textAmount.Size = new Size(126, 20);
            textAmount.TabIndex = 0;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(476, 3);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "&OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(557, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "C&ancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // errorProviderDescription
            // 
            errorProviderDescription.ContainerControl = this;
            // 
            // TourGroupOfferItemOther
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(643, 303);
            Controls.Add(splitContainer1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "TourGroupOfferItemOther";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Offer Item - Other";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)numericQty).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            groupCommission.ResumeLayout(false);
            groupCommission.PerformLayout();
            CommissionPanel.ResumeLayout(false);
            CommissionPanel.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ((ISupportInitialize)errorProviderDescription).EndInit();
            ResumeLayout(false);
        }
    }
}
