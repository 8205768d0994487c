/*
 * Collects a date range, optional location and faculty filters, a sort order and a grouping, then
 * fills the module class list table on a background worker and shows or exports it as a local RDLC
 * report. The View, Print, PDF and Excel buttons all go through RunReport, which rebuilds the
 * viewer, attaches the caller's RenderingComplete callback and starts a worker. The worker fills
 * the shared dataset table, builds the sorted copy kept in dataTable and sets the report
 * parameters. Its completion handler then refreshes the viewer, and the callback prints, exports
 * or re-enables the actions. View also switches the window from the fixed setup panel to a
 * resizable viewer with Excel and PDF actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets.ModuleListReportTableAdapters;
using SelnoVel.Stars.Properties;
using static SelnoVel.Stars.DataSets.ModuleListReport;
using static SelnoVel.Stars.ReportWindowSupport;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The split containers and ActionItemsLayout that this form rearranges belong to
    /// ActionsWindow; this class only switches which panel is shown.
    /// </summary>
    internal class ModuleClassListReportWindow : ActionsWindow
    {
        /// <summary>
        /// Holds the Excel and PDF actions shown beside the viewer. ViewButton_Click disables it,
        /// and it is enabled again when rendering completes or when a run fails.
        /// </summary>
        private ActionItemsGroup ActionsGroup;


        /// <summary>
        /// Used in the constructor only: TryLoad wraps the faculty fill, and ShowWarningIfNeeded is
        /// called straight after it.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Every new viewer built in RunReport uses this source, so each run shows the rows the
        /// worker last filled into the dataset table.
        /// </summary>
        private BindingSource p_LIST_MODULE_CLS_STUD_BY_DATESBindingSource;

        /// <summary>
        /// Sorted copy of the report rows written by DoSort and read only by ExcelExport. It stays
        /// null until the first worker run reaches DoSort.
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// The adapter is created once and reused by every run. Its Fill replaces the rows in the
        /// shared table that the binding source reads.
        /// </summary>
        private P_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter p_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter
            = new P_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter().NoTimeout();

        /// <summary>
        /// InitializeComponent must run first because every later step reads designer controls and
        /// the designer-created dataset.
        /// </summary>
        public ModuleClassListReportWindow()
        {
            InitializeComponent();
            this.NoTimeoutAll();

            // The helper is given this window.
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            // A timeout of 0 lets the report query run without a time limit.
            p_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter.SetSelectCommandTimeoutForTableAdapter(0);

            // With an empty data member the source binds straight to the report table rather than
            // to a relation inside it.
            p_LIST_MODULE_CLS_STUD_BY_DATESBindingSource = new UIThreadSafeBindingSource(
                moduleListReport.P_LIST_MODULE_CLS_STUD_BY_DATES, "");

            // By default the range starts on the Monday of the current week.
            FromDate.Value = Util.GetMondayForWeek(DateTime.Today);

            // Hidden while the setup panel is shown; ShowReportArea reveals it, so the export
            // actions appear only next to the viewer.
            ActionItemsLayout.Visible = false;

            // The faculty rows are filled before comboFaculty.SelectedValue is set below, so the
            // combo has its list when the selection is made.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(moduleListReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            // Binds the location list with an "(All)" entry. Its SelectedIndexChanged handler
            // filters the faculty list by location.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            // DBNull selects the "(All)" faculty so that no faculty filter applies until the user
            // picks one.
            comboFaculty.SelectedValue = DBNull.Value;

            // The location controls are shown only when the configuration has more than one
            // location.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // comboLocation is registered with the protector created for this window.
            StarsConfiguration.ReloadProtector protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(comboLocation);
        }

        /// <summary>
        /// This switches from the setup panel to a resizable window with the viewer panel expanded.
        /// </summary>
        public void ShowReportArea()
        {
            // A View click runs this every time, so the size is reset to 930 by 460 on each View
            // even if the user has resized the window.
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        private void InitializeActionItems()
        {
            // The click handler below matches these buttons by the ItemName strings "Excel" and
            // "PDF".
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Any item name other than "Excel" or "PDF" falls through the switch and does nothing.
        /// </summary>
        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PDFExport();
                    break;
            }
        }

        /// <summary>
        /// UseReportArea chooses which processing label is shown and which completion handler runs.
        /// finishedAction runs only after the viewer finishes rendering this run's data.
        /// </summary>
        private void RunReport(
            bool UseReportArea,
            RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // The viewer is rebuilt on every run, so the RenderingComplete handler passed in is
            // attached only to this instance. Handlers from earlier runs belong to the disposed
            // viewer and will not fire again.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer
            {
                BorderStyle = BorderStyle.None,
                Dock = DockStyle.Fill,
                DocumentMapCollapsed = true,
            };
            // The data source name must match the dataset name inside the RDLC, or the report
            // finds no data to bind.
            ReportView.LocalReport.DataSources.Add(new ReportDataSource(
                "ModuleListReport_P_LIST_MODULE_CLS_STUD_BY_DATES", p_LIST_MODULE_CLS_STUD_BY_DATESBindingSource));
            // The report definition is loaded from the assembly's embedded resources by this
            // resource name.
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Module Class List Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.PageWidth;
            ReportView.ZoomPercent = 100;
            // The viewer is added back to Panel2 before rendering so it takes up the report area.
            TopSplit.Panel2.Controls.Add(ReportView);
            ReportView.RenderingComplete += finishedAction;

            // The label stays visible until the completion handler hides the same one.
            ShowProcessingAnimation(UseReportArea);

            // Each run uses its own worker, so the handlers attached below belong to this run
            // only.
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;

            // Control values are read here on the UI thread because the worker must not touch
            // controls. A DBNull selection ("(All)") becomes null for the stored procedure.
            reportWorker.RunWorkerAsync(
                new ProcedureArguments
                {
                    DateFrom = FromDate.Value.Date,
                    DateTo = ToDate.Value.Date,
                    CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue,
                    LocationNo = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue,
                    Sort = radioSortStudentNo.Checked ? SortOrder.StudentNo : SortOrder.LastName,
                    GroupBy = radioGroupRoom.Checked ? GroupBy.Room : GroupBy.Teacher,
                });
        }

        /// <summary>
        /// Completion handler for View runs. If the window was closed while the worker ran, only
        /// the status text is reset.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            // Renders from the binding source. If rendering completes, the callback from
            // ViewButton_Click re-enables the export actions.
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // RefreshReport runs even when the fill failed. The failure path re-enables the export
            // actions itself because RenderingComplete may not bring them back.
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Completion handler for Print, PDF and Excel button runs from the setup panel. It matches
        /// the View handler except for which label it hides and how controls are re-enabled on
        /// error.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // On success the buttons come back through the RenderingComplete callback; this path
            // handles only the error case.
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Snapshot of the filter controls taken on the UI thread and handed to the worker as
        /// e.Argument. A null CRT_NO or LocationNo stands for the "(All)" choice.
        /// </summary>
        private struct ProcedureArguments
        {
            public DateTime DateFrom;
            public DateTime DateTo;
            public int? CRT_NO;
            public int? LocationNo;
            public SortOrder Sort;
            public GroupBy GroupBy;
        }

        /// <summary>
        /// The numeric values are sent to the report as parameters, so renumbering them changes
        /// what the report receives.
        /// </summary>
        private enum SortOrder
        {
            StudentNo = 1,
            LastName = 2,
        }

        /// <summary>
        /// As with SortOrder, these numbers are passed to the report and must not be renumbered.
        /// </summary>
        private enum GroupBy
        {
            Room = 1,
            Teacher = 2,
        }

        /// <summary>
        /// Runs on the worker thread and gets every input from the argument snapshot rather than
        /// from controls. Any exception it throws reaches the completion handler as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The unboxing cast requires RunWorkerAsync to be passed a ProcedureArguments value.
            ProcedureArguments Args = (ProcedureArguments)e.Argument;

            // The procedure takes location before faculty, which is not the order the fields are
            // declared in ProcedureArguments.
            p_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter.Fill(
                moduleListReport.P_LIST_MODULE_CLS_STUD_BY_DATES,
                Args.DateFrom, Args.DateTo, Args.LocationNo, Args.CRT_NO);

            // This sorted copy is what the Excel export writes. The viewer stays bound to the
            // unsorted dataset table and gets the chosen order through the Sort parameter.
            DoSort(Args.Sort);

            // Parameters are set on the viewer created in RunReport, which is why RunReport must
            // replace ReportView before starting the worker.
            ReportView.LocalReport.SetParameters(new ReportParameter[]
            {
                new ReportParameter("FromDate", Args.DateFrom.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", Args.DateTo.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("Sort", ((int)Args.Sort).ToString()),
                new ReportParameter("GroupBy", ((int)Args.GroupBy).ToString()),
            });
        }

        /// <summary>
        /// Orders the rows just filled by the worker and copies them into dataTable. Only LastName
        /// and StudentNo have cases, so any other value leaves dataTable as a new, empty table.
        /// </summary>
        private void DoSort(SortOrder sortOrder)
        {
            // A new table is created each run so rows from a previous run do not build up in the
            // export.
            dataTable = new P_LIST_MODULE_CLS_STUD_BY_DATESDataTable();

            switch (sortOrder)
            {
                case SortOrder.LastName:
                    // Ties on surname fall back to first name.
                    moduleListReport.P_LIST_MODULE_CLS_STUD_BY_DATES.OrderBy(x => x.LNAME).ThenBy(x => x.FNAME)
                        .CopyToDataTable(dataTable, LoadOption.OverwriteChanges);
                    break;
                case SortOrder.StudentNo:
                    // This is a text sort, so "10" comes before "9".
                    moduleListReport.P_LIST_MODULE_CLS_STUD_BY_DATES.OrderBy(x => x.STUD_NO_TEXT)
                        .CopyToDataTable(dataTable, LoadOption.OverwriteChanges);
                    break;
            }
        }

        /// <summary>
        /// The label shown must be the one HideProcessingAnimation later hides with the same flag.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Places the viewer label in the middle of Panel2. For example, with Panel2 at 800 by 400
        /// and the 300 by 80 label, Left is 400 - 150 = 250 and Top is 200 - 40 = 160.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(
                TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);

            // The no-view animation sits inside the setup panel, so only its horizontal position
            // is centered.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        /// <summary>
        /// Mirrors ShowProcessingAnimation and is called from the matching completion handler.
        /// </summary>
        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Resizing moves the centers, so both labels are placed again.
        /// </summary>
        private void ModuleClassListReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Starts a run that shows its result in the viewer instead of printing or exporting it.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            // The export actions stay disabled until the report has rendered, because Excel and
            // PDF read the data from this run.
            ActionsGroup.DisableAll();

            ShowReportArea();

            // The callback runs when RenderingComplete fires for the viewer that RunReport builds.
            RunReport(true,
                (s, E) =>
                {
                    ActionsGroup.EnableAll();
                }
            );
        }

        /// <summary>
        /// Writes the sorted dataTable to a new workbook on a background worker while progressPanel
        /// shows progress. Errors come back to the completion handler and are shown in a message
        /// box.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                var doc = ExcelDocument.NewWorkbook(1);
                // Progress is forwarded through the worker because excelProgress1 listens to the
                // worker, not to the document.
                doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                doc.ExportData(dataTable);
                // The document is shown from the worker thread once every row has been written.
                doc.ShowDocument();
            };

            excelWorker.WorkerReportsProgress = true;
            // The progress bar is detached again when the worker completes, so each export
            // attaches a new worker.
            excelProgress1.Worker = excelWorker;
            // Completion handlers run on the UI thread here, so hiding the panel and showing the
            // message box from this handler works.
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
        /// Exports whatever the current viewer last rendered, so it depends on a run having
        /// completed first.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Acrobat (PDF) File|*.pdf";
            dlg.Title = "Save As";
            // The dialog opens in the user's Documents folder, and overwriting an existing file
            // asks for confirmation first.
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.OverwritePrompt = true;
            dlg.ShowDialog();
            // FileName stays empty when the dialog is cancelled, and then nothing is exported.
            if (dlg.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, dlg.FileName, true);
        }

        /// <summary>
        /// Runs the report without showing the viewer, then opens the print dialog for the rendered
        /// result.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false,
                (s, E) =>
                {
                    // Printing waits for RenderingComplete so the viewer holds the data from this
                    // run.
                    ReportView.PrintDialog();
                    EnableButtons();
                }
            );
        }

        /// <summary>
        /// Runs the report without showing the viewer so that dataTable holds this run's rows
        /// before the export starts.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false,
                (s, E) =>
                {
                    // The export runs after rendering completes, by which point the worker has
                    // already filled dataTable.
                    ExcelExport();
                    EnableButtons();
                }
            );
        }

        /// <summary>
        /// These four setup-panel buttons stay disabled from the click until the callback or the
        /// error path enables them again, so only one setup run can be in progress.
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
        /// Runs the report without showing the viewer and then asks where to save the PDF.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false,
                (s, E) =>
                {
                    PDFExport();
                    EnableButtons();
                }
            );
        }

        /// <summary>
        /// Centers both processing labels for the first time, once the form has its shown size.
        /// </summary>
        private void ModuleClassListReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Filters the faculty list to match the chosen location. For example, location 3 sets the
        /// filter "LOCATION_NO = 3 OR LOCATION_NO IS NULL", while "(All)" clears it.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 occurs while the list is being rebound and has no value to filter on.
            if (comboLocation.SelectedIndex == -1)
                return;

            // Changing the filter can rebind the faculty list and lose the choice. The previous
            // value is restored, and if it is filtered out the selection falls back to "(All)".
            object selected = comboFaculty.SelectedValue;
            // Faculties with no location stay visible under every location. An empty filter shows
            // all of them.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value
                ? ""
                : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL";
            // A selected faculty that is still in the filtered list stays selected. One that was
            // removed leaves SelectedIndex at -1, which the next line catches.
            comboFaculty.SelectedValue = selected;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Only the date parts are compared, so the time of day on either picker does not matter.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            // This keeps From on or before To. Setting FromDate fires its own handler, which finds
            // the range valid and stops, so the two handlers do not loop.
            if (FromDate.Value.Date > ToDate.Value.Date)
                FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            // This is the mirror of ToDate_ValueChanged, so the range is never inverted whichever
            // end is edited.
            if (ToDate.Value.Date < FromDate.Value.Date)
                ToDate.Value = FromDate.Value;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components, such as cRSETYPEBindingSource, that are released when
        /// the form is disposed.
        /// </summary>
        private IContainer components = null;

        private ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private Button PreviewButton;
        private GroupBox groupBox3;
        private ComboBox comboFaculty;
        private Button PrintButton;
        private Button ExcelButton;
        private Label processingAnimationNoView;
        private Button PDFButton;
        private Label label3;
        private Label labelLocation;
        private ComboBox comboLocation;
        /// <summary>
        /// Holds both the CRSE_TYPE faculty table and the report table that the worker fills. The
        /// designer turns off constraint checking on this dataset.
        /// </summary>
        private SelnoVel.Stars.DataSets.ModuleListReport moduleListReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private GroupBox groupBox4;
        private RadioButton radioGroupTeacher;
        private RadioButton radioGroupRoom;
        private GroupBox groupBox2;
        private AdvancedDateTimePicker ToDate;
        private Label label1;
        private AdvancedDateTimePicker FromDate;
        private Label label2;
        private GroupBox groupBox1;
        private RadioButton radioSortLastName;
        private RadioButton radioSortStudentNo;

        /// <summary>
        /// Releases the designer container, then lets the base form finish disposal.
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
        /// Builds the starting layout: Panel2 is collapsed and the border is fixed, so only the
        /// setup panel shows until ShowReportArea. RunReport replaces this viewer before every run,
        /// so the report settings set on it here are not the ones that render.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleClassListReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioGroupTeacher = new System.Windows.Forms.RadioButton();
            this.radioGroupRoom = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ToDate = new AdvancedDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.FromDate = new AdvancedDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioSortLastName = new System.Windows.Forms.RadioButton();
            this.radioSortStudentNo = new System.Windows.Forms.RadioButton();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.moduleListReport = new SelnoVel.Stars.DataSets.ModuleListReport();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.ModuleListReportTableAdapters.CRSE_TYPETableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleListReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(549, 403);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(549, 436);
            this.MainSplit.SplitterDistance = 403;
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
            this.ReportView.Size = new System.Drawing.Size(856, 498);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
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
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.groupBox2);
            this.SetupPanel.Controls.Add(this.groupBox1);
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(549, 403);
            this.SetupPanel.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioGroupTeacher);
            this.groupBox4.Controls.Add(this.radioGroupRoom);
            this.groupBox4.Location = new System.Drawing.Point(279, 86);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(252, 101);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Group By";
            // 
            // radioGroupTeacher
            // 
            this.radioGroupTeacher.AutoSize = true;
            this.radioGroupTeacher.Location = new System.Drawing.Point(73, 57);
            this.radioGroupTeacher.Margin = new System.Windows.Forms.Padding(4);
            this.radioGroupTeacher.Name = "radioGroupTeacher";
            this.radioGroupTeacher.Size = new System.Drawing.Size(82, 21);
            this.radioGroupTeacher.TabIndex = 0;
            this.radioGroupTeacher.Text = "Teacher";
            this.radioGroupTeacher.UseVisualStyleBackColor = true;
            // 
            // radioGroupRoom
            // 
            this.radioGroupRoom.AutoSize = true;
            this.radioGroupRoom.Checked = true;
            this.radioGroupRoom.Location = new System.Drawing.Point(73, 28);
            this.radioGroupRoom.Margin = new System.Windows.Forms.Padding(4);
            this.radioGroupRoom.Name = "radioGroupRoom";
            this.radioGroupRoom.Size = new System.Drawing.Size(66, 21);
            this.radioGroupRoom.TabIndex = 0;
            this.radioGroupRoom.TabStop = true;
            this.radioGroupRoom.Text = "Room";
            this.radioGroupRoom.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ToDate);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.FromDate);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(19, 12);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(512, 66);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Date Period";
            // 
            // ToDate
            // 
            this.ToDate.CustomFormat = "";
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(333, 26);
            this.ToDate.Margin = new System.Windows.Forms.Padding(4);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(128, 22);
            this.ToDate.TabIndex = 0;
            this.ToDate.ValueChanged += new System.EventHandler(this.ToDate_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(300, 29);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // FromDate
            // 
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(100, 26);
            this.FromDate.Margin = new System.Windows.Forms.Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(128, 22);
            this.FromDate.TabIndex = 0;
            this.FromDate.ValueChanged += new System.EventHandler(this.FromDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 29);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioSortLastName);
            this.groupBox1.Controls.Add(this.radioSortStudentNo);
            this.groupBox1.Location = new System.Drawing.Point(19, 86);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(252, 101);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sort Students By";
            // 
            // radioSortLastName
            // 
            this.radioSortLastName.AutoSize = true;
            this.radioSortLastName.Location = new System.Drawing.Point(64, 57);
            this.radioSortLastName.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortLastName.Name = "radioSortLastName";
            this.radioSortLastName.Size = new System.Drawing.Size(97, 21);
            this.radioSortLastName.TabIndex = 0;
            this.radioSortLastName.Text = "Last Name";
            this.radioSortLastName.UseVisualStyleBackColor = true;
            // 
            // radioSortStudentNo
            // 
            this.radioSortStudentNo.AutoSize = true;
            this.radioSortStudentNo.Checked = true;
            this.radioSortStudentNo.Location = new System.Drawing.Point(64, 28);
            this.radioSortStudentNo.Margin = new System.Windows.Forms.Padding(4);
            this.radioSortStudentNo.Name = "radioSortStudentNo";
            this.radioSortStudentNo.Size = new System.Drawing.Size(100, 21);
            this.radioSortStudentNo.TabIndex = 0;
            this.radioSortStudentNo.TabStop = true;
            this.radioSortStudentNo.Text = "Student No";
            this.radioSortStudentNo.UseVisualStyleBackColor = true;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(161, 305);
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
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(161, 305);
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
            this.PDFButton.Location = new System.Drawing.Point(170, 354);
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
            this.PrintButton.Location = new System.Drawing.Point(278, 354);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 37);
            this.PrintButton.TabIndex = 7;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(62, 354);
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
            this.PreviewButton.Location = new System.Drawing.Point(386, 354);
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
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Location = new System.Drawing.Point(19, 195);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(512, 98);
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
            this.cRSETYPEBindingSource.DataSource = this.moduleListReport;
            // 
            // moduleListReport
            // 
            this.moduleListReport.DataSetName = "ClassListReport";
            this.moduleListReport.EnforceConstraints = false;
            this.moduleListReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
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
            // ModuleClassListReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(549, 436);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "ModuleClassListReportWindow";
            this.Text = "Scheduled Lesson Class List";
            this.Shown += new System.EventHandler(this.ModuleClassListReportWindow_Shown);
            this.Resize += new System.EventHandler(this.ModuleClassListReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleListReport)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
