/*
 * Builds and runs the results report: the user sets filters on a setup panel, a background worker
 * fills the P_LIST_ENGLISH_RESULT_SCORES table, and an embedded RDLC report renders it. The View,
 * Print, PDF and Excel buttons all go through RunReport. RunReport creates a fresh ReportViewer on
 * each run, copies the filter controls into a ProcedureArguments snapshot, and starts the worker.
 * When the worker ends, the completed handler refreshes the viewer. The follow-up action (enable
 * exports, print, save PDF or build a workbook) is attached to that viewer's RenderingComplete
 * event, so it only runs once rendering is done. The Excel path reshapes the filled table in
 * PivotData into one row per student result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.CourseSimpleTableAdapters;
using SelnoVel.Stars.DataSets.LangClassesTableAdapters;
using SelnoVel.Stars.DataSets.OfferSimpleTableAdapters;
using SelnoVel.Stars.DataSets.ResultsReportTableAdapters;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using static SelnoVel.Stars.StarsConfiguration;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

#pragma warning disable 1591
namespace SelnoVel.Stars.Forms
{
    /// <summary>
    ///     Summary description for ResultsReportWindow.
    /// </summary>
    internal partial class ResultsReportWindow : ActionsWindow
    {
        /// <summary>
        /// The numeric value of each member is sent both to the stored procedure, as its last Fill
        /// argument, and to the report as the SearchOption parameter. The Description text is what
        /// comboDateOption shows.
        /// </summary>
        private enum SearchOptions
        {
            [Description("Result Date")]
            ResultDate = 1,
            [Description("Starting")]
            StartDate = 2,
            [Description("Current")]
            CurrentDate = 3,
            [Description("Finishing")]
            EndDate = 4,
        }

        /// <summary>
        /// The numeric value is passed to the report as the SortOption string, so LastName arrives
        /// as "3". PivotData also uses it to order the Excel rows.
        /// </summary>
        private enum SortOptions
        {
            ResultDate = 1,
            StudentNo = 2,
            LastName = 3,
        }

        /// <summary>
        /// Holds the Excel and PDF action buttons shown above the report once the report area is
        /// open. ViewButton_Click disables them until rendering completes.
        /// </summary>
        private ActionItemsGroup _actionsGroup;
        /// <summary>
        /// Collects load failures, such as the faculty list fill, so they can be reported in one
        /// warning instead of failing construction.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Pairs each result type in comboResultsTypes with its checked state. RunReport reads the
        /// Selected items to decide which result types to fetch.
        /// </summary>
        private CheckedComboBoxListSelectionWrapper<ResultInfo> selectedResultsWrapper;
        private readonly LangClassSearchPopup _classPopup = new LangClassSearchPopup();
        private Forms.Popups.AgentSearchPopup _agentPopup;
        private Forms.Popups.CourseSearchPopup _coursePopup;
        private readonly CourseSimple _courseSimple = new CourseSimple();
        /// <summary>
        /// Null means no agent filter. Only agentPopup_OKClicked changes this value.
        /// </summary>
        private int? _selectedAgent;
        /// <summary>
        /// Null means no course filter. Only coursePopup_OKClicked sets it, which leaves it null
        /// when the course popup could not be built.
        /// </summary>
        private int? _selectedCourse;
        private readonly OfferSimple _offerSimple = new OfferSimple();
        /// <summary>
        /// Set by RunReport from the radio buttons and read later by PivotData, so an Excel export
        /// uses the sort chosen for the last run.
        /// </summary>
        private SortOptions _sortOption;

        public ResultsReportWindow() {
            InitializeComponent();

            // Removes command timeouts from every table adapter the designer placed on this form,
            // including cRSE_TYPETableAdapter.
            ExtendedTableAdapter.NoTimeoutAll(this);

            // Must exist before InitializeComboBoxes, which loads the faculty list through it.
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // The report data source is bound to this source rather than to the table directly.
            // This lets the worker refill the same table on each run without rebinding.
            p_LIST_ENGLISH_RESULT_SCORESBindingSource = new UIThreadSafeBindingSource(resultsReport.P_LIST_ENGLISH_RESULT_SCORES, "");

            // Both pickers start on today, so the default range covers exactly one day.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            // These handlers are attached after the initial values are set, so the clamping logic
            // does not run during setup.
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            // The export action strip stays hidden while only the setup panel is shown.
            // ShowReportArea reveals it.
            ActionItemsLayout.Visible = false;

            InitializePopups();
            InitializeComboBoxes();
        }

        /// <summary>
        /// Attaches the search popups to the class, agent and course combos. It fills the agent and
        /// course tables first, because each popup is built over those tables.
        /// </summary>
        private void InitializePopups() {
            comboClass.DropDownControl = _classPopup;
            comboClass.DropDownPopup.Resizable = true;
            _classPopup.OKClicked += classPopup_OKClicked;

#pragma warning disable 612
            // The class popup offers sessions 1 to 8 when the eight-session setting is on, and 1
            // to 4 otherwise.
            _classPopup.SetAllowedSessions(Globals.Configuration.ClassSessions.EightSessions ? new[] { 1, 2, 3, 4, 5, 6, 7, 8 } : new[] { 1, 2, 3, 4 });
#pragma warning restore 612

            using (var agentTableAdapter = ExtendedTableAdapter.NoTimeout(new AGENTTableAdapter())) {
                agentTableAdapter.Fill(_offerSimple.AGENT);
            }

            _agentPopup = new AgentSearchPopup(_offerSimple.AGENT);
            comboAgent.DropDownControl = _agentPopup;
            comboAgent.DropDownPopup.Resizable = true;
            _agentPopup.OKClicked += agentPopup_OKClicked;

            using (var courseTableAdapter = ExtendedTableAdapter.NoTimeout(new COURSETableAdapter())) {
                courseTableAdapter.Fill(_courseSimple.COURSE);
            }

            // If building the course popup raises NoFeesException, the course combo becomes a
            // disabled "(All)" entry. _selectedCourse then stays null and no course filter is
            // applied.
            try {
                _coursePopup = new CourseSearchPopup(_courseSimple);
                comboCourse.DropDownControl = _coursePopup;
                comboCourse.DropDownPopup.Resizable = true;
                _coursePopup.OKClicked += coursePopup_OKClicked;
            } catch (NoFeesException) {
                comboCourse.Items.Add("(All)");
                comboCourse.SelectedIndex = 0;
                comboCourse.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the chosen class code as the combo text. RunReport later sends that text as the
        /// Class filter.
        /// </summary>
        private void classPopup_OKClicked(object sender, EventArgs e) {
            if (_classPopup.SelectedClass != null)
                comboClass.Text = _classPopup.SelectedClass.CLASS_CODE;
        }

        /// <summary>
        /// Choosing a course also selects that course's faculty in comboFaculty, so the two filters
        /// stay consistent. A null selection resets the text to "(All)".
        /// </summary>
        private void coursePopup_OKClicked(object sender, EventArgs e) {
            _selectedCourse = _coursePopup.SelectedCourse;
            if (_selectedCourse.HasValue) {
                var course = _courseSimple.COURSE.FindByCOURSE_NO(_selectedCourse.Value);
                comboCourse.SetDropDownListText(course.NAME);
                comboFaculty.SelectedValue = course.CRT_NO;
            } else {
                comboCourse.SetDropDownListText("(All)");
            }
        }

        /// <summary>
        /// Shows the chosen agent's name, or "(All)" when the popup returns no agent. The number
        /// itself is kept in _selectedAgent.
        /// </summary>
        private void agentPopup_OKClicked(object sender, EventArgs e) {
            _selectedAgent = _agentPopup.SelectedAgent;
            if (_selectedAgent.HasValue) {
                comboAgent.SetDropDownListText(_offerSimple.AGENT.FindByAGENT_NO(_selectedAgent.Value).AGENT_NAME);
            } else {
                comboAgent.SetDropDownListText("(All)");
            }
        }

        /// <summary>
        /// Reloads the teacher list, either for one location or for all when locationNo is null. It
        /// keeps only teachers with STATUS_NO 1, sorted by code. The previous text is saved and put
        /// back because replacing DataSource changes the combo's selection.
        /// </summary>
        private void BindTeacherComboBox(int? locationNo) {
            var previousText = comboTeacher.Text;

            LangClasses.TEACHERDataTable teachers;
            using (var ta = ExtendedTableAdapter.NoTimeout(new TEACHERTableAdapter())) {
                teachers = locationNo.HasValue ? ta.GetDataByLocation(locationNo.Value) : ta.GetData();
            }

            comboTeacher.DataSource = teachers
                .Where(teacher => teacher.STATUS_NO == 1)
                .OrderBy(teacher => teacher.TEACHER_CODE)
                .Select(teacher => teacher.TEACHER_CODE)
                .ToList();

            comboTeacher.Text = previousText;
        }

        /// <summary>
        /// Fills every filter combo. It finishes by clearing the teacher, class and level text, so
        /// those filters start empty and RunReport passes them as null.
        /// </summary>
        private void InitializeComboBoxes() {
            // Only class types with STATUS 0 are offered as levels.
            comboLevel.DataSource = Globals.Configuration.DataTables.CLASS_TYPE.Where(level => level.STATUS == 0).Select(level => level.CLASS_TYPE_DESC).ToList();

            selectedResultsWrapper = Globals.Configuration.BindResultTypeCheckedComboBox(comboResultsTypes, "(All)");

            BindTeacherComboBox(null);
            // The date option list is built from SearchOptions, with Result Date as the default.
            comboDateOption.BindKvpList(Util.EnumToList<SearchOptions>(typeof(SearchOptions), false, false));
            comboDateOption.SelectedValue = SearchOptions.ResultDate;

            // A failed faculty load is recorded instead of thrown, and ShowWarningIfNeeded then
            // tells the user.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(resultsReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // Binding the location combo can raise comboLocation_SelectedIndexChanged, which
            // filters the faculty list. That is why the faculty table is filled before this line.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)");
            
            // DBNull stands for no faculty filter. RunReport turns it into a null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;

            var reloadProtector = new ReloadProtector(this);
            reloadProtector.AddControlRange(comboLocation);

            comboCourse.SetDropDownListText("(All)");
            comboAgent.SetDropDownListText("(All)");
            comboTeacher.Text = comboClass.Text = comboLevel.Text = null;
        }

        /// <summary>
        /// Switches from the setup layout to the report layout. It hides the filters, shows the
        /// export strip, opens the lower split panel and makes the window resizable at 930 by 460.
        /// </summary>
        public void ShowReportArea() {
            FormBorderStyle = FormBorderStyle.Sizable;

            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        private void InitializeActionItems() {

            // Create a group of action items to be displayed in the window
            _actionsGroup = new ActionItemsGroup("Export");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            _actionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

            // Add the action group to the window
            ActionItemsLayout.Controls.Add(_actionsGroup);
        }

        /// <summary>
        /// Dispatches on the action item name. Only "Excel" and "PDF" do anything; other names are
        /// ignored.
        /// </summary>
        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch (e.ItemName) {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PDFExport();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Keeps the range valid by pulling From back to To. For example, if From is the 10th and
        /// To is changed to the 5th, From becomes the 5th. The FromDate handler that this triggers
        /// then finds nothing to change.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e) {

            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// The mirror rule: moving From past To pushes To forward to the same date.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e) {

            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;

        }

        /// <summary>
        /// Starts one report run. useReportArea picks which processing label is shown and which
        /// completed handler runs. finishedAction runs once the new viewer has rendered the filled
        /// data.
        /// </summary>
        private void RunReport(bool useReportArea, RenderingCompleteEventHandler finishedAction) {

            Globals.SetStatus("Gathering Data...");

            Cursor = Cursors.AppStarting;


            // This search function is specific to Results data. Done this way to make it easier
            // to add fields without lots of changes
            TopSplit.Panel2.Controls.Remove(ReportView);
            // The old viewer is disposed and replaced on every run. Its RenderingComplete handlers
            // go with it, so actions from earlier runs do not fire again.
            ReportView.Dispose();

            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside "Results Report.rdlc". The
            // binding source wraps the table that the worker fills.
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("ResultsReport_P_LIST_ENGLISH_RESULT_SCORES", p_LIST_ENGLISH_RESULT_SCORESBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Results Report.rdlc";
            ReportView.Location = new Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.PageWidth;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            // The callback is attached before the worker starts. RefreshReport in the completed
            // handler then triggers it.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(useReportArea);

            var reportWorker = new System.ComponentModel.BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;

            if (useReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;


            // Only one radio button can be checked and Result Date starts checked, so the
            // exception is reached only if none is checked.
            if (radioSortLastName.Checked)
                _sortOption = SortOptions.LastName;
            else if (radioSortStudentNo.Checked)
                _sortOption = SortOptions.StudentNo;
            else if (radioSortResultDate.Checked)
                _sortOption = SortOptions.ResultDate;
            else
                throw new InvalidOperationException("Sort option not selected");

            // Every control value is read here, on the UI thread, into a struct the worker can use
            // without touching controls. A DBNull location or faculty, and empty class, level or
            // teacher text, all become null, which means no filter. The selected result IDs are
            // materialised with ToList at this point.
            reportWorker.RunWorkerAsync(new ProcedureArguments {
                LocationNo = comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue,
                searchOption = (SearchOptions)comboDateOption.SelectedValue,

                AgentNo = _selectedAgent,
                CourseNo = _selectedCourse,
                CRT_NO = comboFaculty.SelectedValue is DBNull ? null : (int?)comboFaculty.SelectedValue,
                Class = comboClass.Text.IsNullOrEmpty() ? null : comboClass.Text,
                Level = comboLevel.Text.IsNullOrEmpty() ? null : comboLevel.Text,
                Teacher = comboTeacher.Text.IsNullOrEmpty() ? null : comboTeacher.Text,
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                selectedResults = selectedResultsWrapper.Where(x => x.Selected).Select(x => x.Item.RESULT_TYPE_ID).ToList(),
                sortOption = _sortOption
                });
        }

        /// <summary>
        /// Completion handler for the View path. If the form was closed during the run, it only
        /// resets the status. Otherwise it hides the report-area label and refreshes the viewer,
        /// which renders and then raises RenderingComplete.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e) {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);

            ReportView.RefreshReport();

            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // A worker error is handed to ReportWindowSupport.ReportRunFailed. Its callback
            // re-enables the four setup buttons.
            if (e.Error != null) {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
            
        }

        /// <summary>
        /// Same steps as the View handler, but it hides the label on the setup panel instead.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e) {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);

            ReportView.RefreshReport();

            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null) {
                // Notify the user
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            } 
        }

        /// <summary>
        /// A snapshot of the filters for one run. Every nullable member left null means that filter
        /// is not applied.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? LocationNo;
            public int? CourseNo;
            public int? CRT_NO;
            public int? AgentNo;
            public string Class;
            public string Level;
            public string Teacher;
            public DateTime FromDate;
            public DateTime ToDate;
            public IEnumerable<int> selectedResults;
            public SortOptions sortOption;
            public SearchOptions searchOption;
        }


        /// <summary>
        /// Runs on the worker thread. It refills the result table from the stored procedure, groups
        /// the rows by field, and sets the report parameters from the snapshot.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e) {
            var args = (ProcedureArguments)e.Argument;


            // Cleared once here because ClearBeforeFill is turned off below. That lets several
            // Fill calls append to the same table.
            resultsReport.P_LIST_ENGLISH_RESULT_SCORES.Clear();

            using (var adapter = new P_LIST_ENGLISH_RESULT_SCORESTableAdapter()) {
                adapter.ClearBeforeFill = false;
                // A timeout of 0 lets the select command run without a time limit.
                ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(adapter, 0);

                // With no result types checked, one call with a null result type fetches all
                // types. Otherwise there is one call per checked type. For example, types 4 and 7
                // give two Fills whose rows are combined.
                if (args.selectedResults == null || !args.selectedResults.Any()) {
                    adapter.Fill(
                        resultsReport.P_LIST_ENGLISH_RESULT_SCORES,
                        args.FromDate,
                        args.ToDate,
                        args.LocationNo,
                        args.CRT_NO,
                        args.CourseNo,
                        args.AgentNo,
                        args.Teacher,
                        args.Level,
                        args.Class,
                        null,
                        (int?)args.searchOption);
                } else {
                    foreach (var selectedResult in args.selectedResults) {
                        adapter.Fill(
                            resultsReport.P_LIST_ENGLISH_RESULT_SCORES,
                            args.FromDate,
                            args.ToDate,
                            args.LocationNo,
                            args.CRT_NO,
                            args.CourseNo,
                            args.AgentNo,
                            args.Teacher,
                            args.Level,
                            args.Class,
                            selectedResult,
                            (int?)args.searchOption);
                    }
                }
            }

            // Must run after all Fill calls, because PivotData and the report rely on the
            // FieldGrouping values it sets.
            resultsReport.P_LIST_ENGLISH_RESULT_SCORES.DoFieldGrouping();

            // This is true for a null list or for two or more types, and false for exactly one. An
            // empty list also gives true, since every type is then fetched. The value goes to
            // the report as the text "True" or "False".
            var multipleResultTypes = args.selectedResults == null || !args.selectedResults.Any() || args.selectedResults.Skip(1).Any();

            // Set the report parameters
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("FromDate", args.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", args.ToDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("MultipleResultsTypes", multipleResultTypes.ToString()),
                new ReportParameter("SortOption", ((int)args.sortOption).ToString()),
                new ReportParameter("SearchOption", ((int)args.searchOption).ToString()),
            });
        }

        /// <summary>
        /// Shows the label over the report area for View runs, or the one on the setup panel for
        /// print and export runs.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea) {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;

        }

        /// <summary>
        /// Centres the report-area label in the lower split panel. For an 856 by 498 panel and a
        /// 300 by 80 label, it lands at (278, 209). The setup-panel label is moved only
        /// horizontally.
        /// </summary>
        private void CenterProcessingAnimation() {
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
        }

        /// <summary>
        /// Hides whichever label ShowProcessingAnimation showed for the same flag.
        /// </summary>
        private void HideProcessingAnimation(bool UseReportArea) {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void ResultsReportWindow_Resize(object sender, EventArgs e) {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The export buttons stay disabled until the first rendering completes, so an export
        /// cannot run on an empty viewer.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e) {
            _actionsGroup.DisableAll();

            ShowReportArea();

            RunReport(true, (s, E) => _actionsGroup.EnableAll());
        }








        #region Export Logic

        /// <summary>
        /// Builds the pivot table and workbook on a background worker. Workbook progress is
        /// forwarded to the worker, and from there to excelProgress1, while progressPanel is
        /// visible.
        /// </summary>
        protected void ExcelExport() {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var dataTable = PivotData())
                using (var excel = ExcelDocument.NewWorkbook(1)) {
                    // ReportProgress works here because WorkerReportsProgress is set to true
                    // before the worker starts.
                    excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excel.ExportData(dataTable);
                    excel.ShowDocument();
                }
            };
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;

            // Runs whether the export succeeded or failed. It always hides the progress panel and
            // detaches the progress bar, and shows a message box only when there was an error.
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

        /// <summary>
        /// Turns the result rows, which hold one row per answered field, into one row per student
        /// result. Fixed student and enrolment columns come first, followed by one or two columns
        /// for each field found in the data.
        /// </summary>
        private DataTable PivotData() {
            var dataTable = new DataTable();

            var SURVEY_DATE = new DataColumn("RESULT_DATE", typeof(DateTime)) { Caption = "Survey Date" };
            var SURVEY_TYPE = new DataColumn("RESULT_TYPE_DESCRIPTION", typeof(string)) { Caption = "Survey Type" };
            var STUD_NO = new DataColumn("STUD_NO", typeof(string)) { Caption = "Student No" };
            var FNAME = new DataColumn("FNAME", typeof(string)) { Caption = "First Name" };
            var MNAME = new DataColumn("MNAME", typeof(string)) { Caption = "Middle Name" };
            var LNAME = new DataColumn("LNAME", typeof(string)) { Caption = "Last Name" };
            var GENDER = new DataColumn("GENDER", typeof(string)) { Caption = "Gender" };
            var DOB = new DataColumn("DOB", typeof(DateTime)) { Caption = "DOB" };
            var STUD_COUNTRY_NAME = new DataColumn("COUNTRY_NAME", typeof(string)) { Caption = "Country" };
            var RESULT_COMMENTS = new DataColumn("COMMENTS", typeof(string)) { Caption = "Comments" };
            // These captions are placeholders, kept as written in the column headers.
            var CUSTOM_1 = new DataColumn("CUSTOM_1", typeof(string)) { Caption = "$STUDENT_1$" };
            var CUSTOM_2 = new DataColumn("CUSTOM_2", typeof(string)) { Caption = "$STUDENT_2$" };
            var CUSTOM_3 = new DataColumn("CUSTOM_3", typeof(string)) { Caption = "$STUDENT_3$" };
            var CUSTOM_4 = new DataColumn("CUSTOM_4", typeof(string)) { Caption = "$STUDENT_4$" };
            var CUSTOM_5 = new DataColumn("CUSTOM_5", typeof(string)) { Caption = "$STUDENT_5$" };
            var CUSTOM_6 = new DataColumn("CUSTOM_6", typeof(string)) { Caption = "$STUDENT_6$" };
            var CUSTOM_7 = new DataColumn("CUSTOM_7", typeof(string)) { Caption = "$STUDENT_7$" };
            var CUSTOM_8 = new DataColumn("CUSTOM_8", typeof(string)) { Caption = "$STUDENT_8$" };
            var CUSTOM_9 = new DataColumn("CUSTOM_9", typeof(string)) { Caption = "$STUDENT_9$" };
            var CUSTOM_10 = new DataColumn("CUSTOM_10", typeof(string)) { Caption = "$STUDENT_10$" };
            var TEACHER = new DataColumn("TEACHER", typeof(string)) { Caption = "Teacher" };
            var LEVEL = new DataColumn("CLASS_LEVEL", typeof(string)) { Caption = "Level" };
            var CLASS = new DataColumn("CLASS_NAME", typeof(string)) { Caption = "Class" };
            var AGENT_NAME = new DataColumn("AGENT_NAME", typeof(string)) { Caption = "Agent" };
            var AGENT_CODE = new DataColumn("AGENT_CODE", typeof(string)) { Caption = "Agent Name" };
            var ENROL_NO = new DataColumn("ENROL_NO", typeof(int)) { Caption = "Enrol No" };
            var COURSE_NAME = new DataColumn("COURSE_NAME", typeof(string)) { Caption = "Course" };
            var START_DATE = new DataColumn("ST_DATE", typeof(DateTime)) { Caption = "Start" };
            var END_DATE = new DataColumn("END_DATE", typeof(DateTime)) { Caption = "End" };
            var TOTAL_WEEKS = new DataColumn("CRSE_LEN", typeof(short)) { Caption = "Total Weeks" };
            var CURRENT_WEEK = new DataColumn("CUR_WK", typeof(short)) { Caption = "Current Week" };
            var CURRENT_ATTENDANCE = new DataColumn("CUR_ATT", typeof(short)) { Caption = "Current Attendance" };
            var OVERALL_ATTENDANCE = new DataColumn("OVR_ATT", typeof(short)) { Caption = "Overall Attendance" };
            var ENROL_STATUS_NO = new DataColumn("ENROL_STATUS_NO", typeof(short)) { Caption = "%ENROL_STATUS%" };
            var E_CUSTOM_1 = new DataColumn("E_CUSTOM_1", typeof(string)) { Caption = "$ENROL_1$" };
            var E_CUSTOM_2 = new DataColumn("E_CUSTOM_2", typeof(string)) { Caption = "$ENROL_2$" };
            var E_CUSTOM_3 = new DataColumn("E_CUSTOM_3", typeof(string)) { Caption = "$ENROL_3$" };
            var E_CUSTOM_4 = new DataColumn("E_CUSTOM_4", typeof(string)) { Caption = "$ENROL_4$" };
            var E_CUSTOM_5 = new DataColumn("E_CUSTOM_5", typeof(string)) { Caption = "$ENROL_5$" };
            var E_CUSTOM_6 = new DataColumn("E_CUSTOM_6", typeof(string)) { Caption = "$ENROL_6$" };
            var E_CUSTOM_7 = new DataColumn("E_CUSTOM_7", typeof(string)) { Caption = "$ENROL_7$" };
            var E_CUSTOM_8 = new DataColumn("E_CUSTOM_8", typeof(string)) { Caption = "$ENROL_8$" };
            var E_CUSTOM_9 = new DataColumn("E_CUSTOM_9", typeof(string)) { Caption = "$ENROL_9$" };
            var E_CUSTOM_10 = new DataColumn("E_CUSTOM_10", typeof(string)) { Caption = "$ENROL_10$" };


            dataTable.Columns.AddRange(new[] {
                SURVEY_DATE, SURVEY_TYPE, STUD_NO, FNAME, MNAME, LNAME, GENDER, DOB, STUD_COUNTRY_NAME, TEACHER,
                LEVEL, CLASS, RESULT_COMMENTS, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6,
                CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, AGENT_NAME, AGENT_CODE, ENROL_NO, COURSE_NAME, START_DATE,
                END_DATE, TOTAL_WEEKS, CURRENT_WEEK, CURRENT_ATTENDANCE, OVERALL_ATTENDANCE, ENROL_STATUS_NO, E_CUSTOM_1, E_CUSTOM_2, E_CUSTOM_3,
                E_CUSTOM_4, E_CUSTOM_5, E_CUSTOM_6, E_CUSTOM_7, E_CUSTOM_8, E_CUSTOM_9, E_CUSTOM_10});

            // One entry per distinct FieldGrouping, in key order. Each entry takes its name and
            // field type from the first row of its group.
            var FIELD_UNION_DATA =
                resultsReport.P_LIST_ENGLISH_RESULT_SCORES
                    .GroupBy(data => data.FieldGrouping)
                    .OrderBy(g => g.Key)
                    .Select(g => new {g, firstRow = g.First() })
                    .Select(a => new { FieldName = a.firstRow.FIELD_NAME, FieldType = (StarsDB.Enums.ResultsFieldType)a.firstRow.FIELD_TYPE, FieldGrouping = a.g.Key })
                    .ToList();

            // Each ResultGroup field gets two columns, a code and a description, captioned with
            // the field name plus " Code" and " Desc".
            var EXTRA_COLUMNS = FIELD_UNION_DATA.
                Where(x => x.FieldType == StarsDB.Enums.ResultsFieldType.ResultGroup)
                .Select(fields => {
                    int fieldGrouping = fields.FieldGrouping;
                    // No ColumnName is set, so the DataTable gives each column a default name when
                    // it is added. The heading is carried only by Caption.
                    var newCodeColumn = new DataColumn {
                        DataType = typeof(string),
                        Caption = fields.FieldName + " Code"
                    };
                    var newDescColumn = new DataColumn {
                        DataType = typeof(string),
                        Caption = fields.FieldName + " Desc"
                    };
                    return new { FieldGrouping = fieldGrouping, CodeColumn = newCodeColumn, DescColumn = newDescColumn };
                }).ToList();

            // Each TextField field gets one string column, captioned with the field name.
            var TEXT_FIELD_COLUMNS = FIELD_UNION_DATA.
            Where(x => x.FieldType == StarsDB.Enums.ResultsFieldType.TextField)
            .Select(fields => {
                int fieldGrouping = fields.FieldGrouping;
                var newColumn = new DataColumn {
                    DataType = typeof(string),
                    Caption = fields.FieldName
                };
                return new { FieldGrouping = fieldGrouping, Column = newColumn };
            }).ToList();

            // Each Level field gets one string column that will hold the level name.
            var LEVEL_FIELD_COLUMNS = FIELD_UNION_DATA.
            Where(x => x.FieldType == StarsDB.Enums.ResultsFieldType.Level)
            .Select(fields => {
                int fieldGrouping = fields.FieldGrouping;
                var newColumn = new DataColumn {
                    DataType = typeof(string),
                    Caption = fields.FieldName
                };
                return new { FieldGrouping = fieldGrouping, Column = newColumn };
            }).ToList();

            // Column order is all group code/description pairs, then text fields, then level
            // fields, each in FieldGrouping order.
            dataTable.Columns.AddRange(EXTRA_COLUMNS.SelectMany(x => new[] { x.CodeColumn, x.DescColumn }).ToArray());
            dataTable.Columns.AddRange(TEXT_FIELD_COLUMNS.Select(x => x.Column).ToArray());
            dataTable.Columns.AddRange(LEVEL_FIELD_COLUMNS.Select(x => x.Column).ToArray());


            // ToDictionary cannot meet a duplicate key here, because FIELD_UNION_DATA has exactly
            // one entry per FieldGrouping.
            var ColumnMap = EXTRA_COLUMNS.ToDictionary(x => x.FieldGrouping, x => new { Code = x.CodeColumn, Desc = x.DescColumn });
            var TEXT_FIELD_COLUMNS_MAP = TEXT_FIELD_COLUMNS.ToDictionary(x => x.FieldGrouping, x => x.Column);
            var LEVEL_FIELD_COLUMNS_MAP = LEVEL_FIELD_COLUMNS.ToDictionary(x => x.FieldGrouping, x => x.Column);




            // One entry per STUDENT_RESULT_ID. The student and enrolment values come from the
            // group's first row, and the full group is kept as g for the per-field values.
            var dataSet = resultsReport.P_LIST_ENGLISH_RESULT_SCORES
                .GroupBy(data => data.STUDENT_RESULT_ID)
                .Select(g => new { g, firstRow = g.First() })
                .Select(a => new {
                    g = a.g,
                    STUD_NO_TEXT = a.firstRow.STUD_NO_TEXT,
                    RESULT_DATE = a.firstRow.RESULT_DATE,
                    RESULT_TYPE_DESCRIPTION = a.firstRow.RESULT_TYPE_DESCRIPTION,
                    COMMENTS = a.firstRow.RESULT_COMMENTS,
                    FNAME = a.firstRow.FNAME,
                    MNAME = a.firstRow.MNAME,
                    LNAME = a.firstRow.LNAME,
                    GENDER = a.firstRow.GENDER,
                    DOB = a.firstRow.DOB,
                    COUNTRY_NAME = a.firstRow.COUNTRY_NAME,
                    CUSTOM_1 = a.firstRow.CUSTOM_1,
                    CUSTOM_2 = a.firstRow.CUSTOM_2,
                    CUSTOM_3 = a.firstRow.CUSTOM_3,
                    CUSTOM_4 = a.firstRow.CUSTOM_4,
                    CUSTOM_5 = a.firstRow.CUSTOM_5,
                    CUSTOM_6 = a.firstRow.CUSTOM_6,
                    CUSTOM_7 = a.firstRow.CUSTOM_7,
                    CUSTOM_8 = a.firstRow.CUSTOM_8,
                    CUSTOM_9 = a.firstRow.CUSTOM_9,
                    CUSTOM_10 = a.firstRow.CUSTOM_10,
                    TEACHER = a.firstRow.TEACHER,
                    CLASS_LEVEL = a.firstRow.CLASS_LEVEL,
                    CLASS_NAME = a.firstRow.CLASS_NAME,

                    AGENT_NAME = a.firstRow.AGENT_NAME,
                    AGENT_CODE = a.firstRow.AGENT_CODE,
                    ENROL_NO = a.firstRow.ENROL_NO,
                    COURSE_NAME = a.firstRow.COURSE_NAME,
                    START_DATE = a.firstRow.ST_DATE,
                    END_DATE = a.firstRow.Field<DateTime?>(resultsReport.P_LIST_ENGLISH_RESULT_SCORES.END_DATEColumn),
                    TOTAL_WEEKS = a.firstRow.CRSE_LEN,
                    CURRENT_WEEK = a.firstRow.CUR_WK,
                    CURRENT_ATTENDANCE = a.firstRow.CUR_ATT,
                    OVERALL_ATTENDANCE = a.firstRow.OVR_ATT,
                    ENROL_STATUS_NO = a.firstRow.ENROL_STATUS_NO,
                    E_CUSTOM_1 = a.firstRow.E_CUSTOM_1,
                    E_CUSTOM_2 = a.firstRow.E_CUSTOM_2,
                    E_CUSTOM_3 = a.firstRow.E_CUSTOM_3,
                    E_CUSTOM_4 = a.firstRow.E_CUSTOM_4,
                    E_CUSTOM_5 = a.firstRow.E_CUSTOM_5,
                    E_CUSTOM_6 = a.firstRow.E_CUSTOM_6,
                    E_CUSTOM_7 = a.firstRow.E_CUSTOM_7,
                    E_CUSTOM_8 = a.firstRow.E_CUSTOM_8,
                    E_CUSTOM_9 = a.firstRow.E_CUSTOM_9,
                    E_CUSTOM_10 = a.firstRow.E_CUSTOM_10,
                })
                .ToList();

            // List.Sort is not stable, so entries that compare equal may come out in any order.
            switch (_sortOption) {
                case SortOptions.LastName:
                    // Orders by last name, and by first name when last names are equal.
                    dataSet.Sort((a, b) => {
                        var sndCmp = a.LNAME.CompareTo(b.LNAME);
                        return sndCmp == 0 ? a.FNAME.CompareTo(b.FNAME) : sndCmp;
                    });
                    break;
                case SortOptions.ResultDate:
                    dataSet.Sort((a, b) => a.RESULT_DATE.CompareTo(b.RESULT_DATE));
                    break;
                case SortOptions.StudentNo:
                    // This is a text comparison, so "10" sorts before "9".
                    dataSet.Sort((a, b) => a.STUD_NO_TEXT.CompareTo(b.STUD_NO_TEXT));
                    break;
            }


            // Suspends notifications and index upkeep while the rows are added, then restores them
            // at EndLoadData.
            dataTable.BeginLoadData();
            foreach (var data in dataSet) {
                var dataRow = dataTable.NewRow();

                dataRow.SetField(SURVEY_DATE, data.RESULT_DATE);
                dataRow.SetField(SURVEY_TYPE, data.RESULT_TYPE_DESCRIPTION);
                dataRow.SetField(STUD_NO, data.STUD_NO_TEXT);
                dataRow.SetField(FNAME, data.FNAME);
                dataRow.SetField(MNAME, data.MNAME);
                dataRow.SetField(LNAME, data.LNAME);
                dataRow.SetField(GENDER, data.GENDER);
                dataRow.SetField(DOB, data.DOB);
                dataRow.SetField(STUD_COUNTRY_NAME, data.COUNTRY_NAME);
                dataRow.SetField(RESULT_COMMENTS, data.COMMENTS);
                dataRow.SetField(CUSTOM_1, data.CUSTOM_1);
                dataRow.SetField(CUSTOM_2, data.CUSTOM_2);
                dataRow.SetField(CUSTOM_3, data.CUSTOM_3);
                dataRow.SetField(CUSTOM_4, data.CUSTOM_4);
                dataRow.SetField(CUSTOM_5, data.CUSTOM_5);
                dataRow.SetField(CUSTOM_6, data.CUSTOM_6);
                dataRow.SetField(CUSTOM_7, data.CUSTOM_7);
                dataRow.SetField(CUSTOM_8, data.CUSTOM_8);
                dataRow.SetField(CUSTOM_9, data.CUSTOM_9);
                dataRow.SetField(CUSTOM_10, data.CUSTOM_10);
                dataRow.SetField(TEACHER, data.TEACHER);
                dataRow.SetField(LEVEL, data.CLASS_LEVEL);
                dataRow.SetField(CLASS, data.CLASS_NAME);

                dataRow.SetField(AGENT_NAME, data.AGENT_NAME);
                dataRow.SetField(AGENT_CODE, data.AGENT_CODE);
                dataRow.SetField(ENROL_NO, data.ENROL_NO);
                dataRow.SetField(COURSE_NAME, data.COURSE_NAME);
                dataRow.SetField(START_DATE, data.START_DATE);
                dataRow.SetField(END_DATE, data.END_DATE);
                dataRow.SetField(TOTAL_WEEKS, data.TOTAL_WEEKS);
                dataRow.SetField(CURRENT_WEEK, data.CURRENT_WEEK);
                dataRow.SetField(CURRENT_ATTENDANCE, data.CURRENT_ATTENDANCE);
                dataRow.SetField(OVERALL_ATTENDANCE, data.OVERALL_ATTENDANCE);
                dataRow.SetField(ENROL_STATUS_NO, data.ENROL_STATUS_NO);
                dataRow.SetField(E_CUSTOM_1, data.E_CUSTOM_1);
                dataRow.SetField(E_CUSTOM_2, data.E_CUSTOM_2);
                dataRow.SetField(E_CUSTOM_3, data.E_CUSTOM_3);
                dataRow.SetField(E_CUSTOM_4, data.E_CUSTOM_4);
                dataRow.SetField(E_CUSTOM_5, data.E_CUSTOM_5);
                dataRow.SetField(E_CUSTOM_6, data.E_CUSTOM_6);
                dataRow.SetField(E_CUSTOM_7, data.E_CUSTOM_7);
                dataRow.SetField(E_CUSTOM_8, data.E_CUSTOM_8);
                dataRow.SetField(E_CUSTOM_9, data.E_CUSTOM_9);
                dataRow.SetField(E_CUSTOM_10, data.E_CUSTOM_10);

                // Each field row puts its value into the column mapped for its FieldGrouping.
                // Field types outside the three cases are skipped. Fields a student did not answer
                // stay DBNull.
                foreach (var group in data.g) {
                    switch ((StarsDB.Enums.ResultsFieldType)group.FIELD_TYPE) {
                        case StarsDB.Enums.ResultsFieldType.ResultGroup:
                            var columnMap = ColumnMap[group.FieldGrouping];
                            dataRow.SetField(columnMap.Code, group.GROUP_VAL_CODE);
                            dataRow.SetField(columnMap.Desc, group.GROUP_VAL_DESCRIPTION);
                            break;
                        case StarsDB.Enums.ResultsFieldType.TextField:
                            var column = TEXT_FIELD_COLUMNS_MAP[group.FieldGrouping];
                            dataRow.SetField(column, group.FILLIN_TEXT);
                            break;
                        case StarsDB.Enums.ResultsFieldType.Level:
                            var levelColumn = LEVEL_FIELD_COLUMNS_MAP[group.FieldGrouping];
                            dataRow.SetField(levelColumn, group.LEVEL_NAME);
                            break;
                    }
                }

                dataTable.Rows.Add(dataRow);
            }
            dataTable.EndLoadData();

            return dataTable;
        }

        /// <summary>
        /// Saves whatever the current viewer has rendered. If the dialog is cancelled, FileName
        /// stays empty and nothing is exported.
        /// </summary>
        protected void PDFExport() {
            var PDFSaveDialog = new SaveFileDialog { Filter = "Acrobat (PDF) File|*.pdf", Title = "Save As", InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal), OverwritePrompt = true };
            PDFSaveDialog.ShowDialog();

            if (PDFSaveDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, PDFSaveDialog.FileName,true);

        }

        /// <summary>
        /// Runs the report without showing the report area. The print dialog opens only after
        /// rendering completes, and the buttons are re-enabled afterwards.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e) {
            DisableButtons();

            RunReport(false, (s, E) => {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// After rendering, it starts the background Excel export. The buttons come back as soon as
        /// that export has started, not when it ends.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e) {
            DisableButtons();

            RunReport(false, (s, E) => {
                ExcelExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Disables the four setup-panel buttons while a run started from the setup panel is in
        /// progress.
        /// </summary>
        private void DisableButtons()
        {
            PreviewButton.Enabled = false;
            PrintButton.Enabled = false;
            PDFButton.Enabled = false;
            ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            PreviewButton.Enabled = true;
            PrintButton.Enabled = true;
            PDFButton.Enabled = true;
            ExcelButton.Enabled = true;
        }

        /// <summary>
        /// Renders first, then asks for a file name and saves the rendered report as PDF.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e) {
            DisableButtons();

            RunReport(false, (s, E) => {
                PDFExport();
                EnableButtons();
            });
        }
        #endregion

        /// <summary>
        /// Centres the labels once the form has its real size. Resize keeps them centred after
        /// that.
        /// </summary>
        private void ResultsReportWindow_Shown(object sender, EventArgs e) {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Applies a location change to the teacher list, the class popup and the faculty list.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e) {
            // Rebind the teacher combo box
            var locationNo = comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull) ? (int?) comboLocation.SelectedValue : null;
            BindTeacherComboBox(locationNo);

            // The class popup's location is updated only when a specific location is chosen.
            // Choosing "(All)" leaves its previous location in place.
            if (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
                _classPopup.SelectedLocation = (int) comboLocation.SelectedValue;

            // With no selection there is nothing to filter the faculties by, so the faculty filter
            // is left unchanged.
            if (comboLocation.SelectedIndex == -1) return;

            var oldFacultyValue = comboFaculty.SelectedValue;
            // A specific location shows its own faculties plus those with no location. For
            // location 3 the filter is "LOCATION_NO = 3 OR LOCATION_NO IS NULL". "(All)" clears
            // the filter.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL";
            // Restores the earlier faculty after refiltering. If that faculty is no longer in the
            // filtered list, the selection is reset to DBNull, which means no faculty filter.
            comboFaculty.SelectedValue = oldFacultyValue;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }
    }
}
