/*
 * Records accommodation payments owed to homestay providers. A search fills the grid with payments
 * due by a date at a location, the user ticks rows to pay, and saving turns the ticked rows into
 * debit schedules. Ticking a row copies its net amount into its pay amount, and RecalculateTotal
 * keeps TotalSum, the total label and the Save button in step. Saving locks the ticked rows in the
 * database, can write an ABA bank file for direct-deposit rows, inserts a debit schedule per
 * provider and bank-detail group with an item per payment, marks each payment paid, and unlocks
 * the rows still ticked in a finally block. Closing with an unsaved positive total asks whether to
 * save first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    using static SelnoVel.Stars.StarsDB.Enums.Financial;
    /// <summary>
    /// Form that builds a payment run from the HOMESTAY_PAYMENTS table of its dataset. All grid
    /// edits, totals and saves read and write that one table.
    /// </summary>
    internal class NewPaymentScheduleAccommodationWindow : ActionsWindow
    {
        /// <summary>
        /// Field adapter used to unlock excluded rows during ABA export and to insert debit items
        /// and mark payments paid during save. It is wrapped so its commands never time out.
        /// </summary>
        private DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter queriesTableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter>(
            new DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter());
       
        /// <summary>
        /// Set only after DoSave has written every group, so OnClosing skips its unsaved-items
        /// prompt.
        /// </summary>
        private bool saved = false;

        private QuickPrinter _quickPrinter;
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// One-shot flag raised by CellEndEdit just before it writes the indeterminate value 2 into
        /// the Pay cell. CellValueChanged consumes it so that value is kept instead of being reset
        /// to 0.
        /// </summary>
        private bool RefundManuallySetToIndeterminate = false;
        private ActionItemsGroup ExportGroup;
        /// <summary>
        /// Sum of PayAmount across every loaded row, not only ticked ones. DoSave and OnClosing
        /// treat a value above zero as pending work.
        /// </summary>
        private decimal TotalSum = 0;
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Cell value captured in CellBeginEdit so CellEndEdit can skip edits that left the cell
        /// unchanged.
        /// </summary>
        private object dataGridOldValue;
        /// <summary>
        /// Row under the last right-click, or null when the click was on a header. The context-menu
        /// handlers read it.
        /// </summary>
        private DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow contextRow;

        public NewPaymentScheduleAccommodationWindow()
        {
            // Must run first: every later step uses controls and adapters created here.
            InitializeComponent();

            // Removes command timeouts from the adapters on this form, so long fills and queries
            // are not cut off.
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            BindComboBoxes();
            // Shows zero as currency until a search and a tick recalculate the total.
            labelTotal.Text = string.Format("{0:c}", 0.0);
            _quickPrinter = new QuickPrinter(dataGrid);
            _quickPrinter.Title = "Accommodation Payments Due";
            // The location label and combo are shown only when the configuration reports more than
            // one location. The binding keeps them in step if that setting changes.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }
        
        private void BindComboBoxes()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);

            // Binds comboLocation through the configuration helper, which the name suggests
            // happens once rather than on every change.
            var bindOneTime = new StarsConfiguration.BindingHelper(this);
            bindOneTime.AddControlRange(comboLocation);
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            this.ActionItemsLayout.Controls.Add(ActionsGroup);
            // Save starts disabled and is enabled only by RecalculateTotal once the total is above
            // zero.
            ActionsGroup.DisableItem("Save");
            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroup_ActionItemClick);


            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ExportGroup.AddItem(new ActionButton("Payment Sheet"));
            // Both groups share one click handler, which dispatches on the item name, so button
            // names here must match the switch cases.
            ExportGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroup_ActionItemClick);
            this.ActionItemsLayout.Controls.Add(ExportGroup);
        }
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
                    // The dialog chooses between exporting every grid row and only rows with a
                    // positive pay amount. For example, with three rows paying 100, 0 and 50,
                    // PaymentsOnly exports two of them.
                    PaymentsMergeResult result = new PaymentsMergeDialog().ShowDialog(this);

                    using (var doc = ExcelDocument.NewWorkbook(1))
                    {
                        if (result == PaymentsMergeResult.PaymentsOnly)
                            doc.ExportData(dataGrid, row => ((DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow) row).PayAmount > 0m);
                        else
                            doc.ExportData(dataGrid);

                        doc.ShowDocument();
                    }
                    break;
                case "Payment Sheet":
                    ShowPaymentSheet();
                    break;
                case "Save":
                    DoSave();
                    break;
            }
        }

        private void ShowPaymentSheet()
        {
            // The sheet is opened only when at least one row is ticked. It receives the whole
            // table, not a filtered copy.
            if (newPaymentSchedule.HOMESTAY_PAYMENTS.Any(x => x.Pay == 1))
            {
                HomestayPaymentSheetViewWindow viewWindow = new HomestayPaymentSheetViewWindow(newPaymentSchedule.HOMESTAY_PAYMENTS);
                viewWindow.MdiParent = this.MdiParent;
                viewWindow.Show();
            }
            else
            {
                MessageBox.Show(this, @"No items selected for payment - tick some boxes and let's make it rain!", @"Choose Your Fighters! 💰", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        
        /// <summary>
        /// Reloads the grid for the due-by date, with the time part dropped, and the chosen
        /// location. The table adapter clears before filling, so each search replaces the previous
        /// rows.
        /// </summary>
        protected void PopulateData()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // Resets the helper's failure state before this load, so ShowWarningIfNeeded
                // reports only problems from this search.
                _dataLoadHelper.Reset();

                _dataLoadHelper.TryLoad(() => hOMESTAY_PAYMENTSTableAdapter.Fill(newPaymentSchedule.HOMESTAY_PAYMENTS, dateAsOf.Value.Date, (int)comboLocation.SelectedValue), "Homestay Payments");
                
                _dataLoadHelper.ShowWarningIfNeeded();
                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Writes an ABA file for ticked direct-deposit rows. It returns true when saving may
        /// continue, including when nothing needed banking, and false to abort DoSave. DoSave's
        /// finally block then unlocks the rows still ticked.
        /// </summary>
        private bool DoAbaFile()
        {
            List<string> errors = AbaFileHelper.GetConfigurationErrors();

            // The entry description is checked here in addition to the helper's configuration
            // checks, because the descriptive record below is built from it.
            if (Globals.Configuration.ABAFileInfo.EntryDesc.IsNullOrEmpty())
                errors.Add("The entry description is not specified.");

            if (errors.Any())
            {
                MessageBox.Show(this, "An ABA file cannot be generated because of the " +
                    "following errors in the system configuration:\n\n" +
                    "* " + string.Join("\n* ", errors.ToArray()) + "\n\n" +
                    "Please correct these errors and try again.",
                    "Cannot create ABA file", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // One descriptive record heads the file and carries the posting date, not the due-by
            // date used for the search.
            ABAFile.DescriptiveRecord descriptiveRecord = AbaFileHelper.CreateDescriptiveRecord(Globals.Configuration.ABAFileInfo.EntryDesc, datePost.Value.Date);

            // Get list of detail records that aren't errors.
            var mappedPayments = (from row in newPaymentSchedule.HOMESTAY_PAYMENTS.Where(row => row.Pay == 1)
                where (FamilyPaymentType) row.PAYMENT_TYPE == FamilyPaymentType.DirectDeposit
                let longRefNo = String.Format("S#{0} Inv#{1}", row.STUD_NO_TEXT, row.INVOICE_NO)
                select new
                {
                    // Each ticked direct-deposit row becomes a detail candidate. The reference
                    // tries the long form first and falls back when it exceeds 18 characters. For
                    // example, student "12345" and invoice 6789 give "S#12345 Inv#6789" (16
                    // characters, kept), while "1234567" and 123456 give 20 characters and fall
                    // back to "1234567-123456".
                    AccountName = Util.FormatName(row.FIRST_NAMES, null, row.FAMILY_NAME),
                    FamilyNo = row.FAMILY_NO,
                    Payee = row.PAYEE?.Trim(),
                    Amount = row.PayAmount,
                    ReferenceNo = longRefNo.Length <= 18 ? longRefNo : String.Format("{0}-{1}", row.STUD_NO_TEXT, row.INVOICE_NO),
                    BSBNo = row.BSB_NO?.Trim(),
                    AccountNo = row.ACCOUNT_NO?.Trim(),
                    Row = row
                }
            ).ToList();

            // Groups candidates by family, so each provider's bank details are validated and
            // reported once. Name, payee, BSB and account are taken from the group's first row.
            var detailGrouping = (from detail in mappedPayments
                group detail by detail.FamilyNo).Select(g => new {firstOne = g.First(), g}).Select(
                a => new
                {
                    ProviderName = a.firstOne.AccountName,
                    a.firstOne.Payee,
                    a.firstOne.BSBNo,
                    a.firstOne.AccountNo,
                    FamilyNo = a.g.Key,
                    Group = a.g
                }).ToList();
                
            // Capacity is the count of all mapped payments, the most that can be added if no
            // family is excluded.
            List<ABAFile.DetailRecord> detailRecords = new List<ABAFile.DetailRecord>(mappedPayments.Count);

            foreach (var grouping in detailGrouping)
            {
                // Validate our family payment details, prompting the user if there are any errors.
                var detailErrors = AbaFileHelper.GetDetailRecordErrors(grouping.Payee, grouping.BSBNo, grouping.AccountNo);
                // Bank-detail errors for one provider open a dialog. Its result decides whether
                // that provider's rows are dropped, the whole save is abandoned, or the rows are
                // paid as they stand.
                if (detailErrors.Any())
                {
                    var dialog = new SelnoVel.Stars.Forms.Dialogs.ABAProviderErrorDialog(grouping.ProviderName, detailErrors);
                    dialog.ShowDialog(this);

                    switch (dialog.Result)
                    {
                        case SelnoVel.Stars.Forms.Dialogs.ABAProviderErrorDialogResult.Exclude:
                            // Exclude this provider and continue.
                            foreach (var row in grouping.Group)
                            {
                                // Excluded rows are unlocked here and unticked. Once Pay is 0,
                                // DoSave's final UnlockRecords no longer sees them, so this is
                                // their only unlock. Unticking also removes them from the debit
                                // schedules DoSave writes afterwards.
                                queriesTableAdapter.P_UNLOCK_HOMESTAY_PAYMENT(row.Row.HOMESTAY_PAY_NO, Globals.SessionToken);
                                row.Row.Pay = 0;
                            }
                            continue;
                        case SelnoVel.Stars.Forms.Dialogs.ABAProviderErrorDialogResult.GoBack:
                            // Get it if it's already open.
                            var fdw = Globals.FindWindow<FamilyDetailsWindow>(grouping.FamilyNo);
                            if (fdw == null)
                            {
                                if(Globals.HasPermission(Permissions.AccomProvider))
                                {
                                    fdw = new FamilyDetailsWindow(grouping.FamilyNo) { MdiParent = this.MdiParent };
                                    fdw.Show();
                                }
                            }
                            else
                            {
                                fdw.Focus();
                            }

                            // Refresh this form with changes after we save details.
                            if (fdw != null)
                                fdw.ChangesSaved += this.fdw_ChangesSaved;

                            // Returning false stops DoSave before anything is written, and its
                            // finally block unlocks the ticked rows.
                            return false;
                        case SelnoVel.Stars.Forms.Dialogs.ABAProviderErrorDialogResult.PayAnyway:
                            // Proceed with the details as they are.
                            break;
                    }
                }
                
                // Detail records are built from each row's own bank fields, not the group's first
                // row. The last argument is passed as 0.
                detailRecords.AddRange(
                    grouping.Group.Select(row => AbaFileHelper.CreateDetailRecord(row.BSBNo, row.AccountNo,
                        row.Payee, row.ReferenceNo, row.Amount, 0)));
            }

            // Returning true when no direct-deposit rows remain lets DoSave go on to record cash
            // and cheque payments.
            if (!detailRecords.Any())
            {
                MessageBox.Show(this, "No direct debit payments in this batch - nothing to export for the ABA file!", "Nothing to Bank! 🏦", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            try
            {
                ABAFile abaFile = new ABAFile(descriptiveRecord, detailRecords);
                
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.AddExtension = true;
                saveFileDialog.DefaultExt = "aba";
                saveFileDialog.Filter = "ABA File|*.aba";
                saveFileDialog.Title = "Save As";
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog.OverwritePrompt = true;
                // The dialog result is ignored. An empty file name is treated as cancellation
                // below, which aborts the save.
                saveFileDialog.ShowDialog();

                if (saveFileDialog.FileName == "")
                    return false;

                // Write the ABA file.
                string fileData = abaFile.ToString();

                using (var fs = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create))
                {
                    // ABA text is written as ASCII, and FileMode.Create replaces any existing file
                    // of the same name after the overwrite prompt.
                    using (var sw = new System.IO.StreamWriter(fs, System.Text.Encoding.ASCII))
                    {
                        sw.Write(fileData);
                        sw.Close();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // A failure to build or write the file is logged and returns false, so no payments
                // are recorded for this attempt.
                MessageBox.Show(this, "Couldn't create the bank file - it threw a wobbly! 🏦\n\nCheck the file isn't open elsewhere and you have permission to save to that location.", "Bank File Creation Failed!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ErrorLog.DumpException(ex, "Create ABA File");
                return false;
            }
        }

        /// <summary>
        /// Called when a family details window opened from the ABA error dialog saves. That
        /// window's Tag holds its family number, and the cast to int? then Value throws if the Tag
        /// is null.
        /// </summary>
        private void fdw_ChangesSaved(object sender, EventArgs e)
        {
            FamilyDetailsWindow fdw = (FamilyDetailsWindow) sender;
            int familyNo = ((int?)fdw.Tag).Value;

            var myDataRows =
                newPaymentSchedule.HOMESTAY_PAYMENTS.Where(datarow => datarow.FAMILY_NO == familyNo).ToList();
            DataSets.NewPaymentSchedule.P_GET_FAMILY_PAY_DETAILSRow data;
            using (var tableAdapter =
                ExtendedTableAdapter.NoTimeout<DataSets.NewPaymentScheduleTableAdapters.P_GET_FAMILY_PAY_DETAILSTableAdapter>(new DataSets.NewPaymentScheduleTableAdapters.P_GET_FAMILY_PAY_DETAILSTableAdapter()))
            {
                // Takes the first row returned for the family, and copies its pay details into
                // every loaded payment row for that family.
                data = tableAdapter.GetData(familyNo)[0];
            }
            foreach (var row in myDataRows)
            {
                row.ACCOUNT_NO = data.ACCOUNT_NO;
                row.BSB_NO = data.BSB_NO;
                row.FAMILY_NAME = data.FAMILY_NAME;
                row.FIRST_NAMES = data.FIRST_NAMES;
                row.PAYEE = data.PAYEE;
                row.PAYMENT_TYPE = data.PAYMENT_TYPE;
                row.PROVIDER_CODE = data.PROVIDER_CODE;
            }
        }
        
        /// <summary>
        /// Locks each ticked payment under this session's token, stopping at the first lock the
        /// database refuses. Rows locked before the failure stay locked until DoSave's finally
        /// block calls UnlockRecords.
        /// </summary>
        private bool LockRecords()
        {
            using (var tableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter>(new DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter()))
                foreach (DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow row in newPaymentSchedule.HOMESTAY_PAYMENTS.Where(x => x.Pay == 1))
                    if (!tableAdapter.P_LOCK_HOMESTAY_PAYMENT(row.HOMESTAY_PAY_NO, Globals.SessionToken))
                    {
                        MessageBox.Show(this, "Someone beat you to it! One or more items got paid or deleted while you were working. Head back, refresh your search, and pick again.", "Musical Chairs! 🎵", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }

            return true;
        }

        /// <summary>
        /// Releases the lock on every row still ticked. Rows unticked after locking, such as
        /// excluded providers, must be unlocked elsewhere.
        /// </summary>
        private void UnlockRecords()
        {
            using (var tableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter>(new DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter()))
                foreach (DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow row in newPaymentSchedule.HOMESTAY_PAYMENTS.Where(x => x.Pay == 1))
                    tableAdapter.P_UNLOCK_HOMESTAY_PAYMENT(row.HOMESTAY_PAY_NO, Globals.SessionToken);
        }

        /// <summary>
        /// Saving runs in this order: lock the ticked rows, optionally export the ABA file, group
        /// the rows, insert a debit schedule and items per group, mark rows paid, then close. The
        /// finally block unlocks ticked rows on every exit path, including success and early
        /// returns.
        /// </summary>
        private void DoSave()
        {
            // Guards against a save with nothing to pay. The Save button is disabled in this case,
            // but OnClosing can also call this.
            if (TotalSum <= 0)
                return;

            try
            {
                // Lock ALL the items they're trying to lock.
                using (new WaitCursorWrapper())
                {
                    if (!LockRecords())
                        return;
                }
                
                // Declining the ABA export skips straight to recording payments. Accepting it and
                // then failing or cancelling returns without writing anything.
                if (MessageBox.Show(this, "Want to export an ABA file for direct debit?", "Bank Time! 🏦", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!DoAbaFile())
                    {
                        return;
                    }
                }
                // One debit schedule is made per distinct family, payee, account, BSB and payment
                // type. Two rows for the same family with different bank details therefore produce
                // two schedules.
                var groups = newPaymentSchedule.HOMESTAY_PAYMENTS.Where(row => row.Pay == 1).GroupBy(
                    row =>
                        new
                        {
                            row.FAMILY_NO,
                            row.PAYEE,
                            row.ACCOUNT_NO,
                            row.BSB_NO,
                            row.PAYMENT_TYPE
                        }, row => new
                        {
                            row.PayAmount,
                            row.IND_NO,
                            Row = row
                        });
                // Checked again because ABA exclusions can untick every row after the total check
                // above.
                if (!groups.Any())
                {
                    MessageBox.Show(this, @"Nothing left to save - looks like the payment list came up empty!", @"All Clear! ✨", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Each new schedule is passed the number of the one inserted before it, and after
                // the loop this holds the last number, which is the one shown.
                int? lastDebitNo = null;
                int userNo = Globals.CurrentUser.UserNo;

                using (new WaitCursorWrapper())
                {
                    using (var tableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter>(new DataSets.NewPaymentScheduleTableAdapters.QueriesTableAdapter()))
                    {
                        foreach (var group in groups)
                        {
                            DebitType debitType;
                            switch (group.Key.PAYMENT_TYPE)
                            {
                                case (short)FamilyPaymentType.Cash:
                                    debitType = DebitType.Cash;
                                    break;
                                case (short)FamilyPaymentType.Check:
                                    debitType = DebitType.Check;
                                    break;
                                case (short)FamilyPaymentType.DirectDeposit:
                                    debitType = DebitType.DirectDeposit;
                                    break;
                                default:
                                    // An unknown payment type throws here, ending the loop
                                    // part-way. The exception passes up to the caller, and the
                                    // finally block still unlocks the rows.
                                    throw new ArgumentOutOfRangeException("PAYMENT_TYPE", "Unrecognized value.");
                            }

                            var qr = tableAdapter.InsertDebitSchedule(Globals.CurrentUser.UserNo, (int)debitType, null, (int)DebitScheduleStatus.Printed, group.Key.FAMILY_NO, datePost.Value.Date, (int)DebitScheduleMode.Single,
                                lastDebitNo, group.Key.PAYEE, group.Key.ACCOUNT_NO, group.Key.BSB_NO);
                            
                            lastDebitNo = qr.DEBIT_NO;
                            foreach (var paymentRow in group)
                            {
                                // Each payment adds one item to the current schedule. The returned
                                // item number is stored on the payment when it is marked paid.
                                int indItemNo = queriesTableAdapter.P_INSERT_DEBIT_ITEM_PRORATE_TAX(lastDebitNo, paymentRow.PayAmount, paymentRow.IND_NO);
                                
                                queriesTableAdapter.P_MARK_HOMESTAY_PAYMENT_AS_PAID(paymentRow.Row.HOMESTAY_PAY_NO, userNo, indItemNo);
                            }
                        }
                    }
                }

                // Set before Close so the OnClosing prompt does not run for a completed save.
                saved = true;

                if (lastDebitNo != null)
                {
                    // Opens the last schedule created. When several groups were saved, only that
                    // one is shown here.
                    PaymentScheduleViewWindow psvw = new PaymentScheduleViewWindow((int)lastDebitNo);
                    psvw.MdiParent = this.MdiParent;
                    psvw.Show();
                }
                Close();
            }
            finally
            {
                UnlockRecords();
            }
        }


        /// <summary>
        /// With an unsaved positive total, Yes saves and keeps the form open if saving did not
        /// finish, No closes without saving, and Cancel keeps the form open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!saved)
            {
                // Validating children first ends any pending cell edit, so TotalSum reflects the
                // last tick before it is tested.
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                if (TotalSum > 0)
                {
                    DialogResult result = MessageBox.Show(this, "You've got unpaid items waiting! Want to process them before you leave?", "Wait, Don't Go! 🛑", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                    if (result == DialogResult.Yes)
                    {
                        // On success DoSave calls Close itself, which runs this handler again with
                        // saved already true, so there is no second prompt.
                        DoSave();
                        e.Cancel = !saved;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

            base.OnClosing(e);
        }

        private void dataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits checkbox edits as soon as the cell is dirty. CellValueChanged then fires on
            // the click itself instead of when the user leaves the cell.
            if (dataGrid.IsCurrentCellDirty && dataGrid.CurrentCell.OwningColumn.Name == "PayColumn")
                dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row changes carry row index -1 and have no bound row.
            if (e.RowIndex == -1)
                return;
                
            DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow currentRow =
                (DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow)
                ((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;

            
            switch (dataGrid.Columns[e.ColumnIndex].Name)
            {
                case "PayColumn":
                {
                    int newValue = Convert.ToInt32(dataGrid[e.ColumnIndex, e.RowIndex].Value);

                    // Value 2 is the indeterminate state. It is kept only when CellEndEdit set it
                    // and raised the flag. A user clicking into it is reset to 0 and three-state
                    // is turned off, and that reset raises this event again with 0, which clears
                    // the pay amount.
                    if (newValue == 2)
                    {
                        if (RefundManuallySetToIndeterminate)
                        {
                            RefundManuallySetToIndeterminate = false;
                        }
                        else
                        {
                            dataGrid[e.ColumnIndex, e.RowIndex].Value = 0;
                            ((DataGridViewCheckBoxCell) dataGrid.CurrentCell).ThreeState = false;
                        }
                    }
                    else
                    {
                        // Ticking pays the full net amount, and unticking pays nothing. For
                        // example, a row with NET_AMOUNT 250 gets PayAmount 250 when ticked and 0
                        // when cleared, and the total moves by 250.
                        if (newValue == 1)
                        {
                            currentRow.PayAmount = currentRow.NET_AMOUNT;
                        }
                        else
                        {
                            currentRow.PayAmount = 0m;
                        }
                        RecalculateTotal();    
                    }

                    
                    break;
                }
            }
        }

        private void dataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Skips work when the cell still holds the same object captured in CellBeginEdit. The
            // comparison is by reference on the boxed values.
            if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null && dataGrid[e.ColumnIndex, e.RowIndex].Value == dataGridOldValue)
                return;

            DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow currentRow =
                (DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow)
                ((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;
            // Upper bound for a typed amount, derived from the row's current pay amount and net
            // amount.
            decimal maxAmount = currentRow.PayAmount - currentRow.NET_AMOUNT;
 
            decimal newValue;
            switch (dataGrid.Columns[e.ColumnIndex].Name)
            {
                case "AmountColumn":
                    if (dataGrid[e.ColumnIndex, e.RowIndex].Value != null &&
                        decimal.TryParse(dataGrid[e.ColumnIndex, e.RowIndex].Value.ToString(), out newValue))
                    {
                        // Amounts above the bound are clamped to it and written back. The Pay cell
                        // then becomes 1 when the value equals the bound, 0 when it is zero, and
                        // otherwise 2, with the flag raised so CellValueChanged keeps it.
                        if (newValue > maxAmount)
                        {
                            newValue = maxAmount;
                            dataGrid[e.ColumnIndex, e.RowIndex].Value = newValue;
                        }

                        if (newValue == maxAmount)
                        {
                            dataGrid["PayColumn", e.RowIndex].Value = 1;
                        }
                        else if (newValue == 0m)
                        {
                            dataGrid["PayColumn", e.RowIndex].Value = 0;
                        }
                        else
                        {
                            RefundManuallySetToIndeterminate = true;
                            dataGrid["PayColumn", e.RowIndex].Value = 2;
                        }
                    }
                    else if (dataGrid[e.ColumnIndex, e.RowIndex].Value == null)
                    {
                        // A cleared amount cell unticks the row.
                        dataGrid["PayColumn", e.RowIndex].Value = 0;
                    }

                    RecalculateTotal();
                    break;
            }
        }

        private void dataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dataGridOldValue = dataGrid[e.ColumnIndex, e.RowIndex].Value;
        }

        private void RecalculateTotal()
        {
            // Sums PayAmount over all rows. Unticked rows contribute 0 because CellValueChanged
            // zeroes them.
            TotalSum = newPaymentSchedule.HOMESTAY_PAYMENTS.Sum(row => row.PayAmount);
            labelTotal.Text = string.Format("{0:c}", TotalSum);

            // Save is available only while the total is above zero, which matches the guard at the
            // top of DoSave.
            if (TotalSum > 0m)
                ActionsGroup.EnableItem("Save");
            else
                ActionsGroup.DisableItem("Save");
        }

        private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each assignment raises CellValueChanged, which sets that row's pay amount, so the
            // final recalculation sees every row.
            foreach (DataGridViewRow row in dataGrid.Rows)
                row.Cells["PayColumn"].Value = 1;

            RecalculateTotal();
        }

        private void linkSelectNone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            foreach (DataGridViewRow row in dataGrid.Rows)
                row.Cells["PayColumn"].Value = 0;

            RecalculateTotal();
        }

        private void viewStudentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // contextRow is null when the menu was requested from a header cell.
            if (contextRow == null)
                return;

            ShowStudent(contextRow.STUD_NO);
        }

        private void ShowStudent(int studentNo)
        {
            // Brings an already open window for this student to the front instead of opening a
            // duplicate.
            StudentDetailsWindow sdw = Globals.FindWindow<StudentDetailsWindow>(studentNo);
            if (sdw == null)
            {
                sdw = new StudentDetailsWindow(studentNo);
                sdw.MdiParent = this.MdiParent;
                sdw.Show();
            }
            else
            {
                sdw.Focus();
            }
        }

        private void viewProviderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (contextRow == null)
                return;

            ShowFamily(contextRow.FAMILY_NO);
        }

        /// <summary>
        /// Same reuse-or-open pattern as ShowStudent, but for provider windows. Unlike the ABA
        /// path, no permission is checked here.
        /// </summary>
        private void ShowFamily(int familyNo)
        {
            FamilyDetailsWindow fdw = Globals.FindWindow<FamilyDetailsWindow>(familyNo);
            if (fdw == null)
            {
                fdw = new FamilyDetailsWindow(familyNo);
                fdw.MdiParent = this.MdiParent;
                fdw.Show();
            }
            else
            {
                fdw.Focus();
            }
        }

        private void dataGrid_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Header cells get no menu and clear the stored row, so the menu items cannot act on a
            // stale row.
            if (e.RowIndex == -1)
            {
                contextRow = null;
                e.ContextMenuStrip = null;
            }
            else
            {
                contextRow =
                (DataSets.NewPaymentSchedule.HOMESTAY_PAYMENTSRow)
                ((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;
                e.ContextMenuStrip = dataGridContextMenu;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns the binding source and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. PayColumn stores "0", "1" and "2" for unticked, ticked and
        /// indeterminate, and these values are read by the edit handlers above. AmountColumn is
        /// hidden and read-only.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewPaymentScheduleAccommodationWindow));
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
            this.sTUDNOTEXTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mNAMEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAY_DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNVOICENODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fAMILYNAMEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.nETAMOUNTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pROVIDERCODEDataGridViewTextBoxColumn = new DataGridViewAutoFilterTextBoxColumn();
            this.pERIODFROMDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pERIODTODataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayColumn = new FixedDataGridViewCheckBoxColumn();
            this.AmountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hOMESTAYPAYMENTSBindingSource = new UIThreadSafeBindingSource(this.components);
            this.newPaymentSchedule = new DataSets.NewPaymentSchedule();
            this.hOMESTAY_PAYMENTSTableAdapter = new DataSets.NewPaymentScheduleTableAdapters.HOMESTAY_PAYMENTSTableAdapter();
            this.dataGridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewStudentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewProviderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hOMESTAYPAYMENTSBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPaymentSchedule)).BeginInit();
            this.dataGridContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(1097, 424);
            this.TopSplit.SplitterDistance = 152;
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(1097, 457);
            this.MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(997, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(997, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DataGridSplitter.Panel1
            // 
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            // 
            // DataGridSplitter.Panel2
            // 
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(938, 424);
            this.DataGridSplitter.SplitterDistance = 59;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 6;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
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
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(938, 59);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkSelectNone);
            this.panel1.Controls.Add(this.linkSelectAll);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(773, 33);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 22);
            this.panel1.TabIndex = 4;
            // 
            // linkSelectNone
            // 
            this.linkSelectNone.AutoSize = true;
            this.linkSelectNone.Location = new System.Drawing.Point(93, 7);
            this.linkSelectNone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkSelectNone.Name = "linkSelectNone";
            this.linkSelectNone.Size = new System.Drawing.Size(42, 17);
            this.linkSelectNone.TabIndex = 1;
            this.linkSelectNone.TabStop = true;
            this.linkSelectNone.Text = "None";
            this.linkSelectNone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectNone_LinkClicked);
            // 
            // linkSelectAll
            // 
            this.linkSelectAll.AutoSize = true;
            this.linkSelectAll.Location = new System.Drawing.Point(61, 7);
            this.linkSelectAll.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkSelectAll.Name = "linkSelectAll";
            this.linkSelectAll.Size = new System.Drawing.Size(23, 17);
            this.linkSelectAll.TabIndex = 1;
            this.linkSelectAll.TabStop = true;
            this.linkSelectAll.Text = "All";
            this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 7);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Select:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(83, 7);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "●";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(38, 6);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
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
            this.comboLocation.Location = new System.Drawing.Point(108, 4);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(179, 24);
            this.comboLocation.TabIndex = 2;
            // 
            // dateAsOf
            // 
            this.dateAsOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateAsOf.Location = new System.Drawing.Point(108, 33);
            this.dateAsOf.Margin = new System.Windows.Forms.Padding(4);
            this.dateAsOf.Name = "dateAsOf";
            this.dateAsOf.Size = new System.Drawing.Size(179, 22);
            this.dateAsOf.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(46, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Due By";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(455, 34);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Amount to Pay:";
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTotal.Location = new System.Drawing.Point(586, 34);
            this.labelTotal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(49, 20);
            this.labelTotal.TabIndex = 0;
            this.labelTotal.Text = "$0.00";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(467, 4);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(111, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "Posting Date:";
            // 
            // datePost
            // 
            this.datePost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.datePost.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePost.Location = new System.Drawing.Point(586, 4);
            this.datePost.Margin = new System.Windows.Forms.Padding(4);
            this.datePost.Name = "datePost";
            this.datePost.Size = new System.Drawing.Size(177, 22);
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
            this.PAY_DATE,
            this.iNVOICENODataGridViewTextBoxColumn,
            this.fAMILYNAMEDataGridViewTextBoxColumn,
            this.nETAMOUNTDataGridViewTextBoxColumn,
            this.pROVIDERCODEDataGridViewTextBoxColumn,
            this.pERIODFROMDataGridViewTextBoxColumn,
            this.pERIODTODataGridViewTextBoxColumn,
            this.PayColumn,
            this.AmountColumn});
            this.dataGrid.DataSource = this.hOMESTAYPAYMENTSBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.SchedulePaymentsHomestay;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 18;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(938, 360);
            this.dataGrid.TabIndex = 3;
            this.dataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGrid_CellBeginEdit);
            this.dataGrid.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGrid_CellContextMenuStripNeeded);
            this.dataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellEndEdit);
            this.dataGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValueChanged);
            this.dataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGrid_CurrentCellDirtyStateChanged);
            // 
            // sTUDNOTEXTDataGridViewTextBoxColumn
            // 
            this.sTUDNOTEXTDataGridViewTextBoxColumn.DataPropertyName = "STUD_NO_TEXT";
            this.sTUDNOTEXTDataGridViewTextBoxColumn.HeaderText = "Stud #";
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
            // PAY_DATE
            // 
            this.PAY_DATE.DataPropertyName = "PAY_DATE";
            dataGridViewCellStyle2.Format = "d";
            this.PAY_DATE.DefaultCellStyle = dataGridViewCellStyle2;
            this.PAY_DATE.HeaderText = "Pay Date";
            this.PAY_DATE.Name = "PAY_DATE";
            this.PAY_DATE.ReadOnly = true;
            // 
            // iNVOICENODataGridViewTextBoxColumn
            // 
            this.iNVOICENODataGridViewTextBoxColumn.DataPropertyName = "INVOICE_NO";
            this.iNVOICENODataGridViewTextBoxColumn.HeaderText = "Invoice #";
            this.iNVOICENODataGridViewTextBoxColumn.Name = "iNVOICENODataGridViewTextBoxColumn";
            this.iNVOICENODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // fAMILYNAMEDataGridViewTextBoxColumn
            // 
            this.fAMILYNAMEDataGridViewTextBoxColumn.DataPropertyName = "FormattedProviderName";
            this.fAMILYNAMEDataGridViewTextBoxColumn.HeaderText = "Provider Name";
            this.fAMILYNAMEDataGridViewTextBoxColumn.Name = "fAMILYNAMEDataGridViewTextBoxColumn";
            this.fAMILYNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            this.fAMILYNAMEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // nETAMOUNTDataGridViewTextBoxColumn
            // 
            this.nETAMOUNTDataGridViewTextBoxColumn.DataPropertyName = "NET_AMOUNT";
            dataGridViewCellStyle3.Format = "c";
            this.nETAMOUNTDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.nETAMOUNTDataGridViewTextBoxColumn.HeaderText = "Amount";
            this.nETAMOUNTDataGridViewTextBoxColumn.Name = "nETAMOUNTDataGridViewTextBoxColumn";
            this.nETAMOUNTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pROVIDERCODEDataGridViewTextBoxColumn
            // 
            this.pROVIDERCODEDataGridViewTextBoxColumn.DataPropertyName = "PROVIDER_CODE";
            this.pROVIDERCODEDataGridViewTextBoxColumn.HeaderText = "Provider Code";
            this.pROVIDERCODEDataGridViewTextBoxColumn.Name = "pROVIDERCODEDataGridViewTextBoxColumn";
            this.pROVIDERCODEDataGridViewTextBoxColumn.ReadOnly = true;
            this.pROVIDERCODEDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // pERIODFROMDataGridViewTextBoxColumn
            // 
            this.pERIODFROMDataGridViewTextBoxColumn.DataPropertyName = "PERIOD_FROM";
            dataGridViewCellStyle4.Format = "d";
            this.pERIODFROMDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.pERIODFROMDataGridViewTextBoxColumn.HeaderText = "From";
            this.pERIODFROMDataGridViewTextBoxColumn.Name = "pERIODFROMDataGridViewTextBoxColumn";
            this.pERIODFROMDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pERIODTODataGridViewTextBoxColumn
            // 
            this.pERIODTODataGridViewTextBoxColumn.DataPropertyName = "PERIOD_TO";
            dataGridViewCellStyle5.Format = "d";
            this.pERIODTODataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.pERIODTODataGridViewTextBoxColumn.HeaderText = "To";
            this.pERIODTODataGridViewTextBoxColumn.Name = "pERIODTODataGridViewTextBoxColumn";
            this.pERIODTODataGridViewTextBoxColumn.ReadOnly = true;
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
            this.AmountColumn.DataPropertyName = "PayAmount";
            dataGridViewCellStyle6.Format = "c";
            this.AmountColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.AmountColumn.HeaderText = "Pay Amount";
            this.AmountColumn.Name = "AmountColumn";
            this.AmountColumn.ReadOnly = true;
            this.AmountColumn.Visible = false;
            // 
            // hOMESTAYPAYMENTSBindingSource
            // 
            this.hOMESTAYPAYMENTSBindingSource.DataMember = "HOMESTAY_PAYMENTS";
            this.hOMESTAYPAYMENTSBindingSource.DataSource = this.newPaymentSchedule;
            // 
            // newPaymentSchedule
            // 
            this.newPaymentSchedule.DataSetName = "NewPaymentSchedule";
            this.newPaymentSchedule.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // hOMESTAY_PAYMENTSTableAdapter
            // 
            this.hOMESTAY_PAYMENTSTableAdapter.ClearBeforeFill = true;
            // 
            // dataGridContextMenu
            // 
            this.dataGridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewStudentToolStripMenuItem,
            this.viewProviderToolStripMenuItem});
            this.dataGridContextMenu.Name = "dataGridContextMenu";
            this.dataGridContextMenu.Size = new System.Drawing.Size(170, 52);
            // 
            // viewStudentToolStripMenuItem
            // 
            this.viewStudentToolStripMenuItem.Name = "viewStudentToolStripMenuItem";
            this.viewStudentToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.viewStudentToolStripMenuItem.Text = "View &Student";
            this.viewStudentToolStripMenuItem.Click += new System.EventHandler(this.viewStudentToolStripMenuItem_Click);
            // 
            // viewProviderToolStripMenuItem
            // 
            this.viewProviderToolStripMenuItem.Name = "viewProviderToolStripMenuItem";
            this.viewProviderToolStripMenuItem.Size = new System.Drawing.Size(169, 24);
            this.viewProviderToolStripMenuItem.Text = "View &Provider";
            this.viewProviderToolStripMenuItem.Click += new System.EventHandler(this.viewProviderToolStripMenuItem_Click);
            // 
            // NewPaymentScheduleAccommodationWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1097, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(861, 248);
            this.Name = "NewPaymentScheduleAccommodationWindow";
            this.Text = "Record Payments - Accommodation";
            this.Controls.SetChildIndex(this.MainSplit, 0);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hOMESTAYPAYMENTSBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newPaymentSchedule)).EndInit();
            this.dataGridContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private AdvancedDateTimePicker dateAsOf;
        private System.Windows.Forms.ComboBox comboLocation;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Dataset shared by the grid binding, the search fill, the ABA export and the save. Every
        /// handler reads its HOMESTAY_PAYMENTS table.
        /// </summary>
        private DataSets.NewPaymentSchedule newPaymentSchedule;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label label4;
        private AdvancedDateTimePicker datePost;
        private UIThreadSafeBindingSource hOMESTAYPAYMENTSBindingSource;
        private DataSets.NewPaymentScheduleTableAdapters.HOMESTAY_PAYMENTSTableAdapter hOMESTAY_PAYMENTSTableAdapter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.LinkLabel linkSelectNone;
        private System.Windows.Forms.LinkLabel linkSelectAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridViewTextBoxColumn sTUDNOTEXTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAY_DATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn iNVOICENODataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn fAMILYNAMEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nETAMOUNTDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn pROVIDERCODEDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pERIODFROMDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pERIODTODataGridViewTextBoxColumn;
        /// <summary>
        /// Three-state checkbox column bound to the row's Pay field. Its values drive both
        /// PayAmount and the ticked-row filters used when saving.
        /// </summary>
        private FixedDataGridViewCheckBoxColumn PayColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountColumn;
        private System.Windows.Forms.ContextMenuStrip dataGridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem viewStudentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewProviderToolStripMenuItem;
    }
}
