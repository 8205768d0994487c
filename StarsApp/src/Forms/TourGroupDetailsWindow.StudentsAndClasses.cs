/*
 * Partial window logic for a tour group's detail form, handling the offer items, students, classes
 * and fee transactions. Keyboard handlers on the item and student grids turn a Delete/Backspace or
 * Enter press into a row deletion or edit, but only while the form is editing. Student changes go
 * into the typed dataset held in tourGroupDetail, and class assignments and offer acceptance also
 * call stored procedures through QueriesTableAdapter. Several flags and fields are shared between
 * event handlers: editing, deletePressedOnItem/enterPressedOnItem, deletePressedOnStudent,
 * studentContextRow and courseSessions, so a handler often depends on an earlier event having set
 * them.
 */
#pragma warning disable IDE0007

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;

using Microsoft.Reporting.WinForms;

using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Services;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Synchronization;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;


namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// Acts on key release for the offer items grid, and only while editing. A delete or edit
        /// happens only when the matching flag (deletePressedOnItem or enterPressedOnItem) is
        /// already true, which pairs this key-up with an earlier key-down. Exactly one selected row
        /// is needed, and it must not be a grouping header row (IGroupRow).
        /// </summary>
        private void ItemDataGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (!editing)
                return;

            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    // The bound item is a DataRowView over a TOUR_GROUP_OFFER_ITEMSRow; group
                    // header rows were excluded above, so the cast below only sees real item rows.
                    if (deletePressedOnItem && ItemDataGrid.SelectedRows.Count == 1 && !(ItemDataGrid.SelectedRows[0].DataBoundItem is IGroupRow))
                    {
                        var row = (TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)ItemDataGrid.SelectedRows[0].DataBoundItem).Row;
                        // TYPE_NO 1 marks the course item, so removing it also clears the course
                        // settings held on the form.
                        if (row.TYPE_NO == 1)
                        {
                            // Deleting the course item? also delete the corresponding Course Details
                            SetCourseInfo(null, null, null);
                        }
                        // Delete only marks the row in the dataset. ResetItemsGrouping afterwards
                        // rebuilds the grouped view so the grid no longer shows it.
                        row.Delete();
                        // refresh the UI
                        ResetItemsGrouping();
                    }
                    // The key press is suppressed even when nothing was deleted, so the grid does
                    // not apply its own Delete/Backspace handling.
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    if (enterPressedOnItem && ItemDataGrid.SelectedRows.Count == 1 && !(ItemDataGrid.SelectedRows[0].DataBoundItem is IGroupRow))
                    {
                        var row = (TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)ItemDataGrid.SelectedRows[0].DataBoundItem).Row;
                        ModifyItem(row);
                    }
                    e.SuppressKeyPress = true;
                }
            }

            // Both flags are cleared on every key-up, including modified keys and keys while not
            // editing, so a later key-up cannot act on a stale press.
            deletePressedOnItem = false;
            enterPressedOnItem = false;
        }
        /// <summary>
        /// First half of the student delete gesture. The flag is cleared on every key-down and set
        /// only for a plain Delete/Backspace while editing, with the current cell not in edit mode
        /// and the row not the new-row placeholder.
        /// </summary>
        private void StudentsDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            deletePressedOnStudent = false;

            // Returns early when not editing, when the cell is being typed into (Backspace must
            // then edit text rather than remove a student), or on the new-row placeholder, which
            // has no data row yet.
            if (!(editing && !StudentsDataGridView.CurrentCell.IsInEditMode) || StudentsDataGridView.CurrentRow.IsNewRow)
                return;

            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    deletePressedOnStudent = true;
                    e.SuppressKeyPress = true;
                }
            }
        }
        /// <summary>
        /// Second half of the gesture. It uses the same guard as key-down and deletes only if
        /// key-down set deletePressedOnStudent, after the user confirms.
        /// </summary>
        private void StudentsDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(editing && !StudentsDataGridView.CurrentCell.IsInEditMode) || StudentsDataGridView.CurrentRow.IsNewRow)
                return;

            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    if (deletePressedOnStudent)
                    {
                        var row = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)StudentsDataGridView.CurrentRow.DataBoundItem).Row;

                        // Builds the name shown in the prompt, for example FNAME "Ana" and LNAME
                        // "Cruz" give "Ana Cruz". With an empty first name only the last name is
                        // used, and if both are empty the prompt omits the parentheses.
                        string studentName = row.Field<string>(tourGroupDetail.TOUR_GROUP_STUDENTS.FNAMEColumn);
                        if (!string.IsNullOrEmpty(studentName))
                            studentName += " ";
                        studentName += row.Field<string>(tourGroupDetail.TOUR_GROUP_STUDENTS.LNAMEColumn);

                        // the row was about to removed, ask if sure?
                        if (MessageBox.Show(this, "Delete the currently selected student" + (!string.IsNullOrEmpty(studentName) ? $" ({studentName})?" : "?"), "Delete Confirmation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            row.Delete();
                        // Suppression happens whether the answer was Yes or No.
                        e.SuppressKeyPress = true;
                    }
                }
            }

            // Cleared so the next key-up needs a fresh key-down.
            deletePressedOnStudent = false;
        }
        /// <summary>
        /// Moves focus to the main control of the selected tab, found by matching the tab page Name
        /// against each page field's name. A tab not listed leaves focus unchanged.
        /// </summary>
        private void SetInitialFocus()
        {
            switch (tabControl1.SelectedTab.Name)
            {
                case nameof(AccommodationPage):
                    AccomDataGrid.Focus();
                    break;
                case nameof(StudentsPage):
                    StudentsDataGridView.Focus();
                    break;
                case nameof(DetailsPage):
                    DetailsTourName.Focus();
                    break;
                case nameof(AirportPage):
                    AirportDataGridView.Focus();
                    break;
                case nameof(FeesPage):
                    // On the Fees tab, once an enrolment exists (EnrolNo has a value) focus goes
                    // to the invoice grid if it is visible, otherwise to the transactions grid.
                    // Before enrolment, the offer items grid gets focus.
                    if (EnrolNo.HasValue)
                    {
                        if (FeesInvoiceData.Visible)
                            FeesInvoiceData.Focus();
                        else
                            FeesTransactionsData.Focus();
                    }
                    else
                        ItemDataGrid.Focus();
                    break;
            }
        }
        /// <summary>
        /// Converts the offer into enrolments and invoices through P_CONVERT_TOUR_OFFER. The
        /// confirmation defaults to No. When the form is editing, pending input is validated,
        /// pushed into the dataset and the edit is ended before the conversion; validation errors
        /// stop the whole action.
        /// </summary>
        private void DoAcceptOffer()
        {
            // Confirm
            if (MessageBox.Show(this, "Enrolments and invoices will be generated and any changes made will be saved.\nAccept this offer? (An offer cannot be modified once accepted.)", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, defaultButton: MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Before we do anything, save the current blessed record
            if (editing)
            {
                // Validates only enabled and visible controls, so their Validated handlers, such
                // as the location check, can set errors that HasErrors then sees.
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                // Push the data the user has input to the objects
                SaveUnboundControls();
                // Done binding, leave us
                ((DataRowView)tOURGROUPSBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();
                // EndEdit on the current group and student DataRowViews commits the in-progress
                // row edits. Without this, values still being typed would not be in the rows when
                // errors are checked and the edit is ended.
                if (tOURGROUPSTUDENTSBindingSource.Current != null) ((DataRowView)tOURGROUPSTUDENTSBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();

                if (HasErrors())
                {
                    HighlightErrors();
                    MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing before we can save!", "Houston, We Have Problems! 🚀", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // EndEdit(true) is called only after HasErrors is false.
                EndEdit(true);
            }

            try
            {
                // NoTimeout is applied to the adapter before the conversion procedure runs. The
                // adapter is disposed after the single call.
                using (var adapter = new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    adapter.P_CONVERT_TOUR_OFFER(_tourGroupID.Value, Globals.CurrentUser.UserNo);
                }

                // Runs only if the procedure did not throw, so the status actions change only
                // after a successful conversion.
                RefreshStatusActionItems();
            }
            catch (SqlException ex)
            {
                // Database errors that StarsDB.UserException recognises are shown with their own
                // message. The form is then reloaded, because the save above may already have
                // changed the stored data.
                if (StarsDB.UserException.IsUserException(ex))
                {
                    var userEx = StarsDB.UserException.FromSqlException(ex);
                    MessageBox.Show(this, userEx.Message, "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    // Repopulate also runs here, but not on the other failure paths, which only
                    // log the exception against the tour group ID.
                    Repopulate();
                }
                else
                {
                    MessageBox.Show(this, "We're sorry, an error occurred accepting this offer. Please file a report with the Support Center or contact your vendor if this continues.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ErrorLog.DumpException(ex, "Accept Tour Offer #" + _tourGroupID.Value);
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "We're sorry, an error occurred accepting this offer. Please file a report with the Support Center or contact your vendor if this continues.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ErrorLog.DumpException(ex, "Accept Tour Offer #" + _tourGroupID.Value);
                return;
            }

            // Reloads the form after a successful conversion so it shows the new status and
            // generated data.
            Repopulate();
        }
        /// <summary>
        /// Reads student rows from a chosen Excel workbook (.xls or .xlsx) and appends one
        /// TOUR_GROUP_STUDENTS row per item. Existing rows are never matched or replaced, so
        /// importing the same file twice adds the students twice.
        /// </summary>
        private void DoImportStudents()
        {
            var fileDialog = new OpenFileDialog
            {
                ShowReadOnly = false,
                ShowHelp = false,
                AutoUpgradeEnabled = true,
                Filter = "Excel Workbook|*.xls;*.xlsx",
                Multiselect = false,
                Title = "Import Students",
                ValidateNames = true,
                SupportMultiDottedExtensions = true,
            };

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    using (new WaitCursorWrapper())
                    {
                        // The extractor is enumerated directly in the loop. Rows added before an
                        // exception stay in the table, because nothing below removes them when the
                        // catch runs.
                        var excelReader = new TourGroupStudentExcelDataExtractor(fileDialog.FileName);
                        foreach (TourGroupStudentExcelDataItem item in excelReader)
                        {
                            var row = tourGroupDetail.TOUR_GROUP_STUDENTS.NewTOUR_GROUP_STUDENTSRow();
                            row.FNAME = item.FirstName;
                            row.LNAME = item.LastName;
                            row.DOB = item.DOB;
                            row.GENDER = item.Gender;
                            row.NOTES = item.Notes;
                            row.CUSTOM_1 = item.Custom1;
                            row.CUSTOM_2 = item.Custom2;
                            row.CUSTOM_3 = item.Custom3;
                            row.CUSTOM_4 = item.Custom4;
                            row.CUSTOM_5 = item.Custom5;
                            row.CUSTOM_6 = item.Custom6;
                            row.CUSTOM_7 = item.Custom7;
                            row.CUSTOM_8 = item.Custom8;
                            row.CUSTOM_9 = item.Custom9;
                            row.CUSTOM_10 = item.Custom10;

                            // AddTOUR_GROUP_STUDENTSRow leaves the row in the Added state until it
                            // is saved.
                            tourGroupDetail.TOUR_GROUP_STUDENTS.AddTOUR_GROUP_STUDENTSRow(row);
                        }

                        // Outside edit mode the import is written straight away and the student
                        // list reloaded. In edit mode the rows stay pending with the rest of the
                        // form's changes.
                        if (!editing)
                        {
                            UpdateDataSet();
                            RepopulateStudents();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, $"An error occurred importing data from the file. Please make sure the file is accessible, column headers are present in the first row, all student data is complete, and dates are correctly understood by Excel.\n\n99% of the time, this message comes up because the person who sent you the Excel sheet typed the dates in a way that the computer thinks is funny. For example, Japanese normally write today's date {DateTime.Today:yyyy/MM/dd}. But of course Japanese are very polite, so they instead type it in like your format {DateTime.Today:d}. Which is very nice of them, but their Japanese computer doesn't understand \"{DateTime.Today:d}\".  So, what to do from here....\n\n1. You must retype ALL the dates.\n2. Try the import again.\n3. Contact the person who sent the file, and tell them not to be so polite. They should type dates in their own format.\n\nIf you are the unlucky 1%, email us the file and the tour group name and we will import it for you.", "World's Longest Error Message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    ErrorLog.DumpException(ex, "Tour Group Student Import");
                }
            }
        }
        /// <summary>
        /// Selects a tab by its page name (the TabPages key). The tab control's own selection
        /// events then fire as usual.
        /// </summary>
        public void ShowTabPage(string TabName)
        {
            tabControl1.SelectedTab = tabControl1.TabPages[TabName];
        }
        /// <summary>
        /// Both bookmark builders take _tourGroupID.Value, so they need a saved group with an ID.
        /// </summary>
        private IList<Bookmarks> MakeHomestayBookmarks()
        {
            return Bookmarks.TourGroupHomestayBookmarks(_tourGroupID.Value).ToList();
        }
        private IList<Bookmarks> MakeAirportBookmarks()
        {
            return Bookmarks.TourGroupAirportBookmarks(_tourGroupID.Value).ToList();
        }
        /// <summary>
        /// Copies a new fee item's generic DATA_1 to DATA_5 fields into a new airport pickup row
        /// linked by TOUR_GROUP_OFFER_ITEM_ID: flight, pickup by, from, to, and the pickup date.
        /// </summary>
        private void AddAirportItem(TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow newFeeItem)
        {
            var airportRecord = tourGroupDetail.TOUR_GROUP_AIRPORT.NewTOUR_GROUP_AIRPORTRow();
            airportRecord.TOUR_GROUP_OFFER_ITEM_ID = newFeeItem.TOUR_GROUP_OFFER_ITEM_ID;
            airportRecord.FLIGHT = newFeeItem.DATA_1;
            airportRecord.PU_BY = newFeeItem.DATA_2;
            airportRecord.PU_FROM = newFeeItem.DATA_3;
            airportRecord.PU_TO = newFeeItem.DATA_4;
            // DATA_5 must hold a round-trip "o" formatted string such as
            // 2000-01-02T03:04:05.0000000. ParseExact throws FormatException for any other shape,
            // and nothing here catches it.
            airportRecord.APU_DATE = DateTime.ParseExact(newFeeItem.DATA_5, "o", System.Globalization.CultureInfo.InvariantCulture); // Always from o format

            tourGroupDetail.TOUR_GROUP_AIRPORT.AddTOUR_GROUP_AIRPORTRow(airportRecord);
        }
        /// <summary>
        /// Writes the blank student import workbook, stored as the Tour_Group_Students_List
        /// resource bytes, to a file the user picks, defaulting to the user's documents folder.
        /// </summary>
        private void SaveBlankImportSheet()
        {
            var fileDialog = new SaveFileDialog
            {
                ShowHelp = false,
                AutoUpgradeEnabled = true,
                Filter = "Excel Workbook|*.xls",
                Title = "Save Blank Import Form",
                ValidateNames = true,
                SupportMultiDottedExtensions = true,
                FileName = "Tour Group Students List.xls",
                AddExtension = true,
                CheckPathExists = true,
                OverwritePrompt = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            };

            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                bool done;
                do
                {
                    done = false;
                    try
                    {
                        // FileMode.Create makes a new file or truncates an existing one;
                        // overwriting was already confirmed through OverwritePrompt.
                        using (var fs = new FileStream(fileDialog.FileName, FileMode.Create))
                        {
                            fs.Write(Properties.Resources.Tour_Group_Students_List, 0, Properties.Resources.Tour_Group_Students_List.Length);
                        }
                    }
                    catch (IOException)
                    {
                        if (MessageBox.Show(this, "The system could not save the file specified. Please make sure it is not in use and try again.", "Unable To Save File", MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop) == DialogResult.Retry || fileDialog.ShowDialog(this) == DialogResult.OK)
                            done = true;
                    }
                }
                while (done);
            }
        }
        private void ClassesGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {

        }
        /// <summary>
        /// Opens the class picker popup for the students selected in the classes grid. A location
        /// must be chosen first, and nothing happens if no student is selected or no course session
        /// is active. Passing a session number (1 to 8) preselects that session and locks it;
        /// passing null starts at session 1 and leaves it changeable.
        /// </summary>
        private void DoAssignClass(int? session = null)
        {
            if (comboLocation.SelectedIndex == -1)
            {
                MessageBox.Show(this, "You must select a location before assigning classes.", "Assign Class", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // courseSessions holds one flag per session; when all eight are false there is no
            // session a class could go into.
            if (ClassesDataGridView.SelectedRows.Count == 0 || courseSessions.All(s => !s))
                return;

            // Show the class list
            classPopupContent.SelectedLocation = (int)comboLocation.SelectedValue;
            classPopupContent.LocationLocked = true;
            // Session n maps to courseSessions[n - 1]. For example, flags true, false, true and
            // then all false allow sessions 1 and 3.
            classPopupContent.SetAllowedSessions(Enumerable.Range(1, 8).Where(i => courseSessions[i - 1]));
            classPopupContent.SelectedSession = session ?? 1;
            classPopupContent.SessionLocked = session.HasValue;
            classPopupContent.RepopulateData();
            // The OK handler is attached each time the popup opens and detached at the end of that
            // handler, so a single OK click assigns once.
            classPopupContent.OKClicked += classPopupContent_OKClicked;
            classPopup.Show(toolStrip4, new Point(toolStrip4.Width, toolStrip4.Height), ToolStripDropDownDirection.Right);
        }
        /// <summary>
        /// Applies the picked class to every selected student for the popup's chosen session. Each
        /// student is written to the database at once through P_ASSIGN_TOUR_CLASS rather than
        /// through the form's normal save.
        /// </summary>
        void classPopupContent_OKClicked(object sender, EventArgs e)
        {
            // Get it, assign it and update the db
            var selectedClass = classPopupContent.SelectedClass;

            // The student rows are taken before any is changed: setting a class re-sorts the view,
            // and a selected grid row would then resolve to another student.
            foreach (var studentRow in ClassesDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(row => (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)row.DataBoundItem).Row).ToList())
            {

                // Sessions 1 to 8 each have their own CLASS_NAME_n (class code) and
                // SESSION_n_CLASS (class number) columns. Any other session value changes no
                // column, but the procedure below is still called.
                switch (classPopupContent.SelectedSession)
                {
                    case 1:
                        studentRow.CLASS_NAME_1 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_1_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 2:
                        studentRow.CLASS_NAME_2 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_2_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 3:
                        studentRow.CLASS_NAME_3 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_3_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 4:
                        studentRow.CLASS_NAME_4 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_4_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 5:
                        studentRow.CLASS_NAME_5 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_5_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 6:
                        studentRow.CLASS_NAME_6 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_6_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 7:
                        studentRow.CLASS_NAME_7 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_7_CLASS = selectedClass.CLASS_NO;
                        break;
                    case 8:
                        studentRow.CLASS_NAME_8 = selectedClass.CLASS_CODE;
                        studentRow.SESSION_8_CLASS = selectedClass.CLASS_NO;
                        break;
                }

                // Each student gets its own adapter and call, so if a later student fails, the
                // earlier students stay assigned in the database.
                using (var adapter = new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    adapter.P_ASSIGN_TOUR_CLASS(selectedClass.CLASS_NO, studentRow.TOUR_GROUP_STUDENT_ID);
                }

                // AcceptChanges marks the row as unchanged, because the database already holds the
                // assignment and the dataset save must not send it again.
                studentRow.AcceptChanges();
            }

            // Detaching here matches the attach in DoAssignClass.
            classPopupContent.OKClicked -= classPopupContent_OKClicked;
        }
        private void ClassesDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            SetClassesGroupEnabledOrDisabled();
        }
        /// <summary>
        /// The assign and unassign buttons are enabled only outside edit mode, when at least one
        /// student row is selected, and when the group is neither an offer nor a withdrawn offer.
        /// It reads the status from TOUR_GROUPS[0], so the group row must already be loaded.
        /// </summary>
        private void SetClassesGroupEnabledOrDisabled()
        {
            var status = (StarsDB.Enums.TourGroupStatus)tourGroupDetail.TOUR_GROUPS[0].STATUS;
            if (!editing && status != StarsDB.Enums.TourGroupStatus.Offer && status != StarsDB.Enums.TourGroupStatus.OfferWithdrawn && ClassesDataGridView.SelectedRows.Count > 0)
            {
                assignDropDownButton.Enabled = true;
                unassignDropDownButton.Enabled = true;
            }
            else
            {
                assignDropDownButton.Enabled = false;
                unassignDropDownButton.Enabled = false;
            }
        }
        private void RemoveUnusedSessionClassAssignments()
        {
            // Deleted rows are skipped, because their current values cannot be read or changed.
            // courseSessions[0] maps to session 1, and so on up to courseSessions[7] for session
            // 8.
            foreach (var row in tourGroupDetail.TOUR_GROUP_STUDENTS.Where(r => r.RowState != DataRowState.Deleted))
            {
                // Note that when trying to save changes in TOUR_GROUP_STUDENTS table, if one of the potential rows for update has class number AND class code
                // assigned, but at the same time, there is a row in TOUR_GROUPS table with missing associated record in TOUR_GROUP_SESSIONS, this update will
                // fail on SQL Constraint (needs NULL assignments for properties SESSION_1_CLASS .. SESSION_8_CLASS). The following code removes class assignments
                // in TOUR_GROUP_STUDENTS for sessions, which aren't linked (don't exist) in TOUR_GROUP_SESSIONS table.
                if (!courseSessions[0])
                {
                    row.SetSESSION_1_CLASSNull();
                    row.SetCLASS_NAME_1Null();
                }
                if (!courseSessions[1])
                {
                    row.SetSESSION_2_CLASSNull();
                    row.SetCLASS_NAME_2Null();
                }
                if (!courseSessions[2])
                {
                    row.SetSESSION_3_CLASSNull();
                    row.SetCLASS_NAME_3Null();
                }
                if (!courseSessions[3])
                {
                    row.SetSESSION_4_CLASSNull();
                    row.SetCLASS_NAME_4Null();
                }
                if (!courseSessions[4])
                {
                    row.SetSESSION_5_CLASSNull();
                    row.SetCLASS_NAME_5Null();
                }
                if (!courseSessions[5])
                {
                    row.SetSESSION_6_CLASSNull();
                    row.SetCLASS_NAME_6Null();
                }
                if (!courseSessions[6])
                {
                    row.SetSESSION_7_CLASSNull();
                    row.SetCLASS_NAME_7Null();
                }
                if (!courseSessions[7])
                {
                    row.SetSESSION_8_CLASSNull();
                    row.SetCLASS_NAME_8Null();
                }
            }
        }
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
        /// Rebuilds a running balance down the transactions grid in its current display order,
        /// writing each row's running total into the balance column and the final total into the
        /// status label. Invoices add AMOUNT, credits subtract CREDIT and receipts subtract
        /// RECEIVED. Debits change the balance only for transfers. For example, an invoice of 500
        /// then a receipt of 200 shows 500 and then 300.
        /// </summary>
        private void PopulateTransactionBalanceColumn()
        {
            // This function assumes the order of transactions as it was originally intended
            decimal balance = 0;
            foreach (DataGridViewRow row in FeesTransactionsData.Rows)
            {
                // Grouping header rows carry no transaction, so they get no balance and do not
                // change the total.
                if (row.DataBoundItem is IGroupRow)
                    continue;

                var data = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)row.DataBoundItem).Row;
                switch ((StarsDB.Enums.EnrolFeeTransactionType)data.TRANSACTION_TYPE)
                {
                    case StarsDB.Enums.EnrolFeeTransactionType.Invoice:
                        balance += data.AMOUNT;
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Credit:
                        balance -= data.CREDIT;
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Receipt:
                        balance -= data.RECEIVED;
                        break;
                    case StarsDB.Enums.EnrolFeeTransactionType.Debit:
                        switch ((StarsDB.Enums.Financial.DebitRefNo)data.DEBIT_TYPE_NO)
                        {
                            // For a transfer debit, toBeApplied sums AMOUNT minus RECEIVED over
                            // every non-debit transaction in the whole enrolment table with the
                            // same IND_NO, not just the rows shown. Only a negative sum changes
                            // the balance, and the amount added back is limited by it. For
                            // example, with a sum of -50: a RECEIVED of -80 is below -50, so the
                            // balance rises by 50; a RECEIVED of -30 makes it rise by 30. A sum of
                            // zero or more leaves the balance as it was.
                            case StarsDB.Enums.Financial.DebitRefNo.Transfer:
                                {
                                    // Is the receipt within the available range?
                                    decimal toBeApplied = _languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL
                                                                .Where(detail => detail.IND_NO == data.IND_NO && detail.TRANSACTION_TYPE != (int)StarsDB.Enums.EnrolFeeTransactionType.Debit) // Keep all receipts including the negative ones in a straight row (but entered in as a debit)
                                                                .Select(detail => detail.AMOUNT - detail.RECEIVED) // Positive value is receipt to be applied, negative value is total remaining receipts that we can withdraw
                                                                .Sum();
                                    if (toBeApplied < 0)
                                    {
                                        if (data.RECEIVED < toBeApplied)
                                            balance -= toBeApplied;
                                        else
                                            balance -= data.RECEIVED;
                                    }
                                }
                                break;
                        }
                        break;
                }
                // Written even for debits that did not change the total, so every data row shows
                // the running figure.
                row.Cells[nameof(TransactionsBalanceColumn)].Value = balance;
            }
            // The "c" format uses the current culture's currency symbol and decimals.
            statusLabelTransBalance.Text = balance.ToString("c");
        }
        /// <summary>
        /// Asks for confirmation when a student who already has a database ID is removed from a
        /// group that is no longer an offer or withdrawn offer. A RowDeleting event cannot cancel
        /// the delete, so a No answer installs a handler that undoes the delete once it has
        /// happened.
        /// </summary>
        private void TOUR_GROUP_STUDENTS_TOUR_GROUP_STUDENTSRowDeleting(object sender, TourGroupDetail.TOUR_GROUP_STUDENTSRowChangeEvent e)
        {
            var status = (StarsDB.Enums.TourGroupStatus)tourGroupDetail.TOUR_GROUPS[0].STATUS;
            if (_tourGroupID.HasValue && status != StarsDB.Enums.TourGroupStatus.Offer && status != StarsDB.Enums.TourGroupStatus.OfferWithdrawn && e.Row.Field<int?>("TOUR_GROUP_STUDENT_ID").HasValue)
            {
                if (MessageBox.Show(this, string.Format("Removing a student will also delete all associated data including class history and homestay. Really remove {0} {1}?", e.Row.FNAME, e.Row.LNAME), "Are you sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, defaultButton: MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // The handler removes itself on its first RowDeleted call. It restores the row
                    // only if that call is for this same row and the row is now Deleted;
                    // RejectChanges brings the row back to its original values.
                    DataRowChangeEventHandler undoDelete = null;
                    undoDelete = (s, args) =>
                    {
                        tourGroupDetail.TOUR_GROUP_STUDENTS.RowDeleted -= undoDelete;
                        if (args.Row == e.Row && args.Row.RowState == DataRowState.Deleted)
                            args.Row.RejectChanges();
                    };
                    tourGroupDetail.TOUR_GROUP_STUDENTS.RowDeleted += undoDelete;
                }
            }
        }
        private void comboLocation_Validated(object sender, EventArgs e)
        {
            CheckLocationComboBoxForErrors();
        }
        /// <summary>
        /// Runs after the location combo validates. It flags an empty selection only while editing
        /// and clears the error otherwise (null removes it). It then re-checks whether Save and
        /// Accept Offer can be used, since both depend on the error state.
        /// </summary>
        private void CheckLocationComboBoxForErrors()
        {
            if (editing && comboLocation.SelectedIndex == -1)
            {
                errorProvider1.SetError(comboLocation, "Please select a location");
            }
            else
            {
                errorProvider1.SetError(comboLocation, null);
            }

            CheckSaveButton();
            CheckAcceptOfferEnabled();
        }
        private void viewStudentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (studentContextRow.IsSTUD_NONull())
                return;

            ShowStudent(studentContextRow.STUD_NO);
        }
        /// <summary>
        /// Reuses an open StudentDetailsWindow for this student number when Globals.FindWindow
        /// finds one; otherwise it opens a new window as a child of the same MDI parent.
        /// ShowEnrollment follows the same pattern for enrolment windows, with a wait cursor while
        /// the window is built.
        /// </summary>
        private void ShowStudent(int studentNo)
        {
            var student = Globals.FindWindow<StudentDetailsWindow>(studentNo);
            if (student == null)
            {
                student = new StudentDetailsWindow(studentNo);
                student.MdiParent = MdiParent;
                student.Show();
            }
            else
            {
                student.Focus();
            }
        }
        private void viewEnrolmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (studentContextRow.IsENROL_NONull())
                return;

            ShowEnrollment(studentContextRow.ENROL_NO);
        }
        private void ShowEnrollment(int enrolNo)
        {
            var enrolWindow = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(enrolNo);
            if (enrolWindow == null)
            {
                using (new WaitCursorWrapper())
                {
                    enrolWindow = new LanguageEnrolmentDetailsWindow(enrolNo);
                    enrolWindow.MdiParent = MdiParent;
                    enrolWindow.Show();
                }
            }
            else
            {
                enrolWindow.Focus();
            }
        }
        /// <summary>
        /// Deletes the row the context menu was opened on. Rows without a bound data item are
        /// removed by grid index, which was stored in the menu item's Tag; otherwise the dataset
        /// row is deleted and the stored reference cleared.
        /// </summary>
        private void StudentContextMenuDelete_Click(object sender, EventArgs e)
        {
            if (studentContextRow == null)
            {
                // The int type check also covers a Tag that was never set.
                if (StudentContextMenuDelete.Tag != null && StudentContextMenuDelete.Tag is int)
                    StudentsDataGridView.Rows.RemoveAt((int)StudentContextMenuDelete.Tag);
                StudentContextMenuDelete.Tag = null;
            }
            else
            {
                studentContextRow.Delete();
                studentContextRow = null;
            }
        }
        /// <summary>
        /// Records which row the context menu was opened on before the menu is built. Both
        /// studentContextRow and the Tag are reset each time so a previous row is never reused. A
        /// RowIndex of -1 is the header, which leaves both unset.
        /// </summary>
        private void StudentsDataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            studentContextRow = null;

            StudentContextMenuDelete.Tag = null;
            if (e.RowIndex != -1)
            {
                var item = StudentsDataGridView.Rows[e.RowIndex].DataBoundItem;
                // Recreated row with missing data?
                if (item == null)
                {
                    studentContextRow = null;
                    StudentContextMenuDelete.Tag = e.RowIndex;
                }
                else
                    studentContextRow = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)item).Row;
            }

            // The menu is built last, after studentContextRow is set, so its items can reflect the
            // clicked row.
            e.ContextMenuStrip = PrepareStudentContextMenu();
        }
        /// <summary>
        /// Opens the related window on double-click, but only outside edit mode and on a data row.
        /// The enrolment is preferred; the student record is opened only when there is no enrolment
        /// number.
        /// </summary>
        private void StudentsDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || editing)
                return;

            var item = StudentsDataGridView.Rows[e.RowIndex].DataBoundItem;
            if (item == null)
                return;

            var studentRow = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)item).Row;
            if (!studentRow.IsENROL_NONull())
                ShowEnrollment(studentRow.ENROL_NO);
            else if (!studentRow.IsSTUD_NONull())
                ShowStudent(studentRow.STUD_NO);
        }
        /// <summary>
        /// Same as the students grid, but the accommodation grid opens only the student record, and
        /// only when STUD_NO is set.
        /// </summary>
        private void AccomDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || editing)
                return;

            var item = AccomDataGrid.Rows[e.RowIndex].DataBoundItem;
            if (item == null)
                return;

            var row = (TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)item).Row;
            if (!row.IsSTUD_NONull())
                ShowStudent(row.STUD_NO);
        }
    }
}
