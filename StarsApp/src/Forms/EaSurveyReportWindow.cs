/*
 * Builds a yearly export of enrolments, one row per enrolment with student number, nationality,
 * visa type and weeks studied in the chosen year, and opens it in Excel. The constructor fills the
 * faculty, location and visa-type choices; the Excel button disables itself and calls RunQuery,
 * which copies the UI choices into a QueryArguments value and runs the SQL on a background worker.
 * That worker drops rows whose visa type is unchecked, and drops the student-number column if it
 * is not wanted. Its completion handler then stores the table in _resultData and, if there are
 * rows, hands off to ExportToExcel on a second worker. The button is re-enabled on the error path,
 * the empty path and after the export.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    partial class EaSurveyReportWindow : ActionsWindow
    {
        readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Set by the query completion handler and read by the export worker, so it must be
        /// assigned before ExportToExcel starts.
        /// </summary>
        DataTable _resultData;

        public EaSurveyReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            // Latest selectable year is the current one; default is the previous year, or the current year in December
            FromDate.MaxDate = new DateTime(DateTime.Today.Month >= 12 ? DateTime.Today.Year : DateTime.Today.Year, 1, 1);
            FromDate.Value = new DateTime(DateTime.Today.Month < 12 ? DateTime.Today.Year - 1 : DateTime.Today.Year, 1, 1);
            ActionItemsLayout.Visible = false;
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(enrolmentReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, addNull: true, nullString: "(All)");
            comboFaculty.SelectedValue = DBNull.Value;
            LoadVisaTypes();

            // Location controls are shown only when the configuration's MultiLocation is true, and
            // the binding keeps them in step if it changes.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControlRange(comboLocation);
        }

        void LoadVisaTypes()
        {
            // Uses the same lookup type number the query joins on, so the list names match the
            // Visa Type values the query returns.
            var library = Globals.Configuration.DataTables.LOOKUP_CODE
                .Where(code => code.LOOKUP_TYPE_NO == 30)
                .OrderBy(code => code.NAME)
                .Select(code => new { CODE = code.LOOKUP_CODE_NO, NAME = code.NAME });

            foreach (var item in library)
            {
                int idx = checkedListVisaType.Items.Add(item.NAME);
                // Every visa type starts checked, so a run with the defaults keeps every row the
                // query returns.
                checkedListVisaType.SetItemChecked(idx, true);
            }
        }

        void ExcelButton_Click(object sender, EventArgs e)
        {
            ExcelButton.Enabled = false;
            RunQuery();
        }

        void RunQuery()
        {
            Globals.SetStatus("Gathering Data...");
            this.Cursor = Cursors.AppStarting;
            processingAnimation.Visible = true;

            var queryWorker = new BackgroundWorker();
            queryWorker.DoWork += queryWorker_DoWork;
            queryWorker.RunWorkerCompleted += queryWorker_RunWorkerCompleted;

            // DBNull in either combo means no filter and becomes null, which the SQL reads as
            // "match all".
            int? facultyFilter = (comboFaculty.SelectedValue is DBNull) ? (int?)null : (int)comboFaculty.SelectedValue;
            int? locationFilter = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue;
            int year = FromDate.Value.Year;
            var includeStudentNumber = chkIncludeStudentNumber.Checked;
            var checkedVisaTypes = new System.Collections.Generic.List<string>();

            for (int i = 0; i < checkedListVisaType.Items.Count; i++)
            {
                if (checkedListVisaType.GetItemChecked(i))
                    checkedVisaTypes.Add(checkedListVisaType.Items[i].ToString());
            }

            // Control values are read here on the UI thread and passed as a snapshot, because
            // DoWork runs on another thread and must not touch the controls.
            queryWorker.RunWorkerAsync(new QueryArguments()
            {
                PeriodFrom = new DateTime(year, 1, 1),
                PeriodTo = new DateTime(year, 12, 31),
                FacultyFilter = facultyFilter,
                LocationFilter = locationFilter,
                IncludeStudentNumber = includeStudentNumber,
                CheckedVisaTypes = checkedVisaTypes
            });
        }

        void queryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (QueryArguments)e.Argument;
            var dt = new DataTable("EaSurvey");

            // For each enrolment starting in the year, weeks are counted only over the part inside
            // the year: for a 1 Dec start and a following-year end, the end is clamped to 31 Dec,
            // giving 30 days, 30/7.0 = 4.2857, rounded to 4.3. CROSS APPLY takes the one undeleted
            // visa valid on the start date with the latest FROM_DATE. Enrolments with no such visa
            // produce no row.
            using (var conn = new SqlConnection(SelnoVel.Stars.Properties.Settings.Default.ConnectionString))
            using (var cmd = new SqlCommand(@"
SELECT
    SC.CODE AS [Student Number],
    CO.COUNTRY_NAME AS [Nationality],
    LC.NAME AS [Visa Type],
    CAST(ROUND(DATEDIFF(d,
        CASE WHEN E.ST_DATE < @PERIOD_FROM THEN @PERIOD_FROM ELSE E.ST_DATE END,
        CASE WHEN E.END_DATE > @PERIOD_TO THEN @PERIOD_TO ELSE E.END_DATE END
    ) / 7.0, 1) AS DECIMAL(10,1)) AS [Weeks of Study]
FROM ENROL E
INNER JOIN STUDENT S ON E.STUD_NO = S.STUD_NO
INNER JOIN CUSTOMER SC ON S.CUSTOMER_NO = SC.CUSTOMER_NO
LEFT JOIN COUNTRY CO ON S.COUNTRY_NO = CO.COUNTRY_NO
INNER JOIN CRSE_TYPE CRT ON EXISTS (
    SELECT 1 FROM COURSE C
    INNER JOIN PRODUCT P ON C.PRODUCT_NO = P.PRODUCT_NO
    WHERE C.COURSE_NO = E.COURSE_NO AND P.CRT_NO = CRT.CRT_NO
)
CROSS APPLY (
    SELECT TOP 1 V.TYPE_NO, LC2.NAME
    FROM CUSTOMER_VISA V
    INNER JOIN LOOKUP_CODE LC2 ON V.TYPE_NO = LC2.LOOKUP_CODE_NO AND LC2.LOOKUP_TYPE_NO = 30
    WHERE V.CUSTOMER_NO = SC.CUSTOMER_NO
    AND V.DELETE_DATE IS NULL
    AND (V.FROM_DATE IS NULL OR V.FROM_DATE <= E.ST_DATE)
    AND (V.TO_DATE IS NULL OR V.TO_DATE >= E.ST_DATE)
    ORDER BY V.FROM_DATE DESC
) visa
INNER JOIN LOOKUP_CODE LC ON visa.TYPE_NO = LC.LOOKUP_CODE_NO AND LC.LOOKUP_TYPE_NO = 30
WHERE E.ST_DATE BETWEEN @PERIOD_FROM AND @PERIOD_TO
AND E.STATUS_NO <> 6
AND (@FACULTY_FILTER IS NULL OR CRT.CRT_NO = @FACULTY_FILTER)
AND (@LOCATION_FILTER IS NULL OR CRT.LOCATION_NO = @LOCATION_FILTER)
ORDER BY SC.CODE", conn))
            {
                cmd.Parameters.AddWithValue("@PERIOD_FROM", args.PeriodFrom);
                cmd.Parameters.AddWithValue("@PERIOD_TO", args.PeriodTo);
                cmd.Parameters.AddWithValue("@FACULTY_FILTER", (object)args.FacultyFilter ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@LOCATION_FILTER", (object)args.LocationFilter ?? DBNull.Value);
                // Zero removes the SqlCommand time limit, so a large year cannot fail on timeout.
                cmd.CommandTimeout = 0;

                using (var adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            // With nothing checked the filter is skipped entirely and every row is kept, not none.
            if (args.CheckedVisaTypes.Count > 0)
            {
                var visaSet = new System.Collections.Generic.HashSet<string>(args.CheckedVisaTypes, StringComparer.OrdinalIgnoreCase);

                // Walks backwards so RemoveAt does not shift rows that have not been checked yet.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var visaType = dt.Rows[i]["Visa Type"] as string;
                    // Comparison ignores case; a row with a null visa name is always removed here.
                    if (visaType is null || !visaSet.Contains(visaType))
                        dt.Rows.RemoveAt(i);
                }
                dt.AcceptChanges();
            }

            if (!args.IncludeStudentNumber && dt.Columns.Contains("Student Number"))
            {
                dt.Columns.Remove("Student Number");
            }

            if (dt.Columns.Contains("Weeks of Study"))
            {
                dt.Columns["Weeks of Study"].Caption = "@Weeks of Study";
            }

            e.Result = dt;
        }

        /// <summary>
        /// Runs on the UI thread, so it can safely reset the animation, cursor and button.
        /// </summary>
        void queryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            processingAnimation.Visible = false;
            this.Cursor = DefaultCursor;

            if (e.Error != null)
            {
                Globals.SetStatus("Error");
                ExcelButton.Enabled = true;
                MessageBox.Show("An error occurred while gathering data:\n\n" + e.Error.Message, "EA Survey", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The worker always sets Result when it does not throw, so the cast is reached only on
            // success.
            _resultData = (DataTable)e.Result;

            if (_resultData.Rows.Count == 0)
            {
                Globals.SetStatus("Ready");
                ExcelButton.Enabled = true;
                MessageBox.Show("No data was found for the selected criteria.", "EA Survey", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Globals.SetStatus("Exporting to Excel...");
            ExportToExcel();
        }

        /// <summary>
        /// A second worker writes _resultData to a new workbook. ExcelDocument's ProgressChanged is
        /// relayed through ReportProgress so excelProgress1, bound to this worker, can show it. The
        /// completion handler unbinds the bar, reports any error and re-enables the button.
        /// </summary>
        void ExportToExcel()
        {
            var excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
            {
                using (var excel = ExcelDocument.NewWorkbook(1))
                {
                    excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excel.ExportData(_resultData);
                    excel.ShowDocument();
                }
            };

            // Must be true before the worker runs, or ReportProgress from the relay would throw.
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;

            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ExcelButton.Enabled = true;
                Globals.SetStatus("Ready");
            };

            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        void CenterProcessingAnimation()
        {
            // Centres horizontally within SetupPanel: with the designer's widths of 292 and 171,
            // 146 - 85 = 61, the label's designer Left.
            processingAnimation.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
        }

        void EaSurveyReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        void EaSurveyReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing selected means there is no location value to filter on, so the faculty list
            // is left as it is.
            if (comboLocation.SelectedIndex == -1) return;

            var oldVal = comboFaculty.SelectedValue;
            // Shows the selected location's faculties plus those with no location, e.g. location 3
            // gives "LOCATION_NO = 3 OR LOCATION_NO IS NULL"; "(All)" clears the filter.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = oldVal;
            // Re-selects the previous faculty after filtering; if the filter removed it, the
            // choice falls back to DBNull, which RunQuery treats as no faculty filter.
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Holds the UI snapshot handed to the query worker.
        /// </summary>
        struct QueryArguments
        {
            public DateTime PeriodFrom;
            public DateTime PeriodTo;
            public int? FacultyFilter;
            public int? LocationFilter;
            public bool IncludeStudentNumber;
            public System.Collections.Generic.List<string> CheckedVisaTypes;
        }
    }
}
