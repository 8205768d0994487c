/*
 * Guides a user through debiting fees already credited to one enrolment, either as a refund to the
 * student or agent or as a transfer into another enrolment's outstanding fees. The constructor
 * copies the caller's rows with a positive refundable or transferable amount into the form's own
 * dataset and loads the destination enrolments. A page 1 link sets _debitType, then OnNextPage and
 * OnPrevPage swap panels by _currentPage and _debitType. Each editable grid keeps a three-state
 * Full column and a WIZARD_AMOUNT column in step, and its recalculation decides whether Next is
 * enabled. OnFinished writes the debit header, its items and, for a transfer, the credits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Properties;
using static SelnoVel.Stars.StarsDB.Enums.Financial;

namespace SelnoVel.Stars.Forms.Wizards
{
    /// <summary>
    /// StepTitle, StepText, EnabledButtons, PagePanel and WizardImage come from WizardBase. This
    /// class only sets them and overrides the next, previous and finish hooks to drive its own
    /// panels.
    /// </summary>
    public class DebitWizard : WizardBase
    {
        /// <summary>
        /// Formatted once with the culture in effect when the class loads, so the zero shown
        /// matches the "c" format used for every other total.
        /// </summary>
        private static readonly string CurrencyZero = $"{0:c}";
        /// <summary>
        /// Refund pages hide these two fee definitions unless the configuration allows insurance
        /// and agent refunds. The same pair is checked in the constructor.
        /// </summary>
        private static readonly string RefundFilter = "FEE_DEF_NO <> 2 AND FEE_DEF_NO <> 24";
        /// <summary>
        /// Name of the source enrolment's course. It is used only in the "Transfer From" label on
        /// the transfer confirm page.
        /// </summary>
        private readonly string _courseName;
        /// <summary>
        /// Source enrolment number. It is used to load the destination list, in the confirm label,
        /// and in the drawdown check after a transfer is written.
        /// </summary>
        private readonly int _enrolNo;
        /// <summary>
        /// Sum of WIZARD_AMOUNT on the transfer-out grid, set by RecalculateTransferOutTotal. Pages
        /// 3 to 5 read it, and it keeps its last value when the user goes Back.
        /// </summary>
        private decimal _transferOutTotalSum;
        /// <summary>
        /// Sum of the refund grid's Amount column. Only a value above zero lets the user leave the
        /// refund entry page.
        /// </summary>
        private decimal _refundTotalSum;
        /// <summary>
        /// Sum of the Due column on the destination fee grid. ShowTransferPage4 compares it with
        /// the transfer total to decide whether to auto-select every fee.
        /// </summary>
        private decimal _invoicePageOutstandingSum;
        /// <summary>
        /// Sum of amounts allocated on the destination fee grid. It is subtracted from the transfer
        /// total to give the difference.
        /// </summary>
        private decimal _invoicePagePayAmountSum;
        /// <summary>
        /// Transfer total minus allocated amount. Next on the fee allocation page needs this to be
        /// exactly zero.
        /// </summary>
        private decimal _invoicePageDifferenceSum;
        /// <summary>
        /// Destination course name. It is captured together with _transferInEnrolNo so that the
        /// confirm label matches the loaded fees.
        /// </summary>
        private string _transferInCourseName;
        /// <summary>
        /// Null until PrepareTransferInFees first runs. After that it holds the enrolment whose
        /// fees are loaded, and a different selection forces a reload.
        /// </summary>
        private int? _transferInEnrolNo;
        /// <summary>
        /// Destination fee rows. The table is rebuilt for each newly chosen enrolment, so its
        /// WIZARD_AMOUNT values never mix with the source rows.
        /// </summary>
        private LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable _transferToDataTable;
        /// <summary>
        /// Binding source over _transferToDataTable. It is replaced together with the table, and it
        /// feeds both the allocation grid and the final "in" grid.
        /// </summary>
        private BindingSource _transferToDataBindingSource;
        /// <summary>
        /// Holds the option link that was clicked last. Both page switches and OnFinished branch on
        /// it, so it must not change after page 1.
        /// </summary>
        private DebitRefNo _debitType;
        /// <summary>
        /// One-shot flag that lets a single code-set indeterminate value through
        /// RefundData_CellValueChanged. The handler clears it as soon as it reads it.
        /// </summary>
        private bool _refundManuallySetToIndeterminate;
        /// <summary>
        /// Amount cell value captured in RefundData_CellBeginEdit. RefundData_CellEndEdit compares
        /// it with the value after the edit.
        /// </summary>
        private object _refundDataOldValue;
        /// <summary>
        /// Same one-shot flag as the refund one, for the transfer-out grid.
        /// </summary>
        private bool _transferOutManuallySetToIndeterminate;
        private object _transferOutDataOldValue;
        /// <summary>
        /// Same one-shot flag, for the destination fee grid. ResetInvoicePageCheckBoxes also sets
        /// it before it assigns an indeterminate value.
        /// </summary>
        private bool _invoicePageManuallySetToIndeterminate;
        private object _invoicePageDataOldValue;

        private Panel Page1;
        /// <summary>
        /// Binds to the copied source table. RefundData, TransferOutData and FinalOutData share it,
        /// so a Filter set here narrows all of them together.
        /// </summary>
        private UIThreadSafeBindingSource pLISTINVOICEDETAILSBYENROLBindingSource;
        /// <summary>
        /// Form-local typed dataset. It holds the copied source rows and the destination enrolment
        /// list, and the caller's table is never bound to it.
        /// </summary>
        private LanguageEnrolDetail languageEnrolDetail;
        private LinkLabel TransferLink;
        private Label label5;
        private LinkLabel RefundAgentLink;
        private LinkLabel RefundStudentLink;
        private Label label7;
        private Label label6;
        private Panel Page3Refund;
        private Panel RefundBigTotalPanel;
        private TextBox RefundTotal2;
        private Label RefundLabel;
        private Panel RefundSmallTotalPanel;
        private TextBox RefundTotal;
        private TextBox RefundCreditedTotal;
        private Label label17;
        private DataGridView RefundData;
        private Panel Page3Transfer;
        private DataGridView TransferToEnrolData;
        private Panel AgentBigTotalPanel;
        private TextBox TransferToEnrolOutTotal;
        private Label TransferOutTotalLabel;
        private Panel Page2Refund;
        private Label label23;
        private Label label22;
        private Label label9;
        private Label label8;
        private EtchedLine etchedLine2;
        private Panel Page2Transfer;
        private DataGridView TransferOutData;
        private TextBox TransferOutTotal;
        private TextBox TransferOutCreditedTotal;
        private Label label15;
        /// <summary>
        /// Feeds the destination enrolment grid from the list that the constructor fills.
        /// </summary>
        private UIThreadSafeBindingSource pLISTTRANSFERTOENROLSBindingSource;
        private DataGridViewTextBoxColumn eNROLNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sTARTDATEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fINISHDATEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cRTNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cOURSENAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bALANCEDataGridViewTextBoxColumn1;
        /// <summary>
        /// Shows the over-balance warning beside the transfer total label on the enrolment
        /// selection page.
        /// </summary>
        private ErrorProvider errorProvider;
        private Panel Page4Transfer;
        private TextBox InvoicePageOutstandingTotal;
        private TextBox InvoicePageTotal;
        private TextBox InvoicePagePayment;
        private TextBox InvoicePageDifference;
        private Label label16;
        private Label label10;
        private Label label24;
        private DataGridView InvoicePageData;
        private Panel Page5Transfer;
        private DataGridView FinalInData;
        private DataGridView FinalOutData;
        private Label FinalFromLabel;
        private Label FinalToLabel;
        private Label label3;
        private Label label2;
        private Label FinalTotalLabel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn TransferOutCreditedColumn;
        /// <summary>
        /// Three-state checkbox whose values are the strings "0", "1" and "2". The handlers convert
        /// them with Convert.ToInt32.
        /// </summary>
        private FixedDataGridViewCheckBoxColumn TransferOutFullColumn;
        /// <summary>
        /// Bound to WIZARD_AMOUNT on the shared source rows. The same column backs the refund grid,
        /// so the amounts are shared between the two options.
        /// </summary>
        private DataGridViewRestrictedInputTextBoxColumn TransferOutAmountColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn FinalOutCreditedColumn;
        private DataGridViewRestrictedInputTextBoxColumn dataGridViewRestrictedInputTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewRestrictedInputTextBoxColumn dataGridViewRestrictedInputTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn RefundCreditedColumn;
        private FixedDataGridViewCheckBoxColumn RefundFullColumn;
        private DataGridViewRestrictedInputTextBoxColumn RefundAmountColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn InvoicePageDueColumn;
        private FixedDataGridViewCheckBoxColumn InvoicePageFullColumn;
        private DataGridViewRestrictedInputTextBoxColumn InvoicePageAmountColumn;

        /// <summary>
        /// Tracks the visible step from 1 to 5. OnNextPage and OnPrevPage switch on it, so it must
        /// change together with the panel that is shown.
        /// </summary>
        private int _currentPage = 1;

        /// <summary>
        /// Owns the binding sources and the error provider created in InitializeComponent, and
        /// Dispose releases them through it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Private, so it only runs through the public constructor's this() call. It sets up
        /// controls and the first page before any data is loaded.
        /// </summary>
        private DebitWizard()
        {
            // Every later line touches controls, so InitializeComponent must come first. It also
            // sets the step text, which the lines below then replace.
            InitializeComponent();

            StepTitle = "Welcome to the Debit Wizard";
            StepText = "To begin, please select a debit type from the list below.";
            // Page 1 moves forward only through a link click, so no wizard button is enabled
            // there.
            EnabledButtons = WizardButtons.None;

            // Only the refund and transfer-out totals are preset here. The allocation page boxes
            // are filled when that page is first shown.
            ZeroTextBoxes();
        }

        /// <summary>
        /// Sets the totals to zero so they show a currency value before any grid edit triggers a
        /// recalculation.
        /// </summary>
        private void ZeroTextBoxes()
        {
            RefundTotal.Text = CurrencyZero;
            RefundCreditedTotal.Text = CurrencyZero;
            TransferOutTotal.Text = CurrencyZero;
        }

        /// <summary>
        /// The caller's table is only read, and the wizard works on its own copy. Setting
        /// allowRefundAgent to false turns off the agent refund link whatever the data holds.
        /// </summary>
        public DebitWizard(LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable invoiceDetailsTable, int enrolNo, string courseName, bool allowRefundAgent) : this()
        {
            // Only rows with something left to refund or transfer are loaded. Every grid in the
            // wizard binds to this copy, not to the caller's table.
            var filteredRows = invoiceDetailsTable.Where(detail => detail.REFUNDABLE_AMOUNT > 0 || detail.XFERABLE_AMOUNT > 0);
            // filteredRows is a deferred query, so the Count below enumerates the caller's table
            // again. The rows go into the dataset that the shared binding source already points
            // at, so no rebinding is needed.
            filteredRows.CopyToDataTable(languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, LoadOption.OverwriteChanges);

            // If no loaded row would survive the refund filter, both refund options are disabled.
            // Otherwise the refund grid would open empty and Next could never be enabled.
            if (filteredRows.Count(data => Globals.Configuration.AllowInsuranceAgentRefund || (data.FEE_DEF_NO != 2 && data.FEE_DEF_NO != 24)) == 0)
            {
                // With AllowInsuranceAgentRefund on, every row passes the count, so the refund
                // links stay enabled whenever any row was loaded.
                RefundStudentLink.Enabled = false;
                RefundAgentLink.Enabled = false;
            }

            // Both values are kept only for display and for the drawdown check. The debit itself
            // uses each row's INVOICE_DETAIL_NO.
            _courseName = courseName;
            _enrolNo = enrolNo;
            // The transfer option needs at least one target enrolment, so the list is filled here
            // and the link is disabled when it is empty.
            new P_LIST_TRANSFER_TO_ENROLSTableAdapter().NoTimeout().Fill(languageEnrolDetail.P_LIST_TRANSFER_TO_ENROLS, enrolNo);
            // The list is filled with no timeout before this count. An empty result means there is
            // nowhere to transfer to.
            if (languageEnrolDetail.P_LIST_TRANSFER_TO_ENROLS.Count == 0)
            {
                TransferLink.Enabled = false;
            }

            // This runs after the filter check above, so the caller can also turn off the agent
            // refund when fees are refundable.
            if (!allowRefundAgent)
                RefundAgentLink.Enabled = false;
        }

        /// <summary>
        /// Shared handler for the three option links. The switch matches on the control name, so
        /// renaming a link without updating its case leaves the debit type unchanged.
        /// </summary>
        private void Page1Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the three page 1 links are wired to this handler, so the cast always matches.
            var link = (LinkLabel)sender;
            // The old value is kept so amounts are cleared only on a real change of option.
            // Picking the same option again keeps what was entered.
            var oldDebitType = _debitType;
            switch (link.Name)
            {
                case nameof(TransferLink):
                    _debitType = DebitRefNo.Transfer;
                    break;
                case nameof(RefundStudentLink):
                    _debitType = DebitRefNo.RefundToStudent;
                    break;
                case nameof(RefundAgentLink):
                    _debitType = DebitRefNo.RefundToAgent;
                    break;
            }

            // Refund and transfer grids share the same WIZARD_AMOUNT column. Amounts entered under
            // one option are cleared when the user changes option, so they cannot carry into
            // another kind of debit.
            if (oldDebitType != _debitType)
            {
                // For example, 50.00 entered on the transfer grid, then Back and Refund To
                // Student, resets that row's WIZARD_AMOUNT to 0 before the refund grid is shown.
                var filteredRows =
                    languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Where(
                        detail => detail.WIZARD_AMOUNT > 0);

                // The rows are changed through the table, so the bound grids pick up the 0 through
                // the shared binding source.
                foreach (var row in filteredRows) row.WIZARD_AMOUNT = 0;
            }

            // The links sit on Page1, so _currentPage is 1 here and OnNextPage takes its case 1
            // branch.
            OnNextPage();
        }

        /// <summary>
        /// Shows the step where the transfer is allocated across the destination's fees. When the
        /// transfer equals everything outstanding there, every fee is ticked Full and locked. For
        /// example, 500.00 out against 500.00 due fills each row with its own balance.
        /// </summary>
        private void ShowTransferPage4()
        {
            // On every visit StepText is set below, based on whether the amounts match.
            StepTitle = "Fee Selection";

            // Shows the amount that has to be allocated. The Difference box measures against this
            // same figure.
            InvoicePagePayment.Text = $"{_transferOutTotalSum:c}";

            // Totals must be recalculated before the comparison, because
            // _invoicePageOutstandingSum belongs to whichever destination grid is currently bound.
            RecalculateInvoicePageTotals();
            // An exact decimal match is needed. For example, 500.00 out against 499.99 outstanding
            // leaves the columns editable.
            if (_transferOutTotalSum == _invoicePageOutstandingSum)
            {
                // Ticking Full goes through CellValueChanged, which copies each row's balance into
                // Amount and recalculates, so the difference reaches zero and Next is enabled.
                SelectAllInvoicePageFees();
                // Locked only after the ticks are set. ReadOnly blocks the user, not code, so
                // SelectAllInvoicePageFees has already filled Amount.
                InvoicePageFullColumn.ReadOnly = true;
                InvoicePageAmountColumn.ReadOnly = true;
                StepText = "Since the transfer amount matches the amount due for this enrolment, all fees have been automatically selected. " +
                           "Click Next to proceed. If this is incorrect, please go back and review the figures.";
            }
            else
            {
                // InitializeComponent starts the Amount column as ReadOnly, and an earlier visit
                // may have locked both columns. This branch is what makes them editable.
                InvoicePageFullColumn.ReadOnly = false;
                InvoicePageAmountColumn.ReadOnly = false;
                StepText = "Select the fees to transfer into by entering the amount into the Amount column. " +
                           "To pay in full, tick the Full box. Click Next when all amounts have been entered.";
            }
            // The panel is shown last, after totals and locks are in place.
            Page4Transfer.Show();
        }

        /// <summary>
        /// Advances one step. Every branch picks its panel by _debitType and sets _currentPage
        /// last, except where the page number is set early on purpose, as noted below.
        /// </summary>
        protected override void OnNextPage()
        {
            // The base hook runs first, on every step. Note that the refund recursion below calls
            // it a second time.
            base.OnNextPage();
            // The steps are numbered 1 to 5 for transfers. Refunds use 1 to 4, where 4 is the
            // locked confirm view of page 3.
            switch (_currentPage)
            {
                case 1:
                    switch (_debitType)
                    {
                        case DebitRefNo.RefundToAgent:
                        case DebitRefNo.RefundToStudent:
                            StepTitle = "Refund Notice";
                            StepText = "Please read the following notice, then click Next to proceed.";
                            // The notice page needs no input, so Next is available at once.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                            Page1.Hide();
                            Page2Refund.Show();
                            // The page number is set before the recursive call so the nested
                            // OnNextPage runs the case 2 branch.
                            _currentPage = 2;
                            // When insurance and agent refunds are allowed, the notice about fees
                            // that cannot be refunded does not apply, so the wizard goes straight
                            // on to the amount entry page.
                            if (Globals.Configuration.AllowInsuranceAgentRefund)
                                OnNextPage();
                            // For example, with AllowInsuranceAgentRefund on, one link click goes
                            // 1 to 2 to 3 in nested calls and lands on the amount page with
                            // _currentPage at 3.
                            break;

                        // The transfer path has no notice page, so it goes straight to the out
                        // amount grid.
                        case DebitRefNo.Transfer:
                            Page1.Hide();
                            Page2Transfer.Show();
                            // The credited total only depends on the loaded rows, so it is
                            // computed once when the page is first shown.
                            CalculateTransferOutCreditedSum();
                            // RecalculateTransferOutTotal adds Next once any amount is entered.
                            EnabledButtons = WizardButtons.Back;
                            StepTitle = "Select Fees To Transfer Out";
                            StepText = "Enter the debit amount in the Amount column. To debit a fee in full, tick the Full " +
                                       "box instead. Press the Next button when finished.";
                            // Set last, after the panel and text are in place, so the next call
                            // takes case 2.
                            _currentPage = 2;
                            break;
                    }
                    break;

                // Both options leave page 2 here, and the page number is set after the inner
                // switch.
                case 2:
                    switch (_debitType)
                    {
                        case DebitRefNo.RefundToAgent:
                        case DebitRefNo.RefundToStudent:
                            // The filter is applied here, not on page 1, so that leaving the
                            // refund path through Back can clear it again.
                            pLISTINVOICEDETAILSBYENROLBindingSource.Filter = Globals.Configuration.AllowInsuranceAgentRefund ? null : RefundFilter;
                            // Shown after the filter is set, so the grid opens with the permitted
                            // rows only.
                            Page2Refund.Hide();
                            Page3Refund.Show();
                            // RecalculateRefundTotal adds Next as soon as the entered total is
                            // above zero.
                            EnabledButtons = WizardButtons.Back;
                            StepTitle = "Enter Refund Amounts";
                            StepText = "Enter the refund amount in the Amount column. To refund a fee in full, tick the Full " +
                                       "box instead. Press the Next button when finished.";
                            // The refund total box keeps whatever was entered on an earlier visit.
                            break;

                        case DebitRefNo.Transfer:
                            Page2Transfer.Hide();
                            Page3Transfer.Show();
                            // The transfer total is shown next to the destination list so it can
                            // be compared with each Outstanding balance.
                            TransferToEnrolOutTotal.Text = $"{_transferOutTotalSum:c}";
                            EnabledButtons = WizardButtons.Back;
                            StepTitle = "Select Enrolment To Credit";
                            StepText = "Please select the enrolment you wish to transfer funds into from the list below, " +
                                       "then click Next to proceed.";
                            // Re-checks the current selection against the new transfer total.
                            // Otherwise the state of Next from an earlier visit with a different
                            // total could remain.
                            CheckTransferEnrolmentSelection();
                            break;
                    }
                    // For a refund reached through the nested call, this is where the page number
                    // becomes 3.
                    _currentPage = 3;
                    break;

                // From page 3, a refund moves to its confirm view and a transfer moves to fee
                // allocation.
                case 3:
                    switch (_debitType)
                    {
                        case DebitRefNo.RefundToAgent:
                        case DebitRefNo.RefundToStudent:
                            // The confirm step reuses the entry grid. It locks the grid, marks the
                            // chosen rows blue and shows the total in the large panel, instead of
                            // using a separate page.
                            RefundTotal2.Text = RefundTotal.Text;
                            // The large panel replaces the small totals panel in the same place,
                            // below the grid.
                            RefundBigTotalPanel.Show();
                            RefundSmallTotalPanel.Hide();
                            // Both editable columns are locked so the figures on the confirm view
                            // cannot change.
                            RefundFullColumn.ReadOnly = true;
                            RefundAmountColumn.ReadOnly = true;
                            // Rows with a positive amount are coloured. OnPrevPage case 4 calls
                            // ColorRefundReset to undo this.
                            ColorRefundBlue();
                            // Clears the selection so that no cell looks picked on the confirm
                            // view.
                            RefundData.ClearSelection();
                            // Next is dropped here, so a refund never reaches the case 4 branch of
                            // this method.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                            StepTitle = "Confirm Refund Details";
                            StepText = "Please confirm the transaction details below. Press Back to correct any errors, " +
                                       "or press Finish to apply the debits and exit this wizard.";
                            break;

                        case DebitRefNo.Transfer:
                            // Must run before ShowTransferPage4, which sums the grid that this
                            // method binds.
                            PrepareTransferInFees();
                            // The enrolment list is hidden before the allocation panel is shown.
                            Page3Transfer.Hide();
                            // This is only a starting value. The recalculation inside
                            // ShowTransferPage4 replaces it and adds Next when the difference is
                            // zero.
                            EnabledButtons = WizardButtons.Back;
                            ShowTransferPage4();
                            // Runs after the grid is bound and filled, so the Full boxes match
                            // amounts that were kept from an earlier visit to the same enrolment.
                            ResetInvoicePageCheckBoxes();
                            break;
                    }
                    // Set for both options. For a refund, 4 means the confirm view that OnPrevPage
                    // case 4 unlocks.
                    _currentPage = 4;
                    break;

                // Only a transfer can reach this case, because the refund confirm view leaves only
                // Back and Finish enabled.
                case 4:
                    switch (_debitType)
                    {
                        case DebitRefNo.Transfer:
                            Page4Transfer.Hide();
                            // Fills the labels and filters before the panel becomes visible.
                            PrepareTransferPage5();
                            Page5Transfer.Show();
                            // Finish hands control to OnFinished, which writes the records.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                            StepTitle = "Confirm Transfer Details";
                            StepText = "Please confirm the transaction details below. Press Back to correct any errors, " +
                                       "or press Finish to apply the debits and exit this wizard.";
                            break;
                    }
                    // Page 5 is the last transfer step, and only Back or Finish follow it.
                    _currentPage = 5;
                    break;
            }
        }

        /// <summary>
        /// Steps back one page and undoes the filters and locks that OnNextPage applied when moving
        /// forward from it.
        /// </summary>
        protected override void OnPrevPage()
        {
            // The base hook runs before any panel changes, as it does in OnNextPage.
            base.OnPrevPage();
            switch (_currentPage)
            {
                // Going back from either page 2 panel returns to the option links.
                case 2:
                    switch (_debitType)
                    {
                        case DebitRefNo.RefundToAgent:
                        case DebitRefNo.RefundToStudent:
                            Page2Refund.Hide();
                            break;

                        case DebitRefNo.Transfer:
                            Page2Transfer.Hide();
                            break;
                    }
                    // Amounts entered so far stay in WIZARD_AMOUNT. Only a change of option in
                    // Page1Link_LinkClicked clears them.
                    Page1.Show();
                    // Set before the filter is cleared, so a grid event raised by the rebinding
                    // sees page 1.
                    _currentPage = 1;
                    // Clears the refund filter so that a later Transfer choice sees every loaded
                    // row.
                    pLISTINVOICEDETAILSBYENROLBindingSource.Filter = null;
                    // As on first display, only a link can move forward from page 1.
                    EnabledButtons = WizardButtons.None;
                    StepTitle = "Welcome to the Debit Wizard";
                    StepText = "To begin, please select a debit type from the list below.";
                    break;

                // Back from the refund amount page or from the enrolment list.
                case 3:
                    switch (_debitType)
                    {
                        case DebitRefNo.RefundToAgent:
                        case DebitRefNo.RefundToStudent:
                            Page3Refund.Hide();
                            Page2Refund.Show();
                            // The notice page can be left forward without input.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                            StepTitle = "Refund Notice";
                            StepText = "Please read the following notice, then click Next to proceed.";
                            // Set before the recursive call so that the nested OnPrevPage runs
                            // case 2. For example, with the setting on, one Back click goes 3 to 2
                            // to 1.
                            _currentPage = 2;
                            // This mirrors the skipped notice page going forward. Back from the
                            // amounts returns straight to page 1 when the notice was never shown.
                            if (Globals.Configuration.AllowInsuranceAgentRefund)
                                OnPrevPage();
                            // Without the setting, the user stays on the notice page.
                            break;

                        case DebitRefNo.Transfer:
                            Page3Transfer.Hide();
                            Page2Transfer.Show();
                            // Amounts from page 2 are still present and had a positive total to
                            // get here, so Next is restored without recalculating.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                            StepTitle = "Select Fees To Transfer Out";
                            StepText = "Enter the debit amount in the Amount column. To debit a fee in full, tick the Full " +
                                       "box instead. Press the Next button when finished.";
                            // The enrolment selection stays as it was, and
                            // CheckTransferEnrolmentSelection checks it again on the next forward
                            // step.
                            _currentPage = 2;
                            break;
                    }
                    break;

                // For a refund this leaves the confirm view, and for a transfer it leaves fee
                // allocation.
                case 4:
                    switch (_debitType)
                    {
                        case DebitRefNo.RefundToAgent:
                        case DebitRefNo.RefundToStudent:
                            // These lines reverse the confirm view set up in OnNextPage case 3, in
                            // the same order.
                            RefundBigTotalPanel.Hide();
                            RefundSmallTotalPanel.Show();
                            RefundFullColumn.ReadOnly = false;
                            RefundAmountColumn.ReadOnly = false;
                            // Restores the grid's default colour on every row, including rows not
                            // coloured blue.
                            ColorRefundReset();
                            // The amounts were already positive to reach the confirm view, so Next
                            // is enabled directly.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                            StepTitle = "Enter Refund Amounts";
                            StepText = "Enter the refund amount in the Amount column. To refund a fee in full, tick the Full " +
                                       "box instead. Press the Next button when finished.";
                            break;

                        case DebitRefNo.Transfer:
                            Page4Transfer.Hide();
                            Page3Transfer.Show();
                            // The selection and transfer total have not changed since they passed
                            // CheckTransferEnrolmentSelection going forward, so Next is restored
                            // as is.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                            StepTitle = "Select Enrolment To Credit";
                            StepText = "Please select the enrolment you wish to transfer funds into from the list below, " +
                                       "then click Next to proceed.";
                            break;
                    }
                    // Set after either branch, so the next forward step runs case 3 again and
                    // reloads the fees only if the selection changed.
                    _currentPage = 3;
                    break;

                // Only a transfer reaches page 5.
                case 5:
                    switch (_debitType)
                    {
                        case DebitRefNo.Transfer:
                            Page5Transfer.Hide();
                            // ShowTransferPage4 recalculates and then replaces these buttons.
                            EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                            // Both grids were narrowed to chosen rows for the confirm page. The
                            // filters are lifted so every fee can be edited again.
                            pLISTINVOICEDETAILSBYENROLBindingSource.Filter = null;
                            // This is the destination source that PrepareTransferPage5 filtered.
                            // Without clearing it, unallocated fees would stay hidden on the
                            // allocation grid.
                            _transferToDataBindingSource.Filter = null;
                            // Recomputes the totals on the unfiltered grid. If the amounts match,
                            // all fees are auto-selected and locked again.
                            ShowTransferPage4();
                            // Sets each Full box again from the kept amounts after the grid shows
                            // every row.
                            ResetInvoicePageCheckBoxes();
                            break;
                    }
                    // Returns to the allocation step with the same destination table and its
                    // amounts.
                    _currentPage = 4;
                    break;
            }
        }

        /// <summary>
        /// Writes the debit to the database. There is one debit header per run, plus one item per
        /// row with a non-zero amount. A transfer also writes one credit per destination fee
        /// chosen.
        /// </summary>
        protected override void OnFinished()
        {
            // The base hook runs before any database write.
            base.OnFinished();
            // A single adapter with no timeout is used for every insert in this method.
            QueriesTableAdapter queriesTableAdapter = new QueriesTableAdapter().NoTimeout();
            // The current user number is recorded on the header and on each credit.
            var loggedInUser = Globals.CurrentUser.UserNo;

            // Only the option in use writes. Rows left in WIZARD_AMOUNT from another option were
            // cleared when the option changed.
            switch (_debitType)
            {
                case DebitRefNo.RefundToStudent:
                case DebitRefNo.RefundToAgent:
                    // The tax on each item is the row's remaining credited tax, scaled by the
                    // fraction being refunded. For example, 40.00 of 100.00 refundable with 10.00
                    // tax remaining gives 4.00. A full refund takes the remaining tax exactly, so
                    // partial refunds cannot leave a rounding remainder.
                    var debitDataRows = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Where(detail => detail.WIZARD_AMOUNT > 0)
                                                               .Select(detail => new { detail, creditedAmount = detail.REFUNDABLE_AMOUNT })
                                                               .Select(a => new { a, taxCreditedAmount = a.detail.REFUNDABLE_TAX_AMOUNT - a.detail.TAX_DEBIT_AMOUNT })
                                                               .Select(a => new
                                                               {
                                                                   a.a.detail.INVOICE_DETAIL_NO,
                                                                   a.a.detail.WIZARD_AMOUNT,
                                                                   TAX_AMOUNT = a.a.detail.WIZARD_AMOUNT == a.a.creditedAmount ? a.taxCreditedAmount : (a.taxCreditedAmount * a.a.detail.WIZARD_AMOUNT / a.a.creditedAmount).CurrencyRound()
                                                               });
                    // First() requires at least one row with an amount. Next on the entry page is
                    // only enabled when the total is above zero, so a row always exists by this
                    // point. The first row's invoice detail is the one passed to the debit header.
                    var debitId = queriesTableAdapter.P_INSERT_DEBIT(loggedInUser, 0, debitDataRows.First().INVOICE_DETAIL_NO, (int)_debitType, null, DateTime.Today);

                    // debitDataRows is a deferred query, so this loop evaluates it again. It
                    // yields the same rows in table order as the First() used for the header.
                    foreach (var debit in debitDataRows)
                    {
                        // Each item links to the one header. Its tax is the scaled or full value
                        // worked out in the query.
                        queriesTableAdapter.P_INSERT_DEBIT_ITEM(debitId, debit.WIZARD_AMOUNT, debit.TAX_AMOUNT,
                                                                debit.INVOICE_DETAIL_NO);
                    }
                    // A refund writes no credits and does no drawdown check.
                    break;

                // The transfer header passes 2 where the refund header passes 0, and it also
                // passes the destination enrolment.
                case DebitRefNo.Transfer:
                    // For transfers, the out side scales XFERABLE_TAX_AMOUNT by the share of
                    // XFERABLE_AMOUNT being moved. A full transfer of a row takes the whole
                    // transferable tax.
                    var sourceDebitDataRows = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Where(detail => detail.WIZARD_AMOUNT > 0)
                                                                     .Select(detail => new { detail, creditedAmount = detail.XFERABLE_AMOUNT })
                                                                     .Select(a => new { a, taxCreditedAmount = a.detail.XFERABLE_TAX_AMOUNT })
                                                                     .Select(a => new
                                                                     {
                                                                         a.a.detail.INVOICE_DETAIL_NO,
                                                                         a.a.detail.WIZARD_AMOUNT,
                                                                         TAX_AMOUNT = a.a.detail.WIZARD_AMOUNT == a.a.creditedAmount ? a.taxCreditedAmount : (a.taxCreditedAmount * a.a.detail.WIZARD_AMOUNT / a.a.creditedAmount).CurrencyRound()
                                                                     });
                    // The in side takes its tax from the destination fee's own balances. For
                    // example, 10.00 paid into a 30.00 balance carrying 3.00 tax gives 1.00, and
                    // any midpoint is rounded away from zero.
                    var creditDataRows =
                        _transferToDataTable.Where(detail => detail.WIZARD_AMOUNT > 0)
                                            .Select(detail => new
                                            {
                                                detail.INVOICE_DETAIL_NO,
                                                detail.WIZARD_AMOUNT,
                                                TAX_AMOUNT = detail.WIZARD_AMOUNT == detail.BALANCE ? detail.TAX_BALANCE : (detail.TAX_BALANCE * detail.WIZARD_AMOUNT / detail.BALANCE).CurrencyRound(MidpointRounding.AwayFromZero)
                                            });

                    // The destination enrolment number is passed here. It is set by
                    // PrepareTransferInFees before the user can reach this point.
                    var creditTransferOutId = queriesTableAdapter.P_INSERT_DEBIT(loggedInUser, 2, sourceDebitDataRows.First().INVOICE_DETAIL_NO, (int)_debitType, _transferInEnrolNo, DateTime.Today);

                    // For example, 30.00 of 90.00 transferable with 9.00 transferable tax gives an
                    // item tax of 3.00. The out side uses CurrencyRound with no midpoint argument,
                    // while the in side passes AwayFromZero.
                    foreach (var debit in sourceDebitDataRows)
                    {
                        // One item is written per source row with an amount. The header uses the
                        // first row's detail number, the same way the refund path does.
                        queriesTableAdapter.P_INSERT_DEBIT_ITEM(creditTransferOutId, debit.WIZARD_AMOUNT, debit.TAX_AMOUNT, debit.INVOICE_DETAIL_NO);
                    }

                    // Each credit is linked to the debit header just created, so the header must
                    // be inserted before the credits.
                    foreach (var credit in creditDataRows)
                    {
                        // For example, 120.00 allocated as 100.00 and 20.00 across two destination
                        // fees writes two credits, each carrying creditTransferOutId.
                        queriesTableAdapter.P_INSERT_CREDIT(credit.INVOICE_DETAIL_NO, credit.WIZARD_AMOUNT, loggedInUser, 6, creditTransferOutId, credit.TAX_AMOUNT, DateTime.Today);
                    }

                    // The drawdown check runs after the records are written. It only warns and
                    // never blocks the transfer.
                    var sourceHasDrawdowns = queriesTableAdapter.P_GET_EFFECTIVE_DD_RULES_ENROL(_enrolNo) != null;
                    // Page 4 could only be reached after PrepareTransferInFees set
                    // _transferInEnrolNo, so .Value is not null here.
                    var destinationHasDrawdowns = queriesTableAdapter.P_GET_EFFECTIVE_DD_RULES_ENROL(_transferInEnrolNo.Value) != null;

                    // A non-null result from either lookup is read as that enrolment using
                    // drawdowns.
                    if (sourceHasDrawdowns || destinationHasDrawdowns)
                    {
                        string message;
                        // The three messages cover both sides, the destination only, and the
                        // source only, in that order.
                        if (destinationHasDrawdowns && sourceHasDrawdowns)
                            message = "Both the source and destination enrolments are using drawdowns.";
                        else
                            if (destinationHasDrawdowns)
                                message = "The destination enrolment is using drawdowns.";
                            else
                                message = "The source enrolment is using drawdowns.";
                        // The reminder is added to whichever message was picked.
                        message += " Be sure the correct amounts are present in the trust account after transfer.";

                        // The box is modal and owned by the wizard, and it appears after all
                        // records are written.
                        MessageBox.Show(this, message, "Drawdowns", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // No value is returned. Success is shown only by the wizard closing through
                    // the base class.
                    break;
            }
        }

        /// <summary>
        /// Binds the destination fee grid to the selected enrolment, listing only fees with a
        /// balance above zero. The data is reloaded only when the selection changes, so amounts
        /// entered before going Back are kept for the same enrolment.
        /// </summary>
        private void PrepareTransferInFees()
        {
            // Next on page 3 is only enabled when a row is selected, so SelectedRows[0] exists
            // here.
            var enrolment = ((LanguageEnrolDetail.P_LIST_TRANSFER_TO_ENROLSRow)((DataRowView)TransferToEnrolData.SelectedRows[0].DataBoundItem).Row);

            // For example, choosing A, going Back and choosing B loads B. Choosing A again then
            // reloads A from the database with no amounts.
            if (_transferInEnrolNo == null || _transferInEnrolNo.Value != enrolment.ENROL_NO)
            {
                // Both fields are set together, before the data, so the confirm labels always name
                // the loaded enrolment.
                _transferInEnrolNo = enrolment.ENROL_NO;
                _transferInCourseName = enrolment.COURSE_NAME;

                // A fresh query for the chosen enrolment. Fees with no balance cannot take a
                // credit and are dropped.
                var invoiceDetailsDataRows = new P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter().NoTimeout().GetData(enrolment.ENROL_NO).Where(detail => detail.BALANCE > 0);
                // A separate table is used for this, because the out side already uses
                // WIZARD_AMOUNT in the shared dataset.
                _transferToDataTable = new LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable();
                // OverwriteChanges loads each row as unchanged into the new table.
                invoiceDetailsDataRows.CopyToDataTable(_transferToDataTable, LoadOption.OverwriteChanges);
                // An empty DataMember binds the table itself. It is created after the rows are
                // copied in, so it opens on the full list.
                _transferToDataBindingSource = new UIThreadSafeBindingSource(_transferToDataTable, "");
                // The first call replaces the shared source binding that InitializeComponent gave
                // this grid, and later calls drop the previous destination source.
                InvoicePageData.DataSource = _transferToDataBindingSource;
            }
        }

        /// <summary>
        /// Fills the transfer confirm page. It narrows both sides to rows that carry an amount and
        /// binds the final "in" grid to the destination fees.
        /// </summary>
        private void PrepareTransferPage5()
        {
            // The source details are fixed at construction.
            FinalFromLabel.Text = $"Transfer From: {_enrolNo} - {_courseName}";
            // Uses the enrolment whose fees were loaded in PrepareTransferInFees, not the current
            // list selection.
            FinalToLabel.Text = $"Transfer To: {_transferInEnrolNo.Value} - {_transferInCourseName}";
            // The total matches both the sum of the out grid and the allocated amount, because
            // page 4 needed a zero difference.
            FinalTotalLabel.Text = $"Transfer Amount: {_transferOutTotalSum:c}";

            // Both confirm grids show only rows that carry an amount. OnPrevPage from page 5
            // removes these filters.
            _transferToDataBindingSource.Filter = "WIZARD_AMOUNT > 0";
            // InitializeComponent bound this grid to the source rows, and only this assignment
            // points it at the destination fees.
            FinalInData.DataSource = _transferToDataBindingSource;
            // FinalOutData shows this filter. The hidden grids on the same source are narrowed too
            // until the filter is cleared.
            pLISTINVOICEDETAILSBYENROLBindingSource.Filter = "WIZARD_AMOUNT > 0";

            // Both grids use full-row selection, so clearing it leaves no highlighted row on the
            // confirm page.
            FinalOutData.ClearSelection();
            FinalInData.ClearSelection();
        }

        /// <summary>
        /// Marks the rows being refunded on the confirm view by row style, so the Credited and
        /// Amount cells are both coloured.
        /// </summary>
        private void ColorRefundBlue()
        {
            foreach (DataGridViewRow row in RefundData.Rows)
            {
                // Colours only the rows that will be debited. A null or zero amount converts to 0
                // and keeps the default colour.
                if (Convert.ToDecimal(row.Cells[nameof(RefundAmountColumn)].Value) > 0)
                    row.DefaultCellStyle.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Undoes ColorRefundBlue by copying the grid's default fore colour back onto every row.
        /// </summary>
        private void ColorRefundReset()
        {
            foreach (DataGridViewRow row in RefundData.Rows)
            {
                // The colour is read from the grid each time, so it follows any change made to the
                // grid default.
                row.DefaultCellStyle.ForeColor = RefundData.DefaultCellStyle.ForeColor;
            }
        }

        /// <summary>
        /// A checkbox change stays pending until the cell loses focus. Committing it at once raises
        /// CellValueChanged right away, so the Amount and totals follow the tick straight after the
        /// click.
        /// </summary>
        private void RefundData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only the Full column is committed early. Amount edits commit when the cell is left,
            // and CellEndEdit handles them.
            if (RefundData.IsCurrentCellDirty && RefundData.CurrentCell.OwningColumn.Name == nameof(RefundFullColumn))
                RefundData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Keeps Amount in step with the Full box. 1 copies the whole refundable amount, 0 clears
        /// it, and 2 is only accepted when CellEndEdit set it for a partial amount.
        /// </summary>
        private void RefundData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means a header cell, which has no bound row.
            if (e.RowIndex == -1)
                return;

            // The typed row gives REFUNDABLE_AMOUNT, which is not shown as a bound column.
            var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)RefundData.Rows[e.RowIndex].DataBoundItem).Row;

            // The refundable amount is the full value that a ticked box copies into Amount.
            var refundAmount = dataRow.REFUNDABLE_AMOUNT;
            int fullCheckBoxValue;

            // Amount changes, including those this handler writes, match no case and return
            // without any further effect.
            switch (RefundData.Columns[e.ColumnIndex].Name)
            {
                case nameof(RefundFullColumn):
                    // Convert.ToInt32 turns the string values "0", "1" and "2" into numbers, and
                    // an unset cell's null becomes 0.
                    fullCheckBoxValue = Convert.ToInt32(RefundData[e.ColumnIndex, e.RowIndex].Value);

                    // A user click on a three-state box can cycle to indeterminate. That click
                    // state is turned back into unticked. The flag lets the state through once
                    // when code sets 2 for a partial amount.
                    if (fullCheckBoxValue == 2)
                    {
                        if (_refundManuallySetToIndeterminate)
                        {
                            // The one code-set indeterminate value is accepted and the flag
                            // cleared. Amount keeps the partial figure typed by the user.
                            _refundManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            // Writing 0 raises this handler again, and the 0 branch then clears
                            // Amount and recalculates. Turning off ThreeState stops later clicks
                            // on this cell from cycling to indeterminate.
                            RefundData[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell)RefundData.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        if (fullCheckBoxValue == 1)
                        {
                            // For example, ticking Full on a row with 120.00 refundable sets
                            // Amount to 120.00.
                            RefundData[nameof(RefundAmountColumn), e.RowIndex].Value = refundAmount;
                        }
                        else
                        {
                            // Unticking always clears Amount, even if a partial amount had been
                            // typed before.
                            RefundData[nameof(RefundAmountColumn), e.RowIndex].Value = 0;
                        }
                        // Recalculates after either change to Amount, so the total and the Next
                        // button follow every tick.
                        RecalculateRefundTotal();
                    }
                    break;
            }
        }

        /// <summary>
        /// The Credited column has no data binding, so its text is built from the row on each
        /// paint.
        /// </summary>
        private void RefundData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (RefundData.Columns[e.ColumnIndex].Name)
            {
                case nameof(RefundCreditedColumn):
                    var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)RefundData.Rows[e.RowIndex].DataBoundItem).Row;

                    // Shows the refundable amount, which is the same value used as the Full amount
                    // and the cap.
                    e.Value = $"{dataRow.REFUNDABLE_AMOUNT:c}";
                    e.FormattingApplied = true;
                    break;

                // Apply a currency formatting to our Amount column. 
                // Our culture will place in the correct $ symbol etc.
                case nameof(RefundAmountColumn):

                    // A null value is left to the column's default formatting.
                    if (e.Value == null)
                        return;

                    // Convert.ToDecimal takes the bound decimal or a parsed value before the
                    // currency format is applied.
                    e.Value = $"{Convert.ToDecimal(e.Value):c}"; // Formats the value as currency
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Validates a typed amount and sets Full to match it: the whole amount ticks it, zero
        /// clears it, and anything in between shows indeterminate.
        /// </summary>
        private void RefundData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Ignore the input if it's the same as before. 
            // This prevents ticking the box if manually typing the complete amount in the textbox.
            if (RefundData[e.ColumnIndex, e.RowIndex].Value != null && RefundData[e.ColumnIndex, e.RowIndex].Value == _refundDataOldValue)
                return;

            // The typed row is needed for REFUNDABLE_AMOUNT, which is both the cap and the Full
            // value.
            var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)RefundData.Rows[e.RowIndex].DataBoundItem).Row;

            // This is the limit that every typed amount is checked against.
            var refundAmount = dataRow.REFUNDABLE_AMOUNT;
            decimal numericAmount;

            switch (RefundData.Columns[e.ColumnIndex].Name)
            {
                case nameof(RefundAmountColumn):

                    // TryParse uses the current culture. A non-null value that fails to parse
                    // changes neither Full nor Amount, and only the total is recalculated.
                    if (RefundData[e.ColumnIndex, e.RowIndex].Value != null && decimal.TryParse(RefundData[e.ColumnIndex, e.RowIndex].Value.ToString(), out numericAmount))
                    {
                        // An amount above the refundable limit is capped. For example, 150.00
                        // typed against 120.00 refundable becomes 120.00 and ticks Full.
                        if (numericAmount > refundAmount)
                        {
                            numericAmount = refundAmount;
                            // The capped value is written back, so the grid shows the limit
                            // instead of the typed figure.
                            RefundData[e.ColumnIndex, e.RowIndex].Value = numericAmount;
                        }

                        if (numericAmount == refundAmount)
                        {
                            // Setting Full raises CellValueChanged, which writes the same
                            // refundable amount into Amount again.
                            RefundData[nameof(RefundFullColumn), e.RowIndex].Value = 1;
                        }
                        else if (numericAmount == 0)
                        {
                            // Through CellValueChanged, a 0 in Full clears Amount, which is
                            // already 0.
                            RefundData[nameof(RefundFullColumn), e.RowIndex].Value = 0;
                        }
                        else
                        {
                            // The flag must be set before the value, because assigning 2 raises
                            // CellValueChanged at once, and that handler reads and resets the
                            // flag.
                            _refundManuallySetToIndeterminate = true;
                            RefundData[nameof(RefundFullColumn), e.RowIndex].Value = 2;
                        }
                    }
                    else if (RefundData[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        // For example, clearing the cell sets Full to 0, and CellValueChanged then
                        // stores 0 in Amount instead of null.
                        RefundData[nameof(RefundFullColumn), e.RowIndex].Value = 0;
                    }


                    // Runs for every outcome of the Amount case, including an unparsed value.
                    RecalculateRefundTotal();
                    break;
            }
        }

        private void RefundData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The raw cell value is stored before editing, for the comparison in
            // RefundData_CellEndEdit.
            _refundDataOldValue = RefundData[e.ColumnIndex, e.RowIndex].Value;
        }

        private void RecalculateRefundTotal()
        {
            // SumColumn writes the column total straight into the field that gates Next and feeds
            // the confirm panel.
            RefundData.SumColumn(RefundAmountColumn.Name, out _refundTotalSum);
            // RefundTotal2 copies this text when the confirm view opens, so the two boxes match.
            RefundTotal.Text = $"{_refundTotalSum:c}";
            // Next needs a positive total. This is the rule that makes the First() call in
            // OnFinished find a row.
            EnabledButtons = WizardButtons.Back | (_refundTotalSum > 0 ? WizardButtons.Next : WizardButtons.None);
        }

        /// <summary>
        /// The sum covers every row in the grid, whether or not an amount has been entered in it.
        /// </summary>
        private void CalculateTransferOutCreditedSum()
        {
            // Called only on the way from page 1, when the shared source has no filter, so every
            // loaded row is counted.
            var sum = TransferOutData.Rows.Cast<DataGridViewRow>().Select(row => (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row).Sum(dataRow => dataRow.XFERABLE_AMOUNT);
            // The credited total is shown beside the running transfer total below the grid.
            TransferOutCreditedTotal.Text = $"{sum:c}";
        }

        private void TransferOutData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Same early commit as the refund grid, so a Full tick takes effect at once.
            if (TransferOutData.IsCurrentCellDirty && TransferOutData.CurrentCell.OwningColumn.Name == nameof(TransferOutFullColumn))
                TransferOutData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Same Full/Amount handling as the refund grid, with XFERABLE_AMOUNT as the upper limit.
        /// </summary>
        private void TransferOutData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have no bound row, so they are skipped.
            if (e.RowIndex == -1)
                return;

            // The typed row gives XFERABLE_AMOUNT, the limit for this grid.
            var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)TransferOutData.Rows[e.RowIndex].DataBoundItem).Row;

            // For example, ticking Full on a row with 80.00 transferable sets Amount to 80.00.
            var invoiceBalance = dataRow.XFERABLE_AMOUNT;
            int fullCheckBoxValue;

            switch (TransferOutData.Columns[e.ColumnIndex].Name)
            {
                case nameof(TransferOutFullColumn):
                    // Values convert the same way as on the refund grid.
                    fullCheckBoxValue = Convert.ToInt32(TransferOutData[e.ColumnIndex, e.RowIndex].Value);

                    if (fullCheckBoxValue == 2)
                    {
                        if (_transferOutManuallySetToIndeterminate)
                        {
                            // The partial amount typed by the user stays in Amount.
                            _transferOutManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            // Writing 0 raises this handler again, and its 0 branch clears Amount
                            // and recalculates.
                            TransferOutData[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell)TransferOutData.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        if (fullCheckBoxValue == 1)
                        {
                            TransferOutData[nameof(TransferOutAmountColumn), e.RowIndex].Value = invoiceBalance;
                        }
                        else
                        {
                            TransferOutData[nameof(TransferOutAmountColumn), e.RowIndex].Value = 0;
                        }
                        // Keeps the transfer total and the Next button in step with each tick.
                        RecalculateTransferOutTotal();
                    }
                    break;
            }
        }

        /// <summary>
        /// Same formatting as the refund grid, except that a cell in edit mode keeps its raw value.
        /// </summary>
        private void TransferOutData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Don't apply formatting when in edit mode
            if (TransferOutData[e.ColumnIndex, e.RowIndex].IsInEditMode)
                return;

            // Each case formats one column, and all other columns keep their default text.
            switch (TransferOutData.Columns[e.ColumnIndex].Name)
            {
                case nameof(TransferOutCreditedColumn):
                    var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)TransferOutData.Rows[e.RowIndex].DataBoundItem).Row;

                    // Shows the transferable amount, which is the cap and the Full value for the
                    // row.
                    e.Value = $"{dataRow.XFERABLE_AMOUNT:c}";
                    e.FormattingApplied = true;
                    break;

                // Apply a currency formatting to our Amount column. 
                // Our culture will place in the correct $ symbol etc.
                case nameof(TransferOutAmountColumn):

                    // A null amount keeps default formatting.
                    if (e.Value == null)
                        return;

                    e.Value = $"{Convert.ToDecimal(e.Value):c}"; // Formats the value as currency
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Same validation as RefundData_CellEndEdit, capping against XFERABLE_AMOUNT.
        /// </summary>
        private void TransferOutData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Ignore the input if it's the same as before. 
            // This prevents ticking the box if manually typing the complete amount in the textbox.
            if (TransferOutData[e.ColumnIndex, e.RowIndex].Value != null && TransferOutData[e.ColumnIndex, e.RowIndex].Value == _transferOutDataOldValue)
                return;

            // The typed row provides XFERABLE_AMOUNT for the cap.
            var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)TransferOutData.Rows[e.RowIndex].DataBoundItem).Row;

            // Despite its name, this holds the transferable amount, not a credited figure.
            var invoiceCredited = dataRow.XFERABLE_AMOUNT;
            decimal numericAmount;

            switch (TransferOutData.Columns[e.ColumnIndex].Name)
            {
                case nameof(TransferOutAmountColumn):

                    // A value that fails to parse leaves Full and Amount unchanged, but the total
                    // is still recalculated.
                    if (TransferOutData[e.ColumnIndex, e.RowIndex].Value != null && decimal.TryParse(TransferOutData[e.ColumnIndex, e.RowIndex].Value.ToString(), out numericAmount))
                    {
                        // Override debit amount wth the due amount if the amount exceeds it
                        if (numericAmount > invoiceCredited)
                        {
                            // For example, 200.00 typed against 150.00 transferable becomes 150.00
                            // and ticks Full.
                            numericAmount = invoiceCredited;
                            TransferOutData[e.ColumnIndex, e.RowIndex].Value = numericAmount;
                        }

                        if (numericAmount == invoiceCredited)
                        {
                            TransferOutData[nameof(TransferOutFullColumn), e.RowIndex].Value = 1;
                        }
                        else if (numericAmount == 0)
                        {
                            TransferOutData[nameof(TransferOutFullColumn), e.RowIndex].Value = 0;
                        }
                        else
                        {
                            // The flag is set before the value, because the assignment raises
                            // CellValueChanged at once.
                            _transferOutManuallySetToIndeterminate = true;
                            TransferOutData[nameof(TransferOutFullColumn), e.RowIndex].Value = 2;
                        }
                    }
                    else if (TransferOutData[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        // A cleared cell becomes 0 through the Full box's 0 branch.
                        TransferOutData[nameof(TransferOutFullColumn), e.RowIndex].Value = 0;
                    }

                    // Runs after every Amount edit, so Next reflects the new total.
                    RecalculateTransferOutTotal();
                    break;
            }
        }

        private void TransferOutData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Captured before editing, for the comparison in TransferOutData_CellEndEdit.
            _transferOutDataOldValue = TransferOutData[e.ColumnIndex, e.RowIndex].Value;
        }

        private void RecalculateTransferOutTotal()
        {
            // The sum covers the rows the grid currently shows through the shared source.
            TransferOutData.SumColumn(TransferOutAmountColumn.Name, out _transferOutTotalSum);
            // Only this box shows the total on page 2, and page 3 copies the field into its own
            // box.
            TransferOutTotal.Text = $"{_transferOutTotalSum:c}";
            // A positive transfer total is required to leave page 2, and that gives OnFinished its
            // first source row.
            EnabledButtons = WizardButtons.Back | (_transferOutTotalSum > 0 ? WizardButtons.Next : WizardButtons.None);
        }

        private void TransferToEnrolData_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes while the list is bound or hidden are ignored. Only page 3 uses
            // the selection to drive Next.
            if (_currentPage != 3)
                return;

            // Runs the same check used when page 3 is entered.
            CheckTransferEnrolmentSelection();
        }

        /// <summary>
        /// Next stays off when no enrolment is selected, or when the transfer exceeds the selected
        /// enrolment's outstanding balance. For example, moving 600.00 into an enrolment owing
        /// 500.00 is blocked.
        /// </summary>
        private void CheckTransferEnrolmentSelection()
        {
            // Any earlier error icon is cleared first, so it disappears once a valid enrolment is
            // selected.
            errorProvider.SetError(TransferOutTotalLabel, "");

            // No selected row leaves only Back enabled.
            if (TransferToEnrolData.SelectedRows.Count == 0)
            {
                EnabledButtons = WizardButtons.Back;
            }
            else
            {
                // The destination row supplies the enrolment's total outstanding BALANCE.
                var dataRow = (LanguageEnrolDetail.P_LIST_TRANSFER_TO_ENROLSRow)((DataRowView)TransferToEnrolData.SelectedRows[0].DataBoundItem).Row;

                // An equal amount is allowed. For example, 500.00 out into an enrolment owing
                // 500.00 passes.
                if (dataRow.BALANCE < _transferOutTotalSum)
                {
                    // The icon sits to the left of the label, as set in InitializeComponent.
                    errorProvider.SetError(TransferOutTotalLabel, @"The transfer out total exceeds the balance due on the selected enrolment");
                    EnabledButtons = WizardButtons.Back;
                }
                else
                {
                    // PrepareTransferInFees relies on this, because Next is the only way to reach
                    // it with a row selected.
                    EnabledButtons = WizardButtons.Back | WizardButtons.Next;
                }
            }
        }

        /// <summary>
        /// Sets each Full box from the amount already in its row. It sets values but does not
        /// recalculate totals.
        /// </summary>
        private void ResetInvoicePageCheckBoxes()
        {
            // Runs over the rows that the destination binding currently shows.
            foreach (DataGridViewRow row in InvoicePageData.Rows)
            {
                // The direct decimal cast relies on BALANCE being non-null for every listed fee.
                var balanceAmount = (decimal)row.Cells[nameof(InvoicePageDueColumn)].Value;

                decimal numericAmount;

                // A null or unparsable amount leaves that row's Full box as it is.
                if (row.Cells[nameof(InvoicePageAmountColumn)].Value != null && decimal.TryParse(row.Cells[nameof(InvoicePageAmountColumn)].Value.ToString(), out numericAmount))
                {
                    // For example, 40.00 kept in a fee due 40.00 ticks Full, while 15.00 kept in
                    // it shows indeterminate.
                    if (numericAmount == balanceAmount)
                    {
                        row.Cells[nameof(InvoicePageFullColumn)].Value = 1;
                    }
                    else if (numericAmount == 0)
                    {
                        row.Cells[nameof(InvoicePageFullColumn)].Value = 0;
                    }
                    else
                    {
                        // Each row sets the flag just before its own value, and CellValueChanged
                        // consumes it at once, so the flag is consumed one row at a time.
                        _invoicePageManuallySetToIndeterminate = true;
                        row.Cells[nameof(InvoicePageFullColumn)].Value = 2;
                    }
                }
            }
        }

        private void InvoicePageData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Same early commit as the other grids, so a tick updates Amount and the totals
            // straight away.
            if (InvoicePageData.IsCurrentCellDirty && InvoicePageData.CurrentCell.OwningColumn.Name == nameof(InvoicePageFullColumn))
                InvoicePageData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The Difference is the transfer amount minus the amount allocated. Next is enabled only
        /// when it is exactly zero. For example, 300.00 out with 250.00 allocated leaves 50.00, and
        /// Next stays disabled.
        /// </summary>
        private void RecalculateInvoicePageTotals()
        {
            // Sums the Due column over the rows the grid shows. ShowTransferPage4 reads the
            // result.
            InvoicePageData.SumColumn(nameof(InvoicePageDueColumn), out _invoicePageOutstandingSum);
            InvoicePageOutstandingTotal.Text = $"{_invoicePageOutstandingSum:c}";

            // The allocated total comes from the destination table's WIZARD_AMOUNT.
            InvoicePageData.SumColumn(nameof(InvoicePageAmountColumn), out _invoicePagePayAmountSum);
            InvoicePageTotal.Text = $"{_invoicePagePayAmountSum:c}";

            // Each row is capped at its due amount, but the total can still exceed the transfer.
            // For example, 300.00 out with 350.00 allocated gives -50.00.
            _invoicePageDifferenceSum = _transferOutTotalSum - _invoicePagePayAmountSum;
            InvoicePageDifference.Text = $"{_invoicePageDifferenceSum:c}";

            // Only an exact zero enables Next, so both over- and under-allocation block it.
            EnabledButtons = WizardButtons.Back | (_invoicePageDifferenceSum == 0 ? WizardButtons.Next : WizardButtons.None);
        }

        /// <summary>
        /// Same Full/Amount handling as the other grids, using the destination fee's BALANCE as the
        /// full value.
        /// </summary>
        private void InvoicePageData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells are skipped.
            if (e.RowIndex == -1)
                return;

            // The Due value is read from the grid cell, not from a typed row.
            var balanceAmount = (decimal)InvoicePageData[nameof(InvoicePageDueColumn), e.RowIndex].Value;
            int fullCheckBoxValue;

            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                case nameof(InvoicePageFullColumn):
                    // Values convert the same way as on the other two grids.
                    fullCheckBoxValue = Convert.ToInt32(InvoicePageData[e.ColumnIndex, e.RowIndex].Value);

                    if (fullCheckBoxValue == 2)
                    {
                        if (_invoicePageManuallySetToIndeterminate)
                        {
                            // A code-set indeterminate value is accepted once and leaves Amount
                            // unchanged.
                            _invoicePageManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            // Writing 0 raises this handler again, and its 0 branch clears Amount
                            // and recalculates the totals.
                            InvoicePageData[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell)InvoicePageData.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        if (fullCheckBoxValue == 1)
                        {
                            // For example, ticking Full on a fee due 75.00 allocates 75.00.
                            InvoicePageData[nameof(InvoicePageAmountColumn), e.RowIndex].Value = balanceAmount;
                        }
                        else
                        {
                            InvoicePageData[nameof(InvoicePageAmountColumn), e.RowIndex].Value = 0;
                        }
                        // Every tick recalculates, so the Difference and Next follow each change.
                        RecalculateInvoicePageTotals();
                    }
                    break;
            }
        }

        /// <summary>
        /// Only Amount is formatted here, because Due already has a currency style set in
        /// InitializeComponent.
        /// </summary>
        private void InvoicePageData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                // Apply a currency formatting to our Amount column. 
                // Our culture will place in the correct $ symbol etc.
                case nameof(InvoicePageAmountColumn):

                    // Null amounts keep default formatting.
                    if (e.Value == null)
                        return;

                    // The bound decimal is converted and then shown in the current culture's
                    // currency format.
                    e.Value = $"{Convert.ToDecimal(e.Value):c}"; // Formats the value as currency
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Same validation as the other grids. The cap is the fee's Due value, and no typed row is
        /// used.
        /// </summary>
        private void InvoicePageData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Ignore the input if it's the same as before. 
            // This prevents ticking the box if manually typing the complete amount in the textbox.
            if (InvoicePageData[e.ColumnIndex, e.RowIndex].Value != null && InvoicePageData[e.ColumnIndex, e.RowIndex].Value == _invoicePageDataOldValue)
                return;

            // The Due column is bound to BALANCE and read as a decimal, so it must never hold null
            // for a listed fee.
            var balanceAmount = (decimal)InvoicePageData[nameof(InvoicePageDueColumn), e.RowIndex].Value;
            // Receives the parsed amount when TryParse succeeds.
            decimal numericAmount;

            // Only Amount edits are handled, and edits to other columns fall through.
            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                case nameof(InvoicePageAmountColumn):

                    if (InvoicePageData[e.ColumnIndex, e.RowIndex].Value != null && decimal.TryParse(InvoicePageData[e.ColumnIndex, e.RowIndex].Value.ToString(), out numericAmount))
                    {
                        // Override debit amount wth the due amount if the amount exceeds it
                        if (numericAmount > balanceAmount)
                        {
                            // For example, 90.00 typed against 60.00 due becomes 60.00 and ticks
                            // Full.
                            numericAmount = balanceAmount;
                            InvoicePageData[e.ColumnIndex, e.RowIndex].Value = numericAmount;
                        }

                        // Setting Full to 1 raises CellValueChanged, which writes the same due
                        // amount again.
                        if (numericAmount == balanceAmount)
                        {
                            InvoicePageData[nameof(InvoicePageFullColumn), e.RowIndex].Value = 1;
                        }
                        else if (numericAmount == 0)
                        {
                            InvoicePageData[nameof(InvoicePageFullColumn), e.RowIndex].Value = 0;
                        }
                        else
                        {
                            // The flag is set before the value, for the same reason as on the
                            // other grids.
                            _invoicePageManuallySetToIndeterminate = true;
                            InvoicePageData[nameof(InvoicePageFullColumn), e.RowIndex].Value = 2;
                        }
                    }
                    else if (InvoicePageData[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        // A cleared cell becomes 0 through the Full box's 0 branch.
                        InvoicePageData[nameof(InvoicePageFullColumn), e.RowIndex].Value = 0;
                    }

                    // Recalculates after every Amount edit, so the Difference stays current.
                    RecalculateInvoicePageTotals();
                    break;
            }
        }

        private void InvoicePageData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Captured before editing, for the comparison in InvoicePageData_CellEndEdit.
            _invoicePageDataOldValue = InvoicePageData[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Setting each box raises CellValueChanged, which fills Amount and recalculates the totals
        /// row by row.
        /// </summary>
        private void SelectAllInvoicePageFees()
        {
            // For example, with three fees the totals are recalculated three times, and only the
            // last one leaves the final Difference.
            foreach (DataGridViewRow row in InvoicePageData.Rows)
                row.Cells[nameof(InvoicePageFullColumn)].Value = 1;
        }

        /// <summary>
        /// The Credited column on the confirm grid is unbound, so its text is built from the source
        /// row here.
        /// </summary>
        private void FinalOutData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (FinalOutData.Columns[e.ColumnIndex].Name)
            {
                case nameof(FinalOutCreditedColumn):
                    // The source row is reached through the shared binding, filtered to rows with
                    // an amount.
                    var dataRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)FinalOutData.Rows[e.RowIndex].DataBoundItem).Row;

                    // Shows the same transferable figure as the Credited column on page 2.
                    e.Value = $"{dataRow.XFERABLE_AMOUNT:c}";
                    e.FormattingApplied = true;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the binding sources and the error provider that were registered with
            // components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form's cleanup always happens.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all seven page panels at the same location in PagePanel, with only Page1 visible
        /// at first. It wires each editable grid's five handlers and binds the source grids to the
        /// shared binding source. It starts the allocation Amount column as ReadOnly and sets
        /// StepTitle and StepText to the enrolment selection text, which the private constructor
        /// then replaces.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(DebitWizard));
            var dataGridViewCellStyle8 = new DataGridViewCellStyle();
            var dataGridViewCellStyle9 = new DataGridViewCellStyle();
            var dataGridViewCellStyle10 = new DataGridViewCellStyle();
            var dataGridViewCellStyle11 = new DataGridViewCellStyle();
            var dataGridViewCellStyle12 = new DataGridViewCellStyle();
            var dataGridViewCellStyle13 = new DataGridViewCellStyle();
            var dataGridViewCellStyle14 = new DataGridViewCellStyle();
            var dataGridViewCellStyle15 = new DataGridViewCellStyle();
            var dataGridViewCellStyle16 = new DataGridViewCellStyle();
            var dataGridViewCellStyle17 = new DataGridViewCellStyle();
            var dataGridViewCellStyle18 = new DataGridViewCellStyle();
            var dataGridViewCellStyle19 = new DataGridViewCellStyle();
            var dataGridViewCellStyle20 = new DataGridViewCellStyle();
            var dataGridViewCellStyle21 = new DataGridViewCellStyle();
            Page1 = new Panel();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            RefundAgentLink = new LinkLabel();
            RefundStudentLink = new LinkLabel();
            TransferLink = new LinkLabel();
            pLISTINVOICEDETAILSBYENROLBindingSource = new UIThreadSafeBindingSource(components);
            languageEnrolDetail = new LanguageEnrolDetail();
            Page3Refund = new Panel();
            RefundSmallTotalPanel = new Panel();
            RefundTotal = new TextBox();
            RefundCreditedTotal = new TextBox();
            label17 = new Label();
            RefundBigTotalPanel = new Panel();
            RefundTotal2 = new TextBox();
            RefundLabel = new Label();
            RefundData = new DataGridView();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            RefundCreditedColumn = new DataGridViewTextBoxColumn();
            RefundFullColumn = new FixedDataGridViewCheckBoxColumn();
            RefundAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            Page3Transfer = new Panel();
            TransferToEnrolData = new DataGridView();
            eNROLNODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            sTARTDATEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            fINISHDATEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            cRTNAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            cOURSENAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bALANCEDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            pLISTTRANSFERTOENROLSBindingSource = new UIThreadSafeBindingSource(components);
            AgentBigTotalPanel = new Panel();
            TransferToEnrolOutTotal = new TextBox();
            TransferOutTotalLabel = new Label();
            Page2Refund = new Panel();
            etchedLine2 = new EtchedLine();
            label23 = new Label();
            label22 = new Label();
            label9 = new Label();
            label8 = new Label();
            Page2Transfer = new Panel();
            TransferOutTotal = new TextBox();
            TransferOutData = new DataGridView();
            dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn14 = new DataGridViewTextBoxColumn();
            TransferOutCreditedColumn = new DataGridViewTextBoxColumn();
            TransferOutFullColumn = new FixedDataGridViewCheckBoxColumn();
            TransferOutAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            TransferOutCreditedTotal = new TextBox();
            label15 = new Label();
            errorProvider = new ErrorProvider(components);
            Page4Transfer = new Panel();
            InvoicePageOutstandingTotal = new TextBox();
            InvoicePageTotal = new TextBox();
            InvoicePagePayment = new TextBox();
            InvoicePageDifference = new TextBox();
            label16 = new Label();
            label10 = new Label();
            label24 = new Label();
            InvoicePageData = new DataGridView();
            dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
            InvoicePageDueColumn = new DataGridViewTextBoxColumn();
            InvoicePageFullColumn = new FixedDataGridViewCheckBoxColumn();
            InvoicePageAmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            Page5Transfer = new Panel();
            FinalTotalLabel = new Label();
            FinalToLabel = new Label();
            FinalFromLabel = new Label();
            FinalOutData = new DataGridView();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            FinalOutCreditedColumn = new DataGridViewTextBoxColumn();
            dataGridViewRestrictedInputTextBoxColumn2 = new DataGridViewRestrictedInputTextBoxColumn();
            label3 = new Label();
            label2 = new Label();
            FinalInData = new DataGridView();
            dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn15 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn17 = new DataGridViewTextBoxColumn();
            dataGridViewRestrictedInputTextBoxColumn1 = new DataGridViewRestrictedInputTextBoxColumn();
            PagePanel.SuspendLayout();
            Page1.SuspendLayout();
            ((ISupportInitialize)pLISTINVOICEDETAILSBYENROLBindingSource).BeginInit();
            ((ISupportInitialize)languageEnrolDetail).BeginInit();
            Page3Refund.SuspendLayout();
            RefundSmallTotalPanel.SuspendLayout();
            RefundBigTotalPanel.SuspendLayout();
            ((ISupportInitialize)RefundData).BeginInit();
            Page3Transfer.SuspendLayout();
            ((ISupportInitialize)TransferToEnrolData).BeginInit();
            ((ISupportInitialize)pLISTTRANSFERTOENROLSBindingSource).BeginInit();
            AgentBigTotalPanel.SuspendLayout();
            Page2Refund.SuspendLayout();
            Page2Transfer.SuspendLayout();
            ((ISupportInitialize)TransferOutData).BeginInit();
            ((ISupportInitialize)errorProvider).BeginInit();
            Page4Transfer.SuspendLayout();
            ((ISupportInitialize)InvoicePageData).BeginInit();
            Page5Transfer.SuspendLayout();
            ((ISupportInitialize)FinalOutData).BeginInit();
            ((ISupportInitialize)FinalInData).BeginInit();
            SuspendLayout();
            // 
            // PagePanel
            // 
            PagePanel.Controls.Add(Page3Refund);
            PagePanel.Controls.Add(Page2Refund);
            PagePanel.Controls.Add(Page2Transfer);
            PagePanel.Controls.Add(Page5Transfer);
            PagePanel.Controls.Add(Page1);
            PagePanel.Controls.Add(Page4Transfer);
            PagePanel.Controls.Add(Page3Transfer);
            // 
            // Page1
            // 
            Page1.Controls.Add(label7);
            Page1.Controls.Add(label6);
            Page1.Controls.Add(label5);
            Page1.Controls.Add(RefundAgentLink);
            Page1.Controls.Add(RefundStudentLink);
            Page1.Controls.Add(TransferLink);
            Page1.Location = new Point(0, 0);
            Page1.Margin = new Padding(4, 4, 4, 4);
            Page1.Name = "Page1";
            Page1.Size = new Size(593, 292);
            Page1.TabIndex = 0;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label7.Location = new Point(215, 178);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(14, 18);
            label7.TabIndex = 2;
            label7.Text = "•";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label6.Location = new Point(215, 137);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(14, 18);
            label6.TabIndex = 2;
            label6.Text = "•";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label5.Location = new Point(215, 95);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(14, 18);
            label5.TabIndex = 2;
            label5.Text = "•";
            // 
            // RefundAgentLink
            // 
            RefundAgentLink.AutoSize = true;
            RefundAgentLink.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            RefundAgentLink.Location = new Point(232, 178);
            RefundAgentLink.Margin = new Padding(4, 0, 4, 0);
            RefundAgentLink.Name = "RefundAgentLink";
            RefundAgentLink.Size = new Size(118, 18);
            RefundAgentLink.TabIndex = 1;
            RefundAgentLink.TabStop = true;
            RefundAgentLink.Text = "Refund To Agent";
            RefundAgentLink.LinkClicked += Page1Link_LinkClicked;
            // 
            // RefundStudentLink
            // 
            RefundStudentLink.AutoSize = true;
            RefundStudentLink.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            RefundStudentLink.Location = new Point(232, 137);
            RefundStudentLink.Margin = new Padding(4, 0, 4, 0);
            RefundStudentLink.Name = "RefundStudentLink";
            RefundStudentLink.Size = new Size(131, 18);
            RefundStudentLink.TabIndex = 1;
            RefundStudentLink.TabStop = true;
            RefundStudentLink.Text = "Refund To Student";
            RefundStudentLink.LinkClicked += Page1Link_LinkClicked;
            // 
            // TransferLink
            // 
            TransferLink.AutoSize = true;
            TransferLink.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            TransferLink.Location = new Point(232, 95);
            TransferLink.Margin = new Padding(4, 0, 4, 0);
            TransferLink.Name = "TransferLink";
            TransferLink.Size = new Size(63, 18);
            TransferLink.TabIndex = 1;
            TransferLink.TabStop = true;
            TransferLink.Text = "Transfer";
            TransferLink.LinkClicked += Page1Link_LinkClicked;
            // 
            // pLISTINVOICEDETAILSBYENROLBindingSource
            // 
            pLISTINVOICEDETAILSBYENROLBindingSource.DataMember = "P_LIST_INVOICE_DETAILS_BY_ENROL";
            pLISTINVOICEDETAILSBYENROLBindingSource.DataSource = languageEnrolDetail;
            // 
            // languageEnrolDetail
            // 
            languageEnrolDetail.DataSetName = "LanguageEnrolDetail";
            languageEnrolDetail.EnforceConstraints = false;
            languageEnrolDetail.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // Page3Refund
            // 
            Page3Refund.Controls.Add(RefundSmallTotalPanel);
            Page3Refund.Controls.Add(RefundBigTotalPanel);
            Page3Refund.Controls.Add(RefundData);
            Page3Refund.Location = new Point(0, 0);
            Page3Refund.Margin = new Padding(4, 4, 4, 4);
            Page3Refund.Name = "Page3Refund";
            Page3Refund.Size = new Size(592, 292);
            Page3Refund.TabIndex = 2;
            Page3Refund.Visible = false;
            // 
            // RefundSmallTotalPanel
            // 
            RefundSmallTotalPanel.Controls.Add(RefundTotal);
            RefundSmallTotalPanel.Controls.Add(RefundCreditedTotal);
            RefundSmallTotalPanel.Controls.Add(label17);
            RefundSmallTotalPanel.Location = new Point(236, 201);
            RefundSmallTotalPanel.Margin = new Padding(4, 4, 4, 4);
            RefundSmallTotalPanel.Name = "RefundSmallTotalPanel";
            RefundSmallTotalPanel.Size = new Size(353, 87);
            RefundSmallTotalPanel.TabIndex = 3;
            // 
            // RefundTotal
            // 
            RefundTotal.Location = new Point(256, 4);
            RefundTotal.Margin = new Padding(4, 4, 4, 4);
            RefundTotal.Name = "RefundTotal";
            RefundTotal.ReadOnly = true;
            RefundTotal.Size = new Size(92, 22);
            RefundTotal.TabIndex = 2;
            RefundTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // RefundCreditedTotal
            // 
            RefundCreditedTotal.Location = new Point(108, 4);
            RefundCreditedTotal.Margin = new Padding(4, 4, 4, 4);
            RefundCreditedTotal.Name = "RefundCreditedTotal";
            RefundCreditedTotal.ReadOnly = true;
            RefundCreditedTotal.Size = new Size(92, 22);
            RefundCreditedTotal.TabIndex = 2;
            RefundCreditedTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(40, 7);
            label17.Margin = new Padding(4, 0, 4, 0);
            label17.Name = "label17";
            label17.Size = new Size(51, 17);
            label17.TabIndex = 1;
            label17.Text = "Totals:";
            // 
            // RefundBigTotalPanel
            // 
            RefundBigTotalPanel.Controls.Add(RefundTotal2);
            RefundBigTotalPanel.Controls.Add(RefundLabel);
            RefundBigTotalPanel.Location = new Point(16, 201);
            RefundBigTotalPanel.Margin = new Padding(4, 4, 4, 4);
            RefundBigTotalPanel.Name = "RefundBigTotalPanel";
            RefundBigTotalPanel.Size = new Size(573, 87);
            RefundBigTotalPanel.TabIndex = 4;
            RefundBigTotalPanel.Visible = false;
            // 
            // RefundTotal2
            // 
            RefundTotal2.BorderStyle = BorderStyle.None;
            RefundTotal2.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            RefundTotal2.Location = new Point(313, 11);
            RefundTotal2.Margin = new Padding(4, 4, 4, 4);
            RefundTotal2.Name = "RefundTotal2";
            RefundTotal2.ReadOnly = true;
            RefundTotal2.Size = new Size(133, 23);
            RefundTotal2.TabIndex = 1;
            // 
            // RefundLabel
            // 
            RefundLabel.AutoSize = true;
            RefundLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            RefundLabel.Location = new Point(152, 11);
            RefundLabel.Margin = new Padding(4, 0, 4, 0);
            RefundLabel.Name = "RefundLabel";
            RefundLabel.Size = new Size(142, 25);
            RefundLabel.TabIndex = 0;
            RefundLabel.Text = "Refund Total:";
            RefundLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // RefundData
            // 
            RefundData.AllowUserToAddRows = false;
            RefundData.AllowUserToDeleteRows = false;
            RefundData.AllowUserToResizeColumns = false;
            RefundData.AllowUserToResizeRows = false;
            RefundData.AutoGenerateColumns = false;
            RefundData.BackgroundColor = SystemColors.Window;
            RefundData.ColumnHeadersHeight = 20;
            RefundData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RefundData.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumn5,
                dataGridViewTextBoxColumn6,
                dataGridViewTextBoxColumn7,
                RefundCreditedColumn,
                RefundFullColumn,
                RefundAmountColumn});
            RefundData.DataSource = pLISTINVOICEDETAILSBYENROLBindingSource;
            RefundData.EditMode = DataGridViewEditMode.EditOnEnter;
            RefundData.Location = new Point(1, 16);
            RefundData.Margin = new Padding(4, 4, 4, 4);
            RefundData.MultiSelect = false;
            RefundData.Name = "RefundData";
            RefundData.RowHeadersVisible = false;
            RefundData.SelectionMode = DataGridViewSelectionMode.CellSelect;
            RefundData.Size = new Size(588, 185);
            RefundData.TabIndex = 0;
            RefundData.CellBeginEdit += RefundData_CellBeginEdit;
            RefundData.CellEndEdit += RefundData_CellEndEdit;
            RefundData.CellFormatting += RefundData_CellFormatting;
            RefundData.CellValueChanged += RefundData_CellValueChanged;
            RefundData.CurrentCellDirtyStateChanged += RefundData_CurrentCellDirtyStateChanged;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.DataPropertyName = "INVOICE_NO";
            dataGridViewTextBoxColumn5.HeaderText = "Invoice No";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.ReadOnly = true;
            dataGridViewTextBoxColumn5.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn5.Width = 70;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewTextBoxColumn6.HeaderText = "Due Date";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn6.Width = 73;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewTextBoxColumn7.DataPropertyName = "FEE_NAME";
            dataGridViewTextBoxColumn7.HeaderText = "Fee";
            dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            dataGridViewTextBoxColumn7.ReadOnly = true;
            dataGridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn7.Width = 115;
            // 
            // RefundCreditedColumn
            // 
            dataGridViewCellStyle2.Format = "c";
            RefundCreditedColumn.DefaultCellStyle = dataGridViewCellStyle2;
            RefundCreditedColumn.HeaderText = "Credited";
            RefundCreditedColumn.Name = "RefundCreditedColumn";
            RefundCreditedColumn.ReadOnly = true;
            RefundCreditedColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            RefundCreditedColumn.Width = 70;
            // 
            // RefundFullColumn
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = "0";
            RefundFullColumn.DefaultCellStyle = dataGridViewCellStyle3;
            RefundFullColumn.FalseValue = "0";
            RefundFullColumn.HeaderText = "Full";
            RefundFullColumn.IndeterminateValue = "2";
            RefundFullColumn.Name = "RefundFullColumn";
            RefundFullColumn.Resizable = DataGridViewTriState.True;
            RefundFullColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            RefundFullColumn.ThreeState = true;
            RefundFullColumn.TrueValue = "1";
            RefundFullColumn.Width = 40;
            // 
            // RefundAmountColumn
            // 
            RefundAmountColumn.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle4.Format = "c";
            RefundAmountColumn.DefaultCellStyle = dataGridViewCellStyle4;
            RefundAmountColumn.HeaderText = "Amount";
            RefundAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            RefundAmountColumn.Name = "RefundAmountColumn";
            RefundAmountColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            RefundAmountColumn.Width = 68;
            // 
            // Page3Transfer
            // 
            Page3Transfer.Controls.Add(TransferToEnrolData);
            Page3Transfer.Controls.Add(AgentBigTotalPanel);
            Page3Transfer.Location = new Point(0, 0);
            Page3Transfer.Margin = new Padding(4, 4, 4, 4);
            Page3Transfer.Name = "Page3Transfer";
            Page3Transfer.Size = new Size(592, 292);
            Page3Transfer.TabIndex = 3;
            Page3Transfer.Visible = false;
            // 
            // TransferToEnrolData
            // 
            TransferToEnrolData.AllowUserToAddRows = false;
            TransferToEnrolData.AllowUserToDeleteRows = false;
            TransferToEnrolData.AllowUserToResizeRows = false;
            TransferToEnrolData.AutoGenerateColumns = false;
            TransferToEnrolData.BackgroundColor = SystemColors.Window;
            TransferToEnrolData.ColumnHeadersHeight = 20;
            TransferToEnrolData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            TransferToEnrolData.Columns.AddRange(new DataGridViewColumn[] {
                eNROLNODataGridViewTextBoxColumn,
                sTARTDATEDataGridViewTextBoxColumn,
                fINISHDATEDataGridViewTextBoxColumn,
                cRTNAMEDataGridViewTextBoxColumn,
                cOURSENAMEDataGridViewTextBoxColumn,
                bALANCEDataGridViewTextBoxColumn1});
            TransferToEnrolData.DataSource = pLISTTRANSFERTOENROLSBindingSource;
            TransferToEnrolData.EditMode = DataGridViewEditMode.EditOnEnter;
            TransferToEnrolData.Location = new Point(1, 16);
            TransferToEnrolData.Margin = new Padding(4, 4, 4, 4);
            TransferToEnrolData.MultiSelect = false;
            TransferToEnrolData.Name = "TransferToEnrolData";
            TransferToEnrolData.ReadOnly = true;
            TransferToEnrolData.RowHeadersVisible = false;
            TransferToEnrolData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            TransferToEnrolData.Size = new Size(588, 185);
            TransferToEnrolData.TabIndex = 0;
            TransferToEnrolData.SelectionChanged += TransferToEnrolData_SelectionChanged;
            // 
            // eNROLNODataGridViewTextBoxColumn
            // 
            eNROLNODataGridViewTextBoxColumn.DataPropertyName = "ENROL_NO";
            eNROLNODataGridViewTextBoxColumn.HeaderText = "Enrol No";
            eNROLNODataGridViewTextBoxColumn.Name = "eNROLNODataGridViewTextBoxColumn";
            eNROLNODataGridViewTextBoxColumn.ReadOnly = true;
            eNROLNODataGridViewTextBoxColumn.Width = 60;
            // 
            // sTARTDATEDataGridViewTextBoxColumn
            // 
            sTARTDATEDataGridViewTextBoxColumn.DataPropertyName = "START_DATE";
            dataGridViewCellStyle5.Format = "d";
            sTARTDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            sTARTDATEDataGridViewTextBoxColumn.HeaderText = "Start";
            sTARTDATEDataGridViewTextBoxColumn.Name = "sTARTDATEDataGridViewTextBoxColumn";
            sTARTDATEDataGridViewTextBoxColumn.ReadOnly = true;
            sTARTDATEDataGridViewTextBoxColumn.Width = 60;
            // 
            // fINISHDATEDataGridViewTextBoxColumn
            // 
            fINISHDATEDataGridViewTextBoxColumn.DataPropertyName = "FINISH_DATE";
            dataGridViewCellStyle6.Format = "d";
            fINISHDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            fINISHDATEDataGridViewTextBoxColumn.HeaderText = "End";
            fINISHDATEDataGridViewTextBoxColumn.Name = "fINISHDATEDataGridViewTextBoxColumn";
            fINISHDATEDataGridViewTextBoxColumn.ReadOnly = true;
            fINISHDATEDataGridViewTextBoxColumn.Width = 60;
            // 
            // cRTNAMEDataGridViewTextBoxColumn
            // 
            cRTNAMEDataGridViewTextBoxColumn.DataPropertyName = "CRT_NAME";
            cRTNAMEDataGridViewTextBoxColumn.HeaderText = "Faculty";
            cRTNAMEDataGridViewTextBoxColumn.Name = "cRTNAMEDataGridViewTextBoxColumn";
            cRTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            cRTNAMEDataGridViewTextBoxColumn.Width = 80;
            // 
            // cOURSENAMEDataGridViewTextBoxColumn
            // 
            cOURSENAMEDataGridViewTextBoxColumn.DataPropertyName = "COURSE_NAME";
            cOURSENAMEDataGridViewTextBoxColumn.HeaderText = "Course";
            cOURSENAMEDataGridViewTextBoxColumn.Name = "cOURSENAMEDataGridViewTextBoxColumn";
            cOURSENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bALANCEDataGridViewTextBoxColumn1
            // 
            bALANCEDataGridViewTextBoxColumn1.DataPropertyName = "BALANCE";
            dataGridViewCellStyle7.Format = "c";
            bALANCEDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            bALANCEDataGridViewTextBoxColumn1.HeaderText = "Outstanding";
            bALANCEDataGridViewTextBoxColumn1.Name = "bALANCEDataGridViewTextBoxColumn1";
            bALANCEDataGridViewTextBoxColumn1.ReadOnly = true;
            bALANCEDataGridViewTextBoxColumn1.Width = 76;
            // 
            // pLISTTRANSFERTOENROLSBindingSource
            // 
            pLISTTRANSFERTOENROLSBindingSource.DataMember = "P_LIST_TRANSFER_TO_ENROLS";
            pLISTTRANSFERTOENROLSBindingSource.DataSource = languageEnrolDetail;
            // 
            // AgentBigTotalPanel
            // 
            AgentBigTotalPanel.Controls.Add(TransferToEnrolOutTotal);
            AgentBigTotalPanel.Controls.Add(TransferOutTotalLabel);
            AgentBigTotalPanel.Location = new Point(16, 201);
            AgentBigTotalPanel.Margin = new Padding(4, 4, 4, 4);
            AgentBigTotalPanel.Name = "AgentBigTotalPanel";
            AgentBigTotalPanel.Size = new Size(573, 87);
            AgentBigTotalPanel.TabIndex = 4;
            // 
            // TransferToEnrolOutTotal
            // 
            TransferToEnrolOutTotal.BorderStyle = BorderStyle.None;
            TransferToEnrolOutTotal.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            TransferToEnrolOutTotal.Location = new Point(325, 26);
            TransferToEnrolOutTotal.Margin = new Padding(4, 4, 4, 4);
            TransferToEnrolOutTotal.Name = "TransferToEnrolOutTotal";
            TransferToEnrolOutTotal.ReadOnly = true;
            TransferToEnrolOutTotal.Size = new Size(133, 23);
            TransferToEnrolOutTotal.TabIndex = 1;
            // 
            // TransferOutTotalLabel
            // 
            TransferOutTotalLabel.AutoSize = true;
            TransferOutTotalLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            errorProvider.SetIconAlignment(TransferOutTotalLabel, ErrorIconAlignment.MiddleLeft);
            TransferOutTotalLabel.Location = new Point(104, 26);
            TransferOutTotalLabel.Margin = new Padding(4, 0, 4, 0);
            TransferOutTotalLabel.Name = "TransferOutTotalLabel";
            TransferOutTotalLabel.Size = new Size(196, 25);
            TransferOutTotalLabel.TabIndex = 0;
            TransferOutTotalLabel.Text = "Transfer Out Total:";
            TransferOutTotalLabel.TextAlign = ContentAlignment.TopRight;
            // 
            // Page2Refund
            // 
            Page2Refund.Controls.Add(etchedLine2);
            Page2Refund.Controls.Add(label23);
            Page2Refund.Controls.Add(label22);
            Page2Refund.Controls.Add(label9);
            Page2Refund.Controls.Add(label8);
            Page2Refund.Location = new Point(0, 0);
            Page2Refund.Margin = new Padding(4, 4, 4, 4);
            Page2Refund.Name = "Page2Refund";
            Page2Refund.Size = new Size(593, 292);
            Page2Refund.TabIndex = 4;
            Page2Refund.Visible = false;
            // 
            // etchedLine2
            // 
            etchedLine2.DarkColor = SystemColors.ControlDark;
            etchedLine2.LightColor = SystemColors.ControlLightLight;
            etchedLine2.Location = new Point(32, 183);
            etchedLine2.Margin = new Padding(4, 4, 4, 4);
            etchedLine2.Name = "etchedLine2";
            etchedLine2.Size = new Size(529, 12);
            etchedLine2.TabIndex = 1;
            etchedLine2.Text = "etchedLine2";
            // 
            // label23
            // 
            label23.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label23.Location = new Point(24, 212);
            label23.Margin = new Padding(4, 0, 4, 0);
            label23.Name = "label23";
            label23.Size = new Size(552, 62);
            label23.TabIndex = 0;
            label23.Text = resources.GetString("label23.Text");
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label22.Location = new Point(163, 137);
            label22.Margin = new Padding(4, 0, 4, 0);
            label22.Name = "label22";
            label22.Size = new Size(240, 20);
            label22.TabIndex = 0;
            label22.Text = "• OSHC Payments to Medicare";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            label9.Location = new Point(163, 95);
            label9.Margin = new Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new Size(239, 20);
            label9.TabIndex = 0;
            label9.Text = "• Agent Commission Payments";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            label8.ForeColor = Color.Maroon;
            label8.Location = new Point(23, 33);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new Size(498, 25);
            label8.TabIndex = 0;
            label8.Text = "The Debit Wizard cannot refund the following fees:";
            // 
            // Page2Transfer
            // 
            Page2Transfer.Controls.Add(TransferOutTotal);
            Page2Transfer.Controls.Add(TransferOutData);
            Page2Transfer.Controls.Add(TransferOutCreditedTotal);
            Page2Transfer.Controls.Add(label15);
            Page2Transfer.Location = new Point(0, 0);
            Page2Transfer.Margin = new Padding(4, 4, 4, 4);
            Page2Transfer.Name = "Page2Transfer";
            Page2Transfer.Size = new Size(592, 292);
            Page2Transfer.TabIndex = 5;
            Page2Transfer.Visible = false;
            // 
            // TransferOutTotal
            // 
            TransferOutTotal.Location = new Point(492, 209);
            TransferOutTotal.Margin = new Padding(4, 4, 4, 4);
            TransferOutTotal.Name = "TransferOutTotal";
            TransferOutTotal.ReadOnly = true;
            TransferOutTotal.Size = new Size(92, 22);
            TransferOutTotal.TabIndex = 2;
            TransferOutTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // TransferOutData
            // 
            TransferOutData.AllowUserToAddRows = false;
            TransferOutData.AllowUserToDeleteRows = false;
            TransferOutData.AllowUserToResizeColumns = false;
            TransferOutData.AllowUserToResizeRows = false;
            TransferOutData.AutoGenerateColumns = false;
            TransferOutData.BackgroundColor = SystemColors.Window;
            TransferOutData.ColumnHeadersHeight = 20;
            TransferOutData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            TransferOutData.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumn8,
                dataGridViewTextBoxColumn13,
                dataGridViewTextBoxColumn14,
                TransferOutCreditedColumn,
                TransferOutFullColumn,
                TransferOutAmountColumn});
            TransferOutData.DataSource = pLISTINVOICEDETAILSBYENROLBindingSource;
            TransferOutData.EditMode = DataGridViewEditMode.EditOnEnter;
            TransferOutData.Location = new Point(1, 16);
            TransferOutData.Margin = new Padding(4, 4, 4, 4);
            TransferOutData.MultiSelect = false;
            TransferOutData.Name = "TransferOutData";
            TransferOutData.RowHeadersVisible = false;
            TransferOutData.SelectionMode = DataGridViewSelectionMode.CellSelect;
            TransferOutData.Size = new Size(588, 185);
            TransferOutData.TabIndex = 0;
            TransferOutData.CellBeginEdit += TransferOutData_CellBeginEdit;
            TransferOutData.CellEndEdit += TransferOutData_CellEndEdit;
            TransferOutData.CellFormatting += TransferOutData_CellFormatting;
            TransferOutData.CellValueChanged += TransferOutData_CellValueChanged;
            TransferOutData.CurrentCellDirtyStateChanged += TransferOutData_CurrentCellDirtyStateChanged;
            // 
            // dataGridViewTextBoxColumn8
            // 
            dataGridViewTextBoxColumn8.DataPropertyName = "INVOICE_NO";
            dataGridViewTextBoxColumn8.HeaderText = "Invoice No";
            dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            dataGridViewTextBoxColumn8.ReadOnly = true;
            dataGridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn8.Width = 70;
            // 
            // dataGridViewTextBoxColumn13
            // 
            dataGridViewTextBoxColumn13.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle8.Format = "d";
            dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle8;
            dataGridViewTextBoxColumn13.HeaderText = "Due Date";
            dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            dataGridViewTextBoxColumn13.ReadOnly = true;
            dataGridViewTextBoxColumn13.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn13.Width = 73;
            // 
            // dataGridViewTextBoxColumn14
            // 
            dataGridViewTextBoxColumn14.DataPropertyName = "FEE_NAME";
            dataGridViewTextBoxColumn14.HeaderText = "Fee";
            dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            dataGridViewTextBoxColumn14.ReadOnly = true;
            dataGridViewTextBoxColumn14.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn14.Width = 115;
            // 
            // TransferOutCreditedColumn
            // 
            dataGridViewCellStyle9.Format = "c";
            TransferOutCreditedColumn.DefaultCellStyle = dataGridViewCellStyle9;
            TransferOutCreditedColumn.HeaderText = "Credited";
            TransferOutCreditedColumn.Name = "TransferOutCreditedColumn";
            TransferOutCreditedColumn.ReadOnly = true;
            TransferOutCreditedColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            TransferOutCreditedColumn.Width = 70;
            // 
            // TransferOutFullColumn
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = "0";
            TransferOutFullColumn.DefaultCellStyle = dataGridViewCellStyle10;
            TransferOutFullColumn.FalseValue = "0";
            TransferOutFullColumn.HeaderText = "Full";
            TransferOutFullColumn.IndeterminateValue = "2";
            TransferOutFullColumn.Name = "TransferOutFullColumn";
            TransferOutFullColumn.Resizable = DataGridViewTriState.True;
            TransferOutFullColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            TransferOutFullColumn.ThreeState = true;
            TransferOutFullColumn.TrueValue = "1";
            TransferOutFullColumn.Width = 40;
            // 
            // TransferOutAmountColumn
            // 
            TransferOutAmountColumn.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle11.Format = "c";
            TransferOutAmountColumn.DefaultCellStyle = dataGridViewCellStyle11;
            TransferOutAmountColumn.HeaderText = "Amount";
            TransferOutAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            TransferOutAmountColumn.Name = "TransferOutAmountColumn";
            TransferOutAmountColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            TransferOutAmountColumn.Width = 68;
            // 
            // TransferOutCreditedTotal
            // 
            TransferOutCreditedTotal.Location = new Point(344, 209);
            TransferOutCreditedTotal.Margin = new Padding(4, 4, 4, 4);
            TransferOutCreditedTotal.Name = "TransferOutCreditedTotal";
            TransferOutCreditedTotal.ReadOnly = true;
            TransferOutCreditedTotal.Size = new Size(92, 22);
            TransferOutCreditedTotal.TabIndex = 2;
            TransferOutCreditedTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(276, 213);
            label15.Margin = new Padding(4, 0, 4, 0);
            label15.Name = "label15";
            label15.Size = new Size(51, 17);
            label15.TabIndex = 1;
            label15.Text = "Totals:";
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // Page4Transfer
            // 
            Page4Transfer.Controls.Add(InvoicePageOutstandingTotal);
            Page4Transfer.Controls.Add(InvoicePageTotal);
            Page4Transfer.Controls.Add(InvoicePagePayment);
            Page4Transfer.Controls.Add(InvoicePageDifference);
            Page4Transfer.Controls.Add(label16);
            Page4Transfer.Controls.Add(label10);
            Page4Transfer.Controls.Add(label24);
            Page4Transfer.Controls.Add(InvoicePageData);
            Page4Transfer.Location = new Point(0, 0);
            Page4Transfer.Margin = new Padding(4, 4, 4, 4);
            Page4Transfer.Name = "Page4Transfer";
            Page4Transfer.Size = new Size(592, 292);
            Page4Transfer.TabIndex = 6;
            Page4Transfer.Visible = false;
            // 
            // InvoicePageOutstandingTotal
            // 
            InvoicePageOutstandingTotal.Location = new Point(347, 215);
            InvoicePageOutstandingTotal.Margin = new Padding(4, 4, 4, 4);
            InvoicePageOutstandingTotal.Name = "InvoicePageOutstandingTotal";
            InvoicePageOutstandingTotal.ReadOnly = true;
            InvoicePageOutstandingTotal.Size = new Size(85, 22);
            InvoicePageOutstandingTotal.TabIndex = 6;
            InvoicePageOutstandingTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // InvoicePageTotal
            // 
            InvoicePageTotal.Location = new Point(493, 214);
            InvoicePageTotal.Margin = new Padding(4, 4, 4, 4);
            InvoicePageTotal.Name = "InvoicePageTotal";
            InvoicePageTotal.ReadOnly = true;
            InvoicePageTotal.Size = new Size(92, 22);
            InvoicePageTotal.TabIndex = 7;
            InvoicePageTotal.TextAlign = HorizontalAlignment.Right;
            // 
            // InvoicePagePayment
            // 
            InvoicePagePayment.Location = new Point(493, 11);
            InvoicePagePayment.Margin = new Padding(4, 4, 4, 4);
            InvoicePagePayment.Name = "InvoicePagePayment";
            InvoicePagePayment.ReadOnly = true;
            InvoicePagePayment.Size = new Size(92, 22);
            InvoicePagePayment.TabIndex = 8;
            InvoicePagePayment.TextAlign = HorizontalAlignment.Right;
            // 
            // InvoicePageDifference
            // 
            InvoicePageDifference.Location = new Point(493, 246);
            InvoicePageDifference.Margin = new Padding(4, 4, 4, 4);
            InvoicePageDifference.Name = "InvoicePageDifference";
            InvoicePageDifference.ReadOnly = true;
            InvoicePageDifference.Size = new Size(92, 22);
            InvoicePageDifference.TabIndex = 9;
            InvoicePageDifference.TextAlign = HorizontalAlignment.Right;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(287, 219);
            label16.Margin = new Padding(4, 0, 4, 0);
            label16.Name = "label16";
            label16.Size = new Size(51, 17);
            label16.TabIndex = 4;
            label16.Text = "Totals:";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(367, 15);
            label10.Margin = new Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new Size(125, 17);
            label10.TabIndex = 3;
            label10.Text = "Transfer Payment:";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(411, 250);
            label24.Margin = new Padding(4, 0, 4, 0);
            label24.Name = "label24";
            label24.Size = new Size(77, 17);
            label24.TabIndex = 5;
            label24.Text = "Difference:";
            // 
            // InvoicePageData
            // 
            InvoicePageData.AllowUserToAddRows = false;
            InvoicePageData.AllowUserToDeleteRows = false;
            InvoicePageData.AllowUserToResizeColumns = false;
            InvoicePageData.AllowUserToResizeRows = false;
            InvoicePageData.AutoGenerateColumns = false;
            InvoicePageData.BackgroundColor = SystemColors.Window;
            InvoicePageData.ColumnHeadersHeight = 20;
            InvoicePageData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            InvoicePageData.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumn9,
                dataGridViewTextBoxColumn10,
                dataGridViewTextBoxColumn11,
                InvoicePageDueColumn,
                InvoicePageFullColumn,
                InvoicePageAmountColumn});
            InvoicePageData.DataSource = pLISTINVOICEDETAILSBYENROLBindingSource;
            InvoicePageData.EditMode = DataGridViewEditMode.EditOnEnter;
            InvoicePageData.Location = new Point(0, 43);
            InvoicePageData.Margin = new Padding(4, 4, 4, 4);
            InvoicePageData.MultiSelect = false;
            InvoicePageData.Name = "InvoicePageData";
            InvoicePageData.RowHeadersVisible = false;
            InvoicePageData.SelectionMode = DataGridViewSelectionMode.CellSelect;
            InvoicePageData.Size = new Size(588, 158);
            InvoicePageData.TabIndex = 0;
            InvoicePageData.CellBeginEdit += InvoicePageData_CellBeginEdit;
            InvoicePageData.CellEndEdit += InvoicePageData_CellEndEdit;
            InvoicePageData.CellFormatting += InvoicePageData_CellFormatting;
            InvoicePageData.CellValueChanged += InvoicePageData_CellValueChanged;
            InvoicePageData.CurrentCellDirtyStateChanged += InvoicePageData_CurrentCellDirtyStateChanged;
            // 
            // dataGridViewTextBoxColumn9
            // 
            dataGridViewTextBoxColumn9.DataPropertyName = "INVOICE_NO";
            dataGridViewTextBoxColumn9.HeaderText = "Invoice No";
            dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            dataGridViewTextBoxColumn9.ReadOnly = true;
            dataGridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn9.Width = 73;
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewTextBoxColumn10.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle12.Format = "d";
            dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle12;
            dataGridViewTextBoxColumn10.HeaderText = "Due Date";
            dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            dataGridViewTextBoxColumn10.ReadOnly = true;
            dataGridViewTextBoxColumn10.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn10.Width = 73;
            // 
            // dataGridViewTextBoxColumn11
            // 
            dataGridViewTextBoxColumn11.DataPropertyName = "FEE_NAME";
            dataGridViewTextBoxColumn11.HeaderText = "Fee";
            dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            dataGridViewTextBoxColumn11.ReadOnly = true;
            dataGridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridViewTextBoxColumn11.Width = 110;
            // 
            // InvoicePageDueColumn
            // 
            InvoicePageDueColumn.DataPropertyName = "BALANCE";
            dataGridViewCellStyle13.Format = "c";
            InvoicePageDueColumn.DefaultCellStyle = dataGridViewCellStyle13;
            InvoicePageDueColumn.HeaderText = "Due";
            InvoicePageDueColumn.Name = "InvoicePageDueColumn";
            InvoicePageDueColumn.ReadOnly = true;
            InvoicePageDueColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            InvoicePageDueColumn.Width = 63;
            // 
            // InvoicePageFullColumn
            // 
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.NullValue = "0";
            InvoicePageFullColumn.DefaultCellStyle = dataGridViewCellStyle14;
            InvoicePageFullColumn.FalseValue = "0";
            InvoicePageFullColumn.HeaderText = "Full";
            InvoicePageFullColumn.IndeterminateValue = "2";
            InvoicePageFullColumn.Name = "InvoicePageFullColumn";
            InvoicePageFullColumn.Resizable = DataGridViewTriState.True;
            InvoicePageFullColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            InvoicePageFullColumn.ThreeState = true;
            InvoicePageFullColumn.TrueValue = "1";
            InvoicePageFullColumn.Width = 50;
            // 
            // InvoicePageAmountColumn
            // 
            InvoicePageAmountColumn.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle15.Format = "c";
            InvoicePageAmountColumn.DefaultCellStyle = dataGridViewCellStyle15;
            InvoicePageAmountColumn.HeaderText = "Amount";
            InvoicePageAmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            InvoicePageAmountColumn.Name = "InvoicePageAmountColumn";
            InvoicePageAmountColumn.ReadOnly = true;
            InvoicePageAmountColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            InvoicePageAmountColumn.Width = 68;
            // 
            // Page5Transfer
            // 
            Page5Transfer.Controls.Add(FinalTotalLabel);
            Page5Transfer.Controls.Add(FinalToLabel);
            Page5Transfer.Controls.Add(FinalFromLabel);
            Page5Transfer.Controls.Add(FinalOutData);
            Page5Transfer.Controls.Add(label3);
            Page5Transfer.Controls.Add(label2);
            Page5Transfer.Controls.Add(FinalInData);
            Page5Transfer.Location = new Point(0, 0);
            Page5Transfer.Margin = new Padding(4, 4, 4, 4);
            Page5Transfer.Name = "Page5Transfer";
            Page5Transfer.Size = new Size(592, 292);
            Page5Transfer.TabIndex = 7;
            Page5Transfer.Visible = false;
            // 
            // FinalTotalLabel
            // 
            FinalTotalLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            FinalTotalLabel.Location = new Point(29, 9);
            FinalTotalLabel.Margin = new Padding(4, 0, 4, 0);
            FinalTotalLabel.Name = "FinalTotalLabel";
            FinalTotalLabel.Size = new Size(533, 25);
            FinalTotalLabel.TabIndex = 10;
            FinalTotalLabel.Text = "Transfer Amount:";
            FinalTotalLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FinalToLabel
            // 
            FinalToLabel.Location = new Point(24, 164);
            FinalToLabel.Margin = new Padding(4, 0, 4, 0);
            FinalToLabel.Name = "FinalToLabel";
            FinalToLabel.Size = new Size(533, 16);
            FinalToLabel.TabIndex = 3;
            FinalToLabel.Text = "Transfer To:";
            // 
            // FinalFromLabel
            // 
            FinalFromLabel.Location = new Point(24, 139);
            FinalFromLabel.Margin = new Padding(4, 0, 4, 0);
            FinalFromLabel.Name = "FinalFromLabel";
            FinalFromLabel.Size = new Size(533, 16);
            FinalFromLabel.TabIndex = 3;
            FinalFromLabel.Text = "Transfer From:";
            // 
            // FinalOutData
            // 
            FinalOutData.AllowUserToAddRows = false;
            FinalOutData.AllowUserToDeleteRows = false;
            FinalOutData.AllowUserToResizeRows = false;
            FinalOutData.AutoGenerateColumns = false;
            FinalOutData.BackgroundColor = SystemColors.Window;
            FinalOutData.ColumnHeadersHeight = 20;
            FinalOutData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            FinalOutData.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumn1,
                dataGridViewTextBoxColumn2,
                dataGridViewTextBoxColumn3,
                FinalOutCreditedColumn,
                dataGridViewRestrictedInputTextBoxColumn2});
            FinalOutData.DataSource = pLISTINVOICEDETAILSBYENROLBindingSource;
            FinalOutData.EditMode = DataGridViewEditMode.EditOnEnter;
            FinalOutData.Location = new Point(1, 38);
            FinalOutData.Margin = new Padding(4, 4, 4, 4);
            FinalOutData.MultiSelect = false;
            FinalOutData.Name = "FinalOutData";
            FinalOutData.ReadOnly = true;
            FinalOutData.RowHeadersVisible = false;
            FinalOutData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            FinalOutData.Size = new Size(588, 92);
            FinalOutData.TabIndex = 9;
            FinalOutData.CellFormatting += FinalOutData_CellFormatting;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.DataPropertyName = "INVOICE_NO";
            dataGridViewTextBoxColumn1.HeaderText = "Invoice No";
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            dataGridViewTextBoxColumn1.Width = 70;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewTextBoxColumn2.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle16.Format = "d";
            dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle16;
            dataGridViewTextBoxColumn2.HeaderText = "Due Date";
            dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            dataGridViewTextBoxColumn2.ReadOnly = true;
            dataGridViewTextBoxColumn2.Width = 73;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "FEE_NAME";
            dataGridViewTextBoxColumn3.HeaderText = "Fee";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            dataGridViewTextBoxColumn3.ReadOnly = true;
            dataGridViewTextBoxColumn3.Width = 155;
            // 
            // FinalOutCreditedColumn
            // 
            dataGridViewCellStyle17.Format = "c";
            FinalOutCreditedColumn.DefaultCellStyle = dataGridViewCellStyle17;
            FinalOutCreditedColumn.HeaderText = "Credited";
            FinalOutCreditedColumn.Name = "FinalOutCreditedColumn";
            FinalOutCreditedColumn.ReadOnly = true;
            FinalOutCreditedColumn.Width = 70;
            // 
            // dataGridViewRestrictedInputTextBoxColumn2
            // 
            dataGridViewRestrictedInputTextBoxColumn2.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle18.Format = "c";
            dataGridViewRestrictedInputTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle18;
            dataGridViewRestrictedInputTextBoxColumn2.HeaderText = "Amount";
            dataGridViewRestrictedInputTextBoxColumn2.InputType = RestrictedInputType.DecimalNonNegative;
            dataGridViewRestrictedInputTextBoxColumn2.Name = "dataGridViewRestrictedInputTextBoxColumn2";
            dataGridViewRestrictedInputTextBoxColumn2.ReadOnly = true;
            dataGridViewRestrictedInputTextBoxColumn2.Width = 68;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Wingdings", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            label3.Location = new Point(5, 164);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(22, 17);
            label3.TabIndex = 3;
            label3.Text = "Ú";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Wingdings", 9.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            label2.Location = new Point(5, 139);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(22, 17);
            label2.TabIndex = 3;
            label2.Text = "Ù";
            // 
            // FinalInData
            // 
            FinalInData.AllowUserToAddRows = false;
            FinalInData.AllowUserToDeleteRows = false;
            FinalInData.AllowUserToResizeRows = false;
            FinalInData.AutoGenerateColumns = false;
            FinalInData.BackgroundColor = SystemColors.Window;
            FinalInData.ColumnHeadersHeight = 20;
            FinalInData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            FinalInData.Columns.AddRange(new DataGridViewColumn[] {
                dataGridViewTextBoxColumn12,
                dataGridViewTextBoxColumn15,
                dataGridViewTextBoxColumn16,
                dataGridViewTextBoxColumn17,
                dataGridViewRestrictedInputTextBoxColumn1});
            FinalInData.DataSource = pLISTINVOICEDETAILSBYENROLBindingSource;
            FinalInData.EditMode = DataGridViewEditMode.EditOnEnter;
            FinalInData.Location = new Point(3, 191);
            FinalInData.Margin = new Padding(4, 4, 4, 4);
            FinalInData.MultiSelect = false;
            FinalInData.Name = "FinalInData";
            FinalInData.ReadOnly = true;
            FinalInData.RowHeadersVisible = false;
            FinalInData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            FinalInData.Size = new Size(588, 92);
            FinalInData.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn12
            // 
            dataGridViewTextBoxColumn12.DataPropertyName = "INVOICE_NO";
            dataGridViewTextBoxColumn12.HeaderText = "Invoice No";
            dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            dataGridViewTextBoxColumn12.ReadOnly = true;
            dataGridViewTextBoxColumn12.Width = 70;
            // 
            // dataGridViewTextBoxColumn15
            // 
            dataGridViewTextBoxColumn15.DataPropertyName = "DUE_DATE";
            dataGridViewCellStyle19.Format = "d";
            dataGridViewTextBoxColumn15.DefaultCellStyle = dataGridViewCellStyle19;
            dataGridViewTextBoxColumn15.HeaderText = "Due Date";
            dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            dataGridViewTextBoxColumn15.ReadOnly = true;
            dataGridViewTextBoxColumn15.Width = 73;
            // 
            // dataGridViewTextBoxColumn16
            // 
            dataGridViewTextBoxColumn16.DataPropertyName = "FEE_NAME";
            dataGridViewTextBoxColumn16.HeaderText = "Fee";
            dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            dataGridViewTextBoxColumn16.ReadOnly = true;
            dataGridViewTextBoxColumn16.Width = 155;
            // 
            // dataGridViewTextBoxColumn17
            // 
            dataGridViewTextBoxColumn17.DataPropertyName = "BALANCE";
            dataGridViewCellStyle20.Format = "c";
            dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle20;
            dataGridViewTextBoxColumn17.HeaderText = "Due";
            dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            dataGridViewTextBoxColumn17.ReadOnly = true;
            dataGridViewTextBoxColumn17.Width = 70;
            // 
            // dataGridViewRestrictedInputTextBoxColumn1
            // 
            dataGridViewRestrictedInputTextBoxColumn1.DataPropertyName = "WIZARD_AMOUNT";
            dataGridViewCellStyle21.Format = "c";
            dataGridViewRestrictedInputTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle21;
            dataGridViewRestrictedInputTextBoxColumn1.HeaderText = "Amount";
            dataGridViewRestrictedInputTextBoxColumn1.InputType = RestrictedInputType.DecimalNonNegative;
            dataGridViewRestrictedInputTextBoxColumn1.Name = "dataGridViewRestrictedInputTextBoxColumn1";
            dataGridViewRestrictedInputTextBoxColumn1.ReadOnly = true;
            dataGridViewRestrictedInputTextBoxColumn1.Width = 68;
            // 
            // DebitWizard
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            ClientSize = new Size(592, 434);
            EnabledButtons = WizardButtons.None;
            Margin = new Padding(5, 5, 5, 5);
            Name = "DebitWizard";
            StepText = "Please select the enrolment you wish to transfer funds into from the list below, then click Next to proceed.";
            StepTitle = "Select Enrolment To Credit";
            Text = "Debit Wizard";
            WizardImage = Resources.Purse_48;
            PagePanel.ResumeLayout(false);
            Page1.ResumeLayout(false);
            Page1.PerformLayout();
            ((ISupportInitialize)pLISTINVOICEDETAILSBYENROLBindingSource).EndInit();
            ((ISupportInitialize)languageEnrolDetail).EndInit();
            Page3Refund.ResumeLayout(false);
            RefundSmallTotalPanel.ResumeLayout(false);
            RefundSmallTotalPanel.PerformLayout();
            RefundBigTotalPanel.ResumeLayout(false);
            RefundBigTotalPanel.PerformLayout();
            ((ISupportInitialize)RefundData).EndInit();
            Page3Transfer.ResumeLayout(false);
            ((ISupportInitialize)TransferToEnrolData).EndInit();
            ((ISupportInitialize)pLISTTRANSFERTOENROLSBindingSource).EndInit();
            AgentBigTotalPanel.ResumeLayout(false);
            AgentBigTotalPanel.PerformLayout();
            Page2Refund.ResumeLayout(false);
            Page2Refund.PerformLayout();
            Page2Transfer.ResumeLayout(false);
            Page2Transfer.PerformLayout();
            ((ISupportInitialize)TransferOutData).EndInit();
            ((ISupportInitialize)errorProvider).EndInit();
            Page4Transfer.ResumeLayout(false);
            Page4Transfer.PerformLayout();
            ((ISupportInitialize)InvoicePageData).EndInit();
            Page5Transfer.ResumeLayout(false);
            Page5Transfer.PerformLayout();
            ((ISupportInitialize)FinalOutData).EndInit();
            ((ISupportInitialize)FinalInData).EndInit();
            ResumeLayout(false);
        }
    }
}
