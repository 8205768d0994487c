/*
 * Runs a step-by-step receipt entry for one enrolment. Page 1 picks the bank, date and reference,
 * and page 2 collects payment items into ReceiptSum. Page 3 spreads that sum over outstanding
 * invoices grouped by invoice and due date, and page 4 splits each invoice's share over its fee
 * rows, one invoice at a time. Page 5 confirms, and page 99 settles any excess. OnNextPage and
 * OnPrevPage switch on currentPage to swap panels, while the totals methods set EnabledButtons so
 * Next opens only when amounts balance. WIZARD_AMOUNT in the languageEnrolDetail dataset carries
 * the fee splits to OnFinished, which writes everything through QueriesTableAdapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using static SelnoVel.Stars.StarsDB;
using SelnoVel.Stars.DataSets;
using System.Data.SqlClient;
using SelnoVel.Stars;

namespace SelnoVel.Stars.Forms.Wizards
{
    public partial class ReceiptWizard : WizardBase
    {
        /// <summary>
        /// Currency text for zero in the current culture, computed once when the class loads;
        /// ZeroTextBoxes shows it in the receipt total before any payment item exists.
        /// </summary>
        private static string CurrencyZero = string.Format("{0:c}", 0);
        // ================================================================
        // PAGE 1: Receipt Header
        // ================================================================

        decimal ReceiptSum = 0;

        /// <summary>
        /// Builds the controls and binds the combo boxes. The public enrolment constructor chains
        /// here first, so the controls and bindings exist before its bank filtering and validation
        /// run.
        /// </summary>
        private ReceiptWizard()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because it binds comboBank and comboPayType, which
            // that call creates.
            InitializeBindings();

            StepTitle = "Welcome to the Receipt Wizard";
            StepText = "To begin, please select the receipt type and bank account. " + 
                       "If you have a receipt reference number, please enter that now. Click Next when you are finished.";
            // No buttons are offered until a bank account is chosen; ValidatePage1 opens Next once
            // one is selected.
            EnabledButtons = WizardButtons.None;

            ZeroTextBoxes();
        }

        /// <summary>
        /// The bank binding source is kept in bankBindingSource so FilterBankAccounts can narrow it
        /// by company later. Pay types come from the ReceiptPayType enum as a key/value list, so
        /// SelectedValue is the numeric key that ReceiptAddButton_Click stores in PaymentTypeColumn
        /// and OnFinished casts to int.
        /// </summary>
        private void InitializeBindings()
        {
            bankBindingSource = Globals.Configuration.BindBankComboBox(comboBank, false, null);

            ComboBoxExtensionMethods.BindKvpList(comboPayType, Util.EnumToList<int>(typeof(StarsDB.Enums.Financial.ReceiptPayType), false, false));

            // Set indexes to -1
            comboBank.SelectedIndex = -1;
            // Binding a list to a combo box can leave its first item selected. Resetting both to
            // -1 keeps Next and Add disabled until the user makes a real choice.
            comboPayType.SelectedIndex = -1;

            StarsConfiguration.BindingHelper bHelper = new StarsConfiguration.BindingHelper(this);

            bHelper.AddControlRange(comboBank);
        }

        private void ZeroTextBoxes()
        {
            ReceiptTotal.Text = CurrencyZero;
        }

        /// <summary>
        /// Takes the enrolment's invoice detail rows, whether an agent is attached, and the
        /// enrolment number. thisEnrolTotalDue counts only positive balances; for example, balances
        /// 100, -20 and 50 give 150. That figure later decides whether page 3 widens the invoice
        /// search and whether an allocation may leave money over.
        /// </summary>
        public ReceiptWizard(LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable invoiceDetailsTable, bool hasAgent, int enrolNo)
            : this()
        {
            thisEnrolInvoiceDetailsTable = invoiceDetailsTable;
            thisEnrolTotalDue = thisEnrolInvoiceDetailsTable.Where(x => x.BALANCE > 0).Sum(x => x.BALANCE);
            this.enrolNo = enrolNo;

            // Drawdowns count as in use whenever the rules query returns a non-null result for
            // this enrolment. The flag drives the red trust note on page 1 and the warning box on
            // leaving it.
            using (var invoicingDrawdownTableAdapter = new QueriesTableAdapter().NoTimeout())
            {
                IsUsingDrawdowns = invoicingDrawdownTableAdapter.P_GET_EFFECTIVE_DD_RULES_ENROL(this.enrolNo) != null;
            }
            
            // Filtering before ValidatePage1 means the bank combo only offers accounts of the
            // companies tied to this enrolment when the first validation runs.
            FilterBankAccounts(enrolNo);
            
            // The Refund to Agent link can only be clicked when the enrolment has an agent; the
            // other two resolution links stay enabled.
            RefundAgentLink.Enabled = hasAgent;

            // Sets the page 1 buttons and the trust note for whatever bank is selected after
            // filtering.
            ValidatePage1();
        }

        /// <summary>
        /// Restricts bankBindingSource with a DataView IN filter on COMPANY_NO. In multi-company
        /// mode the list comes from the enrolment's companies, so companies 2 and 5 give
        /// "COMPANY_NO IN (2,5)". Otherwise the single configured company number is used, for
        /// example "COMPANY_NO IN (1)".
        /// </summary>
        private void FilterBankAccounts(int enrolNo)
        {
            string validCompanies;
            
            if (Globals.Configuration.MultiCompany)
            {
                using (var invoicingTableAdapter = new P_GET_COMPANIES_FOR_ENROLTableAdapter().NoTimeout())
                    validCompanies = String.Join(",", invoicingTableAdapter.GetData(enrolNo).Select(c => c.COMPANY_NO.ToString()).ToArray());
            }
            else
                validCompanies = Globals.Configuration.GetCompanyNo().ToString();

            bankBindingSource.Filter = "COMPANY_NO IN (" + validCompanies + ")";
        }

        // ----------------------------------------------------------------

        decimal otherReceiptableEnrolsTotal;
        
        // Note: thisEnrolInvoiceDetailsTable should contain all 'income item' detail items and all related desposit items.
        LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable thisEnrolInvoiceDetailsTable;
        /// <summary>
        /// Sum of this enrolment's positive balances, set once in the constructor and never updated
        /// by later pages.
        /// </summary>
        decimal thisEnrolTotalDue;
        /// <summary>
        /// Receipt sum recorded on the last entry to page 3. A different sum on the next entry
        /// forces the invoice grid to be rebuilt, which drops the allocations entered there.
        /// </summary>
        decimal oldReceiptTotal;

        /// <summary>
        /// True until the invoice grid is first filled; only PopulateInvoiceData clears it.
        /// </summary>
        bool needToPopulateInvoiceData = true;

        int enrolNo;
        /// <summary>
        /// Whether the latest entry to page 3 widened the search to related enrolments. It triggers
        /// the information message, and OnNextPage resets it when the existing grid is reused
        /// unchanged.
        /// </summary>
        bool searchWasExpanded = false;

        /// <summary>
        /// Set once in the constructor from the drawdown rules query; read by ValidatePage1 and by
        /// the page 1 exit check.
        /// </summary>
        bool IsUsingDrawdowns = false;

        /// <summary>
        /// Binding source behind comboBank, returned by the configuration binder;
        /// FilterBankAccounts sets its Filter.
        /// </summary>
        BindingSource bankBindingSource;

        /// <summary>
        /// Bank row looked up on leaving page 1. GetOtherReceiptableEnrols, the summary text boxes
        /// and OnFinished read its BANK_NO and BANK_NAME, so none of them can run before page 1 is
        /// completed.
        /// </summary>
        SelnoVel.Stars.DataSets.SystemConfiguration.BANK_ACCOUNTRow SelectedBankAccount;

        /// <summary>
        /// Rebuilds the unbound InvoiceData grid from scratch. The dataset table is first reloaded
        /// with this enrolment's positive-balance rows, which also discards any WIZARD_AMOUNT
        /// values from earlier passes. When the receipt sum exceeds thisEnrolTotalDue,
        /// positive-balance rows from every related due enrolment are appended. The rows are then
        /// summarised into one grid row per invoice and due date.
        /// </summary>
        void PopulateInvoiceData()
        {
            InvoiceData.SuspendLayout();

            // Clearing the grid first stops rows from an earlier visit from piling up under the
            // new ones.
            InvoiceData.Rows.Clear();

            // Refresh our existing dataset, appending any information from the data table.
            languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Clear();
            // Loads copies of only the positive-balance rows into the dataset table. Zero or
            // negative balances therefore never reach either the page 3 grid or the fee pages.
            thisEnrolInvoiceDetailsTable.Where(x => x.BALANCE > 0).CopyToDataTable(
                    languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL,
                    LoadOption.OverwriteChanges);

            List<int> invoicesInThisEnrollment = null;
            // Example: a receipt sum of 500 against a thisEnrolTotalDue of 300 widens the search,
            // while 300 against 300 does not.
            bool expandSearch = ReceiptSum > thisEnrolTotalDue;

            if (expandSearch)
            {
                using (var adapter = new P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter().NoTimeout())
                {
                    // Walks the related enrolments that GetOtherReceiptableEnrols loaded on
                    // leaving page 1, so that call has to have run before this one.
                    foreach (var enrol in languageEnrolDetail.P_LIST_DUE_ENROLS_REL_BY_BANK)
                        foreach (var invoiceDetail in adapter.GetData(enrol.ENROL_NO).Where(x => x.BALANCE > 0))
                            languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.ImportRow(invoiceDetail);
                }

                // Distinct invoice numbers of this enrolment, taken from all of its rows including
                // non-positive ones. They are used to pre-tick its own invoices in a widened list.
                invoicesInThisEnrollment = thisEnrolInvoiceDetailsTable.GroupBy(detail => detail.INVOICE_NO)
                                                                        .Select(g => g.Key)
                                                                        .Distinct()
                                                                        .ToList();
            }
            
            // Gives one summary per invoice number and due date, so an invoice with instalments on
            // two due dates appears as two rows. BALANCE sums the fee balances in the group, and
            // INVOICE_DATE is taken from the group's first row.
            var invoiceSummaries = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.GroupBy(detail => new
                                        {
                                            detail.INVOICE_NO,
                                            detail.DUE_DATE
                                        })
                                                    .Select(invoices => new
                                                    {
                                                        INVOICE_NO = invoices.Key.INVOICE_NO,
                                                        INVOICE_DATE = invoices.First().INVOICE_DATE,
                                                        DUE_DATE = invoices.Key.DUE_DATE,
                                                        BALANCE = invoices.Sum(data => data.BALANCE),
                                                        AutoSelect = expandSearch && invoicesInThisEnrollment.Contains(invoices.Key.INVOICE_NO)
                                                    });

            foreach (var data in invoiceSummaries)
            {
                // In a widened search, this enrolment's invoices start fully paid: Pay is 1 and
                // Amount equals the balance, so a balance of 120 gives Pay 1 and Amount 120. All
                // other rows leave Pay and Amount empty for the user to fill.
                if (data.AutoSelect)
                    InvoiceData.Rows.Add(data.INVOICE_NO, data.INVOICE_DATE, data.DUE_DATE, data.BALANCE, 1, data.BALANCE);
                else
                    InvoiceData.Rows.Add(data.INVOICE_NO, data.INVOICE_DATE, data.DUE_DATE, data.BALANCE);
            }

            InvoiceData.ResumeLayout();

            // Marks the grid as built. Together with oldReceiptTotal, this lets a later visit to
            // page 3 reuse the user's allocations when the receipt sum is unchanged.
            needToPopulateInvoiceData = false;
            searchWasExpanded = expandSearch;
        }

        /// <summary>
        /// Fills the related due enrolments for this enrolment and the chosen bank, and totals
        /// their AMOUNT. SelectedBankAccount must already be set; OnNextPage sets it just before
        /// calling here.
        /// </summary>
        private void GetOtherReceiptableEnrols()
        {
            using (var adapter = new P_LIST_DUE_ENROLS_REL_BY_BANKTableAdapter().NoTimeout())
            {
                adapter.Fill(languageEnrolDetail.P_LIST_DUE_ENROLS_REL_BY_BANK, enrolNo, SelectedBankAccount.BANK_NO);
            }

            otherReceiptableEnrolsTotal = languageEnrolDetail.P_LIST_DUE_ENROLS_REL_BY_BANK.Sum(x => x.AMOUNT);
        }

        // ----------------------------------------------------------------

        private void comboBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidatePage1();
        }

        /// <summary>
        /// Next opens only once a bank is chosen. The red note appears only when drawdowns are in
        /// use and the selected row's TRUST field is 0. The SelectedIndex test runs before the
        /// cast, so an empty selection never reaches SelectedItem.
        /// </summary>
        private void ValidatePage1()
        {
            if (comboBank.SelectedIndex == -1)
                EnabledButtons = WizardButtons.None;
            else
                EnabledButtons = WizardButtons.Next;

            labelTrustWarning.Visible = IsUsingDrawdowns && comboBank.SelectedIndex != -1 && ((DataRowView)comboBank.SelectedItem).Row.Field<Int16>("TRUST") == 0;
        }

        // ================================================================
        // PAGE 2: Receipt Payments
        // ================================================================

        private void ReceiptAmount_TextChanged(object sender, EventArgs e)
        {
            ValidateAddButton();
        }

        private void comboPayType_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateAddButton();
        }

        /// <summary>
        /// Add is enabled only when a pay type is chosen and the amount parses and is above zero.
        /// For example, 25.50 with a type enables it, while 0 or letters disable it. While enabled,
        /// it becomes the form's AcceptButton, so Enter adds the item.
        /// </summary>
        private void ValidateAddButton()
        {
            decimal amount;

            // This TryParse uses default number styles, so text that includes a currency symbol
            // keeps Add disabled.
            if (!decimal.TryParse(ReceiptAmount.Text, out amount))
            {
                ReceiptAddButton.Enabled = false;
                return;
            }
                
            // Payment type must be selected, make sure amount is filled
            ReceiptAddButton.Enabled = (comboPayType.SelectedIndex != -1
                && !ReceiptAmount.Text.IsNullOrEmpty()
                && amount > 0);

            if(ReceiptAddButton.Enabled)
                AcceptButton = ReceiptAddButton;
        }

        /// <summary>
        /// Adds a row holding the pay type key, the details text, the amount as a decimal and the
        /// button caption, then clears the inputs. Clearing the combo and the amount fires
        /// ValidateAddButton, which switches Add off again. The receipt sum and the Next button are
        /// recomputed last from the grid.
        /// </summary>
        private void ReceiptAddButton_Click(object sender, EventArgs e)
        {
            // NumberStyles.Currency allows everything the default-style TryParse in
            // ValidateAddButton allowed, and Add is only enabled for such text, so this parse has
            // valid input.
            PaymentData.Rows.Add(comboPayType.SelectedValue,
                                ReceiptDetails.Text,
                                decimal.Parse(ReceiptAmount.Text, NumberStyles.Currency),
                                "Delete");
            comboPayType.SelectedIndex = -1;
            ReceiptDetails.Text = "";
            ReceiptAmount.Text = "";
            comboPayType.Focus();
            RecalculateReceiptSum();
        }

        /// <summary>
        /// Sums AmountColumn into ReceiptSum, which pages 3 to 5 and OnFinished all read. Back is
        /// always offered, and Next only once the sum is positive. For example, one 40.00 item
        /// opens Next, and deleting it closes Next again.
        /// </summary>
        private void RecalculateReceiptSum()
        {
            PaymentData.SumColumn("AmountColumn", out ReceiptSum);
            ReceiptTotal.Text = string.Format("{0:c}", ReceiptSum);

            EnabledButtons = WizardButtons.Back | (ReceiptSum > 0 ?
                WizardButtons.Next : WizardButtons.None);
        }

        /// <summary>
        /// A Delete click first copies the row back into the input fields and then removes it, so
        /// the user can correct the item and add it again. The amount text comes from the stored
        /// decimal's ToString.
        /// </summary>
        private void PaymentData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            switch (PaymentData.Columns[e.ColumnIndex].Name)
            {
                case "DeleteColumn":
                    DataGridViewRow clickedRow = PaymentData.Rows[e.RowIndex];
                    comboPayType.SelectedValue = clickedRow.Cells["PaymentTypeColumn"].Value;
                    ReceiptDetails.Text = clickedRow.Cells["DetailsColumn"].Value.ToString();
                    ReceiptAmount.Text = clickedRow.Cells["AmountColumn"].Value.ToString();
                    PaymentData.Rows.Remove(clickedRow);
                    comboPayType.Focus();
                    RecalculateReceiptSum();
                    break;
            }
        }

        // ================================================================
        // PAGE 3: Invoice Payments
        // ================================================================

        decimal InvoiceOutstandingSum = 0;
        /// <summary>
        /// Page 3 totals. InvoiceDifferenceSum is the receipt sum minus the allocated amount; when
        /// it is positive at Finish, OnFinished treats it as the overpayment.
        /// </summary>
        decimal InvoicePayAmountSum = 0;
        decimal InvoiceDifferenceSum = 0;

        /// <summary>
        /// Set just before code writes the indeterminate value 2 into a Pay cell. The
        /// CellValueChanged that follows then keeps the 2 instead of treating it as a user click.
        /// </summary>
        bool InvoiceManuallySetToIndeterminate = false;

        /// <summary>
        /// Example: receipt 500, thisEnrolTotalDue 300 and 300 allocated leave a difference of 200,
        /// and Next opens toward the overpayment page. With 250 allocated the difference is 250,
        /// but because 250 is below 300, Next stays shut.
        /// </summary>
        private void RecalculateInvoiceTotals()
        {
            InvoiceData.SumColumn("OutstandingColumn", out InvoiceOutstandingSum);
            InvoiceOutstandingTotal.Text = string.Format("{0:c}", InvoiceOutstandingSum);

            InvoiceData.SumColumn("PayAmountColumn", out InvoicePayAmountSum);
            InvoiceTotal.Text = string.Format("{0:c}", InvoicePayAmountSum);

            InvoiceDifferenceSum = ReceiptSum - InvoicePayAmountSum;
            InvoiceDifference.Text = string.Format("{0:c}", InvoiceDifferenceSum);

            // Next is allowed when the allocation exactly matches the receipt. It is also allowed
            // when there is money left over, some amount has been allocated, and at least this
            // enrolment's full due amount has been allocated; that excess is then resolved on the
            // overpayment page.
            EnabledButtons = WizardButtons.Back |
                (InvoiceDifferenceSum == 0
                    || (InvoicePayAmountSum > 0 && InvoicePayAmountSum >= thisEnrolTotalDue && InvoiceDifferenceSum > 0)
                ? WizardButtons.Next : WizardButtons.None);
        }

        /// <summary>
        /// A checkbox change stays pending until the cell loses focus. Committing it at once makes
        /// CellValueChanged fire on the click itself, so the Amount and totals update immediately.
        /// </summary>
        private void InvoiceData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (InvoiceData.IsCurrentCellDirty && InvoiceData.CurrentCell.OwningColumn.Name == "InvoicePayColumn")
                InvoiceData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Reacts only to Pay column changes. A tick (1) copies the outstanding amount into Amount,
        /// an untick (0) sets Amount to 0, and both recompute the totals. A 2 is kept only when
        /// CellEndEdit wrote it for a partial amount. A user click that cycles into the third state
        /// is forced back to 0 and turns off ThreeState on the current cell.
        /// </summary>
        private void InvoiceData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header events carry RowIndex -1 and have no row cells to read.
            if (e.RowIndex == -1) return;

            // Read before the column switch, so it runs for every column's change. Outstanding
            // holds the decimal that PopulateInvoiceData added.
            decimal OutstandingAmount = (decimal)InvoiceData["OutstandingColumn", e.RowIndex].Value;
            int newPayFlag;

            switch (InvoiceData.Columns[e.ColumnIndex].Name)
            {
                case "InvoicePayColumn":
                    // Convert.ToInt32 accepts both the column's string values "1", "0" and "2" and
                    // the ints that this code writes.
                    newPayFlag = Convert.ToInt32(InvoiceData[e.ColumnIndex, e.RowIndex].Value);

                    if (newPayFlag == 2)
                    {
                        // This should be handled in the cellendedit, but the datagridview is stupid and will decide to throw a tantrum about 30% of the time.
                        if (InvoiceManuallySetToIndeterminate)
                        {
                            InvoiceManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            // Writing 0 re-enters this handler with flag 0, which zeroes Amount
                            // and recomputes the totals.
                            InvoiceData[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell)InvoiceData.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        if (newPayFlag == 1)
                        {
                            // Writing Amount raises CellValueChanged for PayAmountColumn, which
                            // this switch ignores, so the handler does not loop.
                            InvoiceData["PayAmountColumn", e.RowIndex].Value = OutstandingAmount;
                        }
                        else
                        {
                            InvoiceData["PayAmountColumn", e.RowIndex].Value = 0;
                        }

                        RecalculateInvoiceTotals();
                    }

                    break;
            }
        }

        /// <summary>
        /// Displays Amount as culture currency text. The stored value is read back through
        /// NumberStyles.Currency, so both decimals and currency-formatted text display the same
        /// way. Null cells keep the default display.
        /// </summary>
        private void InvoiceData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (InvoiceData.Columns[e.ColumnIndex].Name)
            {
                case "PayAmountColumn":
                    if (e.Value == null) return;
                    e.Value = string.Format("{0:c}", decimal.Parse(e.Value.ToString(), NumberStyles.Currency));
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Value captured by InvoiceData_CellBeginEdit and compared in InvoiceData_CellEndEdit.
        /// </summary>
        object InvoiceDataOldValue;

        /// <summary>
        /// After an Amount edit, caps the amount at the outstanding balance and sets the Pay flag
        /// to match: equal gives 1, zero gives 0, and anything between gives 2. For example, with
        /// 120 outstanding, a typed 150 becomes 120 with Pay 1, and a typed 40 gives Pay 2. Totals
        /// are recomputed whenever the Amount branch runs.
        /// </summary>
        private void InvoiceData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The == compares object references. The early exit therefore happens only when the
            // cell still holds the very object captured at begin-edit, as when no new value was
            // committed.
            if (InvoiceData[e.ColumnIndex, e.RowIndex].Value != null && InvoiceData[e.ColumnIndex, e.RowIndex].Value == InvoiceDataOldValue)
                return;

            decimal OutstandingAmount = (decimal)InvoiceData["OutstandingColumn", e.RowIndex].Value;

            switch (InvoiceData.Columns[e.ColumnIndex].Name)
            {
                case "PayAmountColumn":
                    decimal newPayAmount;

                    if (InvoiceData[e.ColumnIndex, e.RowIndex].Value != null
                        && decimal.TryParse(InvoiceData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newPayAmount))
                    {
                        // Adjust amount if needed
                        if (newPayAmount > OutstandingAmount)
                        {
                            newPayAmount = OutstandingAmount;
                            // Writing the capped value back keeps what the grid shows in step with
                            // the sums taken from it.
                            InvoiceData[e.ColumnIndex, e.RowIndex].Value = newPayAmount;
                        }

                        if (newPayAmount == OutstandingAmount)
                        {
                            InvoiceData["InvoicePayColumn", e.RowIndex].Value = 1;
                        }
                        else if (newPayAmount == 0)
                        {
                            InvoiceData["InvoicePayColumn", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            // The flag is set first, so the CellValueChanged raised by writing 2
                            // keeps the indeterminate state instead of resetting it to 0.
                            InvoiceManuallySetToIndeterminate = true;
                            InvoiceData["InvoicePayColumn", e.RowIndex].Value = 2;
                        }
                    }
                    else if (InvoiceData[e.ColumnIndex, e.RowIndex].Value == null) // Just in case the abomination that is a datagridview decides to display 0 when it has null
                        InvoiceData["InvoicePayColumn", e.RowIndex].Value = 0;

                    RecalculateInvoiceTotals();
                    break;
            }
        }

        private void InvoiceData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            InvoiceDataOldValue = InvoiceData[e.ColumnIndex, e.RowIndex].Value;
        }

        // ================================================================
        // PAGE 4: Invoice Fee Selection
        // ================================================================

        class InvoicePage
        {
            /// <summary>
            /// One step 4 page: an invoice number and due date from a page 3 row, plus the amount
            /// allocated there. The number and date choose which fee rows are shown, and the amount
            /// is the total those rows must reach.
            /// </summary>
            public int InvoiceNo;
            public decimal Amount;
            public DateTime DueDate;
        }

        /// <summary>
        /// Pages built from page 3; null until step 4 is first reached.
        /// </summary>
        List<InvoicePage> InvoicePages = null;
        /// <summary>
        /// Current step: 1 to 5, or 99 for the excess payment page. Both navigation overrides
        /// switch on this value and update it last.
        /// </summary>
        int currentPage = 1;
        /// <summary>
        /// Index into InvoicePages of the invoice now shown on page 4. RecalculateInvoicePageTotals
        /// reads it, so it must be set before ShowInvoicePage runs.
        /// </summary>
        int currentInvoicePage;

        decimal InvoicePageOutstandingSum = 0;
        decimal InvoicePagePayAmountSum = 0;
        decimal InvoicePageDifferenceSum = 0;

        /// <summary>
        /// Page 4 counterpart of InvoiceManuallySetToIndeterminate. ResetInvoicePageCheckboxes also
        /// sets it when it writes a 2.
        /// </summary>
        bool InvoicePageManuallySetToIndeterminate = false;

        /// <summary>
        /// Builds one page for every page 3 row with a non-zero Amount. On later visits, each old
        /// page with no exact match on invoice, amount and due date has its fee rows' WIZARD_AMOUNT
        /// zeroed, while matching pages keep their fee splits. For example, invoice 17 changed from
        /// 200 to 150 loses its earlier split.
        /// </summary>
        private void PrepareInvoicePages()
        {
            // The query is deferred and only reads the grid when a ToList below enumerates it.
            var userInvoicePages = InvoiceData.Rows.Cast<DataGridViewRow>()
                                    .Where(row => row.Cells["PayAmountColumn"].Value != null && decimal.Parse(row.Cells["PayAmountColumn"].Value.ToString(), NumberStyles.Currency) != 0)
                                    .Select(row => new InvoicePage
                                        {
                                            InvoiceNo = (int)row.Cells["InvoiceNoColumn"].Value,
                                            Amount = decimal.Parse(row.Cells["PayAmountColumn"].Value.ToString(), NumberStyles.Currency),
                                            DueDate = DateTime.Parse(row.Cells["DueDateColumn"].Value.ToString())
                                        });

            if (InvoicePages == null)
            {
                InvoicePages = userInvoicePages.ToList();
            }
            else
            {
                var newInvoicePages = userInvoicePages.ToList();

                // Zero out the wizard amounts of pages that no longer match the user's selection.
                foreach (var page in InvoicePages) // Run through the OLD pages...
                {
                    var sameIndexPage = newInvoicePages.Find(ip => ip.InvoiceNo == page.InvoiceNo && ip.Amount == page.Amount && ip.DueDate == page.DueDate);

                    if (sameIndexPage == null) // If the page no longer exists, find all invoice details with this invoice page info and zero out the wizard amount.
                    {
                        var foundInvoices = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL
                                                        .Where(detail => detail.INVOICE_NO == page.InvoiceNo && detail.DUE_DATE == page.DueDate);

                        foreach (var found in foundInvoices)
                            found.WIZARD_AMOUNT = 0;
                    }
                }

                InvoicePages = newInvoicePages;
            }
        }

        private void ShowInvoicePage(int PageIndex)
        {
            // Filter and show one
            pLISTINVOICEDETAILSBYENROLBindingSource.Filter = "INVOICE_NO = " + InvoicePages[PageIndex].InvoiceNo.ToString()
                + " AND DUE_DATE = #" + InvoicePages[PageIndex].DueDate.ToString("d", CultureInfo.InvariantCulture) + "#";
            // The filter wraps the invariant short date in #, the month/day/year form that
            // DataView expressions parse. Both InvoicePageData and FinalData use this binding
            // source.
            StepTitle = "Step 4: Pay Invoice " + InvoicePages[PageIndex].InvoiceNo.ToString()
                + " (Due " + InvoicePages[PageIndex].DueDate.ToShortDateString() + ")";
            InvoicePagePayment.Text = string.Format("{0:c}", InvoicePages[PageIndex].Amount);

            // Totals must be computed before the comparison below, which reads
            // InvoicePageOutstandingSum. They use currentInvoicePage, so every caller sets that
            // index first.
            RecalculateInvoicePageTotals();

            if (InvoicePages[PageIndex].Amount == InvoicePageOutstandingSum)
            {
                // If this page's receipt amount exactly matches the sum of outstanding fees, automatically select them and disable the Pay columns
                SelectAllInvoicePageFees();
                // With every fee filled to its balance, both entry columns are locked so the fully
                // matched allocation cannot be altered on this page.
                InvoicePageFullColumn.ReadOnly = true;
                InvoicePageAmountColumn.ReadOnly = true;
                StepText = "Since the payment amount matches the amount due for this invoice, all fees have been automatically selected. Click Next to proceed. If this is incorrect, please go back to Step 3 and review the figures.";
            }
            else
            {
                // Otherwise, enable the Pay columns
                InvoicePageFullColumn.ReadOnly = false;
                InvoicePageAmountColumn.ReadOnly = false;
                StepText = "Select the fees to receipt against by entering the amount into the Amount column. To pay in full, tick the Full box. Click Next when all amounts have been entered.";
            }

            // Runs after any automatic fill, so the Full flags reflect the amounts that were
            // finally written.
            ResetInvoicePageCheckboxes();
        }

        /// <summary>
        /// Sets each row's Full flag from its Amount compared with Due: equal gives 1, zero gives
        /// 0, and anything between gives 2. Rows whose Amount is empty or does not parse keep their
        /// current flag.
        /// </summary>
        private void ResetInvoicePageCheckboxes()
        {
            foreach (DataGridViewRow row in InvoicePageData.Rows)
            {
                decimal outstanding = (decimal)row.Cells["InvoicePageDueColumn"].Value;
                decimal amount;

                if (row.Cells["InvoicePageAmountColumn"].Value != null
                    && decimal.TryParse(row.Cells["InvoicePageAmountColumn"].Value.ToString(), out amount))
                {
                    // Update it's invoice pay column value and checkbox display
                    if (amount == outstanding)
                    {
                        row.Cells["InvoicePageFullColumn"].Value = 1;
                    }
                    else if (amount == 0)
                    {
                        row.Cells["InvoicePageFullColumn"].Value = 0;
                    }
                    else
                    {
                        InvoicePageManuallySetToIndeterminate = true;
                        row.Cells["InvoicePageFullColumn"].Value = 2;
                    }
                }
            }
        }

        /// <summary>
        /// The target is the current page's allocated amount, and Next opens only when the fee
        /// amounts add up to it exactly. For example, with a target of 200, entries of 120 and 50
        /// leave a difference of 30 and Next shut.
        /// </summary>
        private void RecalculateInvoicePageTotals()
        {
            InvoicePageData.SumColumn("InvoicePageDueColumn", out InvoicePageOutstandingSum);
            InvoicePageOutstandingTotal.Text = string.Format("{0:c}", InvoicePageOutstandingSum);

            InvoicePageData.SumColumn("InvoicePageAmountColumn", out InvoicePagePayAmountSum);
            InvoicePageTotal.Text = string.Format("{0:c}", InvoicePagePayAmountSum);

            InvoicePageDifferenceSum = InvoicePages[currentInvoicePage].Amount - InvoicePagePayAmountSum;
            InvoicePageDifference.Text = string.Format("{0:c}", InvoicePageDifferenceSum);

            EnabledButtons = WizardButtons.Back |
                (InvoicePageDifferenceSum == 0 ?
                WizardButtons.Next : WizardButtons.None);
        }

        private void InvoicePageData_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the Full checkbox click at once, as on page 3, so the change applies without
            // leaving the cell.
            if (InvoicePageData.IsCurrentCellDirty && InvoicePageData.CurrentCell.OwningColumn.Name == "InvoicePageFullColumn")
                InvoicePageData.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Same flag rules as InvoiceData_CellValueChanged, applied to the Full column of the fee
        /// grid.
        /// </summary>
        private void InvoicePageData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) return;

            decimal OutstandingAmount = (decimal)InvoicePageData["InvoicePageDueColumn", e.RowIndex].Value;
            int newPayFlag;

            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                case "InvoicePageFullColumn":
                    newPayFlag = Convert.ToInt32(InvoicePageData[e.ColumnIndex, e.RowIndex].Value);

                    if (newPayFlag == 2)
                    {
                        // This should be handled in the cellendedit, but the datagridview is stupid and will decide to throw a tantrum about 30% of the time.
                        if (InvoicePageManuallySetToIndeterminate)
                        {
                            InvoicePageManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            InvoicePageData[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell)InvoicePageData.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        if (newPayFlag == 1)
                        {
                            // Amount is bound to WIZARD_AMOUNT, so this writes the fee's
                            // allocation straight into the dataset row that OnFinished reads.
                            InvoicePageData["InvoicePageAmountColumn", e.RowIndex].Value = OutstandingAmount;
                        }
                        else
                        {
                            InvoicePageData["InvoicePageAmountColumn", e.RowIndex].Value = 0;
                        }

                        RecalculateInvoicePageTotals();
                    }
                    break;
            }
        }

        private void InvoicePageData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                case "InvoicePageAmountColumn":
                    if (e.Value == null) return;
                    // Uses Convert.ToDecimal because the bound value is the WIZARD_AMOUNT decimal,
                    // not parsed text.
                    e.Value = string.Format("{0:c}", Convert.ToDecimal(e.Value));
                    e.FormattingApplied = true;
                    break;
            }
        }

        object InvoicePageDataOldValue;

        /// <summary>
        /// Applies the same capping and flag rules as InvoiceData_CellEndEdit to a fee row. Because
        /// the column is bound, the capped value is stored in WIZARD_AMOUNT.
        /// </summary>
        private void InvoicePageData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (InvoicePageData[e.ColumnIndex, e.RowIndex].Value != null && InvoicePageData[e.ColumnIndex, e.RowIndex].Value == InvoicePageDataOldValue)
                return;

            decimal OutstandingAmount = (decimal)InvoicePageData["InvoicePageDueColumn", e.RowIndex].Value;

            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                case "InvoicePageAmountColumn":
                    decimal newPayAmount;

                    if (InvoicePageData[e.ColumnIndex, e.RowIndex].Value != null
                        && decimal.TryParse(InvoicePageData[e.ColumnIndex, e.RowIndex].Value.ToString(), out newPayAmount))
                    {
                        // Adjust amount if needed
                        if (newPayAmount > OutstandingAmount)
                        {
                            newPayAmount = OutstandingAmount;
                            InvoicePageData[e.ColumnIndex, e.RowIndex].Value = newPayAmount;
                        }

                        if (newPayAmount == OutstandingAmount)
                        {
                            InvoicePageData["InvoicePageFullColumn", e.RowIndex].Value = 1;
                        }
                        else if (newPayAmount == 0)
                        {
                            InvoicePageData["InvoicePageFullColumn", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            InvoicePageManuallySetToIndeterminate = true;
                            InvoicePageData["InvoicePageFullColumn", e.RowIndex].Value = 2;
                        }
                    }
                    else if (InvoicePageData[e.ColumnIndex, e.RowIndex].Value == null) // Just in case the abomination that is a datagridview decides to display 0 when it has null
                        InvoicePageData["InvoicePageFullColumn", e.RowIndex].Value = 0;

                    RecalculateInvoicePageTotals();
                    break;
            }
        }

        private void InvoicePageData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            InvoicePageDataOldValue = InvoicePageData[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Sets WIZARD_AMOUNT to BALANCE on each visible fee row. While the binding filter is on,
        /// only the current invoice and due date are touched.
        /// </summary>
        private void SelectAllInvoicePageFees()
        {
            // Loop through every row in the datagrid
            foreach (DataGridViewRow row in InvoicePageData.Rows)
            {
                // Select this row's data item and assign the due amount to it
                var invoiceDetail = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row;
                invoiceDetail.WIZARD_AMOUNT = invoiceDetail.BALANCE;
            }
        }

        // ----------------------------------------------------------------

        // ================================================================
        // PAGE 5: Confirmation
        // ================================================================

        private void CalculateFinalTotal()
        {
            // Totals the pay amounts of the rows FinalData shows. OnNextPage filters these to
            // WIZARD_AMOUNT > 0 just before calling, so the total covers every invoice's
            // allocation.
            decimal sum;
            FinalData.SumColumn("FinalPayAmountColumn", out sum);
            FinalTotal.Text = string.Format("{0:c}", sum);
        }

        /// <summary>
        /// How an excess is settled in OnFinished; chosen by clicking one of the page 99 links.
        /// </summary>
        enum OverpaymentResolutionTypes
        {
            RefundStudent, RefundAgent, RecordOverpayment
        }

        /// <summary>
        /// Holds the first enum member until a link is clicked. Page 99 offers only Back, so
        /// clicking a link is the only way past it.
        /// </summary>
        OverpaymentResolutionTypes OverpaymentResolution;

        /// <summary>
        /// The clicked link's Name selects the resolution. OnNextPage is then called directly,
        /// moving from page 99 to page 4 as if Next had been pressed.
        /// </summary>
        private void OverpaymentResolution_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            switch(((LinkLabel)sender).Name)
            {
                case "RefundStudentLink":
                    OverpaymentResolution = OverpaymentResolutionTypes.RefundStudent;
                    break;
                case "RefundAgentLink":
                    OverpaymentResolution = OverpaymentResolutionTypes.RefundAgent;
                    break;
                case "RecordOverpaymentLink":
                    OverpaymentResolution = OverpaymentResolutionTypes.RecordOverpayment;
                    break;
            }
            
            OnNextPage();
        }

        /// <summary>
        /// Text that does not parse as currency in the current culture is replaced by an empty
        /// string and marked as parsed, so the grid takes that value instead of converting it
        /// itself. Valid text falls through to normal parsing.
        /// </summary>
        private void InvoicePageData_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            switch (InvoicePageData.Columns[e.ColumnIndex].Name)
            {
                case "InvoicePageAmountColumn":
                    decimal dummy = new decimal();

                    if(!decimal.TryParse(e.Value.ToString(), NumberStyles.Currency, CultureInfo.CurrentCulture, out dummy))
                    {
                        e.Value = "";
                        e.ParsingApplied = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// Same handling as InvoicePageData_CellParsing, for the page 3 Amount column.
        /// </summary>
        private void InvoiceData_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            switch (InvoiceData.Columns[e.ColumnIndex].Name)
            {
                case "PayAmountColumn":
                    decimal dummy = new decimal();

                    if (!decimal.TryParse(e.Value.ToString(), NumberStyles.Currency, CultureInfo.CurrentCulture, out dummy))
                    {
                        e.Value = "";
                        e.ParsingApplied = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// Moves forward from currentPage. The pages are panels stacked at one spot, so each case
        /// hides the current panel, shows the next one, sets the step text and updates currentPage.
        /// Page 3 leads to 99 when money is left over and to 4 otherwise. Page 4 walks through
        /// InvoicePages before page 5, and page 99 leads to 4.
        /// </summary>
        protected override void OnNextPage()
        {
            base.OnNextPage();

            switch (currentPage)
            {
                // Page 1 -> Page 2
                case 1:
                    // Warn when the enrolment uses drawdowns and the bank account is not a trust account
                    if (IsUsingDrawdowns && ((DataRowView)comboBank.SelectedItem).Row.Field<Int16>("TRUST") == 0)
                    {
                        MessageBox.Show(this, "This enrolment is using drawdowns but the selected bank account is not Trust. Be sure the correct amounts are present in the trust account after receipting.",
                            "Drawdowns", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    // If page 1 completed, move to page 2
                    Page1.Hide();
                    // An empty reference shows as (None), but OnFinished passes the raw empty text
                    // to the receipt insert.
                    ReceiptReference.Text = textReferenceNo.Text.IsNullOrEmpty() ? "(None)" : textReferenceNo.Text;
                    ReceiptDate.Text = ReceiptDatePicker.Value.ToShortDateString();

                    // Set the Selected Bank Account
                    SelectedBankAccount = Globals.Configuration.DataTables.BANK_ACCOUNT.FindByBANK_NO((int)comboBank.SelectedValue);
                    ReceiptBank.Text = SelectedBankAccount.BANK_NAME;
                    
                    Page2.Show();

                    // Set up for Page 2
                    GetOtherReceiptableEnrols();

                    // Payment rows survive a trip back to page 1, so Back and Next on page 2
                    // reflect any items already entered.
                    RecalculateReceiptSum();

                    StepTitle = "Step 2: Receipt Payment Breakdown";
                    StepText = "Enter the receipt payment information and click Add. To delete an amount, press the Delete button. Click Next when all payments for this receipt have been entered.";

                    currentPage = 2;
                    break;
                // Page 2 -> Page 3
                case 2:
                    // Page 2 completed, move to page 3
                    Page2.Hide();
                    InvoiceReceiptTotal.Text = string.Format("{0:c}", ReceiptSum);
                    Page3.Show();

                    // Set up for Page 3
                    if (needToPopulateInvoiceData || ReceiptSum != oldReceiptTotal)
                        PopulateInvoiceData();
                    else
                        searchWasExpanded = false;

                    // Remembering the sum lets a later pass with the same total keep the page 3
                    // allocations. Any change rebuilds the grid and drops them.
                    oldReceiptTotal = ReceiptSum;

                    RecalculateInvoiceTotals();

                    StepTitle = "Step 3: Invoice Payment Selection";
                    StepText = "To pay an amount on an invoice, enter the amount into the Amount column. To pay in full, tick the Pay box. Click Next when all amounts have been entered.";

                    currentPage = 3;

                    // The message appears only on a pass that actually widened the search; a
                    // reused grid has the flag cleared above.
                    if(searchWasExpanded)
                    {
                        Update(); // Force repaint, because the message box won't show until we exit OnNextPage.

                        MessageBox.Show(this, "The receipt amount exceeds the amount due on this enrolment.\n\n "
                            + "Select any additional invoices to receipt against, or press Next to resolve this as an overpayment.", "Receipt Wizard", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    break;
                // Page 3 -> Page 4
                case 3:
                    // Any unallocated remainder goes to page 99. RecalculateInvoiceTotals only
                    // allows Next with a positive difference once this enrolment's due amount is
                    // fully allocated.
                    if(InvoiceDifferenceSum > 0)
                    {
                        // If page 3 completed with an excess payment, move to page 99
                        Page3.Hide();
                        Page99.Show();

                        StepText = "The Receipt Wizard has calculated an excess payment. If this is correct, please select an option below to proceed. Otherwise, click Back to correct the error.";
                        StepTitle = "Excess Payment";
                        OverpaymentLabel.Text = string.Format("An excess payment of {0:c} has been calculated.", InvoiceDifferenceSum);

                        // Only Back is offered here; the three links are what move the wizard
                        // forward.
                        EnabledButtons = WizardButtons.Back;
                        currentPage = 99;
                    }
                    else
                    {
                        // If page 3 completed, move to page 4
                        Page3.Hide();
                        Page4.Show();

                        // Set up for Page 4
                        StepText = "Select the fees to receipt against by entering the amount into the Amount column. To pay in full, tick the Full box. Click Next when all amounts have been entered.";
                        StepTitle = "Step 4: Fee Selection";
                        // ShowInvoicePage indexes InvoicePages, so the pages must be built first.
                        // With a zero difference, the allocation equals a receipt sum above zero,
                        // so at least one page exists.
                        PrepareInvoicePages();
                        currentInvoicePage = 0;
                        ShowInvoicePage(0);

                        currentPage = 4;
                    }
                    break;
                // Page 4 -> (Page 4) or (Page 5) or (exit)
                case 4:
                    // On the last invoice page, moves to confirmation; otherwise stays on page 4
                    // and shows the next invoice.
                    if (currentInvoicePage == InvoicePages.Count - 1)
                    {
                        // If we're on the last invoice page, move to page 5
                        Page4.Hide();
                        Page5.Show();

                        // Set up for Page 5
                        FinalReference.Text = textReferenceNo.Text.IsNullOrEmpty() ? "(None)" : textReferenceNo.Text;
                        FinalDate.Text = ReceiptDatePicker.Value.ToShortDateString();
                        FinalBank.Text = SelectedBankAccount.BANK_NAME;

                        // Force a data refresh to remove the user's Indeterminate value edit on their 'current' cell
                        // Otherwise it would show the value but not pass it into the report's source data.
                        pLISTINVOICEDETAILSBYENROLBindingSource.Filter = null;
                        // Only fee rows with an allocation appear on page 5, drawn from every
                        // invoice rather than just the last one shown.
                        pLISTINVOICEDETAILSBYENROLBindingSource.Filter = "WIZARD_AMOUNT > 0";

                        CalculateFinalTotal();

                        StepTitle = "Step 5: Confirm Receipt Details";
                        StepText = "Please confirm the transaction details below. "
                                + "Press Back to correct any errors, or press Finish to apply the discounts and exit this wizard.";

                        currentPage = 5;
                        // Finish replaces Next, and OnFinished performs the database writes.
                        EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    }
                    else
                        // If we're not on the last invoice page, move to next inv page (don't change page number)
                        ShowInvoicePage(++currentInvoicePage);
                    break;
                case 99:
                    // If page 99 is completed, move to page 4
                    Page99.Hide();
                    Page4.Show();

                    // Set up for Page 4
                    StepText = "Select the fees to receipt against by entering the amount into the Amount column. To pay in full, tick the Full box. Click Next when all amounts have been entered.";
                    StepTitle = "Step 4: Fee Selection";
                    // At least one page exists here, because leaving page 3 with an excess needs a
                    // positive allocation.
                    PrepareInvoicePages();
                    currentInvoicePage = 0;
                    ShowInvoicePage(0);

                    currentPage = 4;
                    break;
            }
        }

        /// <summary>
        /// Steps backward through the same pages. Going back keeps what was entered: payment rows,
        /// the page 3 grid and WIZARD_AMOUNT values stay until PopulateInvoiceData or
        /// PrepareInvoicePages replace or zero them.
        /// </summary>
        protected override void OnPrevPage()
        {
            base.OnPrevPage();

            switch (currentPage)
            {
                // Page 2 -> Page 1
                case 2:
                    Page2.Hide();
                    Page1.Show();

                    currentPage = 1;
                    // A bank had to be chosen to reach page 2, so Next is opened directly without
                    // revalidating.
                    EnabledButtons = WizardButtons.Next;

                    StepTitle = "Welcome to the Receipt Wizard";
                    StepText = "To begin, please select the receipt type and bank account. If you have a receipt reference number, please enter that now. Click Next when you are finished.";
                    break;
                // Page 3 -> Page 2
                case 3:
                    Page3.Hide();
                    Page2.Show();

                    // Restores page 2's buttons from the current receipt sum.
                    RecalculateReceiptSum();

                    StepTitle = "Step 2: Receipt Payment Breakdown";
                    StepText = "Enter the receipt payment information and click Add. To delete an amount, press the Delete button. Click Next when all payments for this receipt have been entered.";

                    currentPage = 2;
                    break;
                // Page 4 -> ((Page 3) or (previous inv page (don't change page number do during Page 5))
                case 4:
                    if (currentInvoicePage == 0)
                    {
                        Page4.Hide();
                        Page3.Show();

                        // Restores page 3's buttons and totals, which page 4 had overwritten.
                        RecalculateInvoiceTotals();

                        StepTitle = "Step 3: Invoice Payment Selection";
                        StepText = "To pay an amount on an invoice, enter the amount into the Amount column. To pay in full, tick the Pay box. Click Next when all amounts have been entered.";
                        currentPage = 3;
                    }
                    else
                        ShowInvoicePage(--currentInvoicePage);
                    break;
                // Page 5 -> Page 4
                case 5:
                    Page5.Hide();
                    Page4.Show();

                    StepText = "Select the fees to receipt against by entering the amount into the Amount column. To pay in full, tick the Full box. Click Next when all amounts have been entered.";
                    StepTitle = "Step 4: Fee Selection";

                    // Re-enters page 4 at its last invoice. ShowInvoicePage also replaces the page
                    // 5 filter with the per-invoice one.
                    currentInvoicePage = InvoicePages.Count - 1;
                    ShowInvoicePage(currentInvoicePage);

                    currentPage = 4;
                    break;
                case 99:
                    Page99.Hide();
                    Page3.Show();

                    RecalculateInvoiceTotals();

                    StepTitle = "Step 3: Invoice Payment Selection";
                    StepText = "To pay an amount on an invoice, enter the amount into the Amount column. To pay in full, tick the Pay box. Click Next when all amounts have been entered.";

                    currentPage = 3;
                    break;
            }
        }

        /// <summary>
        /// Writes the receipt header, one item per payment row, and one credit per allocated
        /// invoice detail, all through a single QueriesTableAdapter. When money is left over, it
        /// also writes an excess credit and, for a refund, a debit with one item. A diary note is
        /// added last for Student visa holders.
        /// </summary>
        protected override void OnFinished()
        {
            base.OnFinished();

            using (var adapter = new QueriesTableAdapter().NoTimeout())
            {
                int usrNo = Globals.CurrentUser.UserNo;

                // The header takes both the chosen receipt date and today's date. The returned
                // number ties every later insert to this receipt.
                int receiptNo = adapter.P_INSERT_RECEIPT(
                    SelectedBankAccount.BANK_NO,
                    usrNo,
                    ReceiptDatePicker.Value,
                    DateTime.Today,
                    textReferenceNo.Text);

                foreach (DataGridViewRow row in PaymentData.Rows)
                {
                    // The casts rely on the types ReceiptAddButton_Click stored: the int pay type
                    // key, a decimal amount and the details string.
                    adapter.P_INSERT_RECEIPT_ITEM(
                        receiptNo,
                        (int)row.Cells["PaymentTypeColumn"].Value,
                        (decimal)row.Cells["AmountColumn"].Value,
                        (string)row.Cells["DetailsColumn"].Value
                    );
                }

                // Tax is split in proportion to the allocation unless the fee is paid in full. For
                // example, BALANCE 110, TAX_BALANCE 10 and WIZARD_AMOUNT 55 give 10 × 55 / 110 =
                // 5.00, while a full 110 takes the whole 10 unrounded. Grouping by
                // INVOICE_DETAIL_NO merges any repeated rows for one detail into a single credit.
                var allocatedItems = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL
                                                            .Where(invoiceDetail => invoiceDetail.WIZARD_AMOUNT > 0)
                                                            .Select(invoiceDetail => new {
                                                                invoiceDetail = invoiceDetail,
                                                                taxAmount = invoiceDetail.WIZARD_AMOUNT == invoiceDetail.BALANCE
                                                                             ? invoiceDetail.TAX_BALANCE
                                                                             : (invoiceDetail.TAX_BALANCE * invoiceDetail.WIZARD_AMOUNT / invoiceDetail.BALANCE).CurrencyRound(MidpointRounding.AwayFromZero)})
                                                            .GroupBy(a => a.invoiceDetail.INVOICE_DETAIL_NO,
                                                                     a => new { a.invoiceDetail, a.taxAmount })
                                                            .Select(g => new
                                                                     {
                                                                         IND_NO = g.Key,
                                                                         AMOUNT = g.Sum(ind => ind.invoiceDetail.WIZARD_AMOUNT),
                                                                         TAX_AMOUNT = g.Sum(ind => ind.taxAmount)
                                                                     });

                foreach (var addCredit in allocatedItems)
                {
                    // Allocated credits pass 0 in the fourth argument, where the excess credit
                    // below passes 5.
                    adapter.P_INSERT_CREDIT_RECEIPT(
                          addCredit.IND_NO,
                          addCredit.AMOUNT,
                          usrNo,
                          0,
                          receiptNo,
                          addCredit.TAX_AMOUNT
                      );
                }

                // If we have an overpayment, need to create credits and return to student/org.
                if (InvoiceDifferenceSum > 0)
                {
                    // Candidates for the excess credit are allocated fee rows on this enrolment's
                    // own invoices, so rows from related enrolments are never used.
                    var debitItems = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL
                                                            .Where(invoiceDetail => invoiceDetail.WIZARD_AMOUNT > 0
                                                            && thisEnrolInvoiceDetailsTable.Any(x => x.INVOICE_NO == invoiceDetail.INVOICE_NO))
                                                            .Select(invoiceDetail => new {
                                                                IND_NO = invoiceDetail.INVOICE_DETAIL_NO,
                                                                FEE_DEF_NO = invoiceDetail.FEE_DEF_NO,
                                                                TaxAmount = invoiceDetail.TAX_AMOUNT,
                                                                Amount = invoiceDetail.INVOICE_AMOUNT
                                                            });

                    // Prefers a row whose FEE_DEF_NO is 1, and otherwise takes the first
                    // candidate.
                    var creditToUse = debitItems.FirstOrDefault(info => info.FEE_DEF_NO == 1) ?? debitItems.First();

                    // Tax on the excess is scaled from the chosen row's invoice amount and tax.
                    // For example, INVOICE_AMOUNT 220, TAX_AMOUNT 20 and an excess of 55 give 20 ×
                    // 55 / 220 = 5.00. A zero invoice amount gives zero tax instead of dividing by
                    // zero.
                    decimal taxAmount = (creditToUse.Amount == 0
                                         ? 0
                                         : (creditToUse.TaxAmount * InvoiceDifferenceSum / creditToUse.Amount).CurrencyRound(MidpointRounding.AwayFromZero)
                                        );

                    // Create credit record to record who is giving back the credit.
                    adapter.P_INSERT_CREDIT_RECEIPT(creditToUse.IND_NO, InvoiceDifferenceSum, usrNo, 5, receiptNo, taxAmount);
                    // RecordOverpayment stops after the credit. Both refunds add a debit against
                    // the same detail, dated with the receipt date, and one item carrying the
                    // excess and its tax. The refunds differ only in the fourth debit argument: 2
                    // for the agent and 1 for the student.
                    int debitNo;
                    switch (OverpaymentResolution)
                    {
                        case OverpaymentResolutionTypes.RecordOverpayment:
                            break;

                        case OverpaymentResolutionTypes.RefundAgent:
                            debitNo = adapter.P_INSERT_DEBIT(usrNo, 0, creditToUse.IND_NO, 2, null, ReceiptDatePicker.Value);
                            adapter.P_INSERT_DEBIT_ITEM(debitNo, InvoiceDifferenceSum, taxAmount, creditToUse.IND_NO);
                            break;

                        case OverpaymentResolutionTypes.RefundStudent:
                            debitNo = adapter.P_INSERT_DEBIT(usrNo, 0, creditToUse.IND_NO, 1, null, ReceiptDatePicker.Value);
                            adapter.P_INSERT_DEBIT_ITEM(debitNo, InvoiceDifferenceSum, taxAmount, creditToUse.IND_NO);
                            break;
                    }
                }

                // =================================================
                // AutoDiary on receipt (Student visa)
                // When the student holds a current Student visa, record
                // a diary entry for this receipt.
                // =================================================
                var receiptEnrolment = AutoDiary.TryGetEnrolStudentInfo(enrolNo);
                // The lookup may return null, and the note is written only for a current Student
                // visa holder. Its amount is the whole receipt sum, including any excess.
                if (receiptEnrolment != null && receiptEnrolment.HasCurrentStudentVisa)
                {
                    AutoDiary.TryWrite(
                        receiptEnrolment.StudNo,
                        "Receipt " + receiptNo + " recorded — " + ReceiptSum.ToString("c") + " (Student visa holder)",
                        "Receipt " + receiptNo + " was recorded for " + ReceiptSum.ToString("c")
                        + " against enrolment " + enrolNo
                        + (textReferenceNo.Text.IsNullOrEmpty() ? "" : " (reference: " + textReferenceNo.Text + ")")
                        + ", receipt date " + ReceiptDatePicker.Value.ToString("dd/MM/yyyy") + "."
                        + "\r\nStudent: " + receiptEnrolment.StudentName + " (" + receiptEnrolment.StudentNumber + ")."
                        + " Current visa: " + receiptEnrolment.VisaTypes + "."
                        + "\r\nThe student holds a current Student visa — the COE step may now"
                        + " apply for this payment.");
                }
            }
        }

        /// <summary>
        /// PaymentTypeColumn stores the numeric enum key and only shows its description when
        /// painted, so OnFinished can still cast the raw cell value to int.
        /// </summary>
        private void PaymentData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The payment type column holds the number the type combo gave.
            if (PaymentData.Columns[e.ColumnIndex].Name == "PaymentTypeColumn")
                e.ShowEnumDescription(typeof(StarsDB.Enums.Financial.ReceiptPayType));
        }
    }
}
