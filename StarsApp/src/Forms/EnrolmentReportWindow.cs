/*
 * Collects enrolment-report filters (date mode and range, faculty, course, agent, location,
 * attendance threshold, arrived state, grouping and sorting) and runs one of three table-adapter
 * fills, then renders the result in a local report viewer, prints it, saves it as PDF or passes it
 * to a large-report runner. The constructor loads the faculty list synchronously and binds the
 * combos, while course and agent lookups load on background workers after the form is shown. The
 * course and agent popups store their picks in _selectedCourse and _selectedAgent, which
 * BuildProcedureArguments copies with the other control values into a ProcedureArguments struct
 * before any worker starts. RunReport rebuilds the viewer on every run and takes a completion
 * callback that decides whether to show, print or export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.CourseSimpleTableAdapters;
using SelnoVel.Stars.DataSets.EnrolmentReportTableAdapters;
using SelnoVel.Stars.DataSets.OfferSimpleTableAdapters;
using SelnoVel.Stars.Forms.Popups;

namespace SelnoVel.Stars.Forms
{
    internal partial class EnrolmentReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group with Excel and PDF items for the action strip, which only becomes visible
        /// once ShowReportArea runs.
        /// </summary>
        private ActionItemsGroup _actionsGroup;
        /// <summary>
        /// Filled by AsyncInitializeCourseFilter; the course popup searches it, and the faculty
        /// handlers look up a course's CRT_NO in it.
        /// </summary>
        private readonly CourseSimple _courseSimple = new CourseSimple();
        private readonly DataLoadHelper _dataLoadHelper;
        private AgentSearchPopup _agentPopup;
        private CourseSearchPopup _coursePopup;
        /// <summary>
        /// Holds the AGENT table that the agent popup searches and that agentPopup_OKClicked reads
        /// names from.
        /// </summary>
        private readonly OfferSimple _offerSimple = new OfferSimple();
        /// <summary>
        /// Popup picks passed straight to the fills as AgentNo and CourseNo; null means no agent or
        /// course filter.
        /// </summary>
        private int? _selectedAgent;
        private int? _selectedCourse;

        public EnrolmentReportWindow()
        {
            InitializeComponent();
            this.NoTimeoutAll();
            // Report procedures can run long, so the report adapter's select timeout is also set
            // to 0.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_ENROLMENT_REPORTTableAdapter, 0);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // BuildProcedureArguments casts SelectedValue back to EnrolArrivedFilter, so this list
            // must hold values of that enum.
            comboArrived.BindKvpList(Util.EnumToList<int>(typeof(EnrolArrivedFilter), false, false));

            // The report data source added in RunReport points at this binding source, so fills
            // into enrolmentReport.P_ENROLMENT_REPORT are what the viewer renders.
            p_ENROLMENT_REPORTBindingSource = new UIThreadSafeBindingSource(enrolmentReport.P_ENROLMENT_REPORT, "");
            // Both pickers start at today; the clamping handlers are attached afterwards, so these
            // assignments don't trigger them.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            ActionItemsLayout.Visible = false;

            // The faculty list is filled before the location combo is bound, so the location
            // filter in comboLocation_SelectedIndexChanged has rows to act on.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(enrolmentReport.CRSE_TYPE),
                "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            // DBNull means no faculty, which BuildProcedureArguments turns into a null CrtNo; the
            // change handler is attached after this so the course check doesn't run here.
            comboFaculty.SelectedValue = DBNull.Value;
            comboFaculty.SelectedValueChanged += comboFaculty_SelectedValueChanged;

            comboDateOption.BindKvpList(
                Util.EnumToList<DateOption>(typeof(DateOption), false, false));

            comboDateOption.SelectedValue = DateOption.Current;


            //Hide location selector if single location
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var protect = new StarsConfiguration.ReloadProtector(this);
            protect.AddControlRange(comboLocation);
        }

        protected override void OnShown(EventArgs e)
        {
            //The reason we do this here and not in the constructor is because of the flicker between loading the COURSE table adapter 
            //and The components positioning again. This is due to the constructor having not finished, hence not having ironed out all the 
            //sizing issues with the controls yet.
            base.OnShown(e);
            // Both loaders start after base.OnShown, so the Shown handler that centres the
            // animations has already run.
            AsyncInitializeCourseFilter();
            AsyncInitializeAgentFilter();
        }

        /// <summary>
        /// Disables comboCourse, fills the course table on a worker thread, then wires up the popup
        /// in the completion handler. If the form was closed first, nothing is wired. If building
        /// the popup throws NoFeesException, the combo shows a fixed "(All)" entry and stays
        /// disabled.
        /// </summary>
        private void AsyncInitializeCourseFilter()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (o, e) =>
            {
                using (var C = new COURSETableAdapter().NoTimeout())
                {
                    C.Fill(_courseSimple.COURSE);
                }
            };
            worker.RunWorkerCompleted += (o, e) =>
            {
                if (IsDisposed) return;
                try
                {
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
            comboCourse.Enabled = false;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Same pattern as the course loader, for the agent table and popup; there is no fallback
        /// branch here.
        /// </summary>
        private void AsyncInitializeAgentFilter()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (o, e) =>
            {
                using (var A = new AGENTTableAdapter().NoTimeout())
                {
                    A.Fill(_offerSimple.AGENT);
                }
            };
            worker.RunWorkerCompleted += (o, e) =>
            {
                if (IsDisposed) return;
                _agentPopup = new AgentSearchPopup(_offerSimple.AGENT);
                comboAgent.DropDownControl = _agentPopup;
                comboAgent.DropDownPopup.Resizable = true;
                _agentPopup.OKClicked += agentPopup_OKClicked;
                comboAgent.Enabled = true;
            };
            comboAgent.Enabled = false;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Maps the Grouping radios to the numeric GroupOption report parameter: Faculty 0, Course
        /// 1, Country 2, Agent 3. The radios share one group box and Faculty starts checked, so the
        /// throw is reached only if none of the four is checked.
        /// </summary>
        private int GetGroupParameter()
        {
            if (GroupFaculty.Checked) return 0;

            if (GroupCourse.Checked) return 1;

            if (GroupCountry.Checked) return 2;

            if (GroupAgent.Checked) return 3;

            throw new InvalidOperationException("No group option is selected!");
        }


        /// <summary>
        /// A real faculty choice clears a selected course from another faculty; for example, with a
        /// course of CRT_NO 4 selected, picking faculty 7 clears it while picking 4 keeps it.
        /// "(All)" (DBNull or null) keeps the course.
        /// </summary>
        private void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboFaculty.SelectedValue is DBNull || comboFaculty.SelectedValue == null) return;

            if (!_selectedCourse.HasValue) return;

            CourseSimple.COURSERow course = _courseSimple.COURSE.FindByCOURSE_NO(_selectedCourse.Value);

            if (course.CRT_NO != (int)comboFaculty.SelectedValue)
            {
                _selectedCourse = null;
                comboCourse.Text = "";
            }
        }


        /// <summary>
        /// _selectedCourse is set before the faculty is changed, so the SelectedValueChanged that
        /// follows finds a matching CRT_NO and keeps the course.
        /// </summary>
        private void coursePopup_OKClicked(object sender, EventArgs e)
        {
            _selectedCourse = _coursePopup.SelectedCourse;

            if (_selectedCourse.HasValue)
            {
                CourseSimple.COURSERow course = _courseSimple.COURSE.FindByCOURSE_NO(_selectedCourse.Value);
                comboCourse.Text = course.NAME;

                comboFaculty.SelectedValue = course.CRT_NO;
            }
            else
            {
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Shows the chosen agent's name, or blanks the combo when the popup returns no agent.
        /// </summary>
        private void agentPopup_OKClicked(object sender, EventArgs e)
        {
            _selectedAgent = _agentPopup.SelectedAgent;

            if (_selectedAgent.HasValue)
            {
                comboAgent.Text = _offerSimple.AGENT.FindByAGENT_NO(_selectedAgent.Value).AGENT_NAME;
            }
            else
            {
                comboAgent.Text = "";
            }
        }


        /// <summary>
        /// Chooses FillCurrent, FillStarting or FillFinishing and is also sent as the integer
        /// DateOption report parameter, for example Finishing gives "2".
        /// </summary>
        private enum DateOption
        {
            [System.ComponentModel.Description("Current")] Current = 3,

            [System.ComponentModel.Description("Starting")]
            Starting = 1,

            [System.ComponentModel.Description("Finishing")]
            Finishing = 2
        }

        /// <summary>
        /// Switches from the fixed-size setup view to a resizable report view; nothing in this form
        /// makes SetupPanel visible again.
        /// </summary>
        private void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        /// <summary>
        /// The switch in ActionsGroupAfter_ActionItemClick dispatches on the item names "Excel" and
        /// "PDF"; any other name does nothing.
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
        /// Keeps From no later than To: if From is the 10th and To is set to the 5th, From becomes
        /// the 5th. That change fires FromDate_ValueChanged, but its condition is then false, so
        /// the two handlers don't loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Mirror of ToDate_ValueChanged: moving From past To pulls To forward to the same date.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// The viewer is disposed and rebuilt on each run, so only this run's finishedAction is
        /// attached to RenderingComplete; reusing it would stack the callbacks from earlier runs.
        /// The data source name and embedded resource must match the dataset in the RDLC. Arguments
        /// are built on the UI thread when RunWorkerAsync is called, before DoWork starts.
        /// </summary>
        private void RunReport(bool useReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();

            ReportView = new ReportViewer
            {
                BorderStyle = BorderStyle.None, 
                Dock = DockStyle.Fill,
                DocumentMapCollapsed = true,
                Location = new System.Drawing.Point(0, 0),
                Name = "ReportView", 
                ShowBackButton = false,
                ShowExportButton = false, 
                ShowFindControls = true,
                ShowRefreshButton = false,
                Size = new System.Drawing.Size(799, 395), 
                TabIndex = 0,
                ZoomMode = ZoomMode.PageWidth,
                ZoomPercent = 100
            };

            ReportView.LocalReport.DataSources.Add(
                new ReportDataSource("EnrolmentReport_P_ENROLMENT_REPORT", p_ENROLMENT_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource =
                "SelnoVel.Stars.Reports.Enrolment Report.rdlc";
            TopSplit.Panel2.Controls.Add(ReportView);

            ReportView.RenderingComplete += finishedAction;

            // useReportArea picks both the animation to show and the completion handler that hides
            // it.
            ShowProcessingAnimation(useReportArea);
            var reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            if (useReportArea) reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            reportWorker.RunWorkerAsync(BuildProcedureArguments());
        }

        /// <summary>
        /// Reads the filter controls into a struct, where null means no filter. Faculty and
        /// location give null when nothing is selected (index -1) or "(All)" (DBNull) is selected.
        /// Attendance uses an explicit decimal-to-int conversion, so 80 stays 80, and only when the
        /// checkbox is ticked. .Date drops any time part from the pickers.
        /// </summary>
        private ProcedureArguments BuildProcedureArguments()
        {
            ProcedureArguments args;
            args.DateSearchOption = (DateOption) comboDateOption.SelectedValue;
            args.CrtNo = comboFaculty.SelectedIndex != -1 && !(comboFaculty.SelectedValue is DBNull)
                ? (int?) comboFaculty.SelectedValue
                : null;
            args.CourseNo = _selectedCourse;
            args.AgentNo = _selectedAgent;
            args.AttendFilter = checkFilterAtt.Checked ? (int?)numericAtt.Value : null;
            args.LocationNo = comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull)
                ? (int?)comboLocation.SelectedValue
                : null;
            args.FromDate = FromDate.Value.Date;
            args.ToDate = ToDate.Value.Date;
            args.SortOption = radioSortStudentNo.Checked ? SortOptions.StudentNo : SortOptions.LastName;
            args.ArrivedFilter = (EnrolArrivedFilter) comboArrived.SelectedValue;
            args.FilterByGroupAttendance = radioAttendanceGroup.Checked;
            return args;
        }

        /// <summary>
        /// All gives null (no arrived filter), False and True give the matching bool, and any other
        /// value throws.
        /// </summary>
        private static bool? ArrivedFromFilter(EnrolArrivedFilter f)
        {
            switch (f)
            {
                case EnrolArrivedFilter.All:
                    return null;
                case EnrolArrivedFilter.False:
                    return false;
                case EnrolArrivedFilter.True:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// RefreshReport starts rendering; when it completes, RenderingComplete runs the
        /// finishedAction given to RunReport. On error, ReportRunFailed gets EnableButtons as its
        /// callback.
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

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
                return;
            }
        }

        /// <summary>
        /// Same flow as the View handler, but it hides the setup-panel animation; the print or PDF
        /// callback runs once rendering completes.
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
                return;
            }
        }

        /// <summary>
        /// Runs on the worker thread and fills the form's own P_ENROLMENT_REPORT table, the one the
        /// binding source exposes. DateTime.Today is passed as the last fill argument. Report
        /// parameters are strings formatted in the current culture; enum options go out as their
        /// integer values, for example LastName gives "2".
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments) e.Argument;
            var f = ArrivedFromFilter(args.ArrivedFilter);

            switch (args.DateSearchOption)
            {
                case DateOption.Current:
                    p_ENROLMENT_REPORTTableAdapter.FillCurrent(enrolmentReport.P_ENROLMENT_REPORT, args.FromDate,
                        args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.AttendFilter, args.LocationNo, f, args.FilterByGroupAttendance, DateTime.Today);
                    break;
                case DateOption.Starting:
                    p_ENROLMENT_REPORTTableAdapter.FillStarting(enrolmentReport.P_ENROLMENT_REPORT, args.FromDate,
                        args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.AttendFilter, args.LocationNo, f, args.FilterByGroupAttendance, DateTime.Today);
                    break;
                case DateOption.Finishing:
                    p_ENROLMENT_REPORTTableAdapter.FillFinishing(enrolmentReport.P_ENROLMENT_REPORT, args.FromDate,
                        args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.AttendFilter, args.LocationNo, f, args.FilterByGroupAttendance, DateTime.Today);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("FromDate", args.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", args.ToDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("GroupOption", GetGroupParameter().ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("DateOption", ((int) args.DateSearchOption).ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("SortOption", ((int) args.SortOption).ToString(CultureInfo.CurrentCulture))
            });
        }

        private void ShowProcessingAnimation(bool useReportArea)
        {
            if (useReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centres the report-area animation in Panel2; for a 900×400 panel and a 300×80 label it
        /// goes to (300, 160). The setup-panel animation is only centred horizontally and keeps its
        /// designer Y position.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(
                TopSplit.Panel2.Width/2 - processingAnimation.Width/2,
                TopSplit.Panel2.Height/2 - processingAnimation.Height/2);
            processingAnimationNoView.Left = SetupPanel.Width/2 - processingAnimationNoView.Width/2;
        }

        private void HideProcessingAnimation(bool useReportArea)
        {
            if (useReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void EnrolmentReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Export actions stay disabled until the report has rendered, then the callback re-enables
        /// them.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            _actionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (s, E) => _actionsGroup.EnableAll());
        }

        /// <summary>
        /// Exports whatever the last run left in P_ENROLMENT_REPORT. WorkerReportsProgress must be
        /// true before the workbook's progress events call ReportProgress, which drives the bar
        /// attached through excelProgress1.Worker. The completion handler hides the panel, detaches
        /// the worker and shows any error.
        /// </summary>
        private void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
            {
                using (var excel = ExcelDocument.NewWorkbook(1))
                {
                    excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excel.ExportData(enrolmentReport.P_ENROLMENT_REPORT);
                    excel.ShowDocument();
                }
            };
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, @"Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Saves the current viewer's local report; if the dialog is cancelled, FileName stays
        /// empty and nothing is written.
        /// </summary>
        private void PdfExport()
        {
            var saveAs = new SaveFileDialog
            {
                Filter = @"Acrobat (PDF) File|*.pdf",
                Title = @"Save As", 
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                OverwritePrompt = true
            };
            saveAs.ShowDialog();

            if (saveAs.FileName != "") FileExporter.PDFExport(ReportView.LocalReport, saveAs.FileName, true);
        }

        /// <summary>
        /// Runs the report without switching to the report view, then opens the print dialog after
        /// rendering and re-enables the setup buttons.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// The setup-panel Excel button goes through RunLargeReport rather than ExcelExport, which
        /// only the action strip calls.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            RunLargeReport();
        }

        /// <summary>
        /// Arguments are taken from the controls here. The delegate fills a fresh EnrolmentReport
        /// with its own adapter, so the form's table and viewer are left untouched. The description
        /// formats both dates as day, abbreviated month and four-digit year, and progress goes to a
        /// BusyIndicator over the setup progress panel through its Set method.
        /// </summary>
        private void RunLargeReport()
        {
            var args = BuildProcedureArguments();
            var description = $"Enrolment Report ({args.FromDate:d MMM yyyy} – {args.ToDate:d MMM yyyy})";
            var progress = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");
            LargeReportRunner.Run(this, description, () =>
            {
                var data = new EnrolmentReport();
                var tableAdapter = new P_ENROLMENT_REPORTTableAdapter().NoTimeout();

                var f = ArrivedFromFilter(args.ArrivedFilter);

                switch (args.DateSearchOption)
                {
                    case DateOption.Current:
                        tableAdapter.FillCurrent(data.P_ENROLMENT_REPORT, args.FromDate,
                            args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.AttendFilter, args.LocationNo, f, args.FilterByGroupAttendance, DateTime.Today);
                        break;
                    case DateOption.Starting:
                        tableAdapter.FillStarting(data.P_ENROLMENT_REPORT, args.FromDate,
                            args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.AttendFilter, args.LocationNo, f, args.FilterByGroupAttendance, DateTime.Today);
                        break;
                    case DateOption.Finishing:
                        tableAdapter.FillFinishing(data.P_ENROLMENT_REPORT, args.FromDate,
                            args.ToDate, args.CrtNo, args.CourseNo, args.AgentNo, args.AttendFilter, args.LocationNo, f, args.FilterByGroupAttendance, DateTime.Today);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                return data.P_ENROLMENT_REPORT;
            }, progress.Set);
        }

        /// <summary>
        /// Print and PDF disable these four setup buttons while their report runs; the View path
        /// does not change them.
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
        /// Same as print, but after rendering it opens the save dialog and writes a PDF.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                PdfExport();
                EnableButtons();
            });
        }

        private void EnrolmentReportWindow_Shown(object sender, EventArgs e)
        {
            // By the time the form is shown, the final panel sizes are known, so the animations
            // can be centred.
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Limits the faculty list to the chosen location plus faculties with no location; for
        /// location 2 the filter is "LOCATION_NO = 2 OR LOCATION_NO IS NULL", and "(All)" clears
        /// it. The previous faculty is restored, and if it was filtered out (index -1) the
        /// selection falls back to DBNull. An index of -1 during rebinding returns early.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1) return;

            object prevSelected = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value
                ? ""
                : $"LOCATION_NO = {comboLocation.SelectedValue.ToString()} OR LOCATION_NO IS NULL";

            comboFaculty.SelectedValue = prevSelected;
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Carries the filter values from BuildProcedureArguments into the report worker and the
        /// large-report delegate; the nullable fields are sent to the fills as given.
        /// </summary>
        private struct ProcedureArguments
        {
            public DateOption DateSearchOption;
            public int? CrtNo;
            public int? CourseNo;
            public int? AgentNo;
            public int? AttendFilter;
            public int? LocationNo;
            public DateTime FromDate;
            public DateTime ToDate;
            public SortOptions SortOption;
            public EnrolArrivedFilter ArrivedFilter;
            public bool FilterByGroupAttendance;
        }

        /// <summary>
        /// Sent as the integer SortOption report parameter; StudentNo (1) matches the radio that
        /// starts checked.
        /// </summary>
        private enum SortOptions
        {
            StudentNo = 1, 
            LastName = 2
        }
    }
}
