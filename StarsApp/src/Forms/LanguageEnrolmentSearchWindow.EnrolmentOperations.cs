/*
 * Carries out bulk actions on the enrolments selected in the search grid: changing a course now or
 * on a scheduled date, exporting PRISMS student contacts to a spreadsheet, recording attendance
 * warning letters, and setting the arrived, awarded and form-signed flags. Each action turns the
 * chosen grid rows back into typed LANGUAGE_ENROL_SIMPLE data rows through DataRowView. Database
 * writes go through StarsDB commands or the shared _queriesTableAdapter. Where needed, the
 * in-memory rows are then patched so the grid shows the new values without a reload. The course
 * change runs in a fixed order: read the current courses, show the dialog, build one SQL batch,
 * then write the enrolment period history.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.CometUI;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.CometUI.Enrollments.ViewModels;

namespace SelnoVel.Stars.Forms
{
    partial class LanguageEnrolmentSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Moves every selected enrolment to the course picked in ChangeCourseNameWindow. If the
        /// chosen date is today, the change happens at once; for any other date, it is recorded as
        /// a scheduled change instead. The dialog result, date and course number decide which SQL
        /// batch is built and which enrolment period entries are added.
        /// </summary>
        private void ChangeCourseName()
        {
            // Indexing SelectedRows[0] requires at least one selected row, otherwise this throws
            // before anything else happens.
            SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow currentRow = (SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((System.Data.DataRowView)this.dataGrid.SelectedRows[0].DataBoundItem).Row;
            int currentEnrolmentNo = currentRow.ENROL_NO;
            List<int> ExClientUnitsList = new List<int>();

            // One query per selected row fetches its current COURSE_NO from dbo.ENROL. The cast
            // expects the enrolment to exist, because a missing row makes ExecuteScalar return
            // null and the unboxing throw before the dialog is shown.
            foreach (DataGridViewRow SelectedRow in this.dataGrid.SelectedRows)
            {
                LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)SelectedRow.DataBoundItem).Row;
                using (var s = new StarsDB(true))
                {
                    using (var cmd = s.NewCommand("SELECT ENROL.COURSE_NO FROM dbo.ENROL WHERE ENROL.ENROL_NO = @enrolNo"))
                    {
                        cmd.Parameters.AddWithValue("@enrolNo", row.ENROL_NO);
                        ExClientUnitsList.Add((int)cmd.ExecuteScalar());
                    }
                }
            }

            // The list holds one course number per selected row in grid selection order, so it
            // repeats a number when several enrolments share a course.
            var dialog = new ChangeCourseNameWindow(ExClientUnitsList);
            DialogResult dialogResult = dialog.ShowDialog();
            int SelectedClientNumber = dialog.SelectedCourseNumber;

            // Cancelling the dialog leaves the database untouched; the course number taken from
            // the dialog above is read again inside this block.
            if (dialogResult == DialogResult.OK)
            {
                bool changeEnrolmentCourse = false;
                DateTime selectedDate = dialog.SelectedDate;
                SelectedClientNumber = dialog.SelectedCourseNumber;
                string sqlqueryString = "";
                List<int> changeEnrolmentList = new List<int>();
                List<System.Data.SqlClient.SqlParameter> sqlParameters = new List<System.Data.SqlClient.SqlParameter>();
                foreach (DataGridViewRow SelectedRow in this.dataGrid.SelectedRows)
                {
                    // Only the calendar date is compared, so any time of day on today's date
                    // counts as immediate. The test does not depend on the row, so every selected
                    // row lands in the same branch and the batch is either all UPDATEs or all
                    // INSERTs.
                    if (selectedDate.Day == DateTime.Today.Day && selectedDate.Month == DateTime.Today.Month && selectedDate.Year == DateTime.Today.Year)
                    {
                        LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)SelectedRow.DataBoundItem).Row;
                        int Enrolment_No = row.ENROL_NO;
                        // Parameter names come from the current list size, giving @enrol0, @enrol1
                        // and so on. They stay unique because the shared parameters are only
                        // appended after this loop.
                        string enrolParameter = "@enrol" + sqlParameters.Count;
                        sqlqueryString = sqlqueryString + "UPDATE dbo.ENROL SET COURSE_NO = @courseNo WHERE ENROL_NO = " + enrolParameter + " \n";
                        sqlParameters.Add(new System.Data.SqlClient.SqlParameter(enrolParameter, Enrolment_No));
                        changeEnrolmentList.Add(Enrolment_No);
                        changeEnrolmentCourse = true;
                    }
                    else
                    {
                        LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)SelectedRow.DataBoundItem).Row;
                        int Enrolment_No = row.ENROL_NO;
                        string enrolParameter = "@enrol" + sqlParameters.Count;
                        // Each INSERT stores the enrolment as TARGET_NO and the new course as
                        // P_VALUE. Its dates, course and user refer to the shared parameters added
                        // below, so one set serves every statement in the batch.
                        sqlqueryString = sqlqueryString + "INSERT INTO dbo.SCHEDULED_CHANGES (CHANGE_TYPE, DATE_CREATED, DATE_SCHEDULED, TARGET_NO, P_VALUE, USER_NO) VALUES ('1', @created, @scheduled, " + enrolParameter + ", @courseNo, @userNo)";
                        sqlParameters.Add(new System.Data.SqlClient.SqlParameter(enrolParameter, Enrolment_No));
                    }
                }
                // These four parameters are added once and referenced by every statement. @created
                // and @scheduled are passed as formatted strings rather than DateTime values, so
                // the server converts them from text.
                sqlParameters.Add(new System.Data.SqlClient.SqlParameter("@courseNo", SelectedClientNumber));
                sqlParameters.Add(new System.Data.SqlClient.SqlParameter("@userNo", Globals.CurrentUser.UserNo));
                sqlParameters.Add(new System.Data.SqlClient.SqlParameter("@created", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                sqlParameters.Add(new System.Data.SqlClient.SqlParameter("@scheduled", selectedDate.ToString("yyyy/MM/dd")));
                try
                {
                    if (changeEnrolmentCourse)
                    {
                        // In the immediate path, period history is written before the batch UPDATE
                        // runs. COURSE_NO read here is therefore still the old course, and the
                        // type 9 period entry records the row's original start date, end date and
                        // length under it.
                        int ClientUnitNo = 0;
                        foreach (DataGridViewRow SelectedRow in this.dataGrid.SelectedRows)
                        {
                            LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)SelectedRow.DataBoundItem).Row;
                            using (StarsDB s = new StarsDB(true))
                            {
                                using (System.Data.SqlClient.SqlCommand cmd = s.NewCommand("SELECT ENROL.COURSE_NO FROM dbo.ENROL WHERE ENROL.ENROL_NO = @enrolNo"))
                                {
                                    cmd.Parameters.AddWithValue("@enrolNo", row.ENROL_NO);
                                    ClientUnitNo = (int)cmd.ExecuteScalar();
                                }
                            }

                            using (SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter adapter = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
                            {
                                adapter.P_ADD_ENROL_PERIOD(row.ENROL_NO, 9, ClientUnitNo, row.ST_DATE, row.END_DATE, row.CRSE_LEN, null, Globals.CurrentUser.UserNo);
                            }
                        }
                        // All UPDATE statements travel in one command, so the whole selection is
                        // changed in a single round trip.
                        using (StarsDB s = new StarsDB(true))
                        {
                            using (System.Data.SqlClient.SqlCommand cmd = s.NewCommand(sqlqueryString))
                            {
                                cmd.Parameters.AddRange(sqlParameters.ToArray());
                                cmd.ExecuteScalar();
                            }
                        }
                        MessageBox.Show("Changes has been applied to selected enrolments");
                    }
                    else
                    {
                        // In the scheduled path, the INSERT batch runs first. Then each
                        // enrolment's latest period is closed and a new type 10 period is opened
                        // from the chosen date.
                        using (StarsDB s = new StarsDB(true))
                        {
                            using (System.Data.SqlClient.SqlCommand cmd = s.NewCommand(sqlqueryString))
                            {
                                cmd.Parameters.AddRange(sqlParameters.ToArray());
                                cmd.ExecuteScalar();
                            }
                        }

                        int ClientUnitNo = 0;
                        foreach (DataGridViewRow SelectedRow in this.dataGrid.SelectedRows)
                        {
                            LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)SelectedRow.DataBoundItem).Row;
                            using (StarsDB s = new StarsDB(true))
                            {
                                using (System.Data.SqlClient.SqlCommand cmd = s.NewCommand("SELECT ENROL.COURSE_NO FROM dbo.ENROL WHERE ENROL.ENROL_NO = @enrolNo"))
                                {
                                    cmd.Parameters.AddWithValue("@enrolNo", row.ENROL_NO);
                                    // COURSE_NO is still the old course here, because the change
                                    // has only been scheduled.
                                    ClientUnitNo = (int)cmd.ExecuteScalar();
                                }
                            }

                            DateTime date1 = selectedDate;
                            DateTime endDate = new DateTime();

                            // endDate becomes the last Friday strictly before the chosen date. The
                            // C# remainder keeps the sign of the dividend, so the offset is
                            // negative: Wednesday (3) gives (5 - 3 - 7) % 7 = -5, Sunday gives -2,
                            // and Saturday gives -8 % 7 = -1. A chosen Friday would give 0, hence
                            // the separate -7 branch.
                            if (date1.DayOfWeek != DayOfWeek.Friday)
                            {
                                int daysUntilFriday = ((int)DayOfWeek.Friday - (int)date1.DayOfWeek - 7) % 7;
                                endDate = date1.AddDays(daysUntilFriday);
                            }
                            else
                            {
                                endDate = date1.AddDays(-7);
                            }

                            using (StarsDB s = new StarsDB(true))
                            {
                                // Only the period with the highest ENROL_PERIOD_NO for the
                                // enrolment has its TO_DATE moved. The date is sent as a
                                // yyyy-MM-dd string.
                                using (System.Data.SqlClient.SqlCommand cmd = s.NewCommand("UPDATE dbo.ENROL_PERIOD SET TO_DATE=@toDate WHERE ENROL_PERIOD.ENROL_PERIOD_NO=(SELECT MAX(ENROL_PERIOD.ENROL_PERIOD_NO) AS expr1 FROM dbo.ENROL_PERIOD WHERE ENROL_PERIOD.ENROL_NO = @enrolNo)"))
                                {
                                    cmd.Parameters.AddWithValue("@toDate", endDate.ToString("yyyy-MM-dd"));
                                    cmd.Parameters.AddWithValue("@enrolNo", row.ENROL_NO);
                                    cmd.ExecuteScalar();
                                }
                            }

                            using (SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter adapter = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
                            {
                                // The new period starts on the chosen date and keeps the row's
                                // END_DATE and CRSE_LEN, with the course number read above.
                                adapter.P_ADD_ENROL_PERIOD(row.ENROL_NO, 10, ClientUnitNo, selectedDate, row.END_DATE, row.CRSE_LEN, null, Globals.CurrentUser.UserNo);
                            }
                        }
                        MessageBox.Show("Changes has been scheduled to selected enrolments and will be applied at " + selectedDate.ToShortDateString());
                    }
                }
                catch (Exception ex)
                {
                    // A failure in either branch is reported here. Commands that already ran on
                    // their own StarsDB instances before the failure are not reversed by this
                    // handler.
                    MessageBox.Show(this, "The changes could not be completed for all selected enrolments: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Builds a PRISMS student contact upload from either the whole result set or the selection
        /// and opens it in a new Excel workbook. The choice dialog appears only when more than one
        /// but fewer than all rows are selected. A single selected row, or a full selection,
        /// exports everything without asking.
        /// </summary>
        private void ExportPrismsContacts()
        {
            if (dataGrid.Rows.Count == 0)
            {
                MessageBox.Show(this, "No students to export.");
                return;
            }

            bool useSelectedRows;

            if (dataGrid.SelectedRows.Count > 1 && dataGrid.SelectedRows.Count < dataGrid.Rows.Count)
            {
                GenericTwoOptionResult typeResult = GenericTwoOptionDialog.Show(this, "Export PRISMS Student Contact Upload", "Which students do you want to export?", "All Students", "Selected Students", GenericTwoOptionResult.Option2);
                switch (typeResult)
                {
                    case GenericTwoOptionResult.Option1:
                        useSelectedRows = false;
                        break;
                    case GenericTwoOptionResult.Option2:
                        useSelectedRows = true;
                        break;
                    case GenericTwoOptionResult.Cancel:
                        return;
                    default:
                        // GenericTwoOptionDialog is expected to return only the two options or
                        // Cancel; any other value stops the export with an exception.
                        throw new ArgumentOutOfRangeException();
                }
            }
            else
            {
                useSelectedRows = false;
            }

            List<PrismsStudentContactUploadRecord> records;

            if (useSelectedRows)
            {
                records = dataGrid.SelectedRows.Cast<DataGridViewRow>().Select(x => (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)x.DataBoundItem).Row).Select(PrismsStudentContactUploadRecord.FromDataRow).ToList();
            }
            else
            {
                // "All Students" reads the rows of the dataset table rather than the grid rows,
                // giving one record per table row.
                records = languageEnrolSimple.LANGUAGE_ENROL_SIMPLE.Rows.Cast<LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow>().Select(PrismsStudentContactUploadRecord.FromDataRow).ToList();
            }

            // Records without a CoE code are not exported. The user either stops here or drops
            // them, and the remaining list may be empty yet is still exported.
            if (records.Any(x => string.IsNullOrEmpty(x.CoeCode)))
            {
                DialogResult result = MessageBox.Show(this, "A few students don't have CoE codes - they'll sit this export out. Continue anyway?", "Not Everyone's Ready! ⏳", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.No)
                {
                    return;
                }

                records.RemoveAll(x => string.IsNullOrEmpty(x.CoeCode));
            }

            var dataTable = PrismsStudentContactUploadRecord.MakeDataTable(records);

            // ShowDocument is called inside the using block, before the document is disposed.
            using (var document = ExcelDocument.NewWorkbook(1))
            {
                document.ExportData(dataTable);
                document.ShowDocument();
            }
        }

        /// <summary>
        /// Records one attendance warning letter for each selected enrolment at a level chosen in a
        /// dialog, then copies the new latest-letter values into the grid rows.
        /// </summary>
        private void RecordAttendanceWarning()
        {
            if (dataGrid.SelectedRows.Count < 1) return;

            // Rows in the Deleted state are filtered out, because reading their current column
            // values would throw.
            var selectedRows = dataGrid.SelectedRows.Cast<DataGridViewRow>().Select(x => (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)x.DataBoundItem).Row).Where(x => x.RowState != DataRowState.Deleted).ToList();

            // The suggested level is one above the highest letter level already sent among the
            // selection. DefaultIfEmpty turns an empty set into 0, so the default is then 1. For
            // example, levels 1, 2 and null give a default of 3.
            int defaultLevel = selectedRows.Where(x => !x.IsLatestAttendanceLetterLevelNull()).Select(x => x.LatestAttendanceLetterLevel).DefaultIfEmpty().Max() + 1;

            var viewModel = new RecordAttendanceWarningLetterDialogViewModel
            {
                DialogTitle = "Record Warning Letter",
                LetterLevel = defaultLevel,
            };

            var availableLevels = Globals.Configuration.DataTables.ATTENDANCE_WARNING_LEVEL.Cast<SelnoVel.Stars.DataSets.SystemConfiguration.ATTENDANCE_WARNING_LEVELRow>().Where(r => r.RowState != DataRowState.Deleted).Select(r => new RecordAttendanceWarningLetterDialogViewModel.WarningLevelItem
            {
                LevelNumber = r.IsLEVEL_NUMBERNull() ? new int?() : r.LEVEL_NUMBER,
                Description = r.IsDESCRIPTIONNull() ? null : r.DESCRIPTION
            }).ToList();

            // When levels are configured, the default is preselected if it matches one; otherwise
            // the first configured level is used. With levels 1 and 2 and a default of 3, level 1
            // is preselected. With none configured, Levels and SelectedLevel are left unset.
            if (availableLevels.Count > 0)
            {
                viewModel.Levels = availableLevels;
                viewModel.SelectedLevel = availableLevels.FirstOrDefault(l => l.LevelNumber == defaultLevel) ?? availableLevels.First();
            }

            var controller = new WindowsFormsInteropEnrollmentsWindowController(this);

            // The timestamp is taken in UTC before the dialog opens. The same value is written for
            // every letter and every refreshed grid row.
            DateTime now = DateTime.UtcNow;

            // A null dialog result counts as cancel. Nothing is saved unless the dialog also
            // resolves a level.
            if (controller.ShowRecordAttendanceWarningLetterDialog(viewModel).GetValueOrDefault() && viewModel.ResolvedLevel.HasValue)
            {
                int level = viewModel.ResolvedLevel.Value;
                string description = viewModel.Description;

                using (new WaitCursorWrapper())
                {
                    // The set lets the grid pass below update every grid row carrying a selected
                    // enrolment number, even rows outside the selection.
                    var enrols = new HashSet<int>(selectedRows.Select(x => x.ENROL_NO));

                    foreach (var row in selectedRows)
                    {
                        _queriesTableAdapter.InsertSentAttendanceLetter(row.STUD_NO, level, now, description, row.ENROL_NO);
                    }

                    foreach (DataGridViewRow o in dataGrid.Rows)
                    {
                        var row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)o.DataBoundItem).Row;

                        if (row.RowState != DataRowState.Deleted && enrols.Contains(row.ENROL_NO))
                        {
                            row.LatestAttendanceLetterLevel = level;
                            row.LatestAttendanceLetterDate = now;
                            // A null description clears the column through its null setter instead
                            // of assigning null.
                            if (description == null) row.SetLatestAttendanceLetterDescNull(); else row.LatestAttendanceLetterDesc = description;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the arrived flag for each selected enrolment through P_MARK_ARRIVED, then sets
        /// ARVD on the bound row so the grid shows it without reloading. Rows are handled one at a
        /// time, so an exception on one row leaves earlier rows saved and updated and later rows
        /// untouched.
        /// </summary>
        private void DoMarkArrived(bool arrived)
        {
            foreach (DataGridViewRow o in dataGrid.SelectedRows)
            {
                var row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)o.DataBoundItem).Row;
                _queriesTableAdapter.P_MARK_ARRIVED(row.ENROL_NO, arrived);
                row.ARVD = arrived;
            }
        }

        /// <summary>
        /// Follows the same per-row pattern as DoMarkArrived, storing the awarded flag through
        /// P_MARK_AWARDED and mirroring it into AWARDED.
        /// </summary>
        private void DoMarkAwarded(bool awarded)
        {
            foreach (DataGridViewRow o in dataGrid.SelectedRows)
            {
                var row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)o.DataBoundItem).Row;
                _queriesTableAdapter.P_MARK_AWARDED(row.ENROL_NO, awarded);
                row.AWARDED = awarded;
            }
        }

        /// <summary>
        /// Follows the same per-row pattern as DoMarkArrived, storing the signed flag through
        /// P_MARK_FORM_SIGNED and mirroring it into FORM_SIGNED.
        /// </summary>
        private void DoMarkSigned(bool signed)
        {
            foreach (DataGridViewRow o in dataGrid.SelectedRows)
            {
                var row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)((DataRowView)o.DataBoundItem).Row;
                _queriesTableAdapter.P_MARK_FORM_SIGNED(row.ENROL_NO, signed);
                row.FORM_SIGNED = signed;
            }
        }
    }
}
