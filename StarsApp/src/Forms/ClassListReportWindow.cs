/*
 * Builds a weekly class list report. The setup panel collects a week, a student filter, a sort
 * order, a layout, a location, a faculty and the sessions to show, and RunReport copies them into
 * a ProcedureArguments snapshot for a BackgroundWorker. The worker fills one of two typed tables
 * through its procedure table adapter, DoSort copies the rows into dataTable in the chosen order,
 * and the report parameters are set on a freshly built ReportViewer. Back on the UI thread, the
 * completed handler calls RefreshReport, and the RenderingComplete callback given to RunReport
 * then views, prints or exports the result. Buttons stay disabled while a run is in flight.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.ClassListReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A report window with two modes. The fixed setup panel can print, export or view. View
    /// switches to a sizable report area that offers Export actions instead.
    /// </summary>
    internal class ClassListReportWindow : ActionsWindow
    {
        /// <summary>
        /// The Export group shown in ActionItemsLayout after View. RunReport's View callback
        /// re-enables it.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Chooses the binding source, the embedded .rdlc, the table adapter and the DoSort branch
        /// for a run. Only landscape receives the HideSession parameters.
        /// </summary>
        private enum ReportFormats { Landscape, Portrait }
        /// <summary>
        /// These numbers are passed to the report as its "Sort" parameter, so they must stay in
        /// step with the report definitions.
        /// </summary>
        private enum SortOrder { StudentNo = 1, ClassThenStudentNo = 2, ClassThenEndDate = 3, LastName = 4 }
        /// <summary>
        /// Snapshot of the setup controls, taken on the UI thread so the background worker never
        /// reads the controls themselves.
        /// </summary>
        private struct ProcedureArguments
        {
            /// <summary>
            /// Already moved to the Monday of the chosen week by RunReport.
            /// </summary>
            public DateTime Date;
            /// <summary>
            /// The faculty number, or null when comboFaculty holds DBNull, which means no faculty
            /// filter.
            /// </summary>
            public int? CRT_NO;
            /// <summary>
            /// True when "Starters Only" is checked. DoWork maps this to the procedure's status
            /// value, 2 or 1.
            /// </summary>
            public bool StartersOnly;
            /// <summary>
            /// The location number, or null for "(All)", read from comboLocation the same way as
            /// CRT_NO.
            /// </summary>
            public int? LOCATION_NO;
            public SortOrder Sort;
            public ReportFormats ReportFormat;
            /// <summary>
            /// Session numbers 1 to 8 to hide on the landscape layout. An empty list hides none.
            /// </summary>
            public List<int> HiddenSessions;
        }

        /// <summary>
        /// Runs the faculty list load in the constructor and then shows any warning it collected.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// These wrap the two typed tables that the worker fills. RunReport registers the one that
        /// matches the layout as the viewer's data source.
        /// </summary>
        private BindingSource p_STUDENT_CLASS_LISTBindingSource;
        private BindingSource p_STUDENT_CLASS_LIST_PORTRAITBindingSource;

        /// <summary>
        /// The sorted copy of the last run's rows. DoSort writes it, and ExcelExport reads it, so
        /// an Excel export reflects the most recent run.
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// Timeouts are lifted here and again in the constructor because the class list procedures
        /// can run long.
        /// </summary>
        private P_STUDENT_CLASS_LISTTableAdapter p_STUDENT_CLASS_LISTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_STUDENT_CLASS_LISTTableAdapter());
        /// <summary>
        /// The portrait counterpart of the landscape adapter above. It is filled only when the
        /// portrait layout is chosen.
        /// </summary>
        private P_STUDENT_CLASS_LIST_PORTRAITTableAdapter p_STUDENT_CLASS_LIST_PORTRAITTableAdapter = ExtendedTableAdapter.NoTimeout(new P_STUDENT_CLASS_LIST_PORTRAITTableAdapter());

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wraps comboSessionsToShow's items, each a session number and name pair. RunReport reads
        /// which items are selected to build HiddenSessions.
        /// </summary>
        private CheckedComboBoxListSelectionWrapper<KeyValuePair<int, string>> selectedSessions;

        /// <summary>
        /// This field is reassigned on every RunReport. Code that holds the old viewer would hold a
        /// disposed control.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private SelnoVel.Stars.AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboFaculty;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private SelnoVel.Stars.DataSets.ClassListReport ClassListReport;
        private SelnoVel.Stars.UIThreadSafeBindingSource cRSETYPEBindingSource;
        private SelnoVel.Stars.DataSets.ClassListReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioStarters;
        private System.Windows.Forms.RadioButton radioAllStudents;
        private System.Windows.Forms.Panel progressPanel;
        private SelnoVel.Stars.BackgroundProgressBar excelProgress1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioSortClassEnd;
        private System.Windows.Forms.RadioButton radioSortClassStudent;
        private System.Windows.Forms.RadioButton radioSortStudent;
        private System.Windows.Forms.RadioButton radioSortLastName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioFormatPortrait;
        private System.Windows.Forms.RadioButton radioFormatLandscape;
        private SelnoVel.Stars.CheckedComboBox comboSessionsToShow;
        private System.Windows.Forms.Label labelSessionsToShow;

        /// <summary>
        /// The order matters here. Controls must exist before the binding sources, the combos and
        /// the captions are set, and the faculty table is loaded before comboFaculty is given its
        /// DBNull selection.
        /// </summary>
        public ClassListReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // The viewer reads the typed tables through these sources, and the worker fills those
            // same tables in place, so no rebinding is needed after a fill.
            p_STUDENT_CLASS_LISTBindingSource = new UIThreadSafeBindingSource(ClassListReport.P_STUDENT_CLASS_LIST, "");
            p_STUDENT_CLASS_LIST_PORTRAITBindingSource = new UIThreadSafeBindingSource(ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT, "");

            // Start on the Monday of the current week. The date is normalised to Monday again in
            // RunReport, so any day the user picks selects the same week.
            FromDate.Value = Util.GetMondayForWeek(DateTime.Today);
            p_STUDENT_CLASS_LISTTableAdapter.SetSelectCommandTimeout(0);
            p_STUDENT_CLASS_LIST_PORTRAITTableAdapter.SetSelectCommandTimeout(0);

            // Export actions are hidden until ShowReportArea, because they act on a report that
            // only exists after View.
            ActionItemsLayout.Visible = false;

            // The faculty table backs comboFaculty through cRSETYPEBindingSource. The helper runs
            // the fill and is then asked for any warning.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(ClassListReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // The "(All)" entry yields DBNull as its value. RunReport and
            // comboLocation_SelectedIndexChanged both treat DBNull as no location filter.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // The "(All)" text names the unfiltered case. RunReport treats no selection as all
            // sessions shown.
            selectedSessions = Globals.Configuration.BindSessionsCheckedComboBox(comboSessionsToShow, "(All)");
            // DBNull means no faculty filter, which RunReport sends to the procedure as null.
            comboFaculty.SelectedValue = DBNull.Value;

            // Both controls follow the MultiLocation setting, so a single-location configuration
            // hides the location filter entirely.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // Registers the location combo with a StarsConfiguration.ReloadProtector.
            StarsConfiguration.ReloadProtector _reloadProtector = new StarsConfiguration.ReloadProtector(this);
            // The local reference is not kept after the constructor. Only the registration with
            // this window matters.
            _reloadProtector.AddControl(comboLocation);

            SetRadioButtonSessionText();
            // Keeps the sort captions in step when the first session's name changes in the
            // configuration.
            Globals.Configuration.ClassSessions.PropertyChanged += ClassSessions_PropertyChanged;
        }

        /// <summary>
        /// Detaches from the global ClassSessions object, which would otherwise keep a handler
        /// pointing at this window.
        /// </summary>
        ~ClassListReportWindow()
        {
            Globals.Configuration.ClassSessions.PropertyChanged -= ClassSessions_PropertyChanged;
        }

        /// <summary>
        /// The configuration may raise this on a thread other than the UI thread. The handler
        /// touches controls directly, so it relies on that not happening.
        /// </summary>
        private void ClassSessions_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the first session's name appears in the captions, and only the landscape layout
            // shows it, so other changes are ignored.
            if (e.PropertyName == "Class1" && radioFormatLandscape.Checked)
                SetRadioButtonSessionText();
        }

        /// <summary>
        /// Prefixes both class-based sort captions with the first session's name. For example, a
        /// session named "Morning" gives "Morning Class Then Student No".
        /// </summary>
        private void SetRadioButtonSessionText()
        {
            radioSortClassStudent.Text = Globals.Configuration.ClassSessions.Class1 + " Class Then Student No";
            radioSortClassEnd.Text = Globals.Configuration.ClassSessions.Class1 + " Class Then End Date";
        }

        /// <summary>
        /// Restores the plain designer captions used by the portrait layout.
        /// </summary>
        private void SetRadioButtonNonSessionText()
        {
            radioSortClassStudent.Text = "Class Then Student No";
            radioSortClassEnd.Text = "Class Then End Date";
        }

        /// <summary>
        /// Session names and the sessions filter apply only to the landscape layout. Portrait shows
        /// plain captions and hides the filter.
        /// </summary>
        private void radioFormat_CheckedChanged(object sender, EventArgs e)
        {
            // Both format radios share this handler, so it runs twice per switch. Each call reads
            // radioFormatLandscape, so both calls leave the same state.
            if (radioFormatLandscape.Checked)
            {
                SetRadioButtonSessionText();
                labelSessionsToShow.Visible = true;
                comboSessionsToShow.Visible = true;
            }
            else
            {
                SetRadioButtonNonSessionText();
                labelSessionsToShow.Visible = false;
                comboSessionsToShow.Visible = false;
            }
        }

        /// <summary>
        /// Switches from the fixed setup view to a sizable report view. The setup panel is hidden,
        /// so further runs start from the export actions.
        /// </summary>
        public void ShowReportArea()
        {
            // Panel2 starts collapsed in the designer. Expanding it and enlarging the window to
            // 930 by 460 gives the viewer room.
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        private void InitializeActionItems()
        {
            // The group's click event is dispatched by item name in
            // ActionsGroupAfter_ActionItemClick.
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Only "Excel" and "PDF" are handled. Any other item name falls through and does
            // nothing.
            switch (e.ItemName)
            {
                case "Excel": ExcelExport(); break;
                case "PDF": PDFExport(); break;
            }
        }

        /// <summary>
        /// Shared by View, Print, PDF and Excel. finishedAction runs when the viewer finishes
        /// rendering, after the data is loaded on a worker thread.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            // The status and the cursor are reset in the completed handlers, including when the
            // window has already been disposed.
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // The layout is read once and used both to configure the viewer and to build the
            // worker's arguments, so the data table and the report definition always match.
            ReportFormats reportFormat = radioFormatLandscape.Checked ? ReportFormats.Landscape : ReportFormats.Portrait;

            // All this is necessary to wire up a new data source.

            TopSplit.Panel2.Controls.Remove(ReportView);
            // The viewer is rebuilt rather than reused. This clears the data source and embedded
            // report of the previous run, which may have used the other layout.
            ReportView.Dispose();

            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            switch (reportFormat)
            {
                case ReportFormats.Landscape:
                    // The data source name must equal the dataset name inside the .rdlc, or the
                    // report cannot find its rows.
                    ReportView.LocalReport.DataSources.Add(new ReportDataSource("ClassListReport_P_STUDENT_CLASS_LIST", p_STUDENT_CLASS_LISTBindingSource));
                    ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Class List Report.rdlc";
                    break;
                case ReportFormats.Portrait:
                    ReportView.LocalReport.DataSources.Add(new ReportDataSource("ClassListReport_P_STUDENT_CLASS_LIST_PORTRAIT", p_STUDENT_CLASS_LIST_PORTRAITBindingSource));
                    ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Class List Report Portrait.rdlc";
                    break;
            }
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.Percent;
            ReportView.ZoomPercent = 100;

            // The new viewer goes back into Panel2 before rendering, so it takes the docked place
            // of the one just removed.
            TopSplit.Panel2.Controls.Add(ReportView);
            // Hook up the caller's action before any run can start, so the rendering that follows
            // RefreshReport always reaches it.
            ReportView.RenderingComplete += finishedAction;

            // The large centred animation is shown in the report area, and the smaller label is
            // shown on the setup panel.
            ShowProcessingAnimation(UseReportArea);

            // A new worker is made per run, so handlers from earlier runs never stack. The
            // completed handler is chosen by whether the report area is in use, which decides what
            // gets re-enabled on failure.
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            // The arguments built below copy every control value on the UI thread. Date is snapped
            // to Monday, DBNull combos become null, and Sort takes the first checked sort radio.
            // For example, with "Class Then End Date" checked, Sort is ClassThenEndDate (3), and
            // with none of the first three checked it falls to LastName (4).
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;

            // Example for HiddenSessions: if sessions 1 to 4 of 8 are checked, 5 to 8 are hidden.
            // If none are checked, the list is empty and every session is shown, the same as
            // "(All)".
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                Date = Util.GetMondayForWeek(FromDate.Value.Date),
                CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue,
                StartersOnly = radioStarters.Checked,
                Sort = radioSortStudent.Checked ? SortOrder.StudentNo
                    : radioSortClassStudent.Checked ? SortOrder.ClassThenStudentNo
                    : radioSortClassEnd.Checked ? SortOrder.ClassThenEndDate
                    : SortOrder.LastName,
                ReportFormat = reportFormat,
                HiddenSessions = selectedSessions.Any(x => x.Selected) ? selectedSessions.Where(x => !x.Selected).Select(x => x.Item.Key).ToList() : new List<int>(0)
            });
        }

        /// <summary>
        /// RefreshReport renders the report and raises RenderingComplete, which re-enables the
        /// actions. On a failure, ReportRunFailed is handed the same re-enable step.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window can be closed while the worker is still running. In that case the viewer
            // and the controls are gone, so only the global status is reset.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // The animation is hidden before rendering starts, so the report replaces it rather
            // than drawing behind it.
            HideProcessingAnimation(true);

            // This starts the render that ends in RenderingComplete, which calls the
            // finishedAction hooked up in RunReport.
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // On a worker error, the report is still refreshed. ReportRunFailed is then given the
            // step that unlocks the Export actions.
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same as the view handler, but used by Print, PDF and Excel from the setup panel. It
        /// re-enables the setup buttons.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // The setup panel's own label is hidden, matching ShowProcessingAnimation(false).
            HideProcessingAnimation(false);

            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                // The setup buttons are unlocked only through this path when the worker fails.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }
        /// <summary>
        /// Runs on the worker thread. It reads only the args snapshot and the data tables, plus the
        /// global session names.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the boxed struct built by RunReport.
            ProcedureArguments args = (ProcedureArguments)e.Argument;

            // Each branch fills the table that RunReport bound to the viewer for the same layout.
            // This is why ReportFormat travels in the snapshot rather than being read here.
            switch (args.ReportFormat)
            {
                case ReportFormats.Landscape:
                    // The procedure takes 2 for starters only and 1 for current students. The
                    // portrait adapter takes the same values as a short.
                    p_STUDENT_CLASS_LISTTableAdapter.Fill(ClassListReport.P_STUDENT_CLASS_LIST, args.Date, args.StartersOnly ? 2 : 1, args.LOCATION_NO, args.CRT_NO);
                    // The filled table is recorded briefly. DoSort replaces it with a sorted copy
                    // right after.
                    dataTable = ClassListReport.P_STUDENT_CLASS_LIST;
                    break;
                case ReportFormats.Portrait:
                    // The status argument is cast to short because this adapter's Fill takes a
                    // short where the landscape adapter takes an int.
                    p_STUDENT_CLASS_LIST_PORTRAITTableAdapter.Fill(ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT, args.Date, args.StartersOnly ? (short)2 : (short)1, args.LOCATION_NO, args.CRT_NO);
                    dataTable = ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT;
                    break;
            }
            // Replaces dataTable with a sorted copy. The Excel export reads dataTable, so it gets
            // rows in the chosen order. The viewer binds to the filled table.
            DoSort(args.ReportFormat, args.Sort);

            // The date is formatted in the current culture, so the report must parse it the same
            // way. EightSessions is sent as "True" or "False".
            ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("WeekStartMonday", args.Date.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new ReportParameter("Session1Name", Globals.Configuration.ClassSessions.Class1),
                new ReportParameter("Session2Name", Globals.Configuration.ClassSessions.Class2),
                new ReportParameter("Session3Name", Globals.Configuration.ClassSessions.Class3),
                new ReportParameter("Session4Name", Globals.Configuration.ClassSessions.Class4),
                new ReportParameter("Session5Name", Globals.Configuration.ClassSessions.Class5),
                new ReportParameter("Session6Name", Globals.Configuration.ClassSessions.Class6),
                new ReportParameter("Session7Name", Globals.Configuration.ClassSessions.Class7),
                new ReportParameter("Session8Name", Globals.Configuration.ClassSessions.Class8),
                new ReportParameter("EightSessions", Globals.Configuration.ClassSessions.EightSessions.ToString()),
                new ReportParameter("Sort", ((int)args.Sort).ToString(System.Globalization.CultureInfo.CurrentCulture))
            });
            // Only the landscape report defines the HideSession parameters, so they are set for
            // that layout alone.
            if (args.ReportFormat == ReportFormats.Landscape)
                ReportView.LocalReport.SetParameters(new[]
                {
                    new ReportParameter("HideSession1", args.HiddenSessions.Contains(1).ToString()),
                    new ReportParameter("HideSession2", args.HiddenSessions.Contains(2).ToString()),
                    new ReportParameter("HideSession3", args.HiddenSessions.Contains(3).ToString()),
                    new ReportParameter("HideSession4", args.HiddenSessions.Contains(4).ToString()),
                    new ReportParameter("HideSession5", args.HiddenSessions.Contains(5).ToString()),
                    new ReportParameter("HideSession6", args.HiddenSessions.Contains(6).ToString()),
                    new ReportParameter("HideSession7", args.HiddenSessions.Contains(7).ToString()),
                    new ReportParameter("HideSession8", args.HiddenSessions.Contains(8).ToString())
                });
        }

        /// <summary>
        /// Builds a new table of the same schema and copies the rows into it in the requested
        /// order. OverwriteChanges makes the copied rows unchanged originals.
        /// </summary>
        private void DoSort(ReportFormats reportFormat, SortOrder sortOrder)
        {
            // The bound tables themselves keep procedure order, so only dataTable, and with it the
            // Excel export, follows the sort. The report gets the Sort parameter so it can order
            // its own rows.
            switch (reportFormat)
            {
                case ReportFormats.Landscape:

                    // A fresh typed table is used so no rows from an earlier sort remain.
                    dataTable = new ClassListReport.P_STUDENT_CLASS_LISTDataTable();

                    switch (sortOrder)
                    {
                        // OrderBy is a stable sort, so rows with equal keys keep the order the
                        // procedure returned.
                        case SortOrder.StudentNo: ClassListReport.P_STUDENT_CLASS_LIST.OrderBy(x => x.STUD_NO_TEXT).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                        // Landscape rows sort on CLASS1, the first session's class, which matches
                        // the captions that carry the first session's name.
                        case SortOrder.ClassThenStudentNo: ClassListReport.P_STUDENT_CLASS_LIST.OrderBy(x => x.CLASS1).ThenBy(x => x.STUD_NO_TEXT).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                        // Rows are grouped by the first session's class, and within a class the
                        // earliest END_DATE comes first.
                        case SortOrder.ClassThenEndDate: ClassListReport.P_STUDENT_CLASS_LIST.OrderBy(x => x.CLASS1).ThenBy(x => x.END_DATE).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                        // Rows are ordered by last name, and FNAME breaks ties, so two students
                        // with the same last name come out in first-name order.
                        case SortOrder.LastName: ClassListReport.P_STUDENT_CLASS_LIST.OrderBy(x => x.LNAME).ThenBy(x => x.FNAME).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                    }

                    break;

                case ReportFormats.Portrait:

                    // Portrait rows are copied into a fresh portrait table, mirroring the
                    // landscape branch.
                    dataTable = new ClassListReport.P_STUDENT_CLASS_LIST_PORTRAITDataTable();

                    switch (sortOrder)
                    {
                        case SortOrder.StudentNo: ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT.OrderBy(x => x.STUD_NO_TEXT).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                        // Portrait rows carry a single class per row in CLASSN, so that column is
                        // sorted instead.
                        case SortOrder.ClassThenStudentNo: ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT.OrderBy(x => x.CLASSN).ThenBy(x => x.STUD_NO_TEXT).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                        // Within each CLASSN value, rows run from the earliest END_DATE to the
                        // latest.
                        case SortOrder.ClassThenEndDate: ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT.OrderBy(x => x.CLASSN).ThenBy(x => x.END_DATE).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                        // Uses the same name order as the landscape branch.
                        case SortOrder.LastName: ClassListReport.P_STUDENT_CLASS_LIST_PORTRAIT.OrderBy(x => x.LNAME).ThenBy(x => x.FNAME).CopyToDataTable(dataTable, LoadOption.OverwriteChanges); break;
                    }

                    break;
            }
        }

        /// <summary>
        /// The flag selects which of the two labels to show, matching the area the run reports
        /// into.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }
        /// <summary>
        /// Centres each label using integer division. For example, a Panel2 800 wide and a label
        /// 300 wide give 400 - 150 = 250. A 549-wide setup panel gives 274 - 150 = 124 for the
        /// no-view label.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2); // Can't center these at creation due to the form having size 0.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2; // Can't center these at creation due to the form having size 0.
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Resizing moves Panel2's centre, so the animation is re-centred each time.
        /// </summary>
        private void ClassListReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            // The actions are disabled before the report area appears, so they are never clickable
            // before the first render.
            ActionsGroup.DisableAll();
            ShowReportArea();
            // Export actions stay disabled until rendering completes, so an export never reads a
            // half-built report.
            RunReport(true, (s, E) => { ActionsGroup.EnableAll(); });
        }

        /// <summary>
        /// Exports the sorted table on a worker thread. It is also called from the Excel button
        /// once the report is rendered, so dataTable is current.
        /// </summary>
        protected void ExcelExport()
        {
            // This runs on a worker so the window keeps responding during a long export. The
            // workbook is created, filled and shown entirely inside DoWork.
            BackgroundWorker excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
            {
                // The using block disposes the document once ShowDocument returns, including when
                // ExportData throws.
                using (ExcelDocument document = ExcelDocument.NewWorkbook(1))
                {
                    // Relays workbook progress to the worker, whose progress bar is
                    // excelProgress1.
                    document.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    // This exports dataTable as DoSort left it.
                    document.ExportData(dataTable);
                    document.ShowDocument();
                }
            };

            // This must be set before the worker starts. ReportProgress throws
            // InvalidOperationException on a worker that does not report progress.
            excelWorker.WorkerReportsProgress = true;

            // The progress bar follows this worker's progress events until the completed handler
            // clears it.
            excelProgress1.Worker = excelWorker;

            // Hides the progress panel and detaches the worker from the bar, so the next export
            // starts clean.
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                // Errors thrown in DoWork arrive here in e.Error on the UI thread and are shown
                // instead of being lost.
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            // The panel is shown before the worker starts, so progress events have a visible bar
            // to update.
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        protected void PDFExport()
        {
            // Exports whatever ReportView currently holds, which is the last rendered run.
            SaveFileDialog exportFile = new SaveFileDialog();

            exportFile.Filter = "Acrobat (PDF) File|*.pdf";
            exportFile.Title = "Save As";
            // Starts the dialog in the user's Documents folder.
            exportFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // With this set, choosing an existing file asks for confirmation before it is
            // replaced.
            exportFile.OverwritePrompt = true;

            exportFile.ShowDialog();

            // FileName stays empty when the dialog is cancelled, so nothing is written.
            if (exportFile.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, exportFile.FileName, true);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // The buttons are disabled before the run, so a second click cannot start a parallel
            // worker.
            DisableButtons();
            // The print dialog opens only after rendering, so it prints the data just loaded.
            RunReport(false, (s, E) => { ReportView.PrintDialog(); EnableButtons(); });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            // ExcelExport only starts its own worker and returns, so the buttons come back while
            // the export continues behind the progress panel.
            RunReport(false, (s, E) => { ExcelExport(); EnableButtons(); });
        }

        /// <summary>
        /// These two methods cover the four setup-panel buttons. The Export actions are handled
        /// separately through ActionsGroup.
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

        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            // PDFExport's dialog is modal, so the buttons return only after the file is saved or
            // the dialog is cancelled.
            RunReport(false, (s, E) => { PDFExport(); EnableButtons(); });
        }

        private void ClassListReportWindow_Shown(object sender, EventArgs e)
        {
            // By the time Shown fires, the form and its panels have their real sizes, so centring
            // works here.
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Filtering the faculty list can change comboFaculty's items, so its selection is captured
        /// first and restored afterwards.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 occurs while the combo is rebinding and has no value to filter on.
            if (comboLocation.SelectedIndex == -1) return;

            // The boxed value is kept rather than the index, because the index of the same faculty
            // moves when the list is filtered.
            var v = comboFaculty.SelectedValue;
            // Example: location 3 gives "LOCATION_NO = 3 OR LOCATION_NO IS NULL", so faculties
            // with no location stay listed. "(All)" clears the filter.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            // Restores the faculty chosen before the filter. If it is no longer listed, fall back
            // to no faculty filter.
            comboFaculty.SelectedValue = v;
            // A faculty outside the new location leaves no selection. DBNull then selects the
            // no-faculty state that RunReport reads as null.
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// The handler is detached here on explicit disposal, as well as in the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Globals.Configuration.ClassSessions.PropertyChanged -= ClassSessions_PropertyChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The ReportView built here, with its data source and embedded report, is
        /// disposed and replaced on the first RunReport. Panel2 starts collapsed, and the form
        /// starts with a fixed border until ShowReportArea.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClassListReportWindow));
            SelnoVel.Stars.CheckBoxProperties checkBoxProperties1 = new SelnoVel.Stars.CheckBoxProperties();
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioFormatPortrait = new System.Windows.Forms.RadioButton();
            this.radioFormatLandscape = new System.Windows.Forms.RadioButton();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioSortLastName = new System.Windows.Forms.RadioButton();
            this.radioSortClassEnd = new System.Windows.Forms.RadioButton();
            this.radioSortClassStudent = new System.Windows.Forms.RadioButton();
            this.radioSortStudent = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioStarters = new System.Windows.Forms.RadioButton();
            this.radioAllStudents = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.ClassListReport = new SelnoVel.Stars.DataSets.ClassListReport();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.ClassListReportTableAdapters.CRSE_TYPETableAdapter();
            this.comboSessionsToShow = new SelnoVel.Stars.CheckedComboBox();
            this.labelSessionsToShow = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassListReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            // 
            // TopSplit.Panel1
            // 
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            // 
            // TopSplit.Panel2
            // 
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(549, 517);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(549, 550);
            this.MainSplit.SplitterDistance = 517;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(449, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            this.CloseButton.TabIndex = 1;
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(449, 32);
            this.StatusBar.TabIndex = 0;
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Margin = new System.Windows.Forms.Padding(4);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(1141, 613);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            this.processingAnimation.BackColor = System.Drawing.Color.White;
            this.processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimation.ForeColor = System.Drawing.Color.Black;
            this.processingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.processingAnimation.Location = new System.Drawing.Point(385, 226);
            this.processingAnimation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(300, 80);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.groupBox2);
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.groupBox1);
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.label2);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.FromDate);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(549, 517);
            this.SetupPanel.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioFormatPortrait);
            this.groupBox2.Controls.Add(this.radioFormatLandscape);
            this.groupBox2.Location = new System.Drawing.Point(19, 155);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(512, 84);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Report Format";
            // 
            // radioFormatPortrait
            // 
            this.radioFormatPortrait.AutoSize = true;
            this.radioFormatPortrait.Location = new System.Drawing.Point(104, 52);
            this.radioFormatPortrait.Margin = new System.Windows.Forms.Padding(4);
            this.radioFormatPortrait.Name = "radioFormatPortrait";
            this.radioFormatPortrait.Size = new System.Drawing.Size(292, 21);
            this.radioFormatPortrait.TabIndex = 1;
            this.radioFormatPortrait.Text = "Portrait (Individual Lists by Class/Session)";
            this.radioFormatPortrait.UseVisualStyleBackColor = true;
            this.radioFormatPortrait.CheckedChanged += new System.EventHandler(this.radioFormat_CheckedChanged);
            // 
            // radioFormatLandscape
            // 
            this.radioFormatLandscape.AutoSize = true;
            this.radioFormatLandscape.Checked = true;
            this.radioFormatLandscape.Location = new System.Drawing.Point(104, 23);
            this.radioFormatLandscape.Margin = new System.Windows.Forms.Padding(4);
            this.radioFormatLandscape.Name = "radioFormatLandscape";
            this.radioFormatLandscape.Size = new System.Drawing.Size(312, 21);
            this.radioFormatLandscape.TabIndex = 0;
            this.radioFormatLandscape.TabStop = true;
            this.radioFormatLandscape.Text = "Landscape (All Sessions Across, by Student)";
            this.radioFormatLandscape.UseVisualStyleBackColor = true;
            this.radioFormatLandscape.CheckedChanged += new System.EventHandler(this.radioFormat_CheckedChanged);
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(162, 422);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(4);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(208, 42);
            this.progressPanel.TabIndex = 5;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new System.Drawing.Point(0, 30);
            this.excelProgress1.Margin = new System.Windows.Forms.Padding(4);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new System.Drawing.Size(208, 12);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(9, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(189, 31);
            this.label9.TabIndex = 3;
            this.label9.Text = "Exporting...";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioSortLastName);
            this.groupBox1.Controls.Add(this.radioSortClassEnd);
            this.groupBox1.Controls.Add(this.radioSortClassStudent);
            this.groupBox1.Controls.Add(this.radioSortStudent);
            this.groupBox1.Location = new System.Drawing.Point(224, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(307, 132);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sort Order";
            // 
            // radioSortLastName
            // 
            this.radioSortLastName.AutoSize = true;
            this.radioSortLastName.Location = new System.Drawing.Point(21, 103);
            this.radioSortLastName.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortLastName.Name = "radioSortLastName";
            this.radioSortLastName.Size = new System.Drawing.Size(97, 21);
            this.radioSortLastName.TabIndex = 3;
            this.radioSortLastName.Text = "Last Name";
            this.radioSortLastName.UseVisualStyleBackColor = true;
            // 
            // radioSortClassEnd
            // 
            this.radioSortClassEnd.AutoSize = true;
            this.radioSortClassEnd.Location = new System.Drawing.Point(21, 76);
            this.radioSortClassEnd.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortClassEnd.Name = "radioSortClassEnd";
            this.radioSortClassEnd.Size = new System.Drawing.Size(163, 21);
            this.radioSortClassEnd.TabIndex = 2;
            this.radioSortClassEnd.Text = "Class Then End Date";
            this.radioSortClassEnd.UseVisualStyleBackColor = true;
            // 
            // radioSortClassStudent
            // 
            this.radioSortClassStudent.AutoSize = true;
            this.radioSortClassStudent.Location = new System.Drawing.Point(21, 49);
            this.radioSortClassStudent.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortClassStudent.Name = "radioSortClassStudent";
            this.radioSortClassStudent.Size = new System.Drawing.Size(175, 21);
            this.radioSortClassStudent.TabIndex = 1;
            this.radioSortClassStudent.Text = "Class Then Student No";
            this.radioSortClassStudent.UseVisualStyleBackColor = true;
            // 
            // radioSortStudent
            // 
            this.radioSortStudent.AutoSize = true;
            this.radioSortStudent.Checked = true;
            this.radioSortStudent.Location = new System.Drawing.Point(21, 22);
            this.radioSortStudent.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortStudent.Name = "radioSortStudent";
            this.radioSortStudent.Size = new System.Drawing.Size(100, 21);
            this.radioSortStudent.TabIndex = 0;
            this.radioSortStudent.TabStop = true;
            this.radioSortStudent.Text = "Student No";
            this.radioSortStudent.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioStarters);
            this.groupBox4.Controls.Add(this.radioAllStudents);
            this.groupBox4.Location = new System.Drawing.Point(19, 62);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(197, 85);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Student Filter";
            // 
            // radioStarters
            // 
            this.radioStarters.AutoSize = true;
            this.radioStarters.Location = new System.Drawing.Point(29, 52);
            this.radioStarters.Margin = new System.Windows.Forms.Padding(4);
            this.radioStarters.Name = "radioStarters";
            this.radioStarters.Size = new System.Drawing.Size(112, 21);
            this.radioStarters.TabIndex = 1;
            this.radioStarters.Text = "Starters Only";
            this.radioStarters.UseVisualStyleBackColor = true;
            // 
            // radioAllStudents
            // 
            this.radioAllStudents.AutoSize = true;
            this.radioAllStudents.Checked = true;
            this.radioAllStudents.Location = new System.Drawing.Point(29, 23);
            this.radioAllStudents.Margin = new System.Windows.Forms.Padding(4);
            this.radioAllStudents.Name = "radioAllStudents";
            this.radioAllStudents.Size = new System.Drawing.Size(136, 21);
            this.radioAllStudents.TabIndex = 0;
            this.radioAllStudents.TabStop = true;
            this.radioAllStudents.Text = "Current Students";
            this.radioAllStudents.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 26);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Week Of";
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(162, 422);
            this.processingAnimationNoView.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(228, 46);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(170, 471);
            this.PDFButton.Margin = new System.Windows.Forms.Padding(4);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(100, 37);
            this.PDFButton.TabIndex = 6;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(278, 471);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 37);
            this.PrintButton.TabIndex = 7;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(87, 21);
            this.FromDate.Margin = new System.Windows.Forms.Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(128, 22);
            this.FromDate.TabIndex = 0;
            // 
            // ExcelButton
            // 
            this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(62, 471);
            this.ExcelButton.Margin = new System.Windows.Forms.Padding(4);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(100, 37);
            this.ExcelButton.TabIndex = 5;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(386, 471);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 37);
            this.PreviewButton.TabIndex = 8;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboSessionsToShow);
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.labelSessionsToShow);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Location = new System.Drawing.Point(19, 246);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(512, 134);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(37, 27);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 60);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(104, 57);
            this.comboFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(369, 24);
            this.comboFaculty.TabIndex = 1;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.ClassListReport;
            // 
            // ClassListReport
            // 
            this.ClassListReport.DataSetName = "ClassListReport";
            this.ClassListReport.EnforceConstraints = false;
            this.ClassListReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DisplayMember = "CRT_NAME";
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(104, 23);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(369, 24);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.ValueMember = "CRT_NO";
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // comboSessionsToShow
            // 
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboSessionsToShow.CheckBoxProperties = checkBoxProperties1;
            this.comboSessionsToShow.DisplayMemberSingleItem = "";
            this.comboSessionsToShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSessionsToShow.Enabled = true;
            this.comboSessionsToShow.FormattingEnabled = true;
            this.comboSessionsToShow.Location = new System.Drawing.Point(104, 92);
            this.comboSessionsToShow.Name = "comboSessionsToShow";
            this.comboSessionsToShow.Size = new System.Drawing.Size(369, 24);
            this.comboSessionsToShow.TabIndex = 2;
            // 
            // labelSessionsToShow
            // 
            this.labelSessionsToShow.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelSessionsToShow.AutoSize = true;
            this.labelSessionsToShow.Location = new System.Drawing.Point(32, 95);
            this.labelSessionsToShow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSessionsToShow.Name = "labelSessionsToShow";
            this.labelSessionsToShow.Size = new System.Drawing.Size(65, 17);
            this.labelSessionsToShow.TabIndex = 1;
            this.labelSessionsToShow.Text = "Sessions";
            // 
            // ClassListReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(549, 550);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ClassListReportWindow";
            this.Text = "Class List";
            this.Shown += new System.EventHandler(this.ClassListReportWindow_Shown);
            this.Resize += new System.EventHandler(this.ClassListReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.SetupPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClassListReport)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
