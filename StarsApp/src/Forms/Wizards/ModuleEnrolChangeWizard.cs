/*
 * Runs a wizard that changes an existing module enrolment: extend, shorten, change start, cancel,
 * reinstate, or invoice additional tuition, each started from a link label on the welcome step.
 * The public constructor copies the first MODULE_ENROL_DETAIL row of the supplied dataset into
 * fields. It enables only the options that suit the enrolment status and disables commission entry
 * when there is no agent. It then loads course rates, course tax rates and agent commission into
 * that same dataset and builds a calculation popup from them. When the popup's Apply fires, its
 * figures go into the Invoice fields and into the tuition and commission boxes of the page that
 * currentPage names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Popups;

namespace SelnoVel.Stars.Forms.Wizards
{
    public partial class ModuleEnrolChangeWizard : WizardBase
    {
        /// <summary>
        /// These values are copied once from the first enrolment row by the public constructor, so
        /// later edits to the dataset do not change them.
        /// </summary>
        private string courseName;
        private string student;
        private int enrolNo;
        /// <summary>
        /// Null when the length is zero and there is no finish date; a zero length with a finish
        /// date stays 0.
        /// </summary>
        private int? enrolLength;
        /// <summary>
        /// Null when the row's module count is zero, so a zero count and an absent count are
        /// treated alike.
        /// </summary>
        private int? enrolModules;
        private DateTime enrolStart;
        /// <summary>
        /// Null when the row's END_DATE is null.
        /// </summary>
        private DateTime? enrolFinish;
        private LanguageEnrolDetail languageEnrolDetail;
        private EnrolmentStatus enrolStatus;
        /// <summary>
        /// True only when the row has an agent number that differs from
        /// StarsDB.Codes.DirectAgentNo; false turns off every commission box and is passed to the
        /// popup.
        /// </summary>
        private Boolean hasAgent = false;
        /// <summary>
        /// These four amounts are set only by PopupContent_ApplyClicked; InvoiceTuition holds
        /// tuition net of agent commission, and InvoiceTotal is the popup's total as given.
        /// </summary>
        private decimal InvoiceTotal;
        private decimal InvoiceTuition;
        private decimal InvoiceCommission;
        private decimal InvoiceTax;
        /// <summary>
        /// CalculatePopup wraps PopupContent. InitializePopup creates both, so they stay null until
        /// the public constructor finishes.
        /// </summary>
        private Popup CalculatePopup;
        private EnrolChangeWizardCalculatePopup PopupContent;
        /// <summary>
        /// Starts at 1 for the welcome step. PopupContent_ApplyClicked acts only on 3, 9 and 11,
        /// which match Page3, Page9 and Page11, and leaves the boxes alone for any other value.
        /// </summary>
        private int currentPage = 1;

        /// <summary>
        /// These are course tax rates still valid on the day the wizard opened. The list is built
        /// once in InitializePopup and handed to the popup together with taxOption.
        /// </summary>
        private List<TaxRateInfo> itemTaxRates;
        private TaxOption taxOption;

        /// <summary>
        /// The adapter is wrapped by ExtendedTableAdapter.NoTimeout, as every adapter created here
        /// is.
        /// </summary>
        private DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter queriesAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter());

        private System.ComponentModel.IContainer components = null;

        private DateTime? ExtendFinish;
        private DateTime? ReinstateFinishDate;
        private DateTime? ChangeStartFinishDate;
        private DateTime? ShortenFinishDate;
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
        private EtchedLine etchedLine2;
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
        private EtchedLine etchedLine3;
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
        private EtchedLine etchedLine5;
        private System.Windows.Forms.Label ShortenOldWeeks;
        private System.Windows.Forms.Label ShortenFinish;
        private System.Windows.Forms.Label ShortenStart;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// The new length for a shorten, taken in weeks; ShortenNewModules takes the matching count
        /// in modules.
        /// </summary>
        private AdvancedNumericUpDown ShortenNewWeeks;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel Page7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label ChangeStartStudent;
        private System.Windows.Forms.Label ChangeStartCourse;
        private System.Windows.Forms.Label ChangeStartEnrolNo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private EtchedLine etchedLine4;
        private System.Windows.Forms.Label ChangeStartLength;
        private System.Windows.Forms.Label ChangeStartFinish;
        private System.Windows.Forms.Label ChangeStartOldStart;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private AdvancedDateTimePicker ChangeStartNewStart;
        private System.Windows.Forms.Panel Page3;
        private AdvancedNumericUpDown ExtendLength;
        private AdvancedDateTimePicker ExtendStartDate;
        private System.Windows.Forms.Label ExtendStudent;
        private System.Windows.Forms.Label ExtendCourse;
        private System.Windows.Forms.Label ExtendEnrolNo;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private EtchedLine etchedLine6;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label ExtendFinishDate;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label labelExtendFinishLabel;
        private System.Windows.Forms.Label labelExtensionStart;
        /// <summary>
        /// The Enabled property of ExtendInvoicePanel is bound to this box's Checked property, so
        /// the extend invoice amounts can be edited only while it is ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkExtendInvoice;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// ExtendTotal starts as the currency zero text. Unlike the tuition and commission boxes,
        /// it is not written when the popup's Apply is clicked.
        /// </summary>
        private RestrictedInputTextBox ExtendTotal;
        private RestrictedInputTextBox ExtendCommission;
        private RestrictedInputTextBox ExtendTuition;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel ExtendInvoicePanel;
        private System.Windows.Forms.Button ExtendCalculateButton;
        private System.Windows.Forms.Panel Page9;
        /// <summary>
        /// Drives ReinstateInvoicePanel's Enabled state through the binding set in
        /// InitializeBindings.
        /// </summary>
        private System.Windows.Forms.CheckBox checkReinstateInvoice;
        private AdvancedNumericUpDown ReinstateNewLength;
        private AdvancedDateTimePicker ReinstateNewStart;
        private System.Windows.Forms.Label ReinstateStudent;
        private System.Windows.Forms.Label ReinstateCourseNo;
        private System.Windows.Forms.Label ReinstateEnrolNo;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private EtchedLine etchedLine7;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label ReinstateFinish;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Panel ReinstateInvoicePanel;
        private System.Windows.Forms.Button ReinstateCalculateButton;
        /// <summary>
        /// ReinstateTotal is zeroed at start and, like the other total boxes, is not filled by
        /// PopupContent_ApplyClicked.
        /// </summary>
        private RestrictedInputTextBox ReinstateTotal;
        private System.Windows.Forms.Label label69;
        private RestrictedInputTextBox ReinstateCommission;
        private System.Windows.Forms.Label label70;
        private RestrictedInputTextBox ReinstateTuition;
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
        private EtchedLine etchedLine8;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel ReinstateConfirmInvoicePanel;
        private System.Windows.Forms.TextBox ReinstateConfirmInvoiceCommission;
        private System.Windows.Forms.TextBox ReinstateConfirmInvoiceTuition;
        private System.Windows.Forms.Label ReinstateConfirmInvoiceHeader;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkCancelFees;
        private System.Windows.Forms.Label label20;
        
		/// <summary>
		/// The constructor is private, so each instance is built through the public constructor,
		/// which chains here first; the boxes are zeroed and bound before any enrolment data is
		/// read.
		/// </summary>
		private ModuleEnrolChangeWizard()
            : base()
        {
            InitializeComponent();

            this.StepTitle = "Welcome to the Extensions and Changes Wizard";
            this.StepText = "To begin, please select an option from the list below.";
            // No wizard buttons are enabled on the welcome step, so the standard buttons cannot
            // move the user past it.
            this.EnabledButtons = WizardButtons.None;

            // Zeroing comes before the bindings are added. The amount boxes hold a value even
            // while their panels are disabled.
            ZeroTextBoxes();
            InitializeBindings();
        }

        private void InitializeBindings()
        {
            // The binding makes the panel follow the checkbox both ways as it toggles. Unticking
            // disables the boxes but leaves any text already in them.
            ExtendInvoicePanel.DataBindings.Add(new Binding("Enabled", checkExtendInvoice, "Checked"));
            ReinstateInvoicePanel.DataBindings.Add(new Binding("Enabled", checkReinstateInvoice, "Checked"));
        }

        private void ZeroTextBoxes()
        {
            // The same currency zero text is the starting value for all nine amount boxes:
            // tuition, commission and total on each of the extend, reinstate and additional
            // tuition pages.
            ExtendTuition.Text = CurrencyZero;
            ExtendCommission.Text = CurrencyZero;
            ExtendTotal.Text = CurrencyZero;

            ReinstateTuition.Text = CurrencyZero;
            ReinstateCommission.Text = CurrencyZero;
            ReinstateTotal.Text = CurrencyZero;

            // The additional tuition boxes have no checkbox binding in InitializeBindings, so only
            // the constructor's no-agent rule limits their editing.
            InvoiceAdditionalTuitionTuition.Text = CurrencyZero;
            InvoiceAdditionalTuitionCommission.Text = CurrencyZero;
            InvoiceAdditionalTuitionTotal.Text = CurrencyZero;
        }

        /// <summary>
        /// The dataset must already hold at least one MODULE_ENROL_DETAIL row, because [0] is read
        /// here and again in InitializePopup. A cancelled enrolment also needs at least one shorten
        /// or extend period.
        /// </summary>
        public ModuleEnrolChangeWizard(LanguageEnrolDetail dataSet, int enrolNo)
            : this()
        {
            this.languageEnrolDetail = dataSet;
            this.enrolNo = enrolNo;
            // Only the first detail row is read. The enrolNo argument is stored as given and is
            // not compared with that row.
            LanguageEnrolDetail.MODULE_ENROL_DETAILRow enrolDetails = languageEnrolDetail.MODULE_ENROL_DETAIL[0];

            // The student number text is joined to the formatted name with " - ", so a number text
            // of "1234" gives "1234 - " followed by the name from Util.FormatName.
            this.student = enrolDetails.STUD_NO_TEXT + " - " + Util.FormatName(enrolDetails.FNAME, enrolDetails.MNAME, enrolDetails.LNAME);
            this.courseName = enrolDetails.COURSE_NAME;
            // Typed dataset rows throw when a null column is read, so the null test must come
            // before AGENT_NO is compared.
            this.hasAgent = !enrolDetails.IsAGENT_NONull() && !(enrolDetails.AGENT_NO == StarsDB.Codes.DirectAgentNo); // 1 = NONE Agent

            // A cancelled enrolment takes its length from the last shorten-or-extend period, not
            // from the course length. Last throws if a cancelled enrolment has no such period.
            this.enrolLength = enrolDetails.STATUS_NO == (int) EnrolmentStatus.Cancelled
                ? languageEnrolDetail.ENROL_PERIOD.Last(per => per.TYPE_NO == (int) EnrolPeriodType.Shorten || per.TYPE_NO == (int) EnrolPeriodType.Extend).ENROL_LENGTH
                : enrolDetails.CRSE_LEN;
            this.enrolStart = enrolDetails.ST_DATE;
            // IsEND_DATENull is checked first for the same reason, and a missing end date becomes
            // a null finish rather than an exception.
            this.enrolFinish = enrolDetails.IsEND_DATENull() ? default(DateTime?) : enrolDetails.END_DATE;
            this.enrolStatus = (EnrolmentStatus) enrolDetails.STATUS_NO;
            // For example, MODULE_COUNT 0 gives enrolModules null and MODULE_COUNT 4 gives 4.
            this.enrolModules = enrolDetails.MODULE_COUNT == 0 ? default(int?) : enrolDetails.MODULE_COUNT;

            // For example, a course length of 0 with a null END_DATE gives a null length, while a
            // length of 0 with an END_DATE set keeps 0.
            if (enrolLength == 0 && !enrolFinish.HasValue)
                enrolLength = null;

            // The first group of statuses disables only Reinstate. Cancelled disables every other
            // option and leaves Reinstate enabled. Any status not listed keeps all links as the
            // designer set them.
            switch(enrolStatus)
            {
                case EnrolmentStatus.Current:
                case EnrolmentStatus.Quotation:
                case EnrolmentStatus.Finished:
                case EnrolmentStatus.NotStarted:
                case EnrolmentStatus.OnLeave:
                    ReinstateLink.Enabled = false;
                    break;
                case EnrolmentStatus.Cancelled:
                    ExtensionLink.Enabled = false;
                    ShortenLink.Enabled = false;
                    ChangeStartLink.Enabled = false;
                    CancelLink.Enabled = false;
                    InvoiceAdditionalTuitionLink.Enabled = false;
                    break;

            }

            // Without an agent, commission cannot be typed on any of the three invoice pages, and
            // the popup receives hasAgent false as well.
            if (!hasAgent)
            {
                ExtendCommission.Enabled = false;
                ReinstateCommission.Enabled = false;
                InvoiceAdditionalTuitionCommission.Enabled = false;
            }

            PopulateInitialValues();
            // InitializePopup runs last because it passes hasAgent to the popup and reads the
            // agent and course numbers from the row, all of which are set above.
            InitializePopup();
        }

        /// <summary>
        /// Builds the one popup the wizard reuses. Agent tax rates, agent commission, course rates
        /// and course tax rates are loaded, today's valid tax rates are picked, and the course
        /// billing option is mapped into the popup's own enum.
        /// </summary>
        private void InitializePopup()
        {
            // When the row has no agent number, the source is a new empty AGENT_TAX_RATE table, so
            // taxRates yields nothing. The source table is fetched now, but the where filter runs
            // each time the popup enumerates the query. A rate is kept only if it is not deleted,
            // VALID_FROM is today or earlier, and VALID_TO is null or today or later. For example,
            // a rate valid from yesterday with no VALID_TO is kept, while one whose VALID_TO was
            // yesterday is dropped.
            var taxRates = from taxRate in (languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? new AgentDetail.AGENT_TAX_RATEDataTable() : ExtendedTableAdapter.NoTimeout(new AGENT_TAX_RATETableAdapter()).GetData(languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO))
                           let rate = Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO)
                           where (
                               rate.IsDELETE_DATENull()
                               && (
                                   rate.VALID_FROM <= DateTime.Today
                                   && (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today)
                               )
                           )
                           select new TaxRateInfo(rate);
            
            // The if guards the whole using block. Commission is filled for any agent number,
            // including the direct agent, because only null is tested here. With no agent,
            // P_LIST_AGENT_COMMISSION_NEW stays as it was.
            if (!languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull())
            using (var commissionAdapter = ExtendedTableAdapter.NoTimeout(new P_LIST_AGENT_COMMISSION_NEWTableAdapter()))
            {
                commissionAdapter.Fill(languageEnrolDetail.P_LIST_AGENT_COMMISSION_NEW, languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO);
            }

            // Both course queries fill tables of languageEnrolDetail itself by COURSE_NO, and each
            // adapter is disposed once its Fill returns.
            using (var rateAdapter = ExtendedTableAdapter.NoTimeout(new P_GET_COURSE_RATESTableAdapter()))
            {
                rateAdapter.Fill(languageEnrolDetail.P_GET_COURSE_RATES, languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NO);
            }

            using (var taxRateAdapter = ExtendedTableAdapter.NoTimeout(new P_GET_COURSE_TAX_RATESTableAdapter()))
            {
                taxRateAdapter.Fill(languageEnrolDetail.P_GET_COURSE_TAX_RATES, languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NO);
            }

            // The same validity filter as taxRates is applied to the course tax rates. ToList
            // below runs it at once, so these rates are fixed at the moment the wizard opens.
            var taxRates2 = from taxRate in languageEnrolDetail.P_GET_COURSE_TAX_RATES
                            let rate = Globals.Configuration.DataTables.TAX_RATE.FindByTAX_RATE_NO(taxRate.TAX_RATE_NO)
                            where (
                                rate.IsDELETE_DATENull()
                                && (
                                    rate.VALID_FROM <= DateTime.Today
                                    && (rate.IsVALID_TONull() || rate.VALID_TO >= DateTime.Today)
                                )
                            )
                            select new TaxRateInfo(rate);

            itemTaxRates = taxRates2.ToList();

            // Only the first course rate row is used for the tax option, rates and billing option;
            // an empty result makes the indexing throw.
            taxOption = (TaxOption) languageEnrolDetail.P_GET_COURSE_RATES[0].TAX_OPTION_NO;

            EnrolChangeWizardBillingOption billingOption;

            // Maps each of the three module billing options one to one onto the popup's enum. Any
            // other value throws, so the popup is never built with an unmapped option.
            switch ((ModuleCourseBillingOption)languageEnrolDetail.P_GET_COURSE_RATES[0].RATE_OPTION_NO)
            {
                case ModuleCourseBillingOption.CourseCost:
                    billingOption = EnrolChangeWizardBillingOption.CourseCost;
                    break;
                case ModuleCourseBillingOption.WeeklyRate:
                    billingOption = EnrolChangeWizardBillingOption.WeeklyRate;
                    break;
                case ModuleCourseBillingOption.ModuleRate:
                    billingOption = EnrolChangeWizardBillingOption.ModuleRate;
                    break;
                default:
                    throw new InvalidOperationException("Unknown billing option");
            }

            // The default and alternate rates come from the first course rate row. The commission
            // table is passed as loaded above, even when it was not filled for a missing agent.
            PopupContent = new EnrolChangeWizardCalculatePopup(
                languageEnrolDetail.P_GET_COURSE_RATES[0].DEFAULT_RATE,
                languageEnrolDetail.P_GET_COURSE_RATES[0].ALTERNATE_RATE,
                languageEnrolDetail.P_LIST_AGENT_COMMISSION_NEW,
                taxRates,
                hasAgent,
                itemTaxRates,
                taxOption,
                billingOption);

            CalculatePopup = new Popup(PopupContent);
            // The handler is attached once here, and the same popup instance serves every page
            // that has a Calculate button.
            PopupContent.ApplyClicked += PopupContent_ApplyClicked;
        }

        /// <summary>
        /// For example, if the popup returns Tuition 1000, AgentCommission 200, Tax 50 and Total
        /// 1050, then InvoiceTuition is 800. The tuition box shows 850 and the commission box shows
        /// 200, both in currency format. The four Invoice fields are updated whatever the page, but
        /// boxes are written only for pages 3, 9 and 11.
        /// </summary>
        private void PopupContent_ApplyClicked(object sender, EventArgs e)
        {
            InvoiceCommission = PopupContent.AgentCommission;
            InvoiceTuition = PopupContent.Tuition - PopupContent.AgentCommission;
            InvoiceTotal = PopupContent.Total;
            InvoiceTax = PopupContent.Tax;

            switch (currentPage)
            {
                case 3:
                    // The tuition box shows net tuition plus tax, and {0:c} formats it in the
                    // current culture's currency style.
                    ExtendTuition.Text = string.Format("{0:c}", InvoiceTuition + InvoiceTax);
                    ExtendCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    break;
                case 9:
                    ReinstateTuition.Text = string.Format("{0:c}", InvoiceTuition + InvoiceTax);
                    ReinstateCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    break;
                case 11:
                    InvoiceAdditionalTuitionTuition.Text = string.Format("{0:c}", InvoiceTuition + InvoiceTax);
                    InvoiceAdditionalTuitionCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    break;
            }
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label ConfirmModulesFrom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label ConfirmModulesTo;
        /// <summary>
        /// Pairs with ExtendLength, so an extension can be given in modules as well as in weeks.
        /// </summary>
        private AdvancedNumericUpDown ExtendLengthModules;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label ReinstateOldLengthModules;
        /// <summary>
        /// The module count for a reinstated enrolment, next to ReinstateNewLength for weeks.
        /// </summary>
        private AdvancedNumericUpDown ReinstateNewLengthModules;
        private System.Windows.Forms.Label label17;
        private AdvancedNumericUpDown ShortenNewModules;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label ShortenOldModules;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// Disabled in the constructor for cancelled enrolments, like every option link except
        /// Reinstate.
        /// </summary>
        private System.Windows.Forms.LinkLabel InvoiceAdditionalTuitionLink;
        private System.Windows.Forms.Panel Page12;
        private System.Windows.Forms.Panel InvoiceAdditionalTuitionConfirmInvoicePanel;
        private System.Windows.Forms.TextBox InvoiceAdditionalTuitionConfirmInvoiceCommission;
        private System.Windows.Forms.TextBox InvoiceAdditionalTuitionConfirmInvoiceTuition;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionConfirmInvoiceHeader;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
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
        private EtchedLine etchedLine10;
        private System.Windows.Forms.Label label96;
        /// <summary>
        /// Page11 holds the additional tuition entry. Its tuition and commission boxes are the ones
        /// written when currentPage is 11.
        /// </summary>
        private System.Windows.Forms.Panel Page11;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionNewStart;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionOldLength;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionStudent;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionCourseNo;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionEnrolNo;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label88;
        private EtchedLine etchedLine9;
        private System.Windows.Forms.Label InvoiceAdditionalTuitionFinish;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button InvoiceAdditionalTuitionCalculateButton;
        /// <summary>
        /// InvoiceAdditionalTuitionTotal starts as the currency zero text and, like the other
        /// totals, is not written by the Apply handler.
        /// </summary>
        private RestrictedInputTextBox InvoiceAdditionalTuitionTotal;
        private System.Windows.Forms.Label label102;
        /// <summary>
        /// Disabled in the constructor when hasAgent is false, along with the extend and reinstate
        /// commission boxes.
        /// </summary>
        private RestrictedInputTextBox InvoiceAdditionalTuitionCommission;
        private System.Windows.Forms.Label label103;
        private RestrictedInputTextBox InvoiceAdditionalTuitionTuition;
        private System.Windows.Forms.Label label104;
    }
}
