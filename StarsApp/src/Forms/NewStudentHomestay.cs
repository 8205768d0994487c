/*
 * Edits one homestay offer item: the stay period, the product that sets its rates and tax, the
 * host family and bed, a discount, a description and notes. Date, week, day and discount changes
 * all pass through RecalculateTotals, which fills the Amount, Tax, Discount, DiscountTax and Total
 * fields and the read-only boxes. Family and bed checks query the database with the current dates,
 * and their messages on errorProvider1 feed HasErrors, which decides whether OK is enabled. The
 * constructor order matters: products and popups are loaded before the saved product, discount and
 * provider are restored, because each step reads what the earlier one loaded. Two first-binding
 * flags and usingDefaultDesc decide whether later date or product changes regenerate the
 * description or only warn about it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.HomestayPlacementTableAdapters;
using SelnoVel.Stars.DataSets.FeeDetailTableAdapters;
using SelnoVel.Stars.DataSets.FeeSimpleTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Properties;
using FeeDetail = SelnoVel.Stars.DataSets.FeeDetail;
using FeeSimple = SelnoVel.Stars.DataSets.FeeSimple;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using System.Globalization;

namespace SelnoVel.Stars.Forms
{
	using TaxOption = StarsDB.Enums.TaxOption;
	/// <summary>
	/// Dialog that edits one offer item row for a homestay stay. It writes the amounts, description
	/// and dates back to that row only when OK is clicked, but the provider, bed and product are
	/// written as soon as they are picked.
	/// </summary>
	public class NewStudentHomestay : Form
	{
		/// <summary>
		/// The row this dialog edits. Its OFFER_ITEM_NO, when present, is also passed to every
		/// availability query and to the provider popup.
		/// </summary>
		private OfferDetail.OFFER_ITEMRow offerItemData;
		/// <summary>
		/// Wraps the single row with an empty data member, so the bound controls read and write its
		/// columns directly. NOTES reaches the row only through this binding, since buttonOK_Click
		/// does not set it.
		/// </summary>
		private BindingSource oFFERITEMBindingSource;
		/// <summary>
		/// Holds the products loaded by InitializePopups. The fee popup searches it, and the
		/// handlers look up the chosen product here by PRODUCT_NO.
		/// </summary>
		private FeeSimple feeSimple = new FeeSimple();
		private DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter pRODUCTTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.FeeSimpleTableAdapters.PRODUCTTableAdapter() { ClearBeforeFill = false });
		/// <summary>
		/// Stays null when FeeSearchPopup throws NoFeesException. comboItem then has no drop-down
		/// and invoicing is switched off.
		/// </summary>
		FeeSearchPopup feePopupContent;
        /// <summary>
        /// Passed to the provider popup. The family and bed lookups in this class read the
        /// P_LIST_AVAILABLE tables of this same dataset.
        /// </summary>
        HomestayPlacement homestayPlacement = new HomestayPlacement();
        /// <summary>
        /// Also owns BedPopup, whose list drives comboBed.
        /// </summary>
        HomestayProviderPopup providerPopupContent;
        /// <summary>
        /// A null selection means nothing is chosen yet, or the saved choice could not be found
        /// among the loaded rows.
        /// </summary>
        FamilyInfo? selectedFamily = null;
        /// <summary>
        /// Also cleared whenever a different family is picked.
        /// </summary>
        BedInfo? selectedBed = null;

        /// <summary>
        /// Copy of the chosen family row's fields, so the selection does not depend on the popup's
        /// table afterwards.
        /// </summary>
        struct FamilyInfo
        {
            public string FAMILY_NAME;
            public string FIRST_NAMES;
            /// <summary>
            /// FAMILY_NO is used for availability checks and for telling whether a new pick is the
            /// same family. CUSTOMER_NO is the value stored in PROVIDER_CUSTOMER_NO.
            /// </summary>
            public int FAMILY_NO;
            public int CUSTOMER_NO;

            public FamilyInfo(int FAMILY_NO, int CUSTOMER_NO, string FAMILY_NAME, string FIRST_NAMES)
            {
                this.FAMILY_NO = FAMILY_NO;
                this.CUSTOMER_NO = CUSTOMER_NO;
                this.FAMILY_NAME = FAMILY_NAME;
                this.FIRST_NAMES = FIRST_NAMES;
            }
        }
        /// <summary>
        /// FAM_BED_NO is the key saved into CUSTOM_3 and used for availability checks. BED_NO is
        /// only shown in the combo text.
        /// </summary>
        struct BedInfo
        {
            public int BED_NO;
            public int FAM_BED_NO;
            public string BED_DESC;
            public BedInfo(int FAM_BED_NO, int BED_NO, string BED_DESC)
            {
                this.FAM_BED_NO = FAM_BED_NO;
                this.BED_NO = BED_NO;
                this.BED_DESC = BED_DESC;
            }
        }

        /// <summary>
        /// Queried with the chosen PRODUCT_NO each time a product is set. Its rows are joined to
        /// the configured TAX_RATE table.
        /// </summary>
        private DataSets.FeeDetailTableAdapters.P_GET_PRODUCT_TAX_RATESTableAdapter p_GET_PRODUCT_TAX_RATESTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.FeeDetailTableAdapters.P_GET_PRODUCT_TAX_RATESTableAdapter());

        /// <summary>
        /// Set while the first TextChanged of textDescription still comes from data binding. That
        /// first change must not count as a user edit.
        /// </summary>
        bool firstTimeBinding = true;
        /// <summary>
        /// Same idea as firstTimeBinding, but for the first ValueChanged of dateFinish that comes
        /// from binding TO_DATE.
        /// </summary>
        bool firstTimeBinding2 = true;
        /// <summary>
        /// RATE_1 of the chosen product, and DayBillingRate is RATE_3. Both stay 0 until a product
        /// is set, so Amount is 0 before that.
        /// </summary>
        decimal WeekBillingRate;
        decimal DayBillingRate;
        /// <summary>
        /// After RecalculateTotals this is the taxable part. During the first step it briefly holds
        /// the raw rate-based amount, which for inclusive products still contains tax.
        /// </summary>
        decimal Amount;
        decimal Total;
        /// <summary>
        /// Stays 0 while no product is chosen, because the tax step is skipped then.
        /// </summary>
        decimal Tax;
        /// <summary>
        /// Saved as DISC_AMOUNT. After RecalculateDiscount it is gross for a product, but while the
        /// text is being parsed it holds the typed value.
        /// </summary>
        decimal Discount;
        decimal DiscountTax;
        /// <summary>
        /// Null until a product is set. It is only read inside the selectedItem != null branches,
        /// and both are assigned together.
        /// </summary>
        IEnumerable<TaxRateInfo> taxRates;

        /// <summary>
        /// Runs the family and bed availability procedures. Their results are cast to bool.
        /// </summary>
        DataSets.HomestayPlacementTableAdapters.QueriesTableAdapter homestayQueryAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.HomestayPlacementTableAdapters.QueriesTableAdapter()); 
        /// <summary>
        /// Null until a product is loaded or picked. No code in this class sets it back to null.
        /// </summary>
        FeeSimple.PRODUCTRow selectedItem;
        /// <summary>
        /// True while the description follows the generated default. Changing the dates or the
        /// product then regenerates it instead of only warning.
        /// </summary>
        bool usingDefaultDesc = false;

        /// <summary>
        /// Chooses how textDiscountAmount is read: as a percent of Amount or as a currency amount.
        /// </summary>
        enum DiscountType
        {
            Percent,
            Amount
        }

        /// <summary>
        /// Owns both error providers, and Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupItem;
        private TableLayoutPanel tableLayoutPanel2;
        private Button buttonOK;
        private Button buttonCancel;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox2;
        private GroupBox groupProvider;
        private GroupBox groupBox4;
        private TextBox textNotes;
        private GroupBox groupDescription;
        private Button buttonDefaultDescription;
        private TextBox textDescription;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private GroupBox groupBilling;
        private Label label3;
        private Label label4;
        private Label label2;
        private RestrictedInputTextBox textTotal;
        private RestrictedInputTextBox textTax;
        private RestrictedInputTextBox textAmount;
        private Label label5;
        private Label label8;
        private NumericUpDown numericWeeks;
        private TextBox textFaculty;
        private PopupComboBox comboItem;
        private Label label10;
        private TextBox textLocation;
        private AdvancedDateTimePicker dateStart;
        private Label label12;
        private RestrictedInputTextBox textDiscountAmount;
        private ComboBox comboDiscount;
        private ErrorProvider errorProvider1;
        private Label label13;
        private PopupComboBox comboProvider;
        private Label label15;
        private Label label14;
        private AdvancedDateTimePicker dateFinish;
        private EtchedLine etchedLine1;
        private Label label7;
        private NumericUpDown numericDays;
        private Label labelDayRate;
        private Label labelWeekRate;
        private EtchedLine etchedLine2;
        private PopupComboBox comboBed;
        private Label label6;
        private TextBox textProviderNotes;
        private Label label9;
        private CheckBox checkRaiseInvoice;
        /// <summary>
        /// Kept separate from errorProvider1, so a description warning never counts in HasErrors
        /// and never disables OK.
        /// </summary>
        private ErrorProvider errorProviderDescription;

		/// <summary>
		/// Builds the controls and the discount choices only. The public constructor chains here
		/// before anything is bound or loaded.
		/// </summary>
		private NewStudentHomestay()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            InitializeComboValues();
            // Gives description messages a warning icon, so they look different from the blocking
            // errors on errorProvider1.
            errorProviderDescription.Icon = Resources.warning_16;
		}

		/// <summary>
		/// Takes the row to edit. The caller reads the row's fields and RaiseInvoice after the
		/// dialog closes.
		/// </summary>
		public NewStudentHomestay(OfferDetail.OFFER_ITEMRow itemRow) : this()
		{
			offerItemData = itemRow;
			
			oFFERITEMBindingSource = new UIThreadSafeBindingSource(itemRow, "");
			// InitializeItemInfo needs the products that InitializePopups loads.
			// PopulateUnboundControls needs selectedItem from InitializeItemInfo, and
			// PopulateProviderInfo needs the popup tables.
			InitializeBindings();
            InitializeData();
			InitializePopups();
			InitializeItemInfo();
			PopulateUnboundControls();
			PopulateProviderInfo();
			// An empty bound description raises no binding TextChanged, so no event would clear
			// the flag. Clear it here so the first real edit is treated as a user edit.
			if (itemRow.DESCRIPTION == "")
				firstTimeBinding = false;
            // A bound TO_DATE equal to today leaves the picker value unchanged, so no binding
            // ValueChanged fires to clear the flag.
            if (itemRow.TO_DATE == DateTime.Today)
                firstTimeBinding2 = false;
            // With no product yet, any description is treated as a default, so it is replaced once
            // a product is chosen.
            if (selectedItem == null)
				usingDefaultDesc = true;
			// Sets the first enabled state of OK from the restored product, dates and provider
			// errors.
			CheckOKButton();
		}

		/// <summary>
		/// Setting this fires checkRaiseInvoice_CheckedChanged, and through the bindings it also
		/// enables or disables the billing, item and description groups.
		/// </summary>
		public bool RaiseInvoice
		{
			get { return checkRaiseInvoice.Checked; }
			set { checkRaiseInvoice.Checked = value; }
		}

        /// <summary>
        /// Amount is selected by default, so a stored discount is first shown as currency.
        /// </summary>
        private void InitializeComboValues()
        {
            var discountList = new List<KeyValuePair<DiscountType, string>>();
            discountList.Add(new KeyValuePair<DiscountType, string>(DiscountType.Percent, "%"));
            discountList.Add(new KeyValuePair<DiscountType, string>(DiscountType.Amount, CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol));

            comboDiscount.BindKvpList(discountList);
            comboDiscount.SelectedValue = DiscountType.Amount;
        }

        /// <summary>
        /// Loads the stored discount into the editor. DISC_AMOUNT holds discount plus its tax, so
        /// for tax-exclusive products the net part is shown. For example, DISC_AMOUNT 11 with
        /// DISC_TAX_AMOUNT 1 shows 10.
        /// </summary>
        private void PopulateUnboundControls()
        {
            // AMOUNT here is the stored gross value. It only matters for the percent display,
            // because RecalculateTotals rebuilds Amount from the rates.
            Amount = offerItemData.AMOUNT;
            Discount = offerItemData.DISC_AMOUNT;
            DiscountTax = offerItemData.DISC_TAX_AMOUNT;

            decimal discountAmount;
            if (selectedItem != null && selectedItem.TAX_OPTION_NO == (int)TaxOption.Exclusive)
                discountAmount = Discount - DiscountTax;
            else
                discountAmount = Discount;

            // With the default set in InitializeComboValues, the Amount branch is the one that
            // runs during construction.
            switch ((DiscountType)comboDiscount.SelectedValue)
            {
                case DiscountType.Amount:
                    // Setting Text fires textDiscountAmount_TextChanged, so the shown net figure
                    // is parsed back and its tax recomputed. For example, 10 at a 10% exclusive
                    // rate gives Discount 11 and DiscountTax 1 again.
                    textDiscountAmount.Text = discountAmount.ToString();
                    break;
                case DiscountType.Percent:
                    // A zero amount would divide by zero, so it shows 0% instead.
                    decimal discountPercent = Amount == 0 ? 0 : 100m * discountAmount / Amount;
                    textDiscountAmount.Text = discountPercent.ToString();
                    break;
            }

            // Replaces the stored AMOUNT with the figure from the product rates and the weeks and
            // days.
            RecalculateTotals();
        }

        /// <summary>
        /// Does nothing when the row has no PROVIDER_CUSTOMER_NO. A bed is restored only after its
        /// family is found.
        /// </summary>
        private void PopulateProviderInfo()
        {
            // The saved provider and bed are looked up only among the rows the popup has loaded.
            // If one is missing, an error is shown and the method returns early, so the bed is not
            // restored either.
            if (!offerItemData.IsPROVIDER_CUSTOMER_NONull())
            {
                // The row stores the customer number, not the family number, so the lookup uses
                // that key.
                var providerFamily = homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByCUSTOMER_NO(offerItemData.PROVIDER_CUSTOMER_NO);
                if (providerFamily == null)
                {
                    // provider not found!
                    selectedFamily = null;
                    errorProvider1.SetError(comboProvider, "The previously selected provider was not found.");
                    // Because selectedFamily is null, the next CheckProvider call, for example
                    // after a date change, replaces this message with an empty one.
                    comboProvider.Text = "(Not Found)";
					return;
                }
                else
                {
                    selectedFamily = new FamilyInfo(providerFamily.FAMILY_NO, providerFamily.CUSTOMER_NO, providerFamily.FAMILY_NAME, providerFamily.FIRST_NAMES);
                }

                // Shows the family name, then a comma and the first names when there are any.
                comboProvider.Text = selectedFamily.Value.FAMILY_NAME +
                    (selectedFamily.Value.FIRST_NAMES.IsNullOrEmpty() ? "" : ", " + selectedFamily.Value.FIRST_NAMES);

                // Checks the restored family against the current dates, which may already differ
                // from when it was saved.
                CheckProvider();

                if (!offerItemData.IsCUSTOM_3Null())
                {
                    // CUSTOM_3 holds FAM_BED_NO as text. int.Parse throws if it is not a whole
                    // number.
                    int bedNo = int.Parse(offerItemData.CUSTOM_3);
                    var bedItem = homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM.FindByFAM_BED_NO(bedNo);
                    if (bedItem == null)
                    {
                        selectedBed = null;
                        errorProvider1.SetError(comboBed, "The previously selected bed was not found.");
                        comboBed.Text = "(Not Found)";
						return;
                    }
                    else
                    {
                        selectedBed = new BedInfo(bedItem.FAM_BED_NO, bedItem.BED_NO, bedItem.BED_DESC);
                    }
                    // For example, BED_NO 2 with the description Twin shows "(2) - Twin".
                    comboBed.Text = "(" + selectedBed.Value.BED_NO.ToString() + ") - " + selectedBed.Value.BED_DESC;
                    CheckProviderBed();
                }

            }
        }

		/// <summary>
		/// Fills the two category tables of homestayPlacement before that dataset is handed to the
		/// provider popup.
		/// </summary>
		private void InitializeData()
		{
            var bedCategoryAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.HomestayPlacementTableAdapters.BED_CATEGORYTableAdapter());
			bedCategoryAdapter.Fill(this.homestayPlacement.BED_CATEGORY);

			var customerCategoryAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.HomestayPlacementTableAdapters.CUSTOMER_CATEGORYTableAdapter());
			customerCategoryAdapter.Fill(this.homestayPlacement.CUSTOMER_CATEGORY);
		}
	
		private void InitializeBindings()
		{
			dateStart.DataBindings.Add("Value", oFFERITEMBindingSource, "FROM_DATE");
			dateFinish.DataBindings.Add("Value", oFFERITEMBindingSource, "TO_DATE");
			textDescription.DataBindings.Add("Text", oFFERITEMBindingSource, "DESCRIPTION");
			textNotes.DataBindings.Add("Text", oFFERITEMBindingSource, "NOTES");
			
			// These three bindings follow the check box, so clearing it disables billing, item and
			// description together.
			groupBilling.DataBindings.Add("Enabled", checkRaiseInvoice, "Checked");
			groupItem.DataBindings.Add("Enabled", checkRaiseInvoice, "Checked");
			groupDescription.DataBindings.Add("Enabled", checkRaiseInvoice, "Checked");
		}

		private void InitializePopups()
		{
			// Both calls add to the same table, because ClearBeforeFill is false.
			pRODUCTTableAdapter.FillByTypeNo(feeSimple.PRODUCT, 3, 1);
			pRODUCTTableAdapter.FillByTypeNo(feeSimple.PRODUCT, 3, 4);

			try	
			{
				// Only products of the two listed faculty types are offered. NoFeesException means
				// there is nothing to choose.
				feePopupContent = new FeeSearchPopup(feeSimple, FacultyType.Language, FacultyType.ModuleLessons);
				comboItem.DropDownControl = feePopupContent;
				comboItem.DropDownPopup.Resizable = true;
				feePopupContent.OKClicked += feePopupContent_OKClicked;
			}
			catch (NoFeesException)
			{
				// Unchecking disables the bound groups. Disabling the box stops the invoice from
				// being turned back on in this dialog.
				checkRaiseInvoice.Checked = false;
				checkRaiseInvoice.Enabled = false;
			}

            // The item's own number is passed when it has one, so the popup's availability query
            // can take this item into account.
            providerPopupContent = new HomestayProviderPopup(homestayPlacement, offerItemData.IsOFFER_ITEM_NONull() ? (int?)offerItemData.OFFER_ITEM_NO : null);
			comboProvider.DropDownControl = providerPopupContent;
			comboProvider.DropDownPopup.Resizable = true;
			providerPopupContent.OKClicked += providerPopupContent_OKClicked;

			// The bed list comes from the provider popup, so beds always belong to the family
			// picked there.
			comboBed.DropDownControl = providerPopupContent.BedPopup;
            comboBed.DropDownPopup.Resizable = true;
			// Bed picks come through this handler, and family picks come through
			// providerPopupContent_OKClicked.
			providerPopupContent.BedPopup.OKClicked += this.BedPopup_OKClicked;
        }

		/// <summary>
		/// Restores the saved product. The rate labels' visibility is left as it is here, while
		/// feePopupContent_OKClicked makes them visible.
		/// </summary>
		private void InitializeItemInfo()
		{
			if (offerItemData.IsPRODUCT_NONull()) return;

			// Single throws unless exactly one loaded product matches the saved PRODUCT_NO.
			selectedItem = feeSimple.PRODUCT.Where(item=> item.PRODUCT_NO == offerItemData.PRODUCT_NO).Single();

			comboItem.Text = selectedItem.NAME;
			textFaculty.Text = selectedItem.CRT_NAME;
			textLocation.Text = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(selectedItem.LOCATION_NO).LOCATION_NAME;
			// Puts an "x" before the unrounded rate, so it reads as a multiplier under the weeks
			// and days counts.
			labelWeekRate.Text = string.Format(UnroundedCurrencyFormatProvider.Instance, "x {0:c}", selectedItem.RATE_1);
			labelDayRate.Text = string.Format(UnroundedCurrencyFormatProvider.Instance, "x {0:c}", selectedItem.RATE_3);
			WeekBillingRate = selectedItem.RATE_1;
			DayBillingRate = selectedItem.RATE_3;


			// Keeps only tax rates that are not deleted and are valid today. VALID_TO is
			// inclusive, and a null VALID_TO means there is no end date. The Join and Where run
			// again each time the sequence is enumerated.
			taxRates = p_GET_PRODUCT_TAX_RATESTableAdapter.GetData(selectedItem.PRODUCT_NO)
				.Join(Globals.Configuration.DataTables.TAX_RATE,
				    taxRate => taxRate.TAX_RATE_NO,
				    rate => rate.TAX_RATE_NO,
				    (taxRate, rate) => new { taxRate, rate })
				.Where(a => a.rate.IsDELETE_DATENull()
				    && a.rate.VALID_FROM <= DateTime.Today
				    && (a.rate.IsVALID_TONull() || a.rate.VALID_TO >= DateTime.Today))
				.Select(a => new TaxRateInfo(a.rate));

			// Recalculates with the real rates and tax rates now that they are known.
			RecalculateTotals();
			CheckOKButton();
		}

		/// <summary>
		/// Looks up the picked FAM_BED_NO in the shared table, copies it, writes it to CUSTOM_3 at
		/// once, and then checks availability.
		/// </summary>
		private void BedPopup_OKClicked(object sender, EventArgs e)
		{
			var bed = homestayPlacement.P_LIST_AVAILABLE_BEDS_FOR_FAM.FindByFAM_BED_NO(providerPopupContent.BedPopup.SelectedBed.Value);
			selectedBed = new BedInfo(bed.FAM_BED_NO, bed.BED_NO, bed.BED_DESC);
			offerItemData.CUSTOM_3 = selectedBed.Value.FAM_BED_NO.ToString();
			comboBed.Text = "(" + selectedBed.Value.BED_NO.ToString() + ") - " + selectedBed.Value.BED_DESC;
			CheckProviderBed();
        }

		private void providerPopupContent_OKClicked(object sender, EventArgs e)
		{
			// Picking a different family clears the bed, because a bed belongs to one family.
			// Picking the same family again only rechecks the bed.
			if (!selectedFamily.HasValue || selectedFamily.Value.FAMILY_NO != providerPopupContent.SelectedFamily.Value)
			{
                var providerFamily = homestayPlacement.P_LIST_AVAILABLE_HOMESTAY_FAM.FindByFAMILY_NO(providerPopupContent.SelectedFamily.Value);
                selectedFamily = new FamilyInfo(providerFamily.FAMILY_NO, providerFamily.CUSTOMER_NO, providerFamily.FAMILY_NAME, providerFamily.FIRST_NAMES);
                // The customer number is written to the row right away, not on OK.
                offerItemData.PROVIDER_CUSTOMER_NO = selectedFamily.Value.CUSTOMER_NO;
                comboProvider.Text = selectedFamily.Value.FAMILY_NAME +
                    (selectedFamily.Value.FIRST_NAMES.IsNullOrEmpty() ? "" : ", " + selectedFamily.Value.FIRST_NAMES);
                selectedBed = null;
                comboBed.Text = "";
                // Keeps the row in step with the cleared bed, so the saved bed never belongs to
                // another family.
                offerItemData.SetCUSTOM_3Null();
                CheckProvider();
                // With no bed, this clears the bed error and updates OK.
                CheckProviderBed();
            }
			else
			{
				CheckProviderBed();
			}
			CheckOKButton();
		}

		/// <summary>
		/// Sets PRODUCT_NO on the row at once, reloads the rates and tax rates, and then refreshes
		/// the totals, OK and the description.
		/// </summary>
		private void feePopupContent_OKClicked(object sender, EventArgs e)
		{
			selectedItem = feeSimple.PRODUCT.FindByPRODUCT_NO(feePopupContent.SelectedItem.Value);
			offerItemData.PRODUCT_NO = selectedItem.PRODUCT_NO;
			comboItem.Text = selectedItem.NAME;
			textFaculty.Text = selectedItem.CRT_NAME;
			textLocation.Text = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(selectedItem.LOCATION_NO).LOCATION_NAME;
			labelWeekRate.Text = string.Format(UnroundedCurrencyFormatProvider.Instance, "x {0:c}", selectedItem.RATE_1);
			labelDayRate.Text = string.Format(UnroundedCurrencyFormatProvider.Instance, "x {0:c}", selectedItem.RATE_3);
            labelWeekRate.Visible = true;
            labelDayRate.Visible = true;
            WeekBillingRate = selectedItem.RATE_1;
			DayBillingRate = selectedItem.RATE_3;

			// The same tax rate filter as in InitializeItemInfo. Both copies must be kept in step.
			taxRates = p_GET_PRODUCT_TAX_RATESTableAdapter.GetData(selectedItem.PRODUCT_NO)
				.Join(Globals.Configuration.DataTables.TAX_RATE,
					taxRate => taxRate.TAX_RATE_NO,
					rate => rate.TAX_RATE_NO,
					(taxRate, rate) => new { taxRate, rate })
				.Where(a => a.rate.IsDELETE_DATENull()
					&& a.rate.VALID_FROM <= DateTime.Today
					&& (a.rate.IsVALID_TONull() || a.rate.VALID_TO >= DateTime.Today))
				.Select(a => new TaxRateInfo(a.rate));
			
			RecalculateTotals();
			CheckOKButton();
			// Runs last, so the description uses the new product's code and name.
			ResetDescriptionIfDefault();
		}

		/// <summary>
		/// Amount is worked out from the rates first. For example, 2 weeks at 300 plus 3 days at 50
		/// gives 750. The discount comes next, because a percent discount is taken from this
		/// pre-tax amount. Then tax: an exclusive product adds tax on top of Amount, while an
		/// inclusive product treats Amount as already containing tax and splits it into the taxable
		/// part and the tax.
		/// </summary>
		private void RecalculateTotals()
		{
			Amount = WeekBillingRate * numericWeeks.Value +
				DayBillingRate * numericDays.Value;
			
			RecalculateDiscount();

			if (selectedItem != null)
			{
				// The calculator gets the net figure for exclusive products and the gross figure
				// for inclusive ones, and derives the rest from it.
				var taxCalculator = new TaxCalculator(taxRates);
				TaxOption taxOption = (TaxOption)selectedItem.TAX_OPTION_NO;
				switch (taxOption)
				{
					case TaxOption.Exclusive:
						taxCalculator.TaxableAmount = Amount;
						break;
					case TaxOption.Inclusive:
						taxCalculator.TotalAmount = Amount;
						break;
				}
				
				Tax = taxCalculator.TaxAmount;
				switch (taxOption)
				{
					case TaxOption.Exclusive:
						// After this switch Amount holds the taxable part for both options. For
						// exclusive products it is unchanged.
						Amount = taxCalculator.TaxableAmount;
						break;
					case TaxOption.Inclusive:
						Amount = taxCalculator.TaxableAmount;
						break;
				}
			}
			// Discount already includes its own tax at this point, so it is subtracted from the
			// gross Amount + Tax.
			Total = Amount + Tax - Discount;
			// Only Total and Amount are rounded here. Tax is shown as the calculator returned it.
			Total = Total.CurrencyRound(MidpointRounding.AwayFromZero);
			Amount = Amount.CurrencyRound(MidpointRounding.AwayFromZero);
		
			// Formatted in the current culture's currency.
			textAmount.Text = string.Format("{0:c}", Amount);
			textTax.Text = string.Format("{0:c}", Tax);
			// The discount's tax is shown next to the line tax, not netted into it.
			if (DiscountTax != 0)
				textTax.Text += string.Format(" - {0:c} Disc.", DiscountTax);
			textTotal.Text = string.Format("{0:c}", Total);
		}

        /// <summary>
        /// Turns the typed discount into a gross amount. The currency form is parsed in the current
        /// culture, so a currency symbol is accepted; the percent form is parsed plainly. Input
        /// that cannot be parsed gives 0. For example, 10% of 750 gives 75.
        /// </summary>
        private void RecalculateDiscount()
        {
            switch ((DiscountType)comboDiscount.SelectedValue)
            {
                case DiscountType.Amount:
                    decimal.TryParse(textDiscountAmount.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out Discount);
                    break;
                case DiscountType.Percent:
                    decimal discountPercent;
                    decimal.TryParse(textDiscountAmount.Text, out discountPercent);
                    // Amount here is still the rate-based figure from the first step of
                    // RecalculateTotals. For example, 10% of 750 is 75.
                    Discount = Amount * discountPercent / 100m;
                    break;
            }
            // Rounded before the tax step, so the discount's tax is worked out on a whole currency
            // amount.
            Discount = Discount.CurrencyRound(MidpointRounding.AwayFromZero);

            if (selectedItem != null)
            {
                // The discount's tax rounds half to even, while the totals round half away from
                // zero.
                var taxCalculator = new TaxCalculator(taxRates) { MidpointRoundingMethod = MidpointRounding.ToEven };
                TaxOption taxOption = (TaxOption)selectedItem.TAX_OPTION_NO;
                switch (taxOption)
                {
                    case TaxOption.Exclusive:
                        // For exclusive products the typed discount is net and tax is added to it.
                        // For inclusive products it is gross and gets split.
                        taxCalculator.TaxableAmount = Discount;
                        break;
                    case TaxOption.Inclusive:
                        taxCalculator.TotalAmount = Discount;
                        break;
                }

                DiscountTax = taxCalculator.TaxAmount;
                // From here on, Discount is the gross amount, tax included, for both tax options.
                Discount = taxCalculator.TotalAmount;
            }

        }

        /// <summary>
        /// Every edit to the text, including one made in code, recalculates the totals.
        /// </summary>
        private void textDiscountAmount_TextChanged(object sender, EventArgs e)
        {
            RecalculateTotals();
        }

        /// <summary>
        /// Keeps the length fixed: moving the start date moves the finish date by the same weeks
        /// and days.
        /// </summary>
        private void dateStart_ValueChanged(object sender, EventArgs e)
        {
            RecalculateEndDate();
        }

        private void dateFinish_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the departure date from coming before arrival. Equal dates are still invalid
            // and are handled below.
            if (dateFinish.Value < dateStart.Value)
                dateFinish.Value = dateStart.Value;
            RecalculateWeeksDays();

            // Availability is checked and the popup dates are updated only for a valid period.
            // Otherwise the provider group is disabled.
            if (CheckDatesAndEnableProviderGroup())
            {
                CheckProvider();
                CheckProviderBed();
                // Sent to the popup only for a valid period, so its lists are searched with real
                // dates.
                providerPopupContent.SetDates(dateStart.Value, dateFinish.Value);
            }

            RecalculateTotals();
            CheckOKButton();

            // The first change after binding keeps the stored description. Later changes
            // regenerate it or warn that it is out of date.
            if (firstTimeBinding2)
            {
                if (dateFinish.DataBindings[0].IsBinding)
                    firstTimeBinding2 = false;
            }
            else
                ResetDescriptionIfDefault();
        }

        /// <summary>
        /// Week and day changes move the finish date. The handlers for that date then do the checks
        /// and the totals.
        /// </summary>
        private void numericWeeks_ValueChanged(object sender, EventArgs e)
        {
            RecalculateEndDate();
        }

        private void numericDays_ValueChanged(object sender, EventArgs e)
        {
            RecalculateEndDate();
        }

        /// <summary>
        /// Compares the full values, including time, and requires finish to be strictly after
        /// start.
        /// </summary>
        private bool ValidDates()
        {
            return dateStart.Value < dateFinish.Value;
        }

        private bool CheckDatesAndEnableProviderGroup()
        {
            if (ValidDates())
            {
                groupProvider.Enabled = true;
                // An empty string clears the icon.
                errorProvider1.SetError(dateFinish, "");
                return true;
            }
            else
            {
                groupProvider.Enabled = false;
                // A blank form, with both dates today, is not flagged. Any other empty or reversed
                // period shows the error.
                if (dateStart.Value.Date != DateTime.Today || dateFinish.Value.Date != DateTime.Today)
                    errorProvider1.SetError(dateFinish, "Period of stay must be at least one day.");
                return false;
            }
        }
        /// <summary>
        /// Passes this item's own number, so its existing booking does not count against the same
        /// family.
        /// </summary>
        private void CheckProvider()
        {
            if (selectedFamily.HasValue)
            {
                if ((bool)homestayQueryAdapter.P_IS_FAMILY_AVAILABLE(selectedFamily.Value.FAMILY_NO, dateStart.Value, dateFinish.Value,
                    offerItemData.IsOFFER_ITEM_NONull() ? (int?)offerItemData.OFFER_ITEM_NO : null, null, null))
                {
                    errorProvider1.SetError(comboProvider, "");
                }
                else
                {
                    errorProvider1.SetError(comboProvider, "Provider is not available for the selected period.");
                }
            }
            else
            {
                errorProvider1.SetError(comboProvider, "");
            }
        }
        /// <summary>
        /// Unlike CheckProvider, this also updates OK, so calling CheckProvider and then this
        /// method ends with one OK update.
        /// </summary>
        private void CheckProviderBed()
        {
            if (selectedBed.HasValue)
            {
                if ((bool)homestayQueryAdapter.P_IS_BED_AVAILABLE(selectedBed.Value.FAM_BED_NO, dateStart.Value, dateFinish.Value,
                    offerItemData.IsOFFER_ITEM_NONull() ? (int?)offerItemData.OFFER_ITEM_NO : null, null, null))
                {
                    errorProvider1.SetError(comboBed, "");
                }
                else
                {
                    errorProvider1.SetError(comboBed, "Bed is not available for the selected period.");
                }
            }
            else
            {
                errorProvider1.SetError(comboBed, "");
            }
            CheckOKButton();
        }

        /// <summary>
        /// Setting dateFinish fires dateFinish_ValueChanged, which sets the weeks and days back
        /// from the dates. Those already match, so the events stop there.
        /// </summary>
        private void RecalculateEndDate()
        {
            // For example, 2 weeks and 3 days add 17 days to the start date.
            dateFinish.Value = dateStart.Value.AddDays(7 * (int)numericWeeks.Value + (int)numericDays.Value);
        }

        /// <summary>
        /// The whole period is split into weeks plus leftover days, for example 10 days gives 1
        /// week and 3 days, which keeps days within numericDays' maximum of 6.
        /// </summary>
        private void RecalculateWeeksDays()
        {
            // TotalDays is cast to int before the division and the remainder, so any part day from
            // the time of day is dropped.
            TimeSpan timeSpan = dateFinish.Value - dateStart.Value;
            numericWeeks.Value = (int)timeSpan.TotalDays / 7;
            numericDays.Value = (int)timeSpan.TotalDays % 7;
        }

        /// <summary>
        /// Rewrites the discount text in the new form. Setting Text triggers a full recalculation
        /// from that text.
        /// </summary>
        private void comboDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((DiscountType)comboDiscount.SelectedValue)
            {
                case DiscountType.Amount:
                    // For exclusive products the net part is shown, matching what the Amount form
                    // expects as input.
                    decimal discountAmount = selectedItem != null && selectedItem.TAX_OPTION_NO == (int)TaxOption.Exclusive
                                    ? Discount - DiscountTax : Discount;
                    textDiscountAmount.Text = discountAmount.ToString();
                    break;
                case DiscountType.Percent:
                    // This percent is taken against Amount + Tax, because Discount is gross here.
                    decimal discountPercent = Amount == 0 ? 0 : 100m * Discount / (Amount + Tax);
                    textDiscountAmount.Text = discountPercent.ToString();
                    break;
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler has written the
        /// row.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
		{
			// Recalculated so the stored values match the current controls. AMOUNT is stored
			// gross, as Amount + Tax, with the discount and its tax kept separately.
			RecalculateTotals();
			offerItemData.AMOUNT = Amount + Tax;
			// Always set to zero by this dialog.
			offerItemData.COMMISSION_AMOUNT = 0;
			offerItemData.DISC_AMOUNT = Discount;
			offerItemData.TAX_AMOUNT = Tax;
			offerItemData.DESCRIPTION = textDescription.Text;
			// Only the date parts are stored, so any time of day in the pickers is dropped.
			offerItemData.FROM_DATE = dateStart.Value.Date;
			offerItemData.TO_DATE = dateFinish.Value.Date;
			offerItemData.DISC_TAX_AMOUNT = DiscountTax;
		}

		/// <summary>
		/// OK is allowed when no invoice is raised or a product is set, the dates are valid, and
		/// neither the bed nor the provider shows an error.
		/// </summary>
		private bool HasErrors()
		{
			// For example, with the invoice unchecked, valid dates and no bed or provider error,
			// this returns false and OK is enabled.
			return !(
				(!checkRaiseInvoice.Checked || !offerItemData.IsPRODUCT_NONull())
				&& ValidDates()
				&& errorProvider1.GetError(comboBed).IsNullOrEmpty()
			) 
			|| !errorProvider1.GetError(comboProvider).IsNullOrEmpty();
		}

		private void CheckOKButton()
		{
			buttonOK.Enabled = !HasErrors();
		}

		/// <summary>
		/// With no product the description is cleared, and the usingDefaultDesc flag is left
		/// unchanged.
		/// </summary>
		private void ResetDescription()
		{
			if (selectedItem == null)
			{
				textDescription.Text = "";
			}
			else
			{
                // Setting Text fires textDescription_TextChanged, which clears usingDefaultDesc.
                // That is why the flag is set back to true after this line.
                textDescription.Text = GetDefaultDescription();
				errorProviderDescription.SetError(textDescription, "");
				usingDefaultDesc = true;
			}
		}

        /// <summary>
        /// Needs selectedItem to be set. Every caller checks for that first.
        /// </summary>
        private string GetDefaultDescription()
        {
            return ItemDescriptionFormatter.FormatAccommodationDescription(selectedItem.CODE, selectedItem.NAME, dateStart.Value, dateFinish.Value, (int)numericWeeks.Value, (int)numericDays.Value);
        }

        /// <summary>
        /// A description the user has typed is never overwritten. It only gets a warning when it
        /// differs from what would be generated now.
        /// </summary>
        private void ResetDescriptionIfDefault()
		{
			if (usingDefaultDesc)
			{
				ResetDescription();
			}
			else if (selectedItem != null && GetDefaultDescription() != textDescription.Text)
			{
				errorProviderDescription.SetError(textDescription, "The description has not been automatically updated to reflect recent changes.");
			}
		}

		private void buttonDefaultDescription_Click(object sender, EventArgs e)
		{
			// Replaces any typed description, even one the user wrote.
			ResetDescription();
		}

		private void textDescription_TextChanged(object sender, EventArgs e)
		{
			// The first change is the binding loading DESCRIPTION. It is ignored only once the
			// binding is active, so earlier changes do not use up the skip.
			if (firstTimeBinding)
			{
				if (textDescription.DataBindings[0].IsBinding)
					firstTimeBinding = false;
			}
			else
			{
				// Any edit after the binding load, typed or set in code, counts as the user's own
				// description.
				errorProviderDescription.SetError(textDescription, "");
				usingDefaultDesc = false;
			}
		}

		/// <summary>
		/// The rate labels are shown only when invoicing is on and a product is set.
		/// </summary>
		private void checkRaiseInvoice_CheckedChanged(object sender, EventArgs e)
		{
            if (checkRaiseInvoice.Checked && selectedItem != null)
            {
                labelWeekRate.Visible = true;
                labelDayRate.Visible = true;
            }
            else
            {
                labelWeekRate.Visible = false;
                labelDayRate.Visible = false;
            }
            CheckOKButton();
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the two error providers created in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the layout and wires the event handlers. Because of that wiring, values set in
		/// code, such as dates, numbers or texts, fire the same handlers as user edits.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.splitContainer1 = new SplitContainer();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.groupDescription = new GroupBox();
			this.buttonDefaultDescription = new Button();
			this.textDescription = new TextBox();
			this.tableLayoutPanel3 = new TableLayoutPanel();
			this.groupProvider = new GroupBox();
			this.textProviderNotes = new TextBox();
			this.label13 = new Label();
			this.comboBed = new PopupComboBox();
			this.label6 = new Label();
			this.label9 = new Label();
			this.comboProvider = new PopupComboBox();
			this.etchedLine2 = new EtchedLine();
			this.groupBox2 = new GroupBox();
			this.label15 = new Label();
			this.label14 = new Label();
			this.dateFinish = new AdvancedDateTimePicker();
			this.dateStart = new AdvancedDateTimePicker();
			this.label7 = new Label();
			this.labelDayRate = new Label();
			this.labelWeekRate = new Label();
			this.label8 = new Label();
			this.numericDays = new NumericUpDown();
			this.numericWeeks = new NumericUpDown();
			this.etchedLine1 = new EtchedLine();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.groupBilling = new GroupBox();
			this.comboDiscount = new ComboBox();
			this.label12 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label2 = new Label();
			this.textTotal = new RestrictedInputTextBox();
			this.textDiscountAmount = new RestrictedInputTextBox();
			this.textTax = new RestrictedInputTextBox();
			this.textAmount = new RestrictedInputTextBox();
			this.groupItem = new GroupBox();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			this.label1 = new Label();
			this.textFaculty = new TextBox();
			this.label5 = new Label();
			this.comboItem = new PopupComboBox();
			this.label10 = new Label();
			this.textLocation = new TextBox();
			this.checkRaiseInvoice = new CheckBox();
			this.groupBox4 = new GroupBox();
			this.textNotes = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.errorProviderDescription = new ErrorProvider(this.components);
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupDescription.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.groupProvider.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)(this.numericDays)).BeginInit();
			((ISupportInitialize)(this.numericWeeks)).BeginInit();
			this.tableLayoutPanel4.SuspendLayout();
			this.groupBilling.SuspendLayout();
			this.groupItem.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((ISupportInitialize)(this.errorProvider1)).BeginInit();
			((ISupportInitialize)(this.errorProviderDescription)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel2;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
			this.splitContainer1.Panel2.Controls.Add(this.buttonOK);
			this.splitContainer1.Panel2.Controls.Add(this.buttonCancel);
			this.splitContainer1.Panel2MinSize = 30;
			this.splitContainer1.Size = new Size(643, 455);
			this.splitContainer1.SplitterDistance = 424;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.groupDescription, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 1);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 35.42645F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 22.44931F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30.54906F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.57518F));
			this.tableLayoutPanel1.Size = new Size(643, 424);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// groupDescription
			// 
			this.groupDescription.Controls.Add(this.buttonDefaultDescription);
			this.groupDescription.Controls.Add(this.textDescription);
			this.groupDescription.Dock = DockStyle.Fill;
			this.groupDescription.Location = new Point(3, 377);
			this.groupDescription.Name = "groupDescription";
			this.groupDescription.Size = new Size(637, 44);
			this.groupDescription.TabIndex = 3;
			this.groupDescription.TabStop = false;
			this.groupDescription.Text = "Item Description";
			// 
			// buttonDefaultDescription
			// 
			this.buttonDefaultDescription.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonDefaultDescription.Location = new Point(559, 14);
			this.buttonDefaultDescription.Name = "buttonDefaultDescription";
			this.buttonDefaultDescription.Size = new Size(75, 23);
			this.buttonDefaultDescription.TabIndex = 1;
			this.buttonDefaultDescription.Text = "&Default";
			this.buttonDefaultDescription.UseVisualStyleBackColor = true;
			this.buttonDefaultDescription.Click += new EventHandler(this.buttonDefaultDescription_Click);
			// 
			// textDescription
			// 
			this.textDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.errorProviderDescription.SetIconPadding(this.textDescription, -20);
			this.textDescription.Location = new Point(3, 16);
			this.textDescription.Name = "textDescription";
			this.textDescription.Size = new Size(547, 20);
			this.textDescription.TabIndex = 0;
			this.textDescription.TextChanged += new EventHandler(this.textDescription_TextChanged);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
			this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
			this.tableLayoutPanel3.Controls.Add(this.groupProvider, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 0);
			this.tableLayoutPanel3.Dock = DockStyle.Fill;
			this.tableLayoutPanel3.Location = new Point(3, 3);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new Size(637, 144);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// groupProvider
			// 
			this.groupProvider.Controls.Add(this.textProviderNotes);
			this.groupProvider.Controls.Add(this.label13);
			this.groupProvider.Controls.Add(this.comboBed);
			this.groupProvider.Controls.Add(this.label6);
			this.groupProvider.Controls.Add(this.label9);
			this.groupProvider.Controls.Add(this.comboProvider);
			this.groupProvider.Controls.Add(this.etchedLine2);
			this.groupProvider.Dock = DockStyle.Fill;
			this.groupProvider.Location = new Point(213, 3);
			this.groupProvider.Name = "groupProvider";
			this.groupProvider.Size = new Size(421, 138);
			this.groupProvider.TabIndex = 1;
			this.groupProvider.TabStop = false;
			this.groupProvider.Text = "Placement Details";
			// 
			// textProviderNotes
			// 
			this.textProviderNotes.Location = new Point(8, 87);
			this.textProviderNotes.Multiline = true;
			this.textProviderNotes.Name = "textProviderNotes";
			this.textProviderNotes.ReadOnly = true;
			this.textProviderNotes.ScrollBars = ScrollBars.Vertical;
			this.textProviderNotes.Size = new Size(405, 45);
			this.textProviderNotes.TabIndex = 2;
			// 
			// label13
			// 
			this.label13.Anchor = AnchorStyles.Right;
			this.label13.AutoSize = true;
			this.label13.Location = new Point(29, 48);
			this.label13.Name = "label13";
			this.label13.Size = new Size(26, 13);
			this.label13.TabIndex = 3;
			this.label13.Text = "Bed";
			// 
			// comboBed
			// 
			this.comboBed.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.comboBed.DropDownControl = null;
			this.comboBed.Enabled = true;
			this.comboBed.FormattingEnabled = true;
			this.errorProvider1.SetIconPadding(this.comboBed, -35);
			this.comboBed.Location = new Point(61, 45);
			this.comboBed.Name = "comboBed";
			this.comboBed.Size = new Size(354, 21);
			this.comboBed.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.Anchor = AnchorStyles.Right;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(9, 23);
			this.label6.Name = "label6";
			this.label6.Size = new Size(46, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Provider";
			// 
			// label9
			// 
			this.label9.Anchor = AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Location = new Point(6, 68);
			this.label9.Name = "label9";
			this.label9.Size = new Size(35, 13);
			this.label9.TabIndex = 3;
			this.label9.Text = "Notes";
			// 
			// comboProvider
			// 
			this.comboProvider.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.comboProvider.DropDownControl = null;
			this.comboProvider.Enabled = true;
			this.comboProvider.FormattingEnabled = true;
			this.errorProvider1.SetIconPadding(this.comboProvider, -35);
			this.comboProvider.Location = new Point(61, 20);
			this.comboProvider.Name = "comboProvider";
			this.comboProvider.Size = new Size(354, 21);
			this.comboProvider.TabIndex = 0;
			// 
			// etchedLine2
			// 
			this.etchedLine2.DarkColor = SystemColors.ControlDark;
			this.etchedLine2.LightColor = SystemColors.ControlLightLight;
			this.etchedLine2.Location = new Point(9, 75);
			this.etchedLine2.Name = "etchedLine2";
			this.etchedLine2.Size = new Size(404, 10);
			this.etchedLine2.TabIndex = 7;
			this.etchedLine2.Text = "etchedLine1";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.dateFinish);
			this.groupBox2.Controls.Add(this.dateStart);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.labelDayRate);
			this.groupBox2.Controls.Add(this.labelWeekRate);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.numericDays);
			this.groupBox2.Controls.Add(this.numericWeeks);
			this.groupBox2.Controls.Add(this.etchedLine1);
			this.groupBox2.Dock = DockStyle.Fill;
			this.groupBox2.Location = new Point(3, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(204, 138);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Accommodation Period";
			// 
			// label15
			// 
			this.label15.Anchor = AnchorStyles.Right;
			this.label15.AutoSize = true;
			this.label15.Location = new Point(27, 53);
			this.label15.Name = "label15";
			this.label15.Size = new Size(24, 13);
			this.label15.TabIndex = 3;
			this.label15.Text = "Out";
			// 
			// label14
			// 
			this.label14.Anchor = AnchorStyles.Right;
			this.label14.AutoSize = true;
			this.label14.Location = new Point(35, 28);
			this.label14.Name = "label14";
			this.label14.Size = new Size(16, 13);
			this.label14.TabIndex = 3;
			this.label14.Text = "In";
			// 
			// dateFinish
			// 
			this.dateFinish.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.dateFinish.Format = DateTimePickerFormat.Short;
			this.dateFinish.Location = new Point(54, 49);
			this.dateFinish.Name = "dateFinish";
			this.dateFinish.Size = new Size(123, 20);
			this.dateFinish.TabIndex = 1;
			this.dateFinish.ValueChanged += new EventHandler(this.dateFinish_ValueChanged);
			// 
			// dateStart
			// 
			this.dateStart.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.dateStart.Format = DateTimePickerFormat.Short;
			this.dateStart.Location = new Point(54, 24);
			this.dateStart.Name = "dateStart";
			this.dateStart.Size = new Size(123, 20);
			this.dateStart.TabIndex = 0;
			this.dateStart.ValueChanged += new EventHandler(this.dateStart_ValueChanged);
			// 
			// label7
			// 
			this.label7.Anchor = AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Location = new Point(155, 89);
			this.label7.Name = "label7";
			this.label7.Size = new Size(29, 13);
			this.label7.TabIndex = 3;
			this.label7.Text = "days";
			// 
			// labelDayRate
			// 
			this.labelDayRate.Anchor = AnchorStyles.Left;
			this.labelDayRate.Location = new Point(117, 110);
			this.labelDayRate.Name = "labelDayRate";
			this.labelDayRate.Size = new Size(67, 13);
			this.labelDayRate.TabIndex = 3;
			this.labelDayRate.Text = "x \\200.00";
			this.labelDayRate.TextAlign = ContentAlignment.TopCenter;
			this.labelDayRate.Visible = false;
			// 
			// labelWeekRate
			// 
			this.labelWeekRate.Anchor = AnchorStyles.Left;
			this.labelWeekRate.Location = new Point(20, 110);
			this.labelWeekRate.Name = "labelWeekRate";
			this.labelWeekRate.Size = new Size(75, 13);
			this.labelWeekRate.TabIndex = 3;
			this.labelWeekRate.Text = "x \\200.00";
			this.labelWeekRate.TextAlign = ContentAlignment.TopCenter;
			this.labelWeekRate.Visible = false;
			// 
			// label8
			// 
			this.label8.Anchor = AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Location = new Point(57, 89);
			this.label8.Name = "label8";
			this.label8.Size = new Size(38, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "weeks";
			// 
			// numericDays
			// 
			this.numericDays.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.numericDays.Location = new Point(120, 87);
			this.numericDays.Maximum = 6;
			this.numericDays.Name = "numericDays";
			this.numericDays.Size = new Size(33, 20);
			this.numericDays.TabIndex = 3;
			this.numericDays.ValueChanged += new EventHandler(this.numericDays_ValueChanged);
			// 
			// numericWeeks
			// 
			this.numericWeeks.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.numericWeeks.Location = new Point(22, 87);
			this.numericWeeks.Name = "numericWeeks";
			this.numericWeeks.Size = new Size(33, 20);
			this.numericWeeks.TabIndex = 2;
			this.numericWeeks.ValueChanged += new EventHandler(this.numericWeeks_ValueChanged);
			// 
			// etchedLine1
			// 
			this.etchedLine1.DarkColor = SystemColors.ControlDark;
			this.etchedLine1.LightColor = SystemColors.ControlLightLight;
			this.etchedLine1.Location = new Point(9, 77);
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new Size(183, 8);
			this.etchedLine1.TabIndex = 2;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
			this.tableLayoutPanel4.Controls.Add(this.groupBilling, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.groupItem, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.checkRaiseInvoice, 0, 0);
			this.tableLayoutPanel4.Location = new Point(3, 248);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 23.07692F));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 76.92308F));
			this.tableLayoutPanel4.Size = new Size(637, 123);
			this.tableLayoutPanel4.TabIndex = 2;
			// 
			// groupBilling
			// 
			this.groupBilling.Controls.Add(this.comboDiscount);
			this.groupBilling.Controls.Add(this.label12);
			this.groupBilling.Controls.Add(this.label3);
			this.groupBilling.Controls.Add(this.label4);
			this.groupBilling.Controls.Add(this.label2);
			this.groupBilling.Controls.Add(this.textTotal);
			this.groupBilling.Controls.Add(this.textDiscountAmount);
			this.groupBilling.Controls.Add(this.textTax);
			this.groupBilling.Controls.Add(this.textAmount);
			this.groupBilling.Dock = DockStyle.Fill;
			this.groupBilling.Location = new Point(429, 3);
			this.groupBilling.Name = "groupBilling";
			this.tableLayoutPanel4.SetRowSpan(this.groupBilling, 2);
			this.groupBilling.Size = new Size(205, 117);
			this.groupBilling.TabIndex = 2;
			this.groupBilling.TabStop = false;
			this.groupBilling.Text = "Billing Amount";
			// 
			// comboDiscount
			// 
			this.comboDiscount.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboDiscount.FormattingEnabled = true;
			this.comboDiscount.Location = new Point(67, 46);
			this.comboDiscount.Name = "comboDiscount";
			this.comboDiscount.Size = new Size(46, 21);
			this.comboDiscount.TabIndex = 1;
			this.comboDiscount.SelectedIndexChanged += new EventHandler(this.comboDiscount_SelectedIndexChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(12, 49);
			this.label12.Name = "label12";
			this.label12.Size = new Size(49, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Discount";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(36, 73);
			this.label3.Name = "label3";
			this.label3.Size = new Size(25, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Tax";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(30, 96);
			this.label4.Name = "label4";
			this.label4.Size = new Size(31, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Total";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(18, 25);
			this.label2.Name = "label2";
			this.label2.Size = new Size(43, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Amount";
			// 
			// textTotal
			// 
			this.textTotal.InputType = RestrictedInputType.Any;
			this.textTotal.Location = new Point(67, 93);
			this.textTotal.Name = "textTotal";
			this.textTotal.ReadOnly = true;
			this.textTotal.Size = new Size(126, 20);
			this.textTotal.TabIndex = 4;
			// 
			// textDiscountAmount
			// 
			this.textDiscountAmount.InputType = RestrictedInputType.DecimalNonNegative;
			this.textDiscountAmount.Location = new Point(119, 46);
			this.textDiscountAmount.Name = "textDiscountAmount";
			this.textDiscountAmount.Size = new Size(74, 20);
			this.textDiscountAmount.TabIndex = 2;
			this.textDiscountAmount.TextChanged += new EventHandler(this.textDiscountAmount_TextChanged);
			// 
			// textTax
			// 
			this.textTax.InputType = RestrictedInputType.Any;
			this.textTax.Location = new Point(67, 70);
			this.textTax.Name = "textTax";
			this.textTax.ReadOnly = true;
			this.textTax.Size = new Size(126, 20);
			this.textTax.TabIndex = 3;
			// 
			// textAmount
			// 
			this.textAmount.InputType = RestrictedInputType.Any;
			this.textAmount.Location = new Point(67, 22);
			this.textAmount.Name = "textAmount";
			this.textAmount.ReadOnly = true;
			this.textAmount.Size = new Size(126, 20);
			this.textAmount.TabIndex = 0;
			// 
			// groupItem
			// 
			this.groupItem.Controls.Add(this.tableLayoutPanel2);
			this.groupItem.Dock = DockStyle.Fill;
			this.groupItem.Location = new Point(3, 31);
			this.groupItem.Name = "groupItem";
			this.groupItem.Size = new Size(420, 89);
			this.groupItem.TabIndex = 1;
			this.groupItem.TabStop = false;
			this.groupItem.Text = "Item Details";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 6;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 72F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.07693F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 105F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 61F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.92307F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 69F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.textFaculty, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.label5, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.comboItem, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.label10, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.textLocation, 4, 1);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new Size(414, 70);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(42, 11);
			this.label1.Name = "label1";
			this.label1.Size = new Size(27, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Item";
			// 
			// textFaculty
			// 
			this.textFaculty.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel2.SetColumnSpan(this.textFaculty, 2);
			this.textFaculty.Location = new Point(75, 42);
			this.textFaculty.Name = "textFaculty";
			this.textFaculty.ReadOnly = true;
			this.textFaculty.Size = new Size(123, 20);
			this.textFaculty.TabIndex = 0;
			// 
			// label5
			// 
			this.label5.Anchor = AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(28, 46);
			this.label5.Name = "label5";
			this.label5.Size = new Size(41, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Faculty";
			// 
			// comboItem
			// 
			this.comboItem.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel2.SetColumnSpan(this.comboItem, 5);
			this.comboItem.DropDownControl = null;
			this.comboItem.Enabled = true;
			this.comboItem.FormattingEnabled = true;
			this.comboItem.Location = new Point(75, 7);
			this.comboItem.Name = "comboItem";
			this.comboItem.Size = new Size(336, 21);
			this.comboItem.TabIndex = 0;
			// 
			// label10
			// 
			this.label10.Anchor = AnchorStyles.Right;
			this.label10.AutoSize = true;
			this.label10.Location = new Point(211, 46);
			this.label10.Name = "label10";
			this.label10.Size = new Size(48, 13);
			this.label10.TabIndex = 3;
			this.label10.Text = "Location";
			// 
			// textLocation
			// 
			this.textLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel2.SetColumnSpan(this.textLocation, 2);
			this.textLocation.Location = new Point(265, 42);
			this.textLocation.Name = "textLocation";
			this.textLocation.ReadOnly = true;
			this.textLocation.Size = new Size(146, 20);
			this.textLocation.TabIndex = 0;
			// 
			// checkRaiseInvoice
			// 
			this.checkRaiseInvoice.Anchor = AnchorStyles.Left;
			this.checkRaiseInvoice.AutoSize = true;
			this.checkRaiseInvoice.Location = new Point(3, 5);
			this.checkRaiseInvoice.Name = "checkRaiseInvoice";
			this.checkRaiseInvoice.Size = new Size(91, 17);
			this.checkRaiseInvoice.TabIndex = 0;
			this.checkRaiseInvoice.Text = "Raise Invoice";
			this.checkRaiseInvoice.UseVisualStyleBackColor = true;
			this.checkRaiseInvoice.CheckedChanged += new EventHandler(this.checkRaiseInvoice_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.textNotes);
			this.groupBox4.Dock = DockStyle.Fill;
			this.groupBox4.Location = new Point(3, 153);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(637, 89);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Notes";
			// 
			// textNotes
			// 
			this.textNotes.Dock = DockStyle.Fill;
			this.textNotes.Location = new Point(3, 16);
			this.textNotes.Multiline = true;
			this.textNotes.Name = "textNotes";
			this.textNotes.ScrollBars = ScrollBars.Vertical;
			this.textNotes.Size = new Size(631, 70);
			this.textNotes.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(476, 3);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "&OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(557, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "C&ancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// errorProviderDescription
			// 
			this.errorProviderDescription.ContainerControl = this;
			// 
			// NewStudentHomestay
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(643, 455);
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "NewStudentHomestay";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "New Accommodation";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.groupDescription.ResumeLayout(false);
			this.groupDescription.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.groupProvider.ResumeLayout(false);
			this.groupProvider.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((ISupportInitialize)(this.numericDays)).EndInit();
			((ISupportInitialize)(this.numericWeeks)).EndInit();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.groupBilling.ResumeLayout(false);
			this.groupBilling.PerformLayout();
			this.groupItem.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((ISupportInitialize)(this.errorProvider1)).EndInit();
			((ISupportInitialize)(this.errorProviderDescription)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
