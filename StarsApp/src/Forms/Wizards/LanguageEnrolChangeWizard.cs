/*
 * Runs a multi-page wizard that changes one language enrolment: extend, shorten, change the start
 * date, cancel, reinstate, or invoice additional tuition. The public constructor takes a filled
 * LanguageEnrolDetail dataset and an enrolment number. It copies row 0 of the detail table into
 * fields, enables only the first-page links that the enrolment status allows, and writes the
 * shared values into every page's labels. It then fills agent-commission, course-rate and
 * course-tax tables into the same dataset and builds a calculation popup from them. The first-page
 * links share one handler that records currentPage, and the popup's Apply event reads that number
 * to pick which invoice boxes get the calculated amounts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using static SelnoVel.Stars.StarsDB.Enums;


namespace SelnoVel.Stars.Forms.Wizards
{
	public partial class LanguageEnrolChangeWizard : WizardBase
	{
        /// <summary>
        /// Display name of the course, copied from row 0 of the detail table in the public
        /// constructor and written to every page's course label.
        /// </summary>
        private string courseName;
        /// <summary>
        /// Student text built once in the constructor from the student number and the formatted
        /// name, then copied to each page's student label.
        /// </summary>
        private string student;
        /// <summary>
        /// Enrolment number passed to the constructor as its own argument rather than read from the
        /// dataset row, so the caller must keep it consistent with the dataset it passes.
        /// </summary>
        private int enrolNo;
        /// <summary>
        /// Enrolment length in weeks, as shown by the " week" suffix used when it is displayed. For
        /// status 6 it comes from the enrol periods, otherwise from CRSE_LEN.
        /// </summary>
        private int enrolLength;
        private DateTime enrolStart;
        private DateTime enrolFinish;
        /// <summary>
        /// Number of the page now shown. It starts at 1 for the welcome page and is set to 2, 3, 5,
        /// 7, 9 or 11 by the link handler. The Apply handler reads it to route the popup's results.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Dataset handed in by the caller. InitializePopup fills further tables into this same
        /// object, so the wizard and the popup share it.
        /// </summary>
        private DataSets.LanguageEnrolDetail languageEnrolDetail;
        /// <summary>
        /// Created with the no-timeout wrapper when the form is built, before either constructor
        /// body runs.
        /// </summary>
        private DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter queriesAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter());
        /// <summary>
        /// Status cast from STATUS_NO in the constructor; it decides which first-page links stay
        /// enabled.
        /// </summary>
        private EnrolmentStatus enrolStatus;
        /// <summary>
        /// True only when the enrolment row has an agent other than the direct-agent code. It
        /// disables the commission boxes and is passed to the popup.
        /// </summary>
        private bool hasAgent;
        /// <summary>
        /// Amounts written only by PopupContent_ApplyClicked. InvoiceTuition holds tuition net of
        /// agent commission, and InvoiceTax is kept apart so it can be added back when shown.
        /// </summary>
        private decimal InvoiceTotal, InvoiceTuition, InvoiceCommission, InvoiceTax;
        /// <summary>
        /// Popup host wrapping PopupContent, created in InitializePopup.
        /// </summary>
        private Popup CalculatePopup;
        /// <summary>
        /// Calculation control built with the course rates, agent commission and tax rates. Its
        /// ApplyClicked event is what copies results back into this wizard.
        /// </summary>
        private EnrolChangeWizardCalculatePopup PopupContent;
        /// <summary>
        /// Course tax rates still valid today, turned into a list once in InitializePopup and
        /// passed to the popup.
        /// </summary>
        private List<TaxRateInfo> itemTaxRates;
        /// <summary>
        /// Tax option read from the first course-rate row and passed to the popup.
        /// </summary>
        private TaxOption taxOption;
        private DateTime ExtendFinish;
        private DateTime ReinstateFinishDate;
        private DateTime ChangeStartFinishDate;
        private DateTime ShortenFinishDate;

        /// <summary>
        /// Designer controls follow. The panels Page1, Page2, Page3, Page5, Page7, Page9, Page10,
        /// Page11, Page12 and PageConfirm hold the wizard steps, and the link handler hides Page1
        /// before showing the chosen step.
        /// </summary>
        private System.Windows.Forms.Panel Page1;
        private System.Windows.Forms.LinkLabel ExtensionLink;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel ChangeStartLink;
        private System.Windows.Forms.LinkLabel ShortenLink;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel Page2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label8;
        private SelnoVel.Stars.EtchedLine etchedLine2;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel ReinstateLink;
        private System.Windows.Forms.LinkLabel CancelLink;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label EnrolNoLabel;
        private System.Windows.Forms.Label LengthLabel;
        private System.Windows.Forms.Label FinishLabel;
        private System.Windows.Forms.Label StartLabel;
        private System.Windows.Forms.Label StudentLabel;
        private System.Windows.Forms.Label CourseNameLabel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel PageConfirm;
        private System.Windows.Forms.Label ConfirmCourse;
        private System.Windows.Forms.Label ConfirmEnrolNo;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label ConfirmStartFrom;
        private System.Windows.Forms.Label ConfirmStartTo;
        private System.Windows.Forms.Label ConfirmStudent;
        private System.Windows.Forms.Label label30;
        private SelnoVel.Stars.EtchedLine etchedLine3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label ConfirmLengthFrom;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label ConfirmLengthTo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label ConfirmFinishFrom;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label ConfirmFinishTo;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel ConfirmInvoicePanel;
        private System.Windows.Forms.Label ConfirmInvoiceHeader;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox ConfirmInvoiceCommission;
        private System.Windows.Forms.TextBox ConfirmInvoiceTuition;
        private System.Windows.Forms.Panel Page5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label ShortenStudent;
        private System.Windows.Forms.Label ShortenCourse;
        private System.Windows.Forms.Label ShortenEnrolNo;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private SelnoVel.Stars.EtchedLine etchedLine5;
        private System.Windows.Forms.Label ShortenOldWeeks;
        private System.Windows.Forms.Label ShortenFinish;
        private System.Windows.Forms.Label ShortenStart;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// Its Maximum is set to the current enrolment length in PopulateInitialValues.
        /// </summary>
        private SelnoVel.Stars.FixedNumericUpDown ShortenNewWeeks;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel Page7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label ChangeStartStudent;
        private System.Windows.Forms.Label ChangeStartCourse;
        private System.Windows.Forms.Label ChangeStartEnrolNo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private SelnoVel.Stars.EtchedLine etchedLine4;
        private System.Windows.Forms.Label ChangeStartLength;
        private System.Windows.Forms.Label ChangeStartFinish;
        private System.Windows.Forms.Label ChangeStartOldStart;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private SelnoVel.Stars.AdvancedDateTimePicker ChangeStartNewStart;
        private System.Windows.Forms.Panel Page3;
        private System.Windows.Forms.Button ExtendCalculateButton;
        private SelnoVel.Stars.FixedNumericUpDown ExtendLength;
        /// <summary>
        /// Cast to DateTimePicker wherever its Value is set; it defaults to the first weekday after
        /// the current finish date.
        /// </summary>
        private SelnoVel.Stars.AdvancedDateTimePicker ExtendStartDate;
        private System.Windows.Forms.Label ExtendStudent;
        private System.Windows.Forms.Label ExtendCourse;
        private System.Windows.Forms.Label ExtendEnrolNo;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private SelnoVel.Stars.EtchedLine etchedLine6;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label ExtendFinishDate;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        /// <summary>
        /// Bound to ExtendInvoicePanel.Enabled in InitializeBindings.
        /// </summary>
        private System.Windows.Forms.CheckBox checkExtendInvoice;
        private System.Windows.Forms.Label label18;
        private SelnoVel.Stars.RestrictedInputTextBox ExtendTotal;
        private SelnoVel.Stars.RestrictedInputTextBox ExtendCommission;
        private SelnoVel.Stars.RestrictedInputTextBox ExtendTuition;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel ExtendInvoicePanel;
        private System.Windows.Forms.Panel Page9;
        /// <summary>
        /// Bound to ReinstateInvoicePanel.Enabled in InitializeBindings.
        /// </summary>
        private System.Windows.Forms.CheckBox checkReinstateInvoice;
        private SelnoVel.Stars.FixedNumericUpDown ReinstateNewLength;
        private SelnoVel.Stars.AdvancedDateTimePicker ReinstateNewStart;
        private System.Windows.Forms.Label ReinstateStudent;
        private System.Windows.Forms.Label ReinstateCourseNo;
        private System.Windows.Forms.Label ReinstateEnrolNo;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private SelnoVel.Stars.EtchedLine etchedLine7;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label ReinstateFinish;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Panel ReinstateInvoicePanel;
        private System.Windows.Forms.Button ReinstateCalculateButton;
        private SelnoVel.Stars.RestrictedInputTextBox ReinstateTotal;
        private System.Windows.Forms.Label label69;
        private SelnoVel.Stars.RestrictedInputTextBox ReinstateCommission;
        private System.Windows.Forms.Label label70;
        private SelnoVel.Stars.RestrictedInputTextBox ReinstateTuition;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label ReinstateOldLength;
        private System.Windows.Forms.Panel Page10;
        private System.Windows.Forms.Label ReinstateConfirmLength;
        private System.Windows.Forms.Label ReinstateConfirmFinish;
        private System.Windows.Forms.Label ReinstateConfirmStart;
        private System.Windows.Forms.Label ReinstateConfirmStudent;
        private System.Windows.Forms.Label ReinstateConfirmCourse;
        private System.Windows.Forms.Label ReinstateConfirmEnrolNo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label74;
        private SelnoVel.Stars.EtchedLine etchedLine8;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel ReinstateConfirmInvoicePanel;
        private System.Windows.Forms.TextBox ReinstateConfirmInvoiceCommission;
        private System.Windows.Forms.TextBox ReinstateConfirmInvoiceTuition;
        private System.Windows.Forms.Label ReinstateConfirmInvoiceHeader;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkCancelFees;
        private System.Windows.Forms.Panel Page11;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionNewStart;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionOldLength;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionStudent;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionCourseNo;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionEnrolNo;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private SelnoVel.Stars.EtchedLine etchedLine9;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionFinish;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button InvoiceAdditionalTuitionCalculateButton;
        private SelnoVel.Stars.RestrictedInputTextBox InvoiceAdditionalTuitionTotal;
        private System.Windows.Forms.Label label85;
        private SelnoVel.Stars.RestrictedInputTextBox InvoiceAdditionalTuitionCommission;
        private System.Windows.Forms.Label label86;
        private SelnoVel.Stars.RestrictedInputTextBox InvoiceAdditionalTuitionTuition;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel InvoiceAdditionalTuitionLink;
        private System.Windows.Forms.Panel Page12;
        private System.Windows.Forms.Panel InvoiceAdditionalTuitionConfirmInvoicePanel;
        private System.Windows.Forms.TextBox InvoiceAdditionalTuitionConfirmInvoiceCommission;
        private System.Windows.Forms.TextBox InvoiceAdditionalTuitionConfirmInvoiceTuition;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmInvoiceHeader;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmLength;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmFinish;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmStart;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmStudent;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmCourse;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmEnrolNo;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;
        private SelnoVel.Stars.EtchedLine etchedLine10;
        private Label label96;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The currency zero is formatted once, when the class loads, with the culture current at
        /// that moment.
        /// </summary>
        private static string CurrencyZero = string.Format("{0:c}", 0);

		/// <summary>
		/// This constructor is only used as the base for the public one. It builds the controls and
		/// the welcome page with no wizard buttons, before any enrolment data is loaded.
		/// </summary>
		private LanguageEnrolChangeWizard()
		{
		    // The designer controls must exist before the lines below set titles, zero the text
		    // boxes and add bindings, so this call has to come first.
		    InitializeComponent();

            this.StepTitle = "Welcome to the Extensions and Changes Wizard";
            this.StepText = "To begin, please select an option from the list below.";
            // No wizard buttons are enabled until a first-page link is clicked, so the user cannot
            // move on from the welcome page without picking an option.
            this.EnabledButtons = WizardButtons.None;

            // Zeroing runs here, before any enrolment data is loaded, so the public constructor
            // can rely on the amount boxes already holding a formatted zero.
            this.ZeroTextBoxes();
            this.InitializeBindings();
        }

        /// <summary>
        /// Each invoice panel is enabled only while its checkbox is ticked. The binding keeps the
        /// two in step without extra event code.
        /// </summary>
        private void InitializeBindings() {
            // The panel's Enabled property follows the checkbox's Checked value. Unticking the box
            // disables every amount box and the Calculate button inside the panel.
            this.ExtendInvoicePanel.DataBindings.Add("Enabled", this.checkExtendInvoice, "Checked");
            // Only the extend and reinstate panels are bound; the additional-tuition page has no
            // invoice checkbox of its own.
            this.ReinstateInvoicePanel.DataBindings.Add("Enabled", this.checkReinstateInvoice, "Checked");
        }

        /// <summary>
        /// Every invoice amount box starts at a formatted zero instead of being blank.
        /// </summary>
        private void ZeroTextBoxes() {
            // Only the editable tuition, commission and total boxes on the three invoice pages are
            // zeroed; the read-only confirm-page boxes are not touched here.
            this.ExtendTuition.Text = CurrencyZero;
            this.ExtendCommission.Text = CurrencyZero;
            this.ExtendTotal.Text = CurrencyZero;

            this.ReinstateTuition.Text = CurrencyZero;
            this.ReinstateCommission.Text = CurrencyZero;
            this.ReinstateTotal.Text = CurrencyZero;

	        // The additional-tuition boxes get the same zero as the extend and reinstate boxes, so
	        // all three invoice pages start the same way.
	        this.InvoiceAdditionalTuitionTuition.Text = CurrencyZero;
	        this.InvoiceAdditionalTuitionCommission.Text = CurrencyZero;
	        this.InvoiceAdditionalTuitionTotal.Text = CurrencyZero;
        }

        /// <summary>
        /// The field assignments must run before PopulateInitialValues, which reads them.
        /// InitializePopup runs last because it reads the filled dataset and needs the agent flag.
        /// </summary>
        public LanguageEnrolChangeWizard(DataSets.LanguageEnrolDetail dataSet, int enrolNo) : this()
        {
            // The private constructor has already run through the this() chain, so the controls
            // exist when these fields and the labels are set.
            this.languageEnrolDetail = dataSet;
            // Stored as given; nothing here checks it against the dataset row.
            this.enrolNo = enrolNo;

            // The detail table must hold at least one row; the wizard reads only row 0.
            var detail = this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0];

            // The student is shown as the student-number text, then a dash, then the formatted
            // full name.
            this.student = detail.STUD_NO_TEXT + " - " + Util.FormatName(detail.FNAME, detail.MNAME, detail.LNAME);
            // Copied as is with no null handling; it appears on every page's course label.
            this.courseName = detail.COURSE_NAME;
            // An enrolment counts as agented only when AGENT_NO is present and not 1, so agent
            // number 1 is treated the same as having no agent.
            this.hasAgent = !detail.IsAGENT_NONull() && detail.AGENT_NO != StarsDB.Codes.DirectAgentNo;
            // A status-6 enrolment takes its length from the last enrol period with a positive
            // length, not CRSE_LEN; Last() throws if no such period exists, so the dataset must
            // hold at least one.
            this.enrolLength = detail.STATUS_NO == 6 ? this.languageEnrolDetail.ENROL_PERIOD.Where(per => per.ENROL_LENGTH > 0).Last().ENROL_LENGTH : detail.CRSE_LEN;
            // Start and finish dates are copied once here; later pages show these original values
            // alongside any new ones the user picks.
            this.enrolStart = detail.ST_DATE;
            this.enrolFinish = detail.END_DATE;
            // The raw STATUS_NO is cast straight to the enum, so a number with no named member
            // still converts and falls through the switch below.
            this.enrolStatus = (EnrolmentStatus)detail.STATUS_NO;

            // A cancelled enrolment can only be reinstated. All other listed statuses can do
            // everything except reinstate. A status not listed here leaves every link enabled.
            switch (this.enrolStatus)
            {
                // These statuses share one branch by falling through the stacked case labels.
                case EnrolmentStatus.NotStarted:
                case EnrolmentStatus.Current:
                case EnrolmentStatus.OnLeave: 
                case EnrolmentStatus.Finished: 
                case EnrolmentStatus.Quotation:
                    this.ReinstateLink.Enabled = false;
                    break;
                // Cancelled disables five links, leaving ReinstateLink as the only way forward.
                case EnrolmentStatus.Cancelled: 
                    this.ExtensionLink.Enabled = false;
                    this.ShortenLink.Enabled = false;
                    this.ChangeStartLink.Enabled = false;
                    this.CancelLink.Enabled = false;
	                this.InvoiceAdditionalTuitionLink.Enabled = false;
	                break;
            }

            // Without an agent there is no commission to enter, so the commission boxes on all
            // three invoice pages stay disabled.
            if (!this.hasAgent)
            {
                // Disabling only stops input; the box still shows the formatted zero written by
                // ZeroTextBoxes.
                this.ExtendCommission.Enabled = false;
                this.ReinstateCommission.Enabled = false;
	            this.InvoiceAdditionalTuitionCommission.Enabled = false;
            }

            // Must follow the field assignments above, because PopulateInitialValues formats
            // enrolNo, courseName, student, enrolStart, enrolFinish and enrolLength into the
            // labels.
            this.PopulateInitialValues();

            // Runs last because it queries the database with the agent and course numbers from row
            // 0 and needs hasAgent for the popup.
            this.InitializePopup();
        }

        private void InitializePopup() 
        {
            // This query stays lazy until the popup enumerates it. The today filter then runs at
            // that point, not here. Rates with a delete date, or outside their valid-from and
            // valid-to window, are dropped.
            IEnumerable<TaxRateInfo> taxRates = this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0].IsAGENT_NONull()
                ? Enumerable.Empty<TaxRateInfo>() :
                ExtendedTableAdapter.NoTimeout(new AGENT_TAX_RATETableAdapter())
                    .GetData(this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0].AGENT_NO)
                    .Select(taxRate => Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO))
                    .Where(
                        rate =>
                            rate.IsDELETE_DATENull() && rate.VALID_FROM <= DateTime.Today &&
                            (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today))
                    .Select(rate => new TaxRateInfo(rate));

            // These fills write into the shared dataset, which the popup and the code below read
            // afterwards.
            if (!this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0].IsAGENT_NONull())
            using (var tableAdapter = ExtendedTableAdapter.NoTimeout(new P_LIST_AGENT_COMMISSION_NEWTableAdapter()))
            {
                // The braceless if covers this using block alone, so the commission table is
                // filled only when the enrolment has an agent; otherwise the popup gets the table
                // as it already was.
                tableAdapter.Fill(this.languageEnrolDetail.P_LIST_AGENT_COMMISSION_NEW, this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0].AGENT_NO);
            }

            // Course rates are filled for every enrolment, since the tax option and billing option
            // below are read from row 0 of this table.
            using (var tableAdapter = ExtendedTableAdapter.NoTimeout(new P_GET_COURSE_RATESTableAdapter()))
            {
                tableAdapter.Fill(this.languageEnrolDetail.P_GET_COURSE_RATES, this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0].COURSE_NO);
            }

            // Course tax rates are filled for every enrolment and then filtered just below.
            using (var tableAdapter = ExtendedTableAdapter.NoTimeout(new P_GET_COURSE_TAX_RATESTableAdapter()))
            {
                tableAdapter.Fill(this.languageEnrolDetail.P_GET_COURSE_TAX_RATES, this.languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0].COURSE_NO);
            }

            // Course tax rates use the same today-validity filter as the agent rates. Unlike
            // those, they are materialised straight away by the ToList below.
            var itemTaxRates =
                    this.languageEnrolDetail.P_GET_COURSE_TAX_RATES.Select(
                        (taxRate => Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO)))
                        .Where(
                            rate =>
                                rate.IsDELETE_DATENull() && rate.VALID_FROM <= DateTime.Today &&
                                (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today))
                                .Select(rate => new TaxRateInfo(rate));

            // ToList runs the query once now, so the list passed to the popup does not change if
            // the dataset table is refilled later.
            this.itemTaxRates = itemTaxRates.ToList();

            // Only the first course-rate row is read, so the Fill above must return at least one
            // row, or the indexer throws.
            this.taxOption = (TaxOption) this.languageEnrolDetail.P_GET_COURSE_RATES[0].TAX_OPTION_NO;
            // Assigned in every non-throwing branch of the switch below, which the compiler
            // requires before it is passed to the popup.
            EnrolChangeWizardBillingOption billingOption;

            // Only the course-cost and weekly-rate options map to a popup billing mode. Any other
            // rate option stops the wizard from being built.
            switch (this.languageEnrolDetail.P_GET_COURSE_RATES[0].RATE_OPTION_NO)
            {
                // The enum values are compared as bytes because RATE_OPTION_NO is stored as a
                // byte.
                case (byte)LanguageCourseBillingOption.CourseCost:
                    {
                        billingOption = EnrolChangeWizardBillingOption.CourseCost;
                        break;
                    }
                case (byte)LanguageCourseBillingOption.WeeklyRate:
                    {
                        billingOption = EnrolChangeWizardBillingOption.WeeklyRate;
                        break;
                    }
                default:
                    {
                        // Thrown from the constructor chain, so the caller gets an exception
                        // instead of a form.
                        throw new InvalidOperationException("Unknown billing option");
                    }
            }

            // The popup gets the default and alternate rates from the first course-rate row, the
            // agent commission table, the lazy agent tax rates, the agent flag, the course tax
            // list, the tax option and the billing mode.
            PopupContent = new EnrolChangeWizardCalculatePopup(this.languageEnrolDetail.P_GET_COURSE_RATES[0].DEFAULT_RATE,
                this.languageEnrolDetail.P_GET_COURSE_RATES[0].ALTERNATE_RATE,
                this.languageEnrolDetail.P_LIST_AGENT_COMMISSION_NEW, taxRates, this.hasAgent,
                this.itemTaxRates, this.taxOption, billingOption);

            // The control is wrapped once here and reused each time a Calculate button opens the
            // popup.
            CalculatePopup = new Popup(PopupContent);
            // Apply copies the popup's figures into the fields and into the text boxes of the
            // current page.
            PopupContent.ApplyClicked += new EventHandler(PopupContent_ApplyClicked);
        }

        private void PopupContent_ApplyClicked(object sender, EventArgs e)
        {
            // All four amounts are copied from the popup whatever page is current, even when the
            // switch below then writes no box.
            this.InvoiceCommission = PopupContent.AgentCommission;
            // The tuition field shows the net amount: the popup's tuition less the agent
            // commission, with tax added back when displayed. For example, tuition 1000,
            // commission 150 and tax 85 give a tuition box of 935 and a commission box of 150.
            this.InvoiceTuition = PopupContent.Tuition-PopupContent.AgentCommission;
            // Total and tax are kept in fields only; this handler never writes them to the Total
            // boxes on any page.
            this.InvoiceTotal = PopupContent.Total;
            // Tax is stored apart from tuition so the tuition boxes below can show tuition net of
            // commission with tax added back.
            this.InvoiceTax = PopupContent.Tax;

            // The popup is shared by the extend, reinstate and additional-tuition pages, so
            // currentPage chooses which boxes get the result. It must be set before the popup is
            // opened, and any other page ignores Apply.
            switch (this.currentPage)
            {
                // Page 3 is the extension page, set by the ExtensionLink branch of the link
                // handler.
                case 3:
                    this.ExtendTuition.Text = string.Format("{0:c}", this.InvoiceTuition + this.InvoiceTax);
                    this.ExtendCommission.Text = string.Format("{0:c}", this.InvoiceCommission);
                    break;
                // Page 9 is the reinstate page, set by the ReinstateLink branch.
                case 9:
                    this.ReinstateTuition.Text = string.Format("{0:c}", this.InvoiceTuition + this.InvoiceTax);
                    this.ReinstateCommission.Text = string.Format("{0:c}", this.InvoiceCommission);
                    break;
                // Page 11 is the additional-tuition page, set by the InvoiceAdditionalTuitionLink
                // branch.
                case 11:
                    this.InvoiceAdditionalTuitionTuition.Text = string.Format("{0:c}", this.InvoiceTuition + this.InvoiceTax);
                    this.InvoiceAdditionalTuitionCommission.Text = string.Format("{0:c}", this.InvoiceCommission);
                    break;
            }
        }

        /// <summary>
        /// The same enrolment number, course, student, dates and length are copied to every page's
        /// labels, so all pages show the same values.
        /// </summary>
        private void PopulateInitialValues()
        {
            // The number is formatted once and the same string is put into all nine
            // enrolment-number labels.
            string enrolNoString = enrolNo.ToString();
            ExtendEnrolNo.Text = enrolNoString;
            ShortenEnrolNo.Text = enrolNoString;
            ChangeStartEnrolNo.Text = enrolNoString;
            ConfirmEnrolNo.Text = enrolNoString;
            EnrolNoLabel.Text = enrolNoString;
            ReinstateConfirmEnrolNo.Text = enrolNoString;
            ReinstateEnrolNo.Text = enrolNoString;
	        InvoiceAdditionalTuitionConfirmEnrolNo.Text = enrolNoString;
	        InvoiceAdditionalTuitionEnrolNo.Text = enrolNoString;

            ExtendCourse.Text = courseName;
            ShortenCourse.Text = courseName;
            ChangeStartCourse.Text = courseName;
            ConfirmCourse.Text = courseName;
            CourseNameLabel.Text = courseName;
            ReinstateConfirmCourse.Text = courseName;
            ReinstateCourseNo.Text = courseName;
	        InvoiceAdditionalTuitionConfirmCourse.Text = courseName;
	        InvoiceAdditionalTuitionCourseNo.Text = courseName;

            ExtendStudent.Text = student;
            ShortenStudent.Text = student;
            ChangeStartStudent.Text = student;
            ConfirmStudent.Text = student;
            StudentLabel.Text = student;
            ReinstateConfirmStudent.Text = student;
            ReinstateStudent.Text = student;
	        InvoiceAdditionalTuitionConfirmStudent.Text = student;
	        InvoiceAdditionalTuitionStudent.Text = student;

            // ToShortDateString uses the current culture, so the date layout depends on the user's
            // regional settings.
            string startString = enrolStart.ToShortDateString();
            ConfirmStartFrom.Text = startString;
            ChangeStartOldStart.Text = startString;
            StartLabel.Text = startString;
            ShortenStart.Text = startString;
	        // The label named for a new start is given the existing enrolment start date.
	        InvoiceAdditionalTuitionNewStart.Text = startString;

            // The current finish date goes to only four labels; the other pages' finish labels are
            // not set here.
            string finishString = enrolFinish.ToShortDateString();
            ConfirmFinishFrom.Text = finishString;
            ReinstateFinish.Text = finishString;
	        InvoiceAdditionalTuitionFinish.Text = finishString;

            FinishLabel.Text = finishString;

            // The week suffix from Util.SmartPlural is appended straight after the number, with no
            // separator added here.
            string lengthString = enrolLength.ToString() + Util.SmartPlural(enrolLength, " week");
            ChangeStartLength.Text = lengthString;
            LengthLabel.Text = lengthString;
            this.ConfirmLengthFrom.Text = lengthString;
            this.ShortenOldWeeks.Text = lengthString;
            this.ReinstateOldLength.Text = lengthString;
	        this.InvoiceAdditionalTuitionOldLength.Text = lengthString;
            ((DateTimePicker)ExtendStartDate).Value = enrolFinish.AddDays(1);

            // The extension start moves off a weekend onto Monday. For example, a Friday finish
            // gives a Saturday start, which moves by 2 days to Monday; a Saturday finish gives
            // Sunday, which moves by 1. A Thursday finish keeps its Friday start.
            if (((DateTimePicker)ExtendStartDate).Value.DayOfWeek == DayOfWeek.Saturday)
            {
                ((DateTimePicker)ExtendStartDate).Value = ((DateTimePicker)ExtendStartDate).Value.AddDays(2);
            }
            else if (((DateTimePicker)ExtendStartDate).Value.DayOfWeek == DayOfWeek.Sunday)
            {
                ((DateTimePicker)ExtendStartDate).Value = ((DateTimePicker)ExtendStartDate).Value.AddDays(1);
            }

            // Maximum is set before Value so the enrolment length is always inside the allowed
            // range. Shortening can then never go above the current length.
            ShortenNewWeeks.Maximum = enrolLength;
            // Setting Value after Maximum keeps it at the top of the range, so the page opens
            // showing the current length.
            ShortenNewWeeks.Value = enrolLength;
            ((DateTimePicker)ChangeStartNewStart).Value = enrolStart;
            // Reinstatement starts from the old length and start date; no Maximum is set for this
            // control here.
            ReinstateNewLength.Value = enrolLength;
            ((DateTimePicker)ReinstateNewStart).Value = enrolStart;
        }


        /// <summary>
        /// All the first-page links share this handler, which picks the page by the link's control
        /// name, so renaming a link breaks it. Each branch shows its page, runs that page's
        /// validation, and then records currentPage.
        /// </summary>
        private void Page1Link_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Each of the six first-page links is wired to this handler, so the cast throws an
            // InvalidCastException if anything other than a LinkLabel raises it.
            LinkLabel senderLink = (LinkLabel)sender;

            // The welcome page is hidden before the switch, so exactly one step panel is left
            // visible for each matched link.
            Page1.Hide();
            // The cases compare against the designer field names, so each string must equal the
            // Name property of its link.
            switch (senderLink.Name)
            {
                // The extension step is page 3, the value the Apply handler checks to write the
                // extend amount boxes.
                case "ExtensionLink":
                    this.StepTitle = "Extend Enrolment";
                    this.StepText = "Adjust the extension length and start date as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or enter the amounts below.";
                    Page3.Show();
                    ValidateExtension();
                    currentPage = 3;
                    break;
                // The shorten step is page 5; it has no invoice boxes, so popup results are
                // ignored while it is showing.
                case "ShortenLink":
                    this.StepTitle = "Shorten Enrolment";
                    this.StepText = "Enter the new enrolment length below, then click Next to proceed.";
                    Page5.Show();
                    ValidateShorten();
                    currentPage = 5;
                    break;
                // The change-start step is page 7; like shorten, it has no invoice boxes.
                case "ChangeStartLink":
                    this.StepTitle = "Change Start Date";
                    this.StepText = "Select the new start date below, then click Next to proceed.";
                    Page7.Show();
                    ValidateChangeStart();
                    currentPage = 7;
                    break;
                // The cancel step is page 2. It runs no validation method, and the checkCancelFees
                // tick box on it decides whether outstanding fees are cancelled too.
                case "CancelLink":
                    this.StepTitle = "Cancel Enrolment";
                    this.StepText = "Please confirm the details below, then press Finish to complete this wizard.  If you wish to cancel all outstanding fees in addition, tick the corresponding box below.";
                    Page2.Show();
                    // Cancelling has no input page of its own, so this page goes straight to Back
                    // and Finish.
                    this.EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    // Recorded last, after the buttons are set, like the other branches.
                    currentPage = 2;
                    break;
                // The reinstate step is page 9, the only one left open for a cancelled enrolment.
                case "ReinstateLink":
                    this.StepTitle = "Reinstate Enrolment";
                    this.StepText = "Adjust the start date and length as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or manually enter the amounts below.";
                    Page9.Show();
                    ValidateReinstate();
                    currentPage = 9;
                    break;
	            // The additional-tuition step is page 11, matching the case in the Apply handler
	            // that fills its boxes.
	            case "InvoiceAdditionalTuitionLink":
		            this.StepTitle = "Invoice Additional Tuition";
		            this.StepText = "Either press Calculate or manually enter the amount to invoice below.";
		            Page11.Show();
		            ValidateInvoiceAdditionalTuition();
		            currentPage = 11;
		            break;
            }
        }
    }
}
