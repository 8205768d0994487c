/*
 * Runs the course module outcome report from a window of filters: date option and range, location,
 * faculty, course, agent and sort order. Preview, Print and the setup PDF button go through
 * RunReport, which rebuilds the viewer, fills the form's shared report table on a background
 * worker, then renders and runs a per-run finishing action. The setup Excel button goes through
 * RunLargeReport instead, which queries into its own dataset. The Export group's Excel and PDF
 * items act on whatever the last run loaded. Course and agent lists load in the background once
 * the window is shown, and their popups set _selectedCourse and _selectedAgent, which every run
 * reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.CourseModuleOutcomeReportDataSetTableAdapters;
using SelnoVel.Stars.DataSets.CourseSimpleTableAdapters;
using SelnoVel.Stars.DataSets.OfferSimpleTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// TopSplit, MainSplit, CloseButton and StatusBar are not declared in this class and come from
    /// ActionsWindow. The designer code below only sizes and fills them.
    /// </summary>
    internal class CourseModuleOutcomeReportWindow : ActionsWindow
    {
        #region Variables

        /// <summary>
        /// The Export group in the report area. ViewButton_Click disables it until the preview has
        /// rendered.
        /// </summary>
        private ActionItemsGroup _actionsGroup;
        /// <summary>
        /// Gathers load failures from TryLoad calls so that ShowWarningIfNeeded can report them
        /// together. It must exist before the first TryLoad.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        
        private AgentSearchPopup _agentPopup;
        private CourseSearchPopup _coursePopup;
        /// <summary>
        /// Null means no agent filter. It is set only by agentPopup_OKClicked and goes to the query
        /// as a nullable argument.
        /// </summary>
        private int? _selectedAgent;
        /// <summary>
        /// Null means no course filter. It is set by coursePopup_OKClicked and cleared when the
        /// faculty changes to one that does not own the course.
        /// </summary>
        private int? _selectedCourse;
        /// <summary>
        /// Filled on a worker thread by AsyncInitializeCourseFilter. After that it is read on the
        /// UI thread by the course popup and by the course lookups in the handlers.
        /// </summary>
        private readonly CourseSimple _courseSimple = new CourseSimple();
        /// <summary>
        /// Only its AGENT table is used. It is filled in the background, then read by the agent
        /// popup and agentPopup_OKClicked.
        /// </summary>
        private readonly OfferSimple _offerSimple = new OfferSimple();
        /// <summary>
        /// Wraps the form's report table. Each viewer that RunReport builds binds to this same
        /// instance, so it lives as long as the form.
        /// </summary>
        private readonly BindingSource courseModuleOutcomeReportBindingSource;

        /// <summary>
        /// Fills the shared table used by preview, print and PDF runs. RunLargeReport creates its
        /// own adapter and does not use this one.
        /// </summary>
        private readonly CourseModuleOutcomeReportTableAdapter
            courseModuleOutcomeReportTableAdapter = ExtendedTableAdapter.NoTimeout(new CourseModuleOutcomeReportTableAdapter());

        #endregion

        public CourseModuleOutcomeReportWindow()
        {
            // Must run first. The dataset, combo boxes and date pickers used in the following
            // steps are all created here.
            InitializeComponent();

            // Removes command timeouts from every table adapter on the form; the report query can
            // run long.
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // Created only after InitializeComponent, because the report table it wraps belongs to
            // the dataset built there.
            courseModuleOutcomeReportBindingSource = new UIThreadSafeBindingSource(courseModuleOutcomeReport.CourseModuleOutcomeReport,"");
            
        // Both pickers start on today, so From is not after To. The change handlers are attached
        // only afterwards, so these two assignments do not trigger them.
        FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            // Hidden while the setup panel is showing. ShowReportArea makes it visible.
            ActionItemsLayout.Visible = false;

            // Loads the faculty list. Failures are gathered by the helper and shown together in
            // one warning on the next line.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(courseModuleOutcomeReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // "(All)" is the blank choice; its value is DBNull, which RunReport and RunLargeReport
            // turn into a null location.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)",true);

            // The form starts with no faculty restriction.
            comboFaculty.SelectedValue = DBNull.Value;
            // Attached after the initial DBNull assignment, so that assignment does not run the
            // course check.
            comboFaculty.SelectedValueChanged += comboFaculty_SelectedValueChanged;

            // SelectedValue then holds the integer of a DateOption member. RunReport and
            // RunLargeReport cast it back with (int).
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(DateOption)));

            comboDateOption.SelectedValue = (int)DateOption.Current;

            // Location controls are shown only when the configuration is multi-location. Otherwise
            // the location stays at "(All)" and is sent as null.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControlRange(comboLocation);
            courseModuleOutcomeReportTableAdapter.SetSelectCommandTimeout(0);
        }

        /// <summary>
        /// The filter lists start loading only after the window has appeared, so the window is not
        /// held back by the queries.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AsyncInitializeCourseFilter();
            AsyncInitializeAgentFilter();
        }

        /// <summary>
        /// Loads the course list off the UI thread. The popup is then built on the UI thread in the
        /// completed handler, which BackgroundWorker raises on the thread that started it.
        /// </summary>
        private void AsyncInitializeCourseFilter()
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (o, e) =>
            {
                //Do this in background so the progress bar will show
                using (var ca = ExtendedTableAdapter.NoTimeout(new COURSETableAdapter()))
                {
                    // Fills _courseSimple before the completed handler builds the popup from it.
                    // An exception here reaches the completed handler as e.Error, which that
                    // handler does not check.
                    ca.Fill(_courseSimple.COURSE);
                }
            };
            bw.RunWorkerCompleted += (o, e) =>
                {
                    // The window may have been closed while the course list was still loading in
                    // the background, so nothing is touched after disposal.
                    if (IsDisposed) return;
                    try
                    {
                        // If building the popup throws NoFeesException, the combo shows a fixed
                        // "(All)" and stays disabled. _selectedCourse then stays null, so no
                        // course filter is ever sent.
                        _coursePopup = new CourseSearchPopup(_courseSimple);
                        comboCourse.DropDownControl = _coursePopup;
                        comboCourse.DropDownPopup.Resizable = true;
                        _coursePopup.OKClicked += coursePopup_OKClicked;
                        comboCourse.Enabled = true;
                    }
                    catch (NoFeesException)
                    {
                        comboCourse.Items.Add("(All)");
                        comboCourse.SelectedIndex = 0;
                        comboCourse.Enabled = false;
                    }
                };
            // Disabled until the course list has loaded and the popup exists; the completed
            // handler turns it back on.
            comboCourse.Enabled = false;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Same pattern as the course filter, but without a fallback. An exception from the
        /// AgentSearchPopup constructor is not caught here.
        /// </summary>
        private void AsyncInitializeAgentFilter()
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (o, e) =>
            {
                //Do this in background so the progress bar will show
                using (var ca = ExtendedTableAdapter.NoTimeout(new AGENTTableAdapter()))
                {
                    ca.Fill(_offerSimple.AGENT);
                }
            };
            bw.RunWorkerCompleted += (o, e) =>
            {
                // Same guard as for courses: the form may already be gone when the agent list
                // finishes loading.
                if (IsDisposed) return;
                _agentPopup = new AgentSearchPopup(_offerSimple.AGENT);
                comboAgent.DropDownControl = _agentPopup;
                comboAgent.DropDownPopup.Resizable = true;
                _agentPopup.OKClicked += agentPopup_OKClicked;
                comboAgent.Enabled = true;
            };
            // Stays disabled until the agent popup exists.
            comboAgent.Enabled = false;
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Keeps the faculty and course filters consistent. For example, if a course with CRT_NO 5
        /// is chosen and the faculty is switched to 7, the course is cleared. Switching it to 5
        /// keeps the course.
        /// </summary>
        private void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            // Null or DBNull means "(All)" faculties. Any course already chosen is kept, because
            // it still fits an unrestricted faculty filter.
            if (comboFaculty.SelectedValue is DBNull ||
                comboFaculty.SelectedValue == null) return;


            if (!_selectedCourse.HasValue) return;

            // Looks up the course row by key in the background-loaded _courseSimple table, to read
            // its CRT_NO.
            var selCourse = _courseSimple.COURSE.FindByCOURSE_NO(_selectedCourse.Value);
            // A chosen course that belongs to a different faculty is cleared, so the two filters
            // cannot contradict each other and return no rows.
            if (selCourse.CRT_NO != (int)comboFaculty.SelectedValue)
            {
                _selectedCourse = null;
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Runs when OK is clicked in the course popup. A null SelectedCourse clears both the
        /// stored filter and the text.
        /// </summary>
        private void coursePopup_OKClicked(object sender, EventArgs e)
        {
            _selectedCourse = _coursePopup.SelectedCourse;
            if (_selectedCourse != null)
            {
                var row = _courseSimple.COURSE.FindByCOURSE_NO(_selectedCourse.Value);
                comboCourse.Text = row.NAME;
                // Setting the faculty raises comboFaculty_SelectedValueChanged. The faculty now
                // matches the course, so the course is kept.
                comboFaculty.SelectedValue = row.CRT_NO;
            }
            else
            {
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Copies the popup's choice into _selectedAgent and shows its AGENT_NAME. Null clears the
        /// agent filter.
        /// </summary>
        private void agentPopup_OKClicked(object sender, EventArgs e)
        {
            _selectedAgent = _agentPopup.SelectedAgent;
            if (_selectedAgent != null)
            {
                comboAgent.Text = _offerSimple.AGENT.FindByAGENT_NO(_selectedAgent.Value).AGENT_NAME;
            }
            else
            {
                comboAgent.Text = "";
            }
        }

        /// <summary>
        /// Only ViewButton_Click calls this. Print and PDF runs render while Panel2 is still
        /// collapsed, unless an earlier preview has already opened it.
        /// </summary>
        private void ShowReportArea()
        {
            // Leaves the fixed setup layout and switches to a resizable window with the report
            // area showing.
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            // The size is reset to 930 by 460 on every preview, which replaces any size the user
            // has set.
            Width = 930;
            Height = 460;
        }

        /// <summary>
        /// Builds the Export group with an Excel item and a PDF item. Clicks are routed by item
        /// name in ActionsGroupAfter_ActionItemClick.
        /// </summary>
        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Export");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            _actionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(_actionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Any item name other than "Excel" or "PDF" is ignored.
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PdfExport();
                    break;
            }
        }

        /// <summary>
        /// Keeps From on or before To. Setting FromDate here raises FromDate_ValueChanged, but its
        /// condition is then false, so the two handlers do not loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// The mirror of ToDate_ValueChanged: moving From past To drags To forward to the same
        /// date.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// A snapshot of the filters, handed to the worker as e.Argument. Being a struct, it is
        /// boxed and then unboxed as a copy in reportWorker_DoWork.
        /// </summary>
        private struct ProcedureArguments
        {
            public int DateSearchOption;
            public int? CrtNo;
            public int? CourseNo;
            public int? AgentNo;
            public int? LocationNo;
            public DateTime FromDate;
            public DateTime ToDate;
            public SortOptions SortOption;
        }

        /// <summary>
        /// These numbers are what the query and the report receive as the date option. The
        /// declaration order sets the dropdown order, not the numeric values. Current, value 3, is
        /// selected by default in the constructor.
        /// </summary>
        private enum DateOption
        {
            [System.ComponentModel.Description("Current")]
            Current = 3,
            [System.ComponentModel.Description("Starting")]
            Starting = 1,
            [System.ComponentModel.Description("Finishing")]
            Finishing = 2,
            [System.ComponentModel.Description("Outcome Recorded")]
            OutcomeDate = 4
        }

        /// <summary>
        /// These numbers are sent to the report as the SortOption parameter. They are not passed to
        /// the query, so sorting is left to the rdlc.
        /// </summary>
        private enum SortOptions
        {
            StudentNo = 1,
            LastName = 2,
            Course = 3
        }

        /// <summary>
        /// Starts a background fill of the shared report table and renders it in a new viewer.
        /// useReportArea selects which animation and completed handler are used. finishedAction
        /// runs once that render is done.
        /// </summary>
        private void RunReport(bool useReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // The viewer is thrown away and rebuilt on each run, so the RenderingComplete handler
            // from an earlier run is never left attached. Preview, print and PDF each pass their
            // own finishing action, and it must fire once only for the run that asked for it.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer
            {
                BorderStyle = BorderStyle.None,
                Dock = DockStyle.Fill,
                DocumentMapCollapsed = true,
                Location = new Point(0, 0),
                Name = "ReportView",
                ShowBackButton = false,
                ShowExportButton = false,
                ShowFindControls = true,
                ShowRefreshButton = false,
                Size = new Size(799, 395),
                TabIndex = 0,
                ZoomMode = ZoomMode.Percent,
                ZoomPercent = 100
            };
            // The new viewer has no data source yet. It must be bound to the binding source over
            // the report table before the worker fills that table, and the data source name must
            // match the name the rdlc file expects.
            ReportView.LocalReport.DataSources.Add(
                new ReportDataSource("CourseModuleOutcomeReportDataTable",
                    courseModuleOutcomeReportBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Course Module Outcome Report.rdlc";
            TopSplit.Panel2.Controls.Add(ReportView);
            // This handler runs after RefreshReport in the completed handler has rendered the
            // freshly filled data. Printing, saving the PDF and re-enabling the buttons all wait
            // for that point.
            ReportView.RenderingComplete += finishedAction;


            // The report-area animation sits in Panel2, and the other one sits in the setup panel.
            // Only the one matching useReportArea is shown.
            ShowProcessingAnimation(useReportArea);
            var bw = new BackgroundWorker();
            bw.DoWork += reportWorker_DoWork;
            // The two completed handlers differ only in which animation they hide.
            if (useReportArea)
                bw.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                bw.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            // Every filter value is read here on the UI thread and packed into a struct, because
            // reportWorker_DoWork runs on a worker thread and must not touch the combo boxes or
            // date pickers.
            bw.RunWorkerAsync(new ProcedureArguments
            {
                DateSearchOption = (int)comboDateOption.SelectedValue,
                CrtNo = (comboFaculty.SelectedIndex != -1 && !(comboFaculty.SelectedValue is DBNull))
                                    ? (int?)comboFaculty.SelectedValue
                                    : null,
                CourseNo = _selectedCourse,
                AgentNo = _selectedAgent,
                LocationNo = (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
                             ? (int?) comboLocation.SelectedValue
                             : null,
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                SortOption = GetSortOption()
            });
        }

        /// <summary>
        /// The radio buttons are checked in a fixed order. Student No wins if it is checked, then
        /// Course.
        /// </summary>
        private SortOptions GetSortOption()
        {
            // Last Name is the fallback whenever neither Student No nor Course is checked.
            return radioSortStudentNo.Checked
                ? SortOptions.StudentNo
                : radioSortCourse.Checked
                    ? SortOptions.Course
                : SortOptions.LastName;
        }

        /// <summary>
        /// Runs on the UI thread after the fill. The IsDisposed guard skips the viewer when the
        /// window closed during the query. RefreshReport comes before the error check, so the
        /// viewer renders whatever the table holds either way, and that render raises
        /// RenderingComplete.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // On failure, ReportRunFailed receives EnableButtons as its callback.
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// The same as the View handler, except that it hides the animation on the setup panel. It
        /// is used by the print and PDF runs.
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

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs on the worker thread. Any exception from Fill or SetParameters ends the work, and
        /// the completed handler receives it as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;
            // The final argument is today's date, taken at the moment the report runs. It goes to
            // the query alongside the chosen range, so the same filters can give different rows on
            // a different day.
            courseModuleOutcomeReportTableAdapter.Fill(courseModuleOutcomeReport.CourseModuleOutcomeReport, args.DateSearchOption,
                args.FromDate, args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.LocationNo,DateTime.Today);
            // Report parameters are passed as strings. Dates and numbers are formatted in the
            // current culture, so the rdlc has to parse them the same way.
            ReportView.LocalReport.SetParameters(new ReportParameter[]
            {
                new ReportParameter("FromDate",args.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate",args.ToDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("DateOption", args.DateSearchOption.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("SortOption",((int)args.SortOption).ToString(CultureInfo.CurrentCulture))
            });
        }

        /// <summary>
        /// Chooses which of the two animations to show. HideProcessingAnimation mirrors it.
        /// </summary>
        private void ShowProcessingAnimation(bool useReportArea)
        {
            if (useReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        #region Events

        /// <summary>
        /// For example, with Panel2 at 856 by 498 and the 300 by 80 animation, the animation goes
        /// to (278, 209).
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location =
                new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                    TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            // Only the horizontal position is centred; the vertical position stays where the
            // layout put it.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool useReportArea)
        {
            if (useReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Keeps the animation centred as the window changes size, including when ShowReportArea
        /// resizes it.
        /// </summary>
        private void CourseModuleOutcomeReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Disables the Export group, opens the report area, then runs the report into the visible
        /// viewer.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            _actionsGroup.DisableAll();
            ShowReportArea();
            // The export group is re-enabled only after the preview has rendered, so Excel and PDF
            // cannot run against a half-filled table.
            RunReport(true, (s, E) => _actionsGroup.EnableAll());
        }

        /// <summary>
        /// Exports from the Export group. The workbook is built and shown on a worker thread, while
        /// the progress panel is visible.
        /// </summary>
        private void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var excelFile = ExcelDocument.NewWorkbook())
                {
                    // Progress from the workbook is relayed through the worker so that
                    // excelProgress1, which is bound to the worker, can update.
                    excelFile.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);

                    // Exports whatever rows the last preview, print or PDF run loaded into the
                    // form's table, not a fresh query.
                    excelFile.ExportData(courseModuleOutcomeReport.CourseModuleOutcomeReport);
                    excelFile.ShowDocument();
                }
            };
            // Must be true before ReportProgress is called, or BackgroundWorker throws
            // InvalidOperationException.
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            // Runs on the UI thread. Errors from the export or from ShowDocument are shown in a
            // message box here.
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                // The bar is detached so the finished worker is not left referenced.
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Called from the Export group and as the finishing action of PDFButton_Click. It saves
        /// the viewer's current LocalReport, meaning the last rendered run.
        /// </summary>
        private void PdfExport()
        {
            var saveFile = new SaveFileDialog
            {
                Filter = "Acrobat (PDF) File|*.pdf",
                Title = "Save As",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                OverwritePrompt = true
            };
            saveFile.ShowDialog();

            // FileName stays empty when the dialog is cancelled, so nothing is exported.
            if (saveFile.FileName != "") FileExporter.PDFExport(ReportView.LocalReport, saveFile.FileName);
        }

        /// <summary>
        /// Renders the report without opening the report area, then opens the print dialog once
        /// rendering is done.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            // All four buttons stay off until printing is done. Starting a second run would
            // dispose the viewer this run is still using.
            DisableButtons();
            // PrintDialog is modal. The buttons come back only after the user closes the dialog.
            RunReport(false, (s, E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// Unlike the Export group's Excel item, this runs a fresh query through RunLargeReport
        /// rather than exporting the table already loaded.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            RunLargeReport();
        }

        /// <summary>
        /// Runs the query with the current filters into a separate dataset and hands it to
        /// LargeReportRunner. The form's shared report table is not touched.
        /// </summary>
        private void RunLargeReport()
        {
            // The filters are copied into locals on the UI thread. The lambda below then runs the
            // query with its own dataset and table adapter, so it never touches the form's shared
            // report table or the controls.
            var dateSearchOption = (int)comboDateOption.SelectedValue;
            var dateOptionText = comboDateOption.Text;
            var crtNo = (comboFaculty.SelectedIndex != -1 && !(comboFaculty.SelectedValue is DBNull))
                ? (int?)comboFaculty.SelectedValue
                : null;
            var courseNo = _selectedCourse;
            var agentNo = _selectedAgent;
            var locationNo = (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
                ? (int?)comboLocation.SelectedValue
                : null;
            var fromDate = FromDate.Value.Date;
            var toDate = ToDate.Value.Date;
            // Captured now so that the query gets the day of the click, just as RunReport passes
            // DateTime.Today at run time.
            var today = DateTime.Today;
            // The title shows the date option text, with each date as day, short month and
            // four-digit year.
            var title = string.Format("Course Module Outcome Report — {0} ({1:d MMM yyyy} – {2:d MMM yyyy})",
                dateOptionText, fromDate, toDate);
            // The busy indicator reuses the export progress panel, label and bar to show progress
            // for this run.
            var busy = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");

            // The lambda returns the filled table to LargeReportRunner.Run. busy.Set is passed to
            // Run as well.
            LargeReportRunner.Run(this, title,
                () =>
                {
                    var ds = new CourseModuleOutcomeReportDataSet();
                    var ta = ExtendedTableAdapter.NoTimeout(
                        new CourseModuleOutcomeReportTableAdapter());
                    ta.Fill(ds.CourseModuleOutcomeReport, dateSearchOption,
                        fromDate, toDate, crtNo, courseNo, agentNo, locationNo, today);
                    return ds.CourseModuleOutcomeReport;
                },
                busy.Set);
        }

        /// <summary>
        /// Used by the print and PDF runs. The Export group is not disabled here.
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
        /// Renders the report without opening the report area, then asks where to save the PDF once
        /// rendering is done.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            // The report is rendered off-screen first, and the PDF is then saved from the rendered
            // viewer.
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                PdfExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Centres the animations once the window is first shown, before any resize has happened.
        /// </summary>
        private void CourseModuleOutcomeReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }
        #endregion

        /// <summary>
        /// Narrows the faculty list to the chosen location and keeps the faculty choice where
        /// possible.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires with no selection while the list is being bound; there is
            // nothing to filter on then.
            if (comboLocation.SelectedIndex == -1) return;

            var selFaculty = comboFaculty.SelectedValue;

            // The chosen location shows its own faculties plus those with no location. DBNull,
            // meaning "(All)", removes the filter.
            cRSETYPEBindingSource.Filter = (comboLocation.SelectedValue == DBNull.Value
                                                ? ""
                                                : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL");

            // Changing the filter can move or drop the current faculty, so the previous choice is
            // put back. If that faculty is now filtered out, the index is -1 and the faculty falls
            // back to DBNull, meaning all faculties.
            comboFaculty.SelectedValue = selFaculty;
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components such as cRSETYPEBindingSource, so that Dispose releases them
        /// with the form.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer components, then lets the base form dispose its controls.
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
        /// Builds the setup layout. The ReportViewer created here is replaced by the first
        /// RunReport. comboAgent and comboCourse start enabled here and are disabled in OnShown
        /// until their lists load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var reportDataSource1 = new ReportDataSource();
            var resources = new ComponentResourceManager(typeof(CourseModuleOutcomeReportWindow));
            ReportView = new ReportViewer();
            processingAnimation = new Label();
            SetupPanel = new Panel();
            groupBox1 = new GroupBox();
            radioSortLastName = new RadioButton();
            radioSortStudentNo = new RadioButton();
            progressPanel = new Panel();
            excelProgress1 = new BackgroundProgressBar();
            label9 = new Label();
            processingAnimationNoView = new Label();
            PDFButton = new Button();
            PrintButton = new Button();
            ExcelButton = new Button();
            PreviewButton = new Button();
            groupBox3 = new GroupBox();
            comboAgent = new PopupComboBox();
            comboCourse = new PopupComboBox();
            label5 = new Label();
            label4 = new Label();
            labelLocation = new Label();
            label3 = new Label();
            comboLocation = new ComboBox();
            comboFaculty = new ComboBox();
            cRSETYPEBindingSource = new UIThreadSafeBindingSource(components);
            courseModuleOutcomeReport = new CourseModuleOutcomeReportDataSet();
            InvoiceDateFilterGroup = new GroupBox();
            EnrolPeriodPanel = new Panel();
            label2 = new Label();
            label1 = new Label();
            ToDate = new AdvancedDateTimePicker();
            FromDate = new AdvancedDateTimePicker();
            comboDateOption = new ComboBox();
            cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.CourseModuleOutcomeReportDataSetTableAdapters.CRSE_TYPETableAdapter();
            radioSortCourse = new RadioButton();
            ((ISupportInitialize)TopSplit).BeginInit();
            TopSplit.Panel1.SuspendLayout();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            ((ISupportInitialize)MainSplit).BeginInit();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            SetupPanel.SuspendLayout();
            groupBox1.SuspendLayout();
            progressPanel.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)cRSETYPEBindingSource).BeginInit();
            ((ISupportInitialize)courseModuleOutcomeReport).BeginInit();
            InvoiceDateFilterGroup.SuspendLayout();
            EnrolPeriodPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Margin = new Padding(5);
            TopSplit.Panel1.Controls.Add(SetupPanel);
            TopSplit.Panel2.Controls.Add(processingAnimation);
            TopSplit.Panel2.Controls.Add(ReportView);
            TopSplit.Panel2Collapsed = true;
            TopSplit.Size = new Size(531, 472);
            TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            MainSplit.Margin = new Padding(5);
            MainSplit.Size = new Size(531, 505);
            MainSplit.SplitterDistance = 472;
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(431, 0);
            CloseButton.Margin = new Padding(9, 7, 9, 7);
            CloseButton.Size = new Size(100, 32);
            // 
            // StatusBar
            // 
            StatusBar.Margin = new Padding(7, 6, 7, 6);
            StatusBar.Size = new Size(431, 32);
            // 
            // ReportView
            // 
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "CourseModuleOutcomeReportDataTable";
            reportDataSource1.Value = null;
            ReportView.LocalReport.DataSources.Add(reportDataSource1);
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Course Module Outcome Report.rdlc";
            ReportView.Location = new Point(0, 0);
            ReportView.Margin = new Padding(4);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = false;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new Size(856, 498);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            processingAnimation.BackColor = Color.White;
            processingAnimation.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            processingAnimation.ForeColor = Color.Black;
            processingAnimation.Image = Resources.refreshing_animation;
            processingAnimation.ImageAlign = ContentAlignment.TopCenter;
            processingAnimation.Location = new Point(385, 226);
            processingAnimation.Margin = new Padding(4, 0, 4, 0);
            processingAnimation.Name = "processingAnimation";
            processingAnimation.Size = new Size(300, 80);
            processingAnimation.TabIndex = 0;
            processingAnimation.Text = "Gathering data.";
            processingAnimation.TextAlign = ContentAlignment.BottomCenter;
            processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            SetupPanel.Controls.Add(groupBox1);
            SetupPanel.Controls.Add(progressPanel);
            SetupPanel.Controls.Add(processingAnimationNoView);
            SetupPanel.Controls.Add(PDFButton);
            SetupPanel.Controls.Add(PrintButton);
            SetupPanel.Controls.Add(ExcelButton);
            SetupPanel.Controls.Add(PreviewButton);
            SetupPanel.Controls.Add(groupBox3);
            SetupPanel.Controls.Add(InvoiceDateFilterGroup);
            SetupPanel.Dock = DockStyle.Fill;
            SetupPanel.Location = new Point(0, 0);
            SetupPanel.Margin = new Padding(4);
            SetupPanel.Name = "SetupPanel";
            SetupPanel.Size = new Size(531, 472);
            SetupPanel.TabIndex = 1;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(radioSortCourse);
            groupBox1.Controls.Add(radioSortLastName);
            groupBox1.Controls.Add(radioSortStudentNo);
            groupBox1.Location = new Point(263, 15);
            groupBox1.Margin = new Padding(4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4);
            groupBox1.Size = new Size(249, 133);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Sorting";
            // 
            // radioSortLastName
            // 
            radioSortLastName.AutoSize = true;
            radioSortLastName.Location = new Point(76, 60);
            radioSortLastName.Margin = new Padding(4);
            radioSortLastName.Name = "radioSortLastName";
            radioSortLastName.Size = new Size(97, 21);
            radioSortLastName.TabIndex = 0;
            radioSortLastName.Text = "Last Name";
            radioSortLastName.UseVisualStyleBackColor = true;
            // 
            // radioSortStudentNo
            // 
            radioSortStudentNo.AutoSize = true;
            radioSortStudentNo.Checked = true;
            radioSortStudentNo.Location = new Point(76, 30);
            radioSortStudentNo.Margin = new Padding(4);
            radioSortStudentNo.Name = "radioSortStudentNo";
            radioSortStudentNo.Size = new Size(100, 21);
            radioSortStudentNo.TabIndex = 0;
            radioSortStudentNo.TabStop = true;
            radioSortStudentNo.Text = "Student No";
            radioSortStudentNo.UseVisualStyleBackColor = true;
            // 
            // progressPanel
            // 
            progressPanel.Controls.Add(excelProgress1);
            progressPanel.Controls.Add(label9);
            progressPanel.Location = new Point(162, 341);
            progressPanel.Margin = new Padding(4);
            progressPanel.Name = "progressPanel";
            progressPanel.Size = new Size(208, 42);
            progressPanel.TabIndex = 4;
            progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            excelProgress1.Location = new Point(0, 30);
            excelProgress1.Margin = new Padding(4);
            excelProgress1.Name = "excelProgress1";
            excelProgress1.Size = new Size(208, 12);
            excelProgress1.TabIndex = 0;
            excelProgress1.Worker = null;
            // 
            // label9
            // 
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = Color.Black;
            label9.ImageAlign = ContentAlignment.MiddleLeft;
            label9.Location = new Point(9, 0);
            label9.Margin = new Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new Size(189, 31);
            label9.TabIndex = 3;
            label9.Text = "Exporting...";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // processingAnimationNoView
            // 
            processingAnimationNoView.BackColor = Color.Transparent;
            processingAnimationNoView.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            processingAnimationNoView.ForeColor = Color.Black;
            processingAnimationNoView.Image = Resources.refreshing_animation;
            processingAnimationNoView.ImageAlign = ContentAlignment.MiddleLeft;
            processingAnimationNoView.Location = new Point(153, 337);
            processingAnimationNoView.Margin = new Padding(4, 0, 4, 0);
            processingAnimationNoView.Name = "processingAnimationNoView";
            processingAnimationNoView.Size = new Size(228, 46);
            processingAnimationNoView.TabIndex = 3;
            processingAnimationNoView.Text = "Gathering data.";
            processingAnimationNoView.TextAlign = ContentAlignment.MiddleRight;
            processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            PDFButton.Anchor = AnchorStyles.Top;
            PDFButton.Image = Resources.PDFMERGE_16;
            PDFButton.ImageAlign = ContentAlignment.MiddleRight;
            PDFButton.Location = new Point(162, 387);
            PDFButton.Margin = new Padding(4);
            PDFButton.Name = "PDFButton";
            PDFButton.Size = new Size(100, 37);
            PDFButton.TabIndex = 2;
            PDFButton.Text = "PDF";
            PDFButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PDFButton.UseVisualStyleBackColor = true;
            PDFButton.Click += PDFButton_Click;
            // 
            // PrintButton
            // 
            PrintButton.Anchor = AnchorStyles.Top;
            PrintButton.Image = Resources.PRINT_16;
            PrintButton.ImageAlign = ContentAlignment.MiddleRight;
            PrintButton.Location = new Point(270, 387);
            PrintButton.Margin = new Padding(4);
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new Size(100, 37);
            PrintButton.TabIndex = 2;
            PrintButton.Text = "Print";
            PrintButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PrintButton.UseVisualStyleBackColor = true;
            PrintButton.Click += PrintButton_Click;
            // 
            // ExcelButton
            // 
            ExcelButton.Anchor = AnchorStyles.Top;
            ExcelButton.Image = Resources.EXCELMERGE_16;
            ExcelButton.ImageAlign = ContentAlignment.MiddleRight;
            ExcelButton.Location = new Point(54, 387);
            ExcelButton.Margin = new Padding(4);
            ExcelButton.Name = "ExcelButton";
            ExcelButton.Size = new Size(100, 37);
            ExcelButton.TabIndex = 2;
            ExcelButton.Text = "Excel";
            ExcelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            ExcelButton.UseVisualStyleBackColor = true;
            ExcelButton.Click += ExcelButton_Click;
            // 
            // PreviewButton
            // 
            PreviewButton.Anchor = AnchorStyles.Top;
            PreviewButton.Image = Resources.arrow_tail;
            PreviewButton.ImageAlign = ContentAlignment.MiddleRight;
            PreviewButton.Location = new Point(378, 387);
            PreviewButton.Margin = new Padding(4);
            PreviewButton.Name = "PreviewButton";
            PreviewButton.Size = new Size(100, 37);
            PreviewButton.TabIndex = 2;
            PreviewButton.Text = "View";
            PreviewButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PreviewButton.UseVisualStyleBackColor = true;
            PreviewButton.Click += ViewButton_Click;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(comboAgent);
            groupBox3.Controls.Add(comboCourse);
            groupBox3.Controls.Add(label5);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(labelLocation);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(comboLocation);
            groupBox3.Controls.Add(comboFaculty);
            groupBox3.Location = new Point(16, 156);
            groupBox3.Margin = new Padding(4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4);
            groupBox3.Size = new Size(503, 165);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "Additional Filters";
            // 
            // comboAgent
            // 
            comboAgent.DropDownControl = null;
            comboAgent.Enabled = true;
            comboAgent.FormattingEnabled = true;
            comboAgent.Location = new Point(80, 126);
            comboAgent.Margin = new Padding(4);
            comboAgent.Name = "comboAgent";
            comboAgent.Size = new Size(395, 24);
            comboAgent.TabIndex = 2;
            // 
            // comboCourse
            // 
            comboCourse.DropDownControl = null;
            comboCourse.Enabled = true;
            comboCourse.FormattingEnabled = true;
            comboCourse.Location = new Point(80, 92);
            comboCourse.Margin = new Padding(4);
            comboCourse.Name = "comboCourse";
            comboCourse.Size = new Size(395, 24);
            comboCourse.TabIndex = 2;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top;
            label5.AutoSize = true;
            label5.Location = new Point(25, 129);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(45, 17);
            label5.TabIndex = 1;
            label5.Text = "Agent";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoSize = true;
            label4.Location = new Point(19, 96);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(53, 17);
            label4.TabIndex = 1;
            label4.Text = "Course";
            // 
            // labelLocation
            // 
            labelLocation.Anchor = AnchorStyles.Top;
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(8, 30);
            labelLocation.Margin = new Padding(4, 0, 4, 0);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(62, 17);
            labelLocation.TabIndex = 1;
            labelLocation.Text = "Location";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top;
            label3.AutoSize = true;
            label3.Location = new Point(17, 63);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new Size(53, 17);
            label3.TabIndex = 1;
            label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLocation.FormattingEnabled = true;
            comboLocation.Location = new Point(80, 26);
            comboLocation.Margin = new Padding(4);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(395, 24);
            comboLocation.TabIndex = 0;
            comboLocation.SelectedIndexChanged += comboLocation_SelectedIndexChanged;
            // 
            // comboFaculty
            // 
            comboFaculty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboFaculty.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboFaculty.DataSource = cRSETYPEBindingSource;
            comboFaculty.DisplayMember = "CRT_NAME";
            comboFaculty.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFaculty.FormattingEnabled = true;
            comboFaculty.Location = new Point(80, 59);
            comboFaculty.Margin = new Padding(4);
            comboFaculty.Name = "comboFaculty";
            comboFaculty.Size = new Size(395, 24);
            comboFaculty.TabIndex = 0;
            comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            cRSETYPEBindingSource.DataSource = courseModuleOutcomeReport;
            // 
            // courseModuleOutcomeReport
            // 
            courseModuleOutcomeReport.DataSetName = "CourseModuleOutcomeReport";
            courseModuleOutcomeReport.EnforceConstraints = false;
            courseModuleOutcomeReport.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // InvoiceDateFilterGroup
            // 
            InvoiceDateFilterGroup.Controls.Add(EnrolPeriodPanel);
            InvoiceDateFilterGroup.Controls.Add(comboDateOption);
            InvoiceDateFilterGroup.Location = new Point(16, 15);
            InvoiceDateFilterGroup.Margin = new Padding(4);
            InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            InvoiceDateFilterGroup.Padding = new Padding(4);
            InvoiceDateFilterGroup.Size = new Size(236, 133);
            InvoiceDateFilterGroup.TabIndex = 1;
            InvoiceDateFilterGroup.TabStop = false;
            InvoiceDateFilterGroup.Text = "Enrolment Filter";
            // 
            // EnrolPeriodPanel
            // 
            EnrolPeriodPanel.Controls.Add(label2);
            EnrolPeriodPanel.Controls.Add(label1);
            EnrolPeriodPanel.Controls.Add(ToDate);
            EnrolPeriodPanel.Controls.Add(FromDate);
            EnrolPeriodPanel.Location = new Point(11, 58);
            EnrolPeriodPanel.Margin = new Padding(4);
            EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            EnrolPeriodPanel.Size = new Size(217, 64);
            EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.Location = new Point(7, 9);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(40, 17);
            label2.TabIndex = 1;
            label2.Text = "From";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.Location = new Point(20, 41);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(25, 17);
            label1.TabIndex = 1;
            label1.Text = "To";
            // 
            // ToDate
            // 
            ToDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ToDate.Format = DateTimePickerFormat.Short;
            ToDate.Location = new Point(49, 36);
            ToDate.Margin = new Padding(4);
            ToDate.Name = "ToDate";
            ToDate.Size = new Size(152, 22);
            ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            FromDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            FromDate.CustomFormat = "";
            FromDate.Format = DateTimePickerFormat.Short;
            FromDate.Location = new Point(49, 4);
            FromDate.Margin = new Padding(4);
            FromDate.Name = "FromDate";
            FromDate.Size = new Size(152, 22);
            FromDate.TabIndex = 0;
            // 
            // comboDateOption
            // 
            comboDateOption.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboDateOption.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboDateOption.DropDownStyle = ComboBoxStyle.DropDownList;
            comboDateOption.FormattingEnabled = true;
            comboDateOption.Location = new Point(11, 23);
            comboDateOption.Margin = new Padding(4);
            comboDateOption.Name = "comboDateOption";
            comboDateOption.Size = new Size(216, 24);
            comboDateOption.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // radioSortCourse
            // 
            radioSortCourse.AutoSize = true;
            radioSortCourse.Location = new Point(76, 90);
            radioSortCourse.Margin = new Padding(4);
            radioSortCourse.Name = "radioSortCourse";
            radioSortCourse.Size = new Size(74, 21);
            radioSortCourse.TabIndex = 1;
            radioSortCourse.Text = "Course";
            radioSortCourse.UseVisualStyleBackColor = true;
            // 
            // CourseModuleOutcomeReportWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            ClientSize = new Size(531, 505);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Margin = new Padding(5);
            Name = "CourseModuleReportWindow";
            Text = "Module Outcome Report";
            Shown += CourseModuleOutcomeReportWindow_Shown;
            Resize += CourseModuleOutcomeReportWindow_Resize;
            TopSplit.Panel1.ResumeLayout(false);
            TopSplit.Panel2.ResumeLayout(false);
            ((ISupportInitialize)TopSplit).EndInit();
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.Panel2.ResumeLayout(false);
            ((ISupportInitialize)MainSplit).EndInit();
            MainSplit.ResumeLayout(false);
            SetupPanel.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            progressPanel.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)cRSETYPEBindingSource).EndInit();
            ((ISupportInitialize)courseModuleOutcomeReport).EndInit();
            InvoiceDateFilterGroup.ResumeLayout(false);
            EnrolPeriodPanel.ResumeLayout(false);
            EnrolPeriodPanel.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Reassigned by every RunReport. The completed handlers and PdfExport always use whichever
        /// viewer is current.
        /// </summary>
        private ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private GroupBox InvoiceDateFilterGroup;
        private Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private Button PreviewButton;
        private Label label2;
        private GroupBox groupBox3;
        private ComboBox comboFaculty;
        private Label label3;
        private Button PrintButton;
        private Button ExcelButton;
        private Label processingAnimationNoView;
        private Button PDFButton;
        private Panel EnrolPeriodPanel;
        private ComboBox comboDateOption;
        private PopupComboBox comboAgent;
        private PopupComboBox comboCourse;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Holds the CRSE_TYPE faculty list behind comboFaculty and the CourseModuleOutcomeReport
        /// table that preview, print and PDF runs fill.
        /// </summary>
        private CourseModuleOutcomeReportDataSet courseModuleOutcomeReport;
        /// <summary>
        /// Feeds comboFaculty. Its Filter is rewritten by comboLocation_SelectedIndexChanged.
        /// </summary>
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        /// <summary>
        /// Fills CRSE_TYPE once, in the constructor. ClearBeforeFill empties the table before each
        /// fill.
        /// </summary>
        private SelnoVel.Stars.DataSets.CourseModuleOutcomeReportDataSetTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Panel progressPanel;
        /// <summary>
        /// Shared by ExcelExport and by the BusyIndicator in RunLargeReport. Each assigns or uses
        /// it while the progress panel is showing.
        /// </summary>
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private GroupBox groupBox1;
        private RadioButton radioSortLastName;
        private RadioButton radioSortStudentNo;
        private RadioButton radioSortCourse;

        #endregion
    }
}
