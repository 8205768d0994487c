/*
 * Backs the module enrolment details window with fee due-date changes, a running fee balance,
 * per-lesson attendance marking, module outcome recording and a booking log that loads on first
 * display. Each action writes through a table adapter and then updates the bound rows in
 * languageEnrolDetail, so the grids show the change without a full reload. Attendance editing
 * keeps its target row in attendanceMenuShowingForRow between the cell click that opens the menu
 * and the menu item that applies the choice. The booking log uses bookingLogLoaded so it fills
 * only once, and cell formatting handlers turn stored enum numbers into their descriptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    partial class ModuleEnrolmentDetailsWindow
    {
        #region Event Handlers

        #region FurtherActions

        /// <summary>
        /// The menu item's Tag decides the scope: a single invoice instalment row changes only that
        /// instalment, and anything else is taken as a collection of instalments, which is read
        /// from splitFeeToolStripMenuItem's Tag.
        /// </summary>
        private void changeDueDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (changeDueDateToolStripMenuItem.Tag is DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)
            {
                DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow invoiceInstalment =
                    (DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow) changeDueDateToolStripMenuItem.Tag;

                ChangeDateDialog changeDateDialog = new ChangeDateDialog("Change Due Date",invoiceInstalment.DUE_DATE);
                if(changeDateDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
                {
                    // The stored procedure is called only when the date really changed, and it is
                    // given both the old and the new due date for the instalment.
                    if(invoiceInstalment.DUE_DATE != changeDateDialog.SelectedDate)
                        adapter.P_CHANGE_INV_INSTALL_DUE_DATE(invoiceInstalment.INVOICE_DETAIL_NO, invoiceInstalment.DUE_DATE, changeDateDialog.SelectedDate);
                }
            }
            else
            {
                IEnumerable<DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow> invoiceInstalments = 
                    (IEnumerable<DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow>) splitFeeToolStripMenuItem.Tag;

                // The dialog opens at the first instalment's due date; First throws if the
                // collection is empty.
                ChangeDateDialog changeDateDialog = new ChangeDateDialog("Change Due Date", invoiceInstalments.First().DUE_DATE);
                if (changeDateDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
                {
                    // Each instalment already on the chosen date is skipped, so a mixed set only
                    // updates the ones that differ.
                    foreach (DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow invoiceInstalment in invoiceInstalments)
                        if (invoiceInstalment.DUE_DATE != changeDateDialog.SelectedDate)
                            adapter.P_CHANGE_INV_INSTALL_DUE_DATE(invoiceInstalment.INVOICE_DETAIL_NO, invoiceInstalment.DUE_DATE, changeDateDialog.SelectedDate);
                }
            }
            
            // Runs after either branch even if no date changed, but not after a cancelled dialog,
            // because both branches return early then.
            RepopulateFees();
        }
        #endregion

        #region Transaction Balance

        /// <summary>
        /// Adding, removing and sorting rows all rerun the balance, because each row's balance
        /// depends on the rows shown above it.
        /// </summary>
        private void FeesTransactionsData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            PopulateTransactionBalanceColumn();
        }

        private void FeesTransactionsData_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            PopulateTransactionBalanceColumn();
        }

        private void FeesTransactionsData_Sorted(object sender, EventArgs e)
        {
            PopulateTransactionBalanceColumn();
        }

        /// <summary>
        /// Walks the grid rows in display order and keeps a running total: invoices add AMOUNT,
        /// credits subtract CREDIT, receipts subtract RECEIVED, and debits change it only for
        /// transfers. For example, an invoice of 500, a receipt of 200 and a credit of 50 give
        /// balances of 500, 300 and 250, and the status label shows 250.
        /// </summary>
        private void PopulateTransactionBalanceColumn()
        {
            decimal balance = default(decimal);
            foreach (DataGridViewRow row in FeesTransactionsData.Rows)
            {
                // Group rows get no balance cell value and leave the running total untouched.
                if (row.DataBoundItem is IGroupRow)
                {   // Do nothing, group rows carry no balance
                }
                else
                {
                    var dataRow = (DataSets.LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row;
                    switch ((Enums.EnrolFeeTransactionType)dataRow.TRANSACTION_TYPE)
                    {
                        case Enums.EnrolFeeTransactionType.Invoice:
                            balance += dataRow.AMOUNT;
                            break;
                        case Enums.EnrolFeeTransactionType.Credit:
                            balance -= dataRow.CREDIT;
                            break;
                        case Enums.EnrolFeeTransactionType.Receipt:
                            balance -= dataRow.RECEIVED;
                            break;
                        case Enums.EnrolFeeTransactionType.Debit:
                            decimal instalmentsUnpaidBalance;
                            switch ((Enums.Financial.DebitRefNo)dataRow.DEBIT_TYPE_NO)
                            {
                                case Enums.Financial.DebitRefNo.Transfer:
                                    // Sums AMOUNT minus RECEIVED over every non-debit detail with
                                    // the same IND_NO in the whole dataset table, not just the
                                    // visible rows; a negative result means those instalments were
                                    // overpaid.
                                    instalmentsUnpaidBalance = languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL.Where(detail => detail.IND_NO == dataRow.IND_NO && detail.TRANSACTION_TYPE != (int)Enums.EnrolFeeTransactionType.Debit).Select(detail => detail.AMOUNT - detail.RECEIVED).Sum();
                                    if (instalmentsUnpaidBalance < 0)
                                    {
                                        // Subtracts the larger of RECEIVED and the unpaid sum.
                                        // With an unpaid sum of -80 and RECEIVED of 50, 50 is
                                        // subtracted; with RECEIVED of -100, -80 is subtracted,
                                        // which adds 80 to the balance.
                                        balance -= dataRow.RECEIVED < instalmentsUnpaidBalance ? instalmentsUnpaidBalance : dataRow.RECEIVED;
                                    }
                                    // A transfer with an unpaid sum of zero or more, and every
                                    // other debit type, leaves the balance as it was.
                                    break;
                            }
                            break;
                    }
                    // Each data row shows the balance after its own transaction is applied.
                    row.Cells["TransactionsBalanceColumn"].Value = balance;
                }
            }
            // The "c" format uses the current culture's currency symbol and decimals.
            statusLabelTransBalance.Text = balance.ToString("c");
        }
        #endregion

        #region Attendance Dates

        /// <summary>
        /// Clicks on the header row (index -1) are ignored, and the attendance menu opens only for
        /// the attendance column when the user has the modify permission; without it the click does
        /// nothing and shows no message.
        /// </summary>
        private void ClassData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DataGridViewColumn column = ClassData.Columns[e.ColumnIndex];
            var row = (DataSets.LanguageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULESRow)((DataRowView)ClassData.Rows[e.RowIndex].DataBoundItem).Row;

            switch (column.Name)
            {
                case "AttendanceColumn":
                    if(Globals.HasPermission(Permissions.ModuleClassAttendanceModify))
                        ShowAttendanceMenuForCell(row, e.RowIndex, e.ColumnIndex);
                    break;
            }
        }

        private void ShowAttendanceMenuForCell(DataSets.LanguageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULESRow row, int rowIndex, int columnIndex)
        {
            Rectangle cellArea = ClassData.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            // The row is kept in a field so the menu item handlers know which lesson to change;
            // the menu is placed just under the clicked cell.
            attendanceMenuShowingForRow = row;
            contextMenuAttendance.Show(ClassData, cellArea.Left, cellArea.Bottom);
        }

        /// <summary>
        /// Does nothing when no row is pending or when the chosen state equals the current one, so
        /// reselecting the same option makes no database call.
        /// </summary>
        private void SetAttendance(Enums.ModuleAttendance newAttendance)
        {
            if (attendanceMenuShowingForRow == null)
                return;

            if (newAttendance != (Enums.ModuleAttendance)attendanceMenuShowingForRow.ABSENCE_COUNTED)
            {
                // The absence record is keyed by the exception date when one is set, otherwise by
                // the scheduled lesson date.
                DateTime lessonDate = attendanceMenuShowingForRow.IsEXCEPTION_FOR_DATENull() ? attendanceMenuShowingForRow.LESSON_DATE : attendanceMenuShowingForRow.EXCEPTION_FOR_DATE;
                using (DataSets.ModuleClassesTableAdapters.QueriesTableAdapter adapter = new DataSets.ModuleClassesTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    // The database call depends on the current state. NotEntered has no record
                    // yet, so one is inserted. Absent or NotCounted already has one, so Present
                    // deletes it and anything else updates its counted flag.
                    switch ((Enums.ModuleAttendance)attendanceMenuShowingForRow.ABSENCE_COUNTED)
                    {
                        case Enums.ModuleAttendance.NotEntered:
                            // From NotEntered, the last argument is true only for Absent.
                            // Present and NotCounted both insert a record with counted set to
                            // false.
                            adapter.P_INSERT_MODULE_ABSENCE(attendanceMenuShowingForRow.MODULE_LESSON_ID, _enrolNo, lessonDate, newAttendance == Enums.ModuleAttendance.Absent);
                            break;
                        case Enums.ModuleAttendance.Absent:
                        case Enums.ModuleAttendance.NotCounted:
                            if (newAttendance == Enums.ModuleAttendance.Present)
                                adapter.P_DELETE_MODULE_ABSENCE(attendanceMenuShowingForRow.MODULE_LESSON_ID, _enrolNo, lessonDate);
                            else
                                adapter.P_UPDATE_MODULE_ABSENCE_COUNTED(attendanceMenuShowingForRow.MODULE_LESSON_ID, _enrolNo, lessonDate,  newAttendance == Enums.ModuleAttendance.Absent);
                            break;
                    }
                }
                // The bound row is updated locally so the grid shows the new state without
                // refetching from the database.
                attendanceMenuShowingForRow.ABSENCE_COUNTED = (short)newAttendance;
            }
        }

        private void AttendanceMenuItemPresent_Click(object sender, EventArgs e)
        {
            SetAttendance(Enums.ModuleAttendance.Present);
            // Each menu handler clears the pending row after applying it, because the Closed
            // handler leaves it set when an item was clicked.
            attendanceMenuShowingForRow = null;
        }

        private void AttendanceMenuItemAbsent_Click(object sender, EventArgs e)
        {
            SetAttendance(Enums.ModuleAttendance.Absent);
            attendanceMenuShowingForRow = null;
        }

        private void AttendanceMenuItemNotCounted_Click(object sender, EventArgs e)
        {
            SetAttendance(Enums.ModuleAttendance.NotCounted);
            attendanceMenuShowingForRow = null;
        }

        /// <summary>
        /// Clears the pending row when the menu closes any way other than an item click, such as
        /// clicking elsewhere or pressing Escape, so a later click cannot apply to a stale row.
        /// </summary>
        private void contextMenuAttendance_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
                attendanceMenuShowingForRow = null;
        }
        #endregion

        #region ModulesOutcome

        /// <summary>
        /// Double-clicks on the header row are ignored; any other cell opens the outcome dialog for
        /// that row.
        /// </summary>
        private void dataModules_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            RecordModuleOutcome(e.RowIndex);
        }

        /// <summary>
        /// The permission check runs on every call, so with several rows selected and no permission
        /// the error message appears once for each row.
        /// </summary>
        private void RecordModuleOutcome(int dgvRowIndex)
        {
            if (!Globals.HasPermission(Permissions.LangEnrolmentModulesOutcome))
            {
                MessageBox.Show(this, "You do not have permission to record module outcomes.", "Permission denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DataSets.LanguageEnrolDetail.ENROL_COURSE_MODULESRow row = (DataSets.LanguageEnrolDetail.ENROL_COURSE_MODULESRow)((DataRowView)dataModules.Rows[dgvRowIndex].DataBoundItem).Row;

                // A module with no finish date opens the dialog at today, and one with no outcome
                // opens at outcome Withdrawn.
                DateTime finishedDate = row.IsFINISHED_DATENull() ? DateTime.Today : row.FINISHED_DATE;
                // The stored outcome number is cast straight to the enum.
                OutcomeIdentifierNational outcomeCode = row.IsAVETMISS_OUTCOMENull() ? OutcomeIdentifierNational.Withdrawn : (OutcomeIdentifierNational)row.AVETMISS_OUTCOME;

                // A missing start date is passed as null so the dialog can show it as empty
                // instead of a default date.
                DateTime? startDate = row.IsSTART_DATENull() ? (DateTime?)null : row.START_DATE;

                using (ModuleOutcomeDialog moduleOutcomeDialog = new ModuleOutcomeDialog(startDate, finishedDate, outcomeCode))
                {
                    if (moduleOutcomeDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
                        {
                            // The values the user confirmed are saved first, and the bound row is
                            // only updated after this call returns.
                            adapter.P_SET_ENROL_MODULE_OUTCOME(_enrolNo, row.COURSE_MODULE_ID, moduleOutcomeDialog.DateFinished, (short)moduleOutcomeDialog.AvetmissOutcome, Globals.CurrentUser.UserNo, moduleOutcomeDialog.DateStarted, true);
                        }
                        // The local row mirrors what was saved, including clearing the start date
                        // when the dialog returned none.
                        if (moduleOutcomeDialog.DateStarted.HasValue)
                            row.START_DATE = moduleOutcomeDialog.DateStarted.Value;
                        else
                            row.SetSTART_DATENull();
                        row.FINISHED_DATE = moduleOutcomeDialog.DateFinished;
                        row.AVETMISS_OUTCOME = (short)moduleOutcomeDialog.AvetmissOutcome;

                        row.MODIFIED_DATE = DateTime.Now;
                        row.MODIFIED_BY_NAME = Globals.CurrentUser.FirstName + " " + Globals.CurrentUser.LastName;
                    }
                }
                // Runs whether the dialog was confirmed or cancelled, so the actions always match
                // the current finish dates.
                EnableOrDisableOutcomeActions();
            }
        }

        /// <summary>
        /// Clears the finish date and outcome at once in the database and in the bound row, without
        /// asking for confirmation; the start date is left unchanged.
        /// </summary>
        private void DeleteModuleOutcome(int dgvRowIndex)
        {
            if (!Globals.HasPermission(Permissions.LangEnrolmentModulesOutcome))
            {
                MessageBox.Show(this, "You do not have permission to record module outcomes.", "Permission denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                DataSets.LanguageEnrolDetail.ENROL_COURSE_MODULESRow row = (DataSets.LanguageEnrolDetail.ENROL_COURSE_MODULESRow)((DataRowView)dataModules.Rows[dgvRowIndex].DataBoundItem).Row;

                using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
                {
                    adapter.P_SET_ENROL_MODULE_OUTCOME(_enrolNo, row.COURSE_MODULE_ID, null, null, Globals.CurrentUser.UserNo);
                }
                row.SetFINISHED_DATENull();
                row.SetAVETMISS_OUTCOMENull();
                row.MODIFIED_DATE = DateTime.Now;
                row.MODIFIED_BY_NAME = Globals.CurrentUser.FirstName + " " + Globals.CurrentUser.LastName;

                EnableOrDisableOutcomeActions();
            }
        }

        /// <summary>
        /// Every selected row opens its own dialog in turn, and cancelling one does not stop the
        /// rest.
        /// </summary>
        private void RecordModuleOutcome()
        {
            if (dataModules.SelectedRows.Count == 0)
                return;

            foreach(DataGridViewRow row in dataModules.SelectedRows)
                RecordModuleOutcome(row.Index);
        }

        /// <summary>
        /// Clears the outcome of every selected row, including rows that have none yet.
        /// </summary>
        private void DeleteModuleOutcome()
        {
            if (dataModules.SelectedRows.Count == 0)
                return;

            foreach (DataGridViewRow row in dataModules.SelectedRows)
                DeleteModuleOutcome(row.Index);
        }

        private void dataModules_SelectionChanged(object sender, EventArgs e)
        {
            EnableOrDisableOutcomeActions();
        }

        /// <summary>
        /// Record stays enabled whenever any row is selected, while Delete is enabled only when at
        /// least one selected row has a finish date; the finish date, not the outcome, is what this
        /// test checks.
        /// </summary>
        private void EnableOrDisableOutcomeActions()
        {
            if (dataModules.SelectedRows.Count == 0)
            {
                ModulesGroup.DisableItem("RecordOutcome");
                ModulesGroup.DisableItem("DeleteOutcome");
            }
            else
            {
                ModulesGroup.EnableItem("RecordOutcome");
                if(dataModules.SelectedRows.Cast<DataGridViewRow>().Select(x => (DataSets.LanguageEnrolDetail.ENROL_COURSE_MODULESRow)((DataRowView)x.DataBoundItem).Row).Any(x=>!x.IsFINISHED_DATENull()))
                    ModulesGroup.EnableItem("DeleteOutcome");
                else
                    ModulesGroup.DisableItem("DeleteOutcome");
            }
        }
        #endregion

        #region ModuleBookingLog
        /// <summary>
        /// Loads the booking log the first time the grid becomes visible, so opening the window
        /// does not pay for a query that may never be viewed.
        /// </summary>
        private void BookingLogDataGridView_VisibleChanged(object sender, EventArgs e)
        {
            if (BookingLogDataGridView.Visible && !bookingLogLoaded)
                PopulateBookingLog();
        }

        private void PopulateBookingLog()
        {
            moduleBookingLogTableAdapter.Fill(languageEnrolDetail.ModuleBookingLog, _enrolNo);
            // The flag is set only after Fill returns, so if the fill throws, the next visibility
            // change tries again.
            bookingLogLoaded = true;
        }
        #endregion

        private void comboEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateAgentEmailTextBox();
        }

        /// <summary>
        /// With no employee selected (index -1) the email box is cleared; otherwise it shows the
        /// EMAIL of the selected agent employee row.
        /// </summary>
        private void PopulateAgentEmailTextBox()
        {
            if (comboEmployee.SelectedIndex == -1)
                agentEmailTextBox.Text = null;
            else
                agentEmailTextBox.Text = ((DataSets.LanguageEnrolDetail.AGENT_EMPSRow)((DataRowView)comboEmployee.SelectedItem).Row).EMAIL;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shows the enrolment period type's description instead of the stored number in the
        /// TYPE_NO column; other columns keep their normal formatting.
        /// </summary>
        private void ChangesData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (ChangesData.Columns[e.ColumnIndex].DataPropertyName == "TYPE_NO")
                e.ShowEnumDescription(typeof(StarsDB.Enums.EnrolPeriodType));
        }

        /// <summary>
        /// Shows the holiday option's description instead of the stored number in the OPTION_NO
        /// column.
        /// </summary>
        private void LeaveData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (LeaveData.Columns[e.ColumnIndex].DataPropertyName == "OPTION_NO")
                e.ShowEnumDescription(typeof(StarsDB.Enums.EnrolHolidayOption));
        }

        /// <summary>
        /// Shows the national outcome's description in the AVETMISS_OUTCOME column, so updates made
        /// by the outcome actions appear in readable form.
        /// </summary>
        private void dataModules_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataModules.Columns[e.ColumnIndex].DataPropertyName == "AVETMISS_OUTCOME")
                e.ShowEnumDescription(typeof(OutcomeIdentifierNational));
        }
    }
}
