/*
 * Builds a teacher-hours report for a date range, an optional location and a set of sessions, and
 * exports it to Excel. Clicking Excel disables the button, and RunReport copies the filter values
 * into a ProcedureArguments value on the UI thread. It then starts a BackgroundWorker whose DoWork
 * queries dbo.TeacherHoursReport and pivots the rows into one DataRow per teacher, with one column
 * per day. When checkBox1 is checked, each day gets three string columns instead, and per-day
 * hours fetched from a remote API are merged into them. On success the finished table goes to
 * ExcelExport, which writes the workbook on a second worker while progressPanel shows progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RestSharp;
using Newtonsoft.Json;
using System.Web;
using System.Collections.Specialized;
using System.Net;

namespace SelnoVel.Stars.Forms
{
    internal partial class TeacherHoursReportWindow : ActionsWindow
    {
        /// <summary>
        /// One entry of the remote JSON array, filled by JsonConvert through property names; SUM is
        /// not meant to come from the response but is accumulated by CreateObject.
        /// </summary>
        public class MoodleHoursData
        {
           public string CLASS_DATE { get; set; }

            public decimal ADMIN_HOURS { get; set; }
            public string TEACHER_HOURS { get; set; }
            public string STARS_TEACHER_NO { get; set; }

            public decimal SUM { get; set; }

            /// <summary>
            /// Adds ADMIN_HOURS of every entry in the list whose STARS_TEACHER_NO equals this one,
            /// including this entry itself, but only while SUM is zero or less, so later calls on
            /// the same instance add nothing. Example: two entries for teacher "12" with 1.5 and 2
            /// admin hours give SUM 3.5 on the first call, and SUM stays 3.5 afterwards.
            /// </summary>
            public void CreateObject(List<MoodleHoursData> moodleHoursData)
            {

                if (SUM <= 0)
                {
                    foreach (var i in moodleHoursData)
                    {
                        if (i.STARS_TEACHER_NO == STARS_TEACHER_NO)
                          SUM += i.ADMIN_HOURS;                    
                    }

                }
            }

        }
        /// <summary>
        /// The location combo gets an "(All)" entry and is registered with a ReloadProtector for
        /// this window; sessionSelection keeps the checked state that RunReport reads later.
        /// </summary>
        public TeacherHoursReportWindow()
        {
            InitializeComponent();
            ActionItemsLayout.Visible = false;
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            var guard = new StarsConfiguration.ReloadProtector(this);
            guard.AddControl(comboLocation);

            // With a single location there is nothing to choose, so the combo and its label are
            // hidden and the combo's current value is still used.
            if (!Globals.Configuration.MultiLocation)
            {
                comboLocation.Visible = false;
                labelLocation.Visible = false;
            }

            sessionSelection = Globals.Configuration.BindSessionsCheckedComboBox(comboSessions, "(All)");
        }

        /// <summary>
        /// UseReportArea picks which animation label is shown; the only caller passes false.
        /// finishedAction runs only when the worker ended without an exception, so on failure the
        /// caller's re-enable step inside it is skipped and ReportRunFailed handles it instead.
        /// </summary>
        private void RunReport(bool UseReportArea, Action<DataTable> finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            ShowProcessingAnimation(UseReportArea);

            var reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            reportWorker.RunWorkerCompleted += (s, e) =>
            {
                this.reportWorker_RunWorkerCompletedNoView(s, e);
                if (e.Error == null)
                    finishedAction((DataTable) e.Result);
            };

            var arguments = new ProcedureArguments();
            // A DBNull selected value becomes null here and is later sent to SQL as a NULL
            // location.
            arguments.location = comboLocation.SelectedValue is DBNull ? (int?) null : (int) comboLocation.SelectedValue;
            // Keys of the checked sessions; an empty list means nothing is checked and DoWork
            // widens it to every session.
            arguments.sessions = sessionSelection.Where(x=> x.Selected).Select(x=> x.Item.Key).ToList();
            // Time parts are dropped so the day loops in DoWork compare whole days.
            arguments.fromDate = dateFrom.Value.Date;
            arguments.toDate = dateTo.Value.Date;
            // All control values were read above, before RunWorkerAsync, so the worker gets a copy
            // of the struct rather than touching the combos itself.
            reportWorker.RunWorkerAsync(arguments);
        }

        /// <summary>
        /// If the window was closed while the query ran, only the status text is reset and no
        /// control is touched.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // Always hides the setup-panel label, matching the false passed by ExcelButton_Click.
            HideProcessingAnimation(false);
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Both branches build a DataTable from the same SQL function and set it as e.Result; the
        /// checked branch also adds the remote hours and a header row.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!checkBox1.Checked)
            {
                var arguments = (ProcedureArguments) e.Argument;
                // An empty selection becomes sessions 1 to 8, and without eight-session mode
                // anything above 4 is removed. Example: a selection of {2, 6} in four-session mode
                // is sent as {2}.
                if (!arguments.sessions.Any())
                    arguments.sessions = new List<int> {1, 2, 3, 4, 5, 6, 7, 8};
                if(!Globals.Configuration.ClassSessions.EightSessions)
                    arguments.sessions.RemoveAll(x=> x > 4);

                var dataTable = new DataTable();
                dataTable.Columns.AddRange(new[]
                {
                    new DataColumn("TEACHER_NO", typeof(string)) {Caption = "Teacher"},
                    new DataColumn("TEACHER_CODE", typeof(string)) {Caption = "Teacher"},
                    new DataColumn("TEACHER_LEVEL", typeof(short)) {Caption = "Level"},
                    new DataColumn("TotalHours", typeof(decimal)) {Caption = "@Total Hours"},
                });

                // One decimal column per day, named Hours plus yyyyMMdd and captioned with "@" and
                // the short date; Saturdays and Sundays get no column in Monday-to-Friday weeks.
                for (var date = arguments.fromDate; date <= arguments.toDate; date = date.AddDays(1))
                {
                    if (Globals.Configuration.OperatingWeekType == StarsDB.Enums.OperatingWeekType.MondayToFriday &&
                        (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday))
                        continue;
                    
                    dataTable.Columns.Add(new DataColumn(string.Format("Hours{0:yyyyMMdd}", date),
                        typeof(decimal)) {Caption = string.Format("@{0:d}", date)});
                }

                // The ORDER BY keeps each teacher's rows next to each other, which the grouping
                // loop below needs.
                using (var db = new StarsDB(true))
                {
                    using (
                        var cmd =
                            db.NewCommand(
                                "SELECT TEACHER_NO, TEACHER_CODE, TEACHER_LEVEL, FULL_DATE, Hours FROM dbo.TeacherHoursReport(@FromDate,@ToDate,@LOCATION_NO,@Sessions) AS TeacherHoursReport_1 ORDER BY TEACHER_CODE, TEACHER_NO, FULL_DATE"))
                    {
                        cmd.Parameters.AddWithValue("FromDate", arguments.fromDate);
                        cmd.Parameters.AddWithValue("ToDate", arguments.toDate);
                        cmd.Parameters.AddWithValue("LOCATION_NO", arguments.location ?? (object) DBNull.Value);
                        // The session list is passed as a table-valued parameter of type
                        // dbo.IntTable.
                        cmd.Parameters.Add(new SqlParameter("Sessions", SqlDbType.Structured) {Value = StarsDB.CreateIntTable(arguments.sessions), TypeName = "dbo.IntTable"});
                        // A timeout of 0 lets the command run without a time limit.
                        cmd.CommandTimeout = 0;

                        int? activeTeacherNo = null;
                        DataRow dataRow = null;
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // A new output row starts whenever the teacher number differs from
                                // the previous row's; TEACHER_LEVEL stays DBNull when the database
                                // value is null.
                                if (!activeTeacherNo.HasValue || activeTeacherNo.Value != reader.GetInt32(0))
                                {
                                    dataRow = dataTable.NewRow();
                                    dataTable.Rows.Add(dataRow);
                                    dataRow["TEACHER_CODE"] = reader.GetString(1);
                                    dataRow["TEACHER_NO"] = reader.GetInt32(0);
                                    if (!reader.IsDBNull(2))
                                        dataRow["TEACHER_LEVEL"] = reader.GetInt16(2);
                                    dataRow["TotalHours"] = 0m;
                                    activeTeacherNo = reader.GetInt32(0);
                                }

                                var fullDate = reader.GetDateTime(3);

                                // Weekend rows have no matching column in Monday-to-Friday weeks,
                                // so they are skipped before any hours are added, and TotalHours
                                // leaves them out too.
                                if (Globals.Configuration.OperatingWeekType == StarsDB.Enums.OperatingWeekType.MondayToFriday &&
                                    (fullDate.DayOfWeek == DayOfWeek.Saturday ||
                                     fullDate.DayOfWeek == DayOfWeek.Sunday))
                                {
                                    continue;
                                }

                                var colName = string.Format("Hours{0:yyyyMMdd}", fullDate);
                                var hours = reader.GetDecimal(4);
                                // An unset day cell reads as null and counts as 0, so several rows
                                // for one teacher and day add up. Example: 2.5 then 1.0 on the
                                // same day leave 3.5 in that cell and add 3.5 to TotalHours.
                                dataRow.SetField(colName, dataRow.Field<decimal?>(colName).GetValueOrDefault() + hours);
                                dataRow.SetField("TotalHours", dataRow.Field<decimal>("TotalHours") + hours);
                            }
                        }
                    }
                }

                e.Result = dataTable;
            }
            else
            {
                // Same session rules as the other branch; the two branches differ from the column
                // layout onward.
                var arguments = (ProcedureArguments) e.Argument;
                if (!arguments.sessions.Any())
                    arguments.sessions = new List<int> {1, 2, 3, 4, 5, 6, 7, 8};
                if(!Globals.Configuration.ClassSessions.EightSessions)
                    arguments.sessions.RemoveAll(x=> x > 4);

                var dataTable = new DataTable();
                // Six fixed columns take positions 0 to 5, so the first day's columns start at
                // position 6, which the header row and the offsets below depend on.
                dataTable.Columns.AddRange(new[]
                {
                    new DataColumn("TEACHER_NO", typeof(string)) {Caption = "TEACHER_NO"},
                    new DataColumn("TEACHER_CODE", typeof(string)) {Caption = "Teacher"},
                    new DataColumn("ST_DATE", typeof(string)) {Caption = "Start Date"},

                    new DataColumn("TEACHER_LEVEL", typeof(short)) {Caption = "Level"},
                    new DataColumn("AHOURS", typeof(decimal)) {Caption = "Non teaching"},
                    new DataColumn("TotalHours", typeof(decimal)) {Caption = "@Stars Hours"},
                });

                int numOfDays = 0;
                // Spacer columns have blank captions but need unique names, so each one is one
                // space longer than the last.
                string spacerColumnName = "                                             ";//45 spaces
                List<MoodleHoursData> moddelHoursData = new List<MoodleHoursData>();
                // The remote hours are fetched only when the connection is not the standard one;
                // otherwise the list stays empty and only Stars hours are filled. The request is a
                // form post of the token and both dates as yyyy-MM-dd, and the response is read as
                // a UTF-8 JSON array.
                if (!Globals.Configuration.IsStandardMoodleConnection)
                {
                    using (WebClient wb = new WebClient())
                    {
                       var url = _apilink + "/devside/synchronizatoion_sapis/GetMoodleTHours.php";
                       var data = new NameValueCollection
                       {
                           { "secret", _token },
                           {"fromdate", arguments.fromDate.ToString("yyyy-MM-dd")},
                           {"todate", arguments.toDate.ToString("yyyy-MM-dd")}
                       };
                       var response  = wb.UploadValues(url, data);
                       string responseInString = Encoding.UTF8.GetString(response,0,response.Length);
                       moddelHoursData = JsonConvert.DeserializeObject<List<MoodleHoursData>>(responseInString); 
                       
                       
                    }
                }
                // Each counted day adds a triple: the Hours column, then two spacers. Example: the
                // first day adds Hours plus the date, then spacers of 46 and 47 spaces; the second
                // day adds spacers of 48 and 49.
                for (var date = arguments.fromDate; date <= arguments.toDate; date = date.AddDays(1))
                {
                    if (Globals.Configuration.OperatingWeekType == StarsDB.Enums.OperatingWeekType.MondayToFriday &&
                        (date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday))
                        continue;
                    spacerColumnName += " ";
                    dataTable.Columns.Add(new DataColumn(string.Format("Hours{0:yyyyMMdd}", date),
                        typeof(string)) { Caption = string.Format("@{0:d}", date) });
                    dataTable.Columns.Add(new DataColumn(spacerColumnName, typeof(string)) { Caption = "             " });
                    spacerColumnName += " ";//added new space because windows wouldn't allow for duplicate columns names
                    dataTable.Columns.Add(new DataColumn(spacerColumnName, typeof(string)) { Caption = "             " });
                    
                    numOfDays += 1;
                }
                using (var db = new StarsDB(true))
                {
                    using (
                        var cmd =
                            db.NewCommand(
                                "SELECT TEACHER_NO, TEACHER_CODE, TEACHER_LEVEL, FULL_DATE, Hours FROM dbo.TeacherHoursReport(@FromDate,@ToDate,@LOCATION_NO,@Sessions) AS TeacherHoursReport_1 ORDER BY TEACHER_CODE, TEACHER_NO, FULL_DATE"))
                    {
                        cmd.Parameters.AddWithValue("FromDate", arguments.fromDate);
                        cmd.Parameters.AddWithValue("ToDate", arguments.toDate);
                        cmd.Parameters.AddWithValue("LOCATION_NO", arguments.location ?? (object)DBNull.Value);
                        cmd.Parameters.Add(new SqlParameter("Sessions", SqlDbType.Structured) { Value = StarsDB.CreateIntTable(arguments.sessions), TypeName = "dbo.IntTable" });
                        cmd.CommandTimeout = 0;

                        int? activeTeacherNo = null;
                        DataRow dataRow = null;
                        using (var reader = cmd.ExecuteReader())
                        {
                            int col = 0;
                            // The first row is a header: for each day, the triple at offsets 6, 7
                            // and 8 is labelled Non Teaching, Moodle and Stars, and the fixed
                            // columns are left empty.
                            dataRow = dataTable.NewRow();
                            for (int i = 0; i <numOfDays; i++)
                            {
                                //add headings for Moodle and Stars columns
                                dataRow[col + 6] = "Non Teaching";
                                dataRow[col + 7] = "Moodle";
                                dataRow[col + 8] = "Stars";
                                col = col + 3;
                            }
                            dataTable.Rows.Add(dataRow);
                            while (reader.Read())
                            {
                                // Grouping and weekend skipping work as in the other branch.
                                if (!activeTeacherNo.HasValue || activeTeacherNo.Value != reader.GetInt32(0))
                                {
                                    dataRow = dataTable.NewRow();
                                    dataTable.Rows.Add(dataRow);
                                    dataRow["TEACHER_CODE"] = reader.GetString(1);
                                    dataRow["TEACHER_NO"] = reader.GetInt32(0);
                                    if (!reader.IsDBNull(2))
                                        dataRow["TEACHER_LEVEL"] = reader.GetInt16(2);
                                    dataRow["TotalHours"] = 0m;
                                    activeTeacherNo = reader.GetInt32(0);
                                }

                                var fullDate = reader.GetDateTime(3);

                                if (Globals.Configuration.OperatingWeekType == StarsDB.Enums.OperatingWeekType.MondayToFriday &&
                                    (fullDate.DayOfWeek == DayOfWeek.Saturday ||
                                     fullDate.DayOfWeek == DayOfWeek.Sunday))
                                {
                                    continue;
                                }

                                var colName = string.Format("Hours{0:yyyyMMdd}", fullDate);
                                // Position of this day's Hours column; the Stars value goes two
                                // columns to the right of it.
                                int colPosition = dataRow.Table.Columns[colName].Ordinal;
                                var hours = reader.GetDecimal(4);
                               
                                // For each remote entry whose teacher number, compared as a
                                // string, matches this row, the entry's admin hours go into its
                                // date's first column and its teacher hours into the next. AHOURS
                                // then gets the teacher's summed admin hours. The loop runs again
                                // for every database row of the teacher and writes the same cells
                                // again.
                                foreach (var i in moddelHoursData)
                                {
                                    
                                    if (i.STARS_TEACHER_NO == reader.GetInt32(0).ToString())
                                    {
                                       
                                        // CLASS_DATE is parsed with DateTime.Parse using the
                                        // current culture. If the date lies outside the generated
                                        // columns, for example on a weekend in a Monday-to-Friday
                                        // week, Columns[classColName] returns null and the next line
                                        // throws.
                                        var classColName = string.Format("Hours{0:yyyyMMdd}", DateTime.Parse(i.CLASS_DATE));
                                        int classColPosition = dataRow.Table.Columns[classColName].Ordinal;
                                        dataRow.SetField(classColPosition+1, i.TEACHER_HOURS.ToString());
                                        dataRow.SetField(classColPosition, i.ADMIN_HOURS.ToString());
                                        i.CreateObject(moddelHoursData);
                                        dataRow.SetField("AHOURS", i.SUM);

                                    }
                                }
                                // The Stars cell is overwritten, not added to, so if two rows
                                // share a teacher and date it keeps the last value, while
                                // TotalHours adds both.
                                dataRow.SetField(colPosition + 2, hours.ToString("F"));
                                dataRow.SetField("TotalHours", dataRow.Field<decimal>("TotalHours") + hours);
                            }
                        }
                    }
                }

                e.Result = dataTable;
            }
            
        }

        /// <summary>
        /// Only one of the two labels is shown, the one matching where the report is being
        /// gathered.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;

        }

        /// <summary>
        /// processingAnimation is centred in the report panel; the setup-panel label is only moved
        /// horizontally, using processingAnimation's width.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point((TopSplit.Panel2.Width/2) - (processingAnimation.Width/2),
                (TopSplit.Panel2.Height/2) - (processingAnimation.Height/2));
            processingAnimationNoView.Left = SetupPanel.Width/2 - processingAnimation.Width/2;

        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void TeacherHoursReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The workbook is written on its own worker so the window stays responsive; document
        /// progress events are forwarded through ReportProgress to excelProgress1.
        /// </summary>
        protected void ExcelExport(DataTable dt)
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork +=
                (s, e) =>
                {
                    using (var doc = ExcelDocument.NewWorkbook(1))
                    {
                        doc.ProgressChanged +=
                            (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                        doc.ExportData(dt);
                        doc.ShowDocument();
                    }
                };
            // ReportProgress needs WorkerReportsProgress set to true, and it is set before
            // RunWorkerAsync starts the export.
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            // The progress panel is hidden and excelProgress1 is unbound whether or not the export
            // threw; an error is shown in a message box.
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the query runs; on success it is re-enabled as soon
            // as the export has started, before the workbook is finished.
            DisableButtons();

            RunReport(false, dt =>
            {
                ExcelExport(dt);
                EnableButtons();
            });
        }

        private void DisableButtons()
        {
            ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            ExcelButton.Enabled = true;
        }

        /// <summary>
        /// Centring after the form is first shown uses the laid-out panel sizes rather than the
        /// designer sizes.
        /// </summary>
        private void TeacherHoursReportWindow_Shown(object sender, EventArgs e)
        {
            this.CenterProcessingAnimation();
        }

        /// <summary>
        /// Keeps from on or before to by moving to; that change raises dateTo_ValueChanged, whose
        /// condition is then false, so the two handlers do not loop.
        /// </summary>
        private void dateFrom_ValueChanged(object sender, EventArgs e)
        {
            if (dateFrom.Value.Date > dateTo.Value.Date)
                dateTo.Value = dateFrom.Value.Date;
        }

        /// <summary>
        /// Mirror of dateFrom_ValueChanged: moves from back when to is set earlier than it.
        /// </summary>
        private void dateTo_ValueChanged(object sender, EventArgs e)
        {
            if (dateTo.Value.Date < dateFrom.Value.Date)
                dateFrom.Value = dateTo.Value.Date;
        }
    }

}
