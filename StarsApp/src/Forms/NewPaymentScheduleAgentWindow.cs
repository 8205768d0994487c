/*
 * Loads owed agent commission lines into the AgentFees table of the NewPaymentSchedule dataset,
 * which the grid shows through feesBindingSource and which every later step reads. Grid events
 * keep each row's Pay tick and Amount consistent with one another, and RecalculateTotal turns the
 * amounts into TotalSum, which enables Save and decides whether closing asks to save. Saving can
 * first call DoAbaFile to write a bank file for the direct-deposit lines, then inserts one debit
 * schedule per agent and bank-detail group, adds an item per line, opens the last schedule and
 * closes the window. The fields saved, TotalSum, dataGridOldValue and
 * RefundManuallySetToIndeterminate carry state between these handlers, so changing one handler
 * usually means checking the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.NewPaymentScheduleTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    using AP = Stars.DataSets.NewPaymentScheduleTableAdapters.AgentFeesTableAdapter;
    using static SelnoVel.Stars.StarsDB.Enums.Financial;
    using System.Drawing;

    /// <summary>
    /// Lists agent commission still owed for a location and start date, lets staff choose full or
    /// partial amounts, and records them as chained debit schedules, optionally writing an ABA bank
    /// file first.
    /// </summary>
    internal class NewPaymentScheduleAgentWindow : ActionsWindow
    {
        /// <summary>
        /// Prints the grid as it is shown. The constructor creates it once the grid exists and
        /// gives it its title.
        /// </summary>
        private QuickPrinter _quickPrinter;
        /// <summary>
        /// Per-item inserts go through this adapter. NoTimeout avoids command timeouts on large
        /// batches.
        /// </summary>
        private QueriesTableAdapter queriesTableAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter());

        /// <summary>
        /// Holds Search, Save and Cancel. Save starts disabled, and only RecalculateTotal enables
        /// or disables it again.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Holds QuickPrint and Excel. It shares ActionsGroup_ActionItemClick, which tells the
        /// buttons apart by item name.
        /// </summary>
        private ActionItemsGroup ExportGroup;

        /// <summary>
        /// True once DoSave has recorded the batch. It suppresses the unsaved-changes prompt.
        /// </summary>
        private bool saved = false;

        /// <summary>
        /// One-shot flag handed from CellEndEdit to CellValueChanged. It means the indeterminate
        /// Pay value was set by code.
        /// </summary>
        private bool RefundManuallySetToIndeterminate = false;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private AdvancedDateTimePicker dateAsOf;
        /// <summary>
        /// Cell value captured by CellBeginEdit. CellEndEdit compares it with the value left after
        /// editing.
        /// </summary>
        private object dataGridOldValue;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label label1;
        private UIThreadSafeBindingSource feesBindingSource;
        /// <summary>
        /// Dataset whose AgentFees table backs the grid, the total, the ABA file and the saved
        /// schedules.
        /// </summary>
        private NewPaymentSchedule newPaymentSchedule;
        /// <summary>
        /// Fills AgentFees for the chosen location and date. ClearBeforeFill is set in
        /// InitializeComponent, so each search replaces the loaded rows rather than adding to them.
        /// </summary>
        private AP agentFeesTableAdapter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label label4;
        private AdvancedDateTimePicker datePost;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkSelectNone;
        private System.Windows.Forms.LinkLabel linkSelectAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTUDNOTEXTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICENODataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GROSS_INVOICEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rECEIVEDAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn OTHER_DEBITSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nETINVOICEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pAIDAMOUNTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rEMAINAMOUNTDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fEECODEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
        /// <summary>
        /// Bound to the Pay column. Its false, true and indeterminate values are 0, 1 and 2:
        /// unpaid, full remaining balance, and partial amount.
        /// </summary>
        private FixedDataGridViewCheckBoxColumn PayColumn;
        /// <summary>
        /// Bound to the Amount column. Input is restricted to non-negative decimals, and
        /// CellEndEdit caps it at REMAIN_AMOUNT.
        /// </summary>
        private DataGridViewRestrictedInputTextBoxColumn AmountColumn;

        /// <summary>
        /// Sum of Amount over all loaded rows, as last computed by RecalculateTotal. DoSave,
        /// OnClosing and the Save button all test it for being above zero.
        /// </summary>
        private decimal TotalSum = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every later step uses the controls and
        /// components it creates.
        /// </summary>
        public NewPaymentScheduleAgentWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            InitializeActionItems();
            BindComboBoxes();
            // Shows a zero total in the current culture's currency format until RecalculateTotal
            // runs.
            labelTotal.Text = string.Format("{0:c}", 0.0);

            _quickPrinter = new QuickPrinter(dataGrid);
            _quickPrinter.Title = "Agent Commission Payments Due";
            // Binds Visible to the configuration's MultiLocation property, so the location label
            // and picker show only when that setting is true.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        /// <summary>
        /// Fills the location picker from the configuration and registers it with a BindingHelper
        /// for this window.
        /// </summary>
        private void BindComboBoxes()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);

            var bh = new StarsConfiguration.BindingHelper(this);
            bh.AddControlRange(comboLocation);
        }

        /// <summary>
        /// Builds both button groups. Save stays disabled until an amount is chosen.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));

            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.DisableItem("Save");
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));

            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        /// <summary>
        /// Routes every button in both groups by its item name. A name matching no case does
        /// nothing.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Search":
                    PopulateData();
                    break;
                case "Cancel":
                    Close();
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The dialog result only picks the row filter, so a result other than
                    // PaymentsOnly exports every row.
                    var dlgResult = new PaymentsMergeDialog().ShowDialog(this);

                    // The using block disposes the workbook once ShowDocument returns.
                    using (var excel = ExcelDocument.NewWorkbook())
                    {
                        // "PaymentsOnly" exports just the rows with an amount chosen. Otherwise
                        // every listed row is exported.
                        if (dlgResult == PaymentsMergeResult.PaymentsOnly)
                            excel.ExportData(dataGrid, row => ((NewPaymentSchedule.AgentFeesRow)row).Amount > 0);
                        else
                            excel.ExportData(dataGrid);

                        excel.ShowDocument();
                    }
                    break;
                case "Save":
                    DoSave();
                    break;
            }
        }

        /// <summary>
        /// Reloads AgentFees for the picked location and the date part of the start-date picker.
        /// The grid refreshes through its binding source.
        /// </summary>
        protected void PopulateData()
        {
            // The wait cursor lasts only for the fill. If the fill throws, the status line is not
            // set back to Ready.
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");

                // The two trailing flags are the negations of the configuration switches, as the
                // stored query expects. The shown code does not say what they mean. SelectedValue
                // must be an int location number, or the cast throws.
                agentFeesTableAdapter.FillAgent(
                    newPaymentSchedule.AgentFees,
                    dateAsOf.Value.Date,
                    (int)comboLocation.SelectedValue,
                    !Globals.Configuration.PaymentsCommissionCanceled,
                    !Globals.Configuration.PaymentsCommissionArrived
                );

                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Returns true when saving may continue: after a file is written, or when there are no
        /// direct deposits. Returns false when configuration or payee errors stop the save, or when
        /// the user cancels or the write fails.
        /// </summary>
        private bool DoAbaFile()
        {
            // Collects configuration problems from the helper and then adds one of this window's
            // own: a missing commission entry description.
            var configurationErrors = AbaFileHelper.GetConfigurationErrors();

            if (Globals.Configuration.ABAFileInfo.EntryDescCommission.IsNullOrEmpty())
                configurationErrors.Add("The entry description is not specified.");

            if (configurationErrors.Any())
            {
                MessageBox.Show(this,
                    "An ABA file cannot be generated because of the following errors in the system configuration:" +
                    "\n\n* " + string.Join("\n* ", configurationErrors.ToArray()) +
                    "\n\nPlease correct these errors and try again.",
                    "Cannot create ABA file", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // Header record for the file, built from the commission entry description and the
            // posting date, not the start date.
            var descriptiveRecord = AbaFileHelper.CreateDescriptiveRecord(Globals.Configuration.ABAFileInfo.EntryDescCommission, datePost.Value.Date);

            // Every direct-deposit line with an amount to pay goes to the bank file, including
            // partial amounts (Pay 2), matching the lines DoSave records.
            var detailRecords = newPaymentSchedule.AgentFees.Where(row => row.Amount > 0)
                                .Where(row => row.PAYMENT_TYPE == (int) AgentPaymentType.DirectDeposit)
                                .Select(row => new {row, longRefNo = $"S#{row.STUD_NO_TEXT} Inv#{row.INVOICE_NO}"})
                                .Select(a =>
                                    new
                                    {
                                        a.row.FEE_NAME, a.row.AGENT_NO, Payee = a.row.PAYEE?.Trim() ?? a.row.FEE_NAME,
                                        a.row.Amount,
                                        ReferenceNo = a.longRefNo.Length <= 18 ? a.longRefNo : $"{a.row.STUD_NO_TEXT}-{a.row.INVOICE_NO}",
                                        BSBNo = a.row.BSB_NO?.Trim(),
                                        AccountNo = a.row.ACCOUNT_NO?.Trim(),
                                        row = a.row
                                    })
                                .ToList();

            // One entry per agent, taking payee and bank details from that agent's first line, so
            // each agent's details are checked and its error dialog is shown only once.
            var payeeStructures = detailRecords.GroupBy(row => row.AGENT_NO).Select(g => new {firstOne = g.First(), g}).Select(a => new {a.firstOne.FEE_NAME, a.firstOne.Payee, a.firstOne.BSBNo, a.firstOne.AccountNo, AGENT_NO = a.g.Key, g = a.g}).ToList();

            // Each detail record gets a reference of the form "S#<student> Inv#<invoice>" when
            // that fits in 18 characters; otherwise it gets "<student>-<invoice>". For example,
            // student 12345 and invoice 6789 give "S#12345 Inv#6789" (16 characters), while
            // 1234567 and 123456 give the 20-character "S#1234567 Inv#123456", so "1234567-123456"
            // is used. The payee is the trimmed PAYEE, or FEE_NAME when PAYEE is null.
            var payments = new List<ABAFile.DetailRecord>(detailRecords.Count);

            // Checks each agent once, using the payee, BSB and account number from its first line,
            // and then either skips that agent, abandons the save, or adds all of its lines.
            foreach (var pair in payeeStructures)
            {
                // An empty error list means the agent's details passed the helper's checks and no
                // dialog is shown.
                var errors = AbaFileHelper.GetDetailRecordErrors(pair.Payee, pair.BSBNo, pair.AccountNo);

                if (errors.Any())
                {
                    var dialog = new ABAProviderErrorDialog(
                        pair.FEE_NAME, errors);

                    dialog.ShowDialog(this);

                    switch (dialog.Result)
                    {
                        case ABAProviderErrorDialogResult.Exclude:
                            // Unticking Pay drops these lines from this ABA file only. DoSave
                            // selects by Amount, so the lines are still recorded as payments.
                            foreach (var detail in pair.g)
                                detail.row.Pay = 0;
                            // Skips the AddRange below, so the excluded agent adds no detail
                            // records to this file.
                            continue;
                        case ABAProviderErrorDialogResult.GoBack:
                            // The agent window is hooked even when it was already open. Repeating
                            // this adds the handler again.
                            var adw = Globals.FindWindow<AgentDetailsWindow>(pair.AGENT_NO);
                            if (adw == null)
                            {
                                // If the user lacks permission, nothing opens, yet the save is
                                // still abandoned.
                                if (Globals.HasPermission(Permissions.AccomProvider))
                                {
                                    adw = new AgentDetailsWindow(pair.AGENT_NO);
                                    adw.MdiParent = MdiParent;
                                    adw.Show();
                                }
                            }
                            else
                            {
                                adw.Focus();
                            }

                            // The handler fires when the agent window reports saved changes, and
                            // adw_ChangesSaved then reloads that agent's lines.
                            if (adw != null)
                                adw.ChangesSaved += adw_ChangesSaved;
                            // Abandons the whole save so staff can fix the agent's bank details.
                            // adw_ChangesSaved then refreshes the loaded lines for another try.
                            return false;
                        case ABAProviderErrorDialogResult.PayAnyway:
                            // Keeps the agent's lines in the file with the details as they are.
                            break;
                    }
                }

                // Each record takes its line's own BSB, account number, payee and reference. Only
                // the first line's details were checked above.
                payments.AddRange(pair.g.Select(row => AbaFileHelper.CreateDetailRecord(row.BSBNo, row.AccountNo, row.Payee, row.ReferenceNo, row.Amount)));
            }

            // Having no direct deposits, or having excluded them all, is not a failure, so the
            // save continues without a file.
            if (!payments.Any())
            {
                MessageBox.Show(
                    this,
                    "No direct debit payments in this batch - nothing to export for the ABA file!",
                    "Nothing to Bank! 🏦",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return true;
            }

            try
            {
                // The file is built inside the try, so a failure while building it is also
                // reported and logged by the catch below.
                var file = new ABAFile(descriptiveRecord, payments);

                // Get a file save location
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The dialog adds an .aba extension, offers only ABA files, starts in the user's
                // documents folder, and asks before replacing an existing file.
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "aba";
                saveFileDialog.Filter = "ABA File|*.aba";
                saveFileDialog.Title = "Save As";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.ShowDialog();

                // A cancelled dialog leaves FileName empty, and that stops the save just as an
                // error would.
                if (saveFileDialog.FileName == "")
                    return false;

                // The text is produced before the file is opened, so a failure here does not
                // create or truncate the target file.
                string fileText = file.ToString();

                // Save the actual file
                using (var fileStream = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create))
                    using(var writer = new System.IO.StreamWriter(fileStream, System.Text.Encoding.ASCII))
                    {
                        // Encoding.ASCII writes each non-ASCII character, for example in a payee
                        // name, as a question mark.
                        writer.Write(fileText);
                        writer.Close();
                    }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this,
                    "Couldn't create the bank file - it threw a wobbly! 🏦\n\nCheck the file isn't open elsewhere and you have permission to save to that location.",
                    "Bank File Creation Failed!",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // The error is logged after the message box closes, under the "Create ABA File"
                // label.
                ErrorLog.DumpException(ex, "Create ABA File");
                return false;
            }
        }

        /// <summary>
        /// Runs when an agent window hooked by DoAbaFile's GoBack path saves. It copies that
        /// agent's current payment details onto every loaded line for the agent.
        /// </summary>
        private void adw_ChangesSaved(object sender, EventArgs e)
        {
            var adw = (AgentDetailsWindow)sender;
            // The agent number is read back from the window's Tag, which must therefore be the int
            // agent number.
            var agentNo = (int)adw.Tag;

            var lines = newPaymentSchedule.AgentFees.Where(datarow => datarow.AGENT_NO == agentNo).ToList();

            NewPaymentSchedule.GetAgentPayDetailsRow details;
            using (var getDetailsTA = ExtendedTableAdapter.NoTimeout(new GetAgentPayDetailsTableAdapter()))
            {
                // Takes the first row and assumes the agent still exists. An empty result throws
                // here.
                details = getDetailsTA.GetData(agentNo)[0];
            }

            // Refreshes only the in-memory rows, so the next ABA attempt sees the corrected bank
            // details without searching again.
            foreach (var line in lines)
            {
                // Name and code are replaced as well, so the grid shows the agent's current name
                // and code. A changed PAYMENT_TYPE can move the lines into or out of the
                // direct-deposit set on the next ABA attempt.
                line.ACCOUNT_NO = details.ACCOUNT_NO;
                line.BSB_NO = details.BSB_NO;
                line.FEE_NAME = details.AGENT_NAME;
                line.FEE_CODE = details.AGENT_CODE;
                line.PAYEE = details.PAYEE;
                line.PAYMENT_TYPE = details.PAYMENT_TYPE;
            }
        }

        /// <summary>
        /// Records the selected amounts. An optional ABA export comes first, then schedules are
        /// inserted per group, the last schedule is opened and the window closes.
        /// </summary>
        private void DoSave()
        {
            // TotalSum is only updated by RecalculateTotal. A save with nothing selected does
            // nothing.
            if (TotalSum <= 0)
                return;

            // Answering No skips the bank file entirely and goes straight to recording the
            // schedules.
            if (MessageBox.Show(this, "Want to export an ABA file for direct debit?", "Bank Time! 🏦", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // A false result means the user backed out or the file failed, and then nothing is
                // recorded. A true result from DoAbaFile also covers the case where no file was
                // needed.
                if (!DoAbaFile())
                {
                    return;
                }
            }
            // Lines are grouped by agent plus payee, account, BSB and payment type, giving one
            // debit schedule per distinct combination. An agent whose lines differ in these values
            // gets several schedules.
            var lines =
                from row in newPaymentSchedule.AgentFees.Where(row => row.Amount > 0)
                group new {row.Amount, row.IND_NO} by new { row.AGENT_NO, Payee = row.PAYEE ?? row.FEE_NAME, AccountNo = row.ACCOUNT_NO, BsbNo = row.BSB_NO, PaymentType = (AgentPaymentType)row.PAYMENT_TYPE};

            // Unlike DoAbaFile, the group key uses PAYEE untrimmed, falling back to FEE_NAME when
            // PAYEE is null.
            if (!lines.Any())
            {
                MessageBox.Show(this, "Nothing left to save - looks like the payment list came up empty!", "All Clear! ✨", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Each inserted schedule passes the previous DEBIT_NO, so the schedules are chained
            // into one batch. The last number opens the view window.
            int? debitNo = null;
            // This adapter is disposed when the loop finishes. The item inserts use the long-lived
            // field adapter instead.
            using (var debitTableAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
            {
                foreach (var group in lines)
                {
                    // Maps the agent payment type onto the debit type stored with the schedule.
                    DebitType metatype;
                    switch (group.Key.PaymentType)
                    {
                        case AgentPaymentType.Cash:
                            metatype = DebitType.Cash;
                            break;

                        case AgentPaymentType.Check:
                            metatype = DebitType.Check;
                            break;

                        case AgentPaymentType.DirectDeposit:
                            metatype = DebitType.DirectDeposit;
                            break;

                        default:
                            // Any payment type outside Cash, Check or DirectDeposit aborts the
                            // save part-way. Schedules already inserted in this loop stay
                            // inserted.
                            throw new ArgumentOutOfRangeException();
                    }

                    // Every schedule in the batch gets the posting date and the group's payee,
                    // account number and BSB. The returned DEBIT_NO is also the schedule that this
                    // group's items are attached to.
                    debitNo = debitTableAdapter.InsertDebitSchedule(
                        Globals.CurrentUser.UserNo, (int)metatype, null,
                        7, group.Key.AGENT_NO, datePost.Value.Date, 2, debitNo, group.Key.Payee, group.Key.AccountNo, group.Key.BsbNo).DEBIT_NO;

                    // Inserts one item per selected line, carrying its Amount and IND_NO, under
                    // the schedule just created.
                    foreach (var line in group)
                    {
                        // This uses the field adapter, not debitTableAdapter, so the items are
                        // written through a different adapter instance than their schedule.
                        queriesTableAdapter.P_INSERT_DEBIT_ITEM_PRORATE_TAX(debitNo, line.Amount, line.IND_NO);
                    }
                }
            }

            // Set before Close so OnClosing does not ask to save again.
            saved = true;
            // Opens the last schedule inserted, which is the end of the chain, as a child of the
            // same MDI parent.
            if (debitNo.HasValue)
            {
                var psvw = new PaymentScheduleViewWindow(debitNo.Value);
                psvw.MdiParent = MdiParent;
                psvw.Show();
            }

            // Closing runs OnClosing, which skips its save prompt because saved is now true.
            Close();
        }

        /// <summary>
        /// Asks to save only when nothing has been saved yet and a positive amount is still
        /// selected. Cancel keeps the window open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!saved)
            {
                // Forces any pending cell edit through validation so TotalSum reflects the last
                // typed amount before it is tested.
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);

                if (TotalSum > 0)
                {
                    var result = MessageBox.Show(this,
                        "You've got unsaved changes hanging around! Want to save them before you leave?",
                        "Wait, Don't Go! 🛑",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            // If the save ends early, for example because the ABA file is
                            // cancelled, the window still closes and the selections are lost.
                            DoSave();
                            break;
                        case DialogResult.No:
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }
            }
            // Reached unless the user chose Cancel, so the base class still sees every close that
            // goes ahead.
            base.OnClosing(e);
        }

        /// <summary>
        /// Handles only the Pay column. Amount edits are committed in the usual way and are handled
        /// by CellEndEdit.
        /// </summary>
        private void dataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a checkbox click immediately so CellValueChanged fires on the click itself
            // rather than when the user leaves the cell.
            if (dataGrid.IsCurrentCellDirty && dataGrid.CurrentCell.OwningColumn.Name == "PayColumn")
                dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Keeps Amount in step with a change to Pay, whether the change came from a click,
        /// CellEndEdit or the select links.
        /// </summary>
        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row -1 and have no bound data row.
            if (e.RowIndex == -1)
                return;
            // The bound data row is used only for its REMAIN_AMOUNT when Pay is ticked.
            var datarow = (NewPaymentSchedule.AgentFeesRow)((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;

            int payValue;
            switch (dataGrid.Columns[e.ColumnIndex].Name)
            {
                case "PayColumn":
                    // Convert.ToInt32 accepts the value whether the cell holds a number or a
                    // numeric string such as "1".
                    payValue = Convert.ToInt32(dataGrid[e.ColumnIndex, e.RowIndex].Value);

                    // Pay 2 (indeterminate) is only kept when CellEndEdit set it for a partial
                    // amount. A user click that cycles the three-state box to 2 is turned back
                    // into 0, and the box loses its third state.
                    if (payValue == 2)
                    {
                        if (RefundManuallySetToIndeterminate)
                        {
                            RefundManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            // A kept 2 does not recalculate here, because CellEndEdit calls
                            // RecalculateTotal after setting it.
                            dataGrid[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell)dataGrid.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        // Ticking pays the full remaining balance and unticking clears the amount.
                        // The amount write raises CellValueChanged again, but for AmountColumn,
                        // which this switch ignores.
                        if (payValue == 1)
                        {
                            // For example, a row with 320 remaining gets an Amount of 320 when
                            // ticked.
                            dataGrid["AmountColumn", e.RowIndex].Value = datarow.REMAIN_AMOUNT;
                        }
                        else
                        {
                            dataGrid["AmountColumn", e.RowIndex].Value = 0;
                        }
                        // Recalculates after the amount write, so the total includes the new full
                        // or zero amount.
                        RecalculateTotal();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows Amount as currency. A null value is left to the default formatting.
        /// </summary>
        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (dataGrid.Columns[e.ColumnIndex].Name)
            {
                case "AmountColumn":
                    if (e.Value == null)
                        return;

                    e.Value = string.Format("{0:c}", Convert.ToDecimal(e.Value));
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Applies the rules for a typed amount: it is capped at the remaining balance, and Pay is
        /// then set to full, none or partial to match.
        /// </summary>
        private void dataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Skips rework when the edit left the cell holding the very object it held at
            // CellBeginEdit. This is a reference comparison of boxed values, so a retyped but
            // equal amount still falls through and is re-clamped.
            if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null && dataGrid[e.ColumnIndex, e.RowIndex].Value == dataGridOldValue)
                return;

            var datarow = (NewPaymentSchedule.AgentFeesRow)((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;
            // The largest amount allowed for this row, taken from the bound data row, not from the
            // grid cell.
            var maximum = datarow.REMAIN_AMOUNT;

            switch (dataGrid.Columns[e.ColumnIndex].Name)
            {
                case "AmountColumn":
                    decimal value;

                    if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null && decimal.TryParse(dataGrid[e.ColumnIndex, e.RowIndex].Value.ToString(), out value))
                    {
                        // Amounts are capped at what is still owed on the invoice. For example,
                        // typing 500 when REMAIN_AMOUNT is 320 stores 320 and ticks Pay.
                        if (value > maximum)
                        {
                            value = maximum;
                            dataGrid[e.ColumnIndex, e.RowIndex].Value = value;
                        }

                        if (value == maximum)
                        {
                            // For example, 320 typed against 320 remaining sets Pay to 1.
                            // CellValueChanged then writes REMAIN_AMOUNT back into Amount, which
                            // is the same 320.
                            dataGrid["PayColumn", e.RowIndex].Value = 1;
                        }
                        else if (value == 0)
                        {
                            // Pay 0 makes CellValueChanged write 0 into Amount, which it already
                            // holds.
                            dataGrid["PayColumn", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            // Set before writing 2 so that CellValueChanged, which this write
                            // raises, keeps the indeterminate state. Without the flag that handler
                            // would reset a partial payment's Pay to 0.
                            RefundManuallySetToIndeterminate = true;
                            // For example, 100 typed against 320 remaining leaves Amount at 100
                            // and shows Pay as indeterminate.
                            dataGrid["PayColumn", e.RowIndex].Value = 2;
                        }
                    }
                    else
                    {
                        // Text that does not parse is left as is and Pay is untouched; only a
                        // cleared cell unticks the row.
                        if (dataGrid[e.ColumnIndex, e.RowIndex].Value == null)
                        {
                            dataGrid["PayColumn", e.RowIndex].Value = 0;
                        }
                    }
                    // Runs on every branch, including unparsed text, so the total and the Save
                    // button follow each finished edit.
                    RecalculateTotal();
                    break;
            }
        }

        /// <summary>
        /// Captures the cell's value as editing starts, for the comparison at the top of
        /// CellEndEdit.
        /// </summary>
        private void dataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridOldValue = dataGrid[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Sums Amount across every row in AgentFees, not just rows ticked or rows visible under a
        /// column filter.
        /// </summary>
        private void RecalculateTotal()
        {
            // Totals the Amount of every loaded row. Save is enabled only when the total is
            // positive.
            TotalSum = newPaymentSchedule.AgentFees.Sum(r => r.Amount);
            labelTotal.Text = string.Format("{0:c}", TotalSum);
            if (TotalSum > 0)
                ActionsGroup.EnableItem("Save");
            else
                ActionsGroup.DisableItem("Save");
        }

        /// <summary>
        /// Setting Pay to 1 raises CellValueChanged for each row, which fills in the full remaining
        /// amount before the total is recalculated.
        /// </summary>
        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow row in dataGrid.Rows)
                row.Cells["PayColumn"].Value = 1;
            RecalculateTotal();
        }

        private void linkSelectNone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each Pay write of 0 raises CellValueChanged, which zeroes that row's amount before
            // the total is recalculated.
            foreach (DataGridViewRow row in dataGrid.Rows)
                row.Cells["PayColumn"].Value = 0;
            RecalculateTotal();
        }

        /// <summary>
        /// Disposing components also disposes feesBindingSource, which InitializeComponent created
        /// inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and binds the grid to AgentFees through feesBindingSource.
        /// AutoGenerateColumns is off, so only the listed columns appear, and only Pay and Amount
        /// can be edited. It also wires the five grid events that the handlers above depend on,
        /// sets ClearBeforeFill on the fees adapter, and sets EditOnEnter so a cell enters edit
        /// mode as soon as it is selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPaymentScheduleAgentWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkSelectNone = new System.Windows.Forms.LinkLabel();
            this.linkSelectAll = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.dateAsOf = new AdvancedDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelTotal = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.datePost = new AdvancedDateTimePicker();
            this.dataGrid = new StarsDataGridView();
            this.feesBindingSource = new UIThreadSafeBindingSource(this.components);
            this.newPaymentSchedule = new NewPaymentSchedule();
            this.agentFeesTableAdapter = new AP();
            this.sTUDNOTEXTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNVOICENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GROSS_INVOICEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OTHER_DEBITSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nETINVOICEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pAIDAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rEMAINAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fEECODEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.fEENAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.PayColumn = new FixedDataGridViewCheckBoxColumn();
            this.AmountColumn = new DataGridViewRestrictedInputTextBoxColumn();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.feesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPaymentSchedule)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(823, 338);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(823, 371);
            this.MainSplit.SplitterDistance = 338;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(748, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(748, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(699, 338);
            this.DataGridSplitter.SplitterDistance = 59;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.panel1, 5, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.dateAsOf, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label3, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelTotal, 4, 1);
            this.tableLayoutPanel4.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.datePost, 4, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(699, 59);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkSelectNone);
            this.panel1.Controls.Add(this.linkSelectAll);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(579, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(117, 24);
            this.panel1.TabIndex = 4;
            // 
            // linkSelectNone
            // 
            this.linkSelectNone.AutoSize = true;
            this.linkSelectNone.Location = new System.Drawing.Point(70, 6);
            this.linkSelectNone.Name = "linkSelectNone";
            this.linkSelectNone.Size = new System.Drawing.Size(33, 13);
            this.linkSelectNone.TabIndex = 1;
            this.linkSelectNone.TabStop = true;
            this.linkSelectNone.Text = "None";
            this.linkSelectNone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectNone_LinkClicked);
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.Location = new System.Drawing.Point(46, 6);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(18, 13);
            this.linkSelectAll.TabIndex = 1;
            this.linkSelectAll.TabStop = true;
            this.linkSelectAll.Text = "All";
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Select:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(62, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "●";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(27, 8);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(81, 4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(134, 21);
            this.comboLocation.TabIndex = 2;
            // 
            // dateAsOf
            // 
            this.dateAsOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAsOf.Location = new System.Drawing.Point(81, 34);
            this.dateAsOf.Name = "dateAsOf";
            this.dateAsOf.Size = new System.Drawing.Size(134, 20);
            this.dateAsOf.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Started By";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(336, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Amount to Pay:";
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(439, 36);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(39, 16);
            this.labelTotal.TabIndex = 0;
            this.labelTotal.Text = "$0.00";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(345, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Posting Date:";
            // 
            // datePost
            // 
            this.datePost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.datePost.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePost.Location = new System.Drawing.Point(439, 4);
            this.datePost.Name = "datePost";
            this.datePost.Size = new System.Drawing.Size(134, 20);
            this.datePost.TabIndex = 1;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sTUDNOTEXTDataGridViewTextBoxColumn,
            this.lNAMEDataGridViewTextBoxColumn,
            this.fNAMEDataGridViewTextBoxColumn,
            this.mNAMEDataGridViewTextBoxColumn,
            this.iNVOICENODataGridViewTextBoxColumn,
            this.GROSS_INVOICEColumn,
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn,
            this.OTHER_DEBITSColumn,
            this.nETINVOICEDataGridViewTextBoxColumn,
            this.pAIDAMOUNTDataGridViewTextBoxColumn,
            this.rEMAINAMOUNTDataGridViewTextBoxColumn,
            this.fEECODEDataGridViewTextBoxColumn,
            this.fEENAMEDataGridViewTextBoxColumn,
            this.PayColumn,
            this.AmountColumn});
            this.dataGrid.DataSource = this.feesBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.SchedulePaymentsAgent;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 18;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(699, 275);
            this.dataGrid.TabIndex = 3;
            this.dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGrid_CellBeginEdit);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellEndEdit);
            this.dataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_CurrentCellDirtyStateChanged);
            // 
            // feesBindingSource
            // 
            this.feesBindingSource.DataMember = "AgentFees";
            this.feesBindingSource.DataSource = this.newPaymentSchedule;
            // 
            // newPaymentSchedule
            // 
            this.newPaymentSchedule.DataSetName = "NewPaymentSchedule";
            this.newPaymentSchedule.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // agentFeesTableAdapter
            // 
            this.agentFeesTableAdapter.ClearBeforeFill = true;
            // 
            // sTUDNOTEXTDataGridViewTextBoxColumn
            // 
            this.sTUDNOTEXTDataGridViewTextBoxColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.FillWeight = 80F;
            this.sTUDNOTEXTDataGridViewTextBoxColumn.HeaderText = "Student No";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.Name = "sTUDNOTEXTDataGridViewTextBoxColumn";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lNAMEDataGridViewTextBoxColumn
            // 
            this.lNAMEDataGridViewTextBoxColumn.DataPropertyName = "LNAME";
            this.lNAMEDataGridViewTextBoxColumn.HeaderText = "Last Name";
            this.lNAMEDataGridViewTextBoxColumn.Name = "lNAMEDataGridViewTextBoxColumn";
            this.lNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fNAMEDataGridViewTextBoxColumn
            // 
            this.fNAMEDataGridViewTextBoxColumn.DataPropertyName = "FNAME";
            this.fNAMEDataGridViewTextBoxColumn.HeaderText = "First Name";
            this.fNAMEDataGridViewTextBoxColumn.Name = "fNAMEDataGridViewTextBoxColumn";
            this.fNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mNAMEDataGridViewTextBoxColumn
            // 
            this.mNAMEDataGridViewTextBoxColumn.DataPropertyName = "MNAME";
            this.mNAMEDataGridViewTextBoxColumn.HeaderText = "Middle Name";
            this.mNAMEDataGridViewTextBoxColumn.Name = "mNAMEDataGridViewTextBoxColumn";
            this.mNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iNVOICENODataGridViewTextBoxColumn
            // 
            this.iNVOICENODataGridViewTextBoxColumn.DataPropertyName = "INVOICE_NO";
            this.iNVOICENODataGridViewTextBoxColumn.FillWeight = 80F;
            this.iNVOICENODataGridViewTextBoxColumn.HeaderText = "Invoice No";
            this.iNVOICENODataGridViewTextBoxColumn.Name = "iNVOICENODataGridViewTextBoxColumn";
            this.iNVOICENODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // GROSS_INVOICEColumn
            // 
            this.GROSS_INVOICEColumn.DataPropertyName = "GROSS_INVOICE";
            dataGridViewCellStyle2.Format = "c";
            this.GROSS_INVOICEColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.GROSS_INVOICEColumn.HeaderText = "Gross Invoice";
            this.GROSS_INVOICEColumn.Name = "GROSS_INVOICEColumn";
            this.GROSS_INVOICEColumn.ReadOnly = true;
            // 
            // rECEIVEDAMOUNTDataGridViewTextBoxColumn
            // 
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "RECEIVED_AMOUNT";
            dataGridViewCellStyle3.Format = "c";
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.FillWeight = 80F;
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Recieved";
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.Name = "rECEIVEDAMOUNTDataGridViewTextBoxColumn";
            this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // OTHER_DEBITSColumn
            // 
            this.OTHER_DEBITSColumn.DataPropertyName = "OTHER_DEBITS";
            dataGridViewCellStyle4.Format = "c";
            this.OTHER_DEBITSColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.OTHER_DEBITSColumn.HeaderText = "Debited";
            this.OTHER_DEBITSColumn.Name = "OTHER_DEBITSColumn";
            this.OTHER_DEBITSColumn.ReadOnly = true;
            // 
            // nETINVOICEDataGridViewTextBoxColumn
            // 
            this.nETINVOICEDataGridViewTextBoxColumn.DataPropertyName = "NET_INVOICE";
            dataGridViewCellStyle5.Format = "c";
            this.nETINVOICEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.nETINVOICEDataGridViewTextBoxColumn.FillWeight = 80F;
            this.nETINVOICEDataGridViewTextBoxColumn.HeaderText = "Net Invoice";
            this.nETINVOICEDataGridViewTextBoxColumn.Name = "nETINVOICEDataGridViewTextBoxColumn";
            this.nETINVOICEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pAIDAMOUNTDataGridViewTextBoxColumn
            // 
            this.pAIDAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "PAID_AMOUNT";
            dataGridViewCellStyle6.Format = "c";
            this.pAIDAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.pAIDAMOUNTDataGridViewTextBoxColumn.HeaderText = "Previously Paid";
            this.pAIDAMOUNTDataGridViewTextBoxColumn.Name = "pAIDAMOUNTDataGridViewTextBoxColumn";
            this.pAIDAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // rEMAINAMOUNTDataGridViewTextBoxColumn
            // 
            this.rEMAINAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "REMAIN_AMOUNT";
            dataGridViewCellStyle7.Format = "c";
            this.rEMAINAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.rEMAINAMOUNTDataGridViewTextBoxColumn.HeaderText = "Remaining";
            this.rEMAINAMOUNTDataGridViewTextBoxColumn.Name = "rEMAINAMOUNTDataGridViewTextBoxColumn";
            this.rEMAINAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fEECODEDataGridViewTextBoxColumn
            // 
            this.fEECODEDataGridViewTextBoxColumn.DataPropertyName = "FEE_CODE";
            this.fEECODEDataGridViewTextBoxColumn.HeaderText = "Agent Code";
            this.fEECODEDataGridViewTextBoxColumn.Name = "fEECODEDataGridViewTextBoxColumn";
            this.fEECODEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fEECODEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // fEENAMEDataGridViewTextBoxColumn
            // 
            this.fEENAMEDataGridViewTextBoxColumn.DataPropertyName = "FEE_NAME";
            this.fEENAMEDataGridViewTextBoxColumn.HeaderText = "Agent Name";
            this.fEENAMEDataGridViewTextBoxColumn.Name = "fEENAMEDataGridViewTextBoxColumn";
            this.fEENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fEENAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // PayColumn
            // 
            this.PayColumn.DataPropertyName = "Pay";
            this.PayColumn.FalseValue = "0";
            this.PayColumn.HeaderText = "Pay";
            this.PayColumn.IndeterminateValue = "2";
            this.PayColumn.Name = "PayColumn";
            this.PayColumn.TrueValue = "1";
            // 
            // AmountColumn
            // 
            this.AmountColumn.DataPropertyName = "Amount";
            dataGridViewCellStyle8.Format = "c";
            this.AmountColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.AmountColumn.HeaderText = "Amount";
            this.AmountColumn.InputType = RestrictedInputType.DecimalNonNegative;
            this.AmountColumn.Name = "AmountColumn";
            // 
            // NewPaymentScheduleAgentWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(823, 371);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(650, 210);
            this.Name = "NewPaymentScheduleAgentWindow";
            this.Text = "Record Payments - Agent Commission";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.feesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPaymentSchedule)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
