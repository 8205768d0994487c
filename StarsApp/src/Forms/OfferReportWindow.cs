/*
 * Builds and runs an offer report from a setup panel of date, filter, grouping and report-type
 * choices, then previews, prints or exports it as PDF or Excel. View, Print and PDF all go through
 * RunReport, which copies the filter values into a ProcedureArguments struct. A BackgroundWorker
 * then fills the form's shared offerReport.P_OFFER_REPORT through one of three fill methods picked
 * by DateOption and sets the report parameters. The completion handler refreshes a freshly built
 * ReportViewer, whose RenderingComplete event runs the caller's finish action. The Excel button
 * instead goes through LargeReportRunner with its own dataset. The course and agent pickers are
 * filled asynchronously after the form is shown, and selectedCourse and selectedAgent, set by
 * their popups, carry those two filters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferReportTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Properties;

#pragma warning disable 1591
#pragma warning disable 612

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// TopSplit, MainSplit, ActionItemsLayout, CloseButton and StatusBar are not declared in this
    /// class, so they come from ActionsWindow. The form opens as a fixed-size setup panel, and
    /// ShowReportArea turns it into the sizable viewer layout.
    /// </summary>
    internal class OfferReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group with the Excel and PDF actions, visible only after ShowReportArea.
        /// ViewButton_Click disables it for the length of a run, and it is re-enabled on
        /// RenderingComplete or through the failure callback.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;

        private AgentSearchPopup agentPopup;
        private CourseSearchPopup coursePopup;
        /// <summary>
        /// A null value means no filter on that column. They are set only by the popups' OK
        /// handlers, and comboFaculty_SelectedValueChanged can clear selectedCourse again.
        /// </summary>
        private int? selectedAgent;
        private int? selectedCourse;

        /// <summary>
        /// The constructor replaces this with a UIThreadSafeBindingSource over
        /// offerReport.P_OFFER_REPORT. Each viewer built by RunReport reads its
        /// "OfferReport_P_OFFER_REPORT" data source through it.
        /// </summary>
        private BindingSource p_OFFER_REPORTBindingSource;
        private ReportViewer ReportView;
        /// <summary>
        /// Shown in TopSplit.Panel2 over the viewer during a View run, while
        /// processingAnimationNoView below is shown on the setup panel during Print and PDF runs.
        /// </summary>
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

        private GroupBox groupBox4;
        private RadioButton GroupCourse;
        private RadioButton GroupFaculty;
        private Button PDFButton;
        private Panel EnrolPeriodPanel;
        private ComboBox comboDateOption;
        private RadioButton GroupAgent;
        private RadioButton GroupCountry;
        private PopupComboBox comboAgent;
        private PopupComboBox comboCourse;
        private Label label5;
        private Label label4;
        /// <summary>
        /// Holds CRSE_TYPE, the faculty list behind comboFaculty, and P_OFFER_REPORT, which keeps
        /// the rows of the last View, Print or PDF run and is what ExcelExport writes out.
        /// </summary>
        private OfferReport offerReport;
        /// <summary>
        /// Data source of comboFaculty. comboLocation_SelectedIndexChanged narrows it with its
        /// Filter property, so only faculties of the chosen location, or with no location, can be
        /// picked.
        /// </summary>
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Label labelLocation;
        private ComboBox comboLocation;
        /// <summary>
        /// progressPanel, label9 and excelProgress1 are shared by ExcelExport, which attaches its
        /// worker to the bar, and by RunLargeReport's BusyIndicator.
        /// </summary>
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private Label label6;
        private ComboBox comboMarketingManager;
        private RadioButton GroupMarketingManager;
        private GroupBox groupReportType;
        private RadioButton radioReportTypeWeeks;
        private RadioButton radioReportTypeDetails;

        /// <summary>
        /// The numeric values are sent to the report as the "DateOption" parameter, so they have to
        /// stay in step with the .rdlc files.
        /// </summary>
        public enum DateOption
        {
            [Description("Offer Date")] OfferDate = 1,

            [Description("Accepted Date")] AcceptedDate = 2,

            /// <summary>
            /// The third option is labelled Start Date but is named Pending. Its value 3 is sent as
            /// the "DateOption" report parameter and picks FillPending.
            /// </summary>
            [Description("Start Date")] Pending = 3
        }

        /// <summary>
        /// Picks only which embedded .rdlc file RunReport loads. Unlike DateOption and the grouping
        /// number, its value is never passed to the report.
        /// </summary>
        private enum ReportType
        {
            Details = 0,
            SummaryByWeeksBooked = 1
        }

        /// <summary>
        /// Snapshot of the filters taken on the UI thread in RunReport, so the worker does not read
        /// these combos. Null fields mean no filter on that column.
        /// </summary>
        private struct ProcedureArguments
        {
            public DateOption dateOption;
            public int? CRT_NO;
            public int? COURSE_NO;
            public int? AGENT_NO;
            public int? LOCATION_NO;
            public int? MARKETING_MANAGER_ID;
        }

        /// <summary>
        /// Filled by the two asynchronous loaders. The search popups are built on them, and
        /// FindByCOURSE_NO and FindByAGENT_NO look up the display names in them.
        /// </summary>
        private CourseSimple courseSimple = new CourseSimple();
        private OfferSimple offerSimple = new OfferSimple();
        /// <summary>
        /// Created with no timeout because offer queries over long date ranges can run longer than
        /// the default command timeout. SetSelectCommandTimeout(0) in the constructor reapplies
        /// this.
        /// </summary>
        private DataSets.OfferReportTableAdapters.P_OFFER_REPORTTableAdapter p_OFFER_REPORTTableAdapter =
            ExtendedTableAdapter.NoTimeout(new DataSets.OfferReportTableAdapters.P_OFFER_REPORTTableAdapter());

        /// <summary>
        /// Designer container. Dispose releases it, and it holds cRSETYPEBindingSource.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Order matters here: the designer controls must exist before the binding source, the date
        /// handlers and the combo bindings are wired, and the comboFaculty handler is attached
        /// last.
        /// </summary>
        public OfferReportWindow()
        {
            InitializeComponent();

            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // The report data source binds through this thread-safe source because the worker
            // thread fills P_OFFER_REPORT while the viewer is bound to it.
            p_OFFER_REPORTBindingSource = new UIThreadSafeBindingSource(offerReport.P_OFFER_REPORT, "");

            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            // Hooked up after both dates are set to today, so setting the initial values cannot
            // trigger the handlers that adjust the range.
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            // The export actions are only meaningful once a report has been shown, so they stay
            // hidden until ShowReportArea.
            ActionItemsLayout.Visible = false;

            // The faculty list is loaded on the UI thread before the form appears, unlike the
            // course and agent lists, which wait for OnShown.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.FillNonTourGroup(offerReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // RunReport, RunLargeReport and comboLocation_SelectedIndexChanged all read a DBNull
            // selected value as "(All)", so that is the value these first entries are meant to
            // carry.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)");
            Globals.Configuration.BindMarketingManagerComboBox(comboMarketingManager, true, "(All)");
            // Starts on "(All)". The change handler is attached only after this, so the initial
            // selection does not clear a course.
            comboFaculty.SelectedValue = DBNull.Value;
            comboFaculty.SelectedValueChanged += (comboFaculty_SelectedValueChanged);

            // SelectedValue then holds a DateOption, which RunReport and RunLargeReport cast back
            // directly. OfferDate is the starting choice.
            comboDateOption.BindKvpList(Util.EnumToList<DateOption>(typeof(DateOption), false));
            comboDateOption.SelectedValue = DateOption.OfferDate;

            // Both controls follow the MultiLocation setting. A hidden location combo still passes
            // its selected value into the filters.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControl(comboLocation);
            
            p_OFFER_REPORTTableAdapter.SetSelectCommandTimeout(0);
        }

        /// <summary>
        /// Both loaders start only after the window is visible, so the form shows before the course
        /// and agent lists arrive. The two workers are independent and can finish in either order.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            AsyncInitializeCourseFilter();
            AsyncInitializeAgentFilter();
        }

        /// <summary>
        /// Fills courseSimple.COURSE on a worker thread. The completion handler runs on the UI
        /// thread, builds the CourseSearchPopup over the loaded table and only then enables
        /// comboCourse.
        /// </summary>
        private void AsyncInitializeCourseFilter()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (o, e) =>
            {
                using (var tableAdapter =
                    ExtendedTableAdapter.NoTimeout(new DataSets.CourseSimpleTableAdapters.COURSETableAdapter()))
                {
                    tableAdapter.Fill(courseSimple.COURSE);
                }
            };

            worker.RunWorkerCompleted += (o, e) =>
            {
                // The worker can finish after the window closes. Touching controls on a disposed
                // form would throw, so the result is dropped.
                if(IsDisposed)
                    return;

                try
                {
                    coursePopup = new CourseSearchPopup(courseSimple);
                    comboCourse.DropDownControl = coursePopup;
                    comboCourse.DropDownPopup.Resizable = true;
                    coursePopup.OKClicked += coursePopup_OKClicked;

                    comboCourse.Enabled = true;
                }
                catch (NoFeesException)
                {
                    // If building the popup throws NoFeesException, the combo keeps a single
                    // "(All)" item and stays disabled. selectedCourse then stays null, so no run
                    // ever filters by course.
                    comboCourse.Items.Add("(All)");
                    comboCourse.SelectedIndex = 0;
                    comboCourse.Enabled = false;
                }
            };

            // Kept disabled until the list has loaded, because before that the popup does not
            // exist and nothing can be chosen.
            comboCourse.Enabled = false;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Same pattern as the course loader: offerSimple.AGENT is filled on a worker, then
        /// AgentSearchPopup is built on the UI thread and comboAgent is enabled.
        /// </summary>
        private void AsyncInitializeAgentFilter()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (o, e) =>
            {
                using (var tableAdapter =
                    ExtendedTableAdapter.NoTimeout(new DataSets.OfferSimpleTableAdapters.AGENTTableAdapter()))
                {
                    tableAdapter.Fill(offerSimple.AGENT);
                }
            };

            worker.RunWorkerCompleted += (o, e) =>
            {
                if(IsDisposed)
                    return;

                agentPopup = new AgentSearchPopup(offerSimple.AGENT);
                comboAgent.DropDownControl = agentPopup;
                comboAgent.DropDownPopup.Resizable = true;
                agentPopup.OKClicked += agentPopup_OKClicked;

                comboAgent.Enabled = true;
            };

            comboAgent.Enabled = false;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// These numbers are what the "GroupOption" report parameter carries. The .rdlc files must
        /// use the same mapping, so reorder them only together with the reports.
        /// </summary>
        private int GetGroupParameter()
        {
            // The buttons sit in one GroupBox, so at most one is checked. The checks run in order
            // and the first match wins, e.g. Country yields 3, which DoWork sends as the string
            // "3".
            if (GroupFaculty.Checked)
                return 1;
            if (GroupCourse.Checked)
                return 2;
            if (GroupCountry.Checked)
                return 3;
            if (GroupAgent.Checked)
                return 4;
            if (GroupMarketingManager.Checked)
                return 5;

            // Only reachable if every grouping radio button is unchecked. The designer checks
            // GroupFaculty at startup.
            throw new InvalidOperationException("No group option is selected!");
        }

        private ReportType GetReportType()
        {
            // The two report-type radios share groupReportType, and the designer checks Details,
            // so the throw only fires if neither is checked.
            if (radioReportTypeDetails.Checked)
                return ReportType.Details;
            if (radioReportTypeWeeks.Checked)
                return ReportType.SummaryByWeeksBooked;

            throw new InvalidOperationException("No report type is selected!");
        }

        private void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            // Picking "(All)" keeps the current course. A specific faculty clears the course only
            // when the course belongs to a different faculty.
            if (comboFaculty.SelectedValue is DBNull) return;
            if (!selectedCourse.HasValue) return;
            // selectedCourse is only set after the course popup exists, which comes after
            // courseSimple.COURSE is filled, so this lookup runs against loaded data.
            var course = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);

            // Example: a course with CRT_NO 4 stays selected if faculty 4 is picked, but picking
            // faculty 7 clears selectedCourse and blanks the combo text. The cast assumes CRT_NO
            // values are ints.
            if (course.CRT_NO != (int) comboFaculty.SelectedValue)
            {
                selectedCourse = null;
                comboCourse.Text = "";
            }
        }

        private void coursePopup_OKClicked(object sender, EventArgs e)
        {
            // A popup confirmed with no course gives null, which removes the course filter and
            // clears the text.
            selectedCourse = coursePopup.SelectedCourse;

            if (selectedCourse.HasValue)
            {
                CourseSimple.COURSERow row = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);
                comboCourse.Text = row.NAME;
                // Choosing a course also selects its faculty. That raises
                // comboFaculty_SelectedValueChanged, which finds a matching CRT_NO and so leaves
                // the course in place.
                comboFaculty.SelectedValue = row.CRT_NO;
            }
            else
            {
                comboCourse.Text = "";
            }
        }

        private void agentPopup_OKClicked(object sender, EventArgs e)
        {
            // Same as the course popup but without touching the faculty. A null selection removes
            // the agent filter.
            selectedAgent = agentPopup.SelectedAgent;

            if (selectedAgent.HasValue)
            {
                comboAgent.Text = offerSimple.AGENT.FindByAGENT_NO(selectedAgent.Value).AGENT_NAME;
            }
            else
            {
                comboAgent.Text = "";
            }
        }

        /// <summary>
        /// Switches the fixed-size setup form into the resizable viewer layout. The setup panel
        /// stays hidden from then on, so later runs go through the export actions.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            // Panel2 holds the viewer and processingAnimation, so uncollapsing it is what makes
            // them visible.
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Items are matched by name, and a click on any other item does nothing.
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    // The PDF action writes the viewer's current LocalReport, so it uses the last
                    // rendered run without querying again.
                    PDFExport();
                    break;
            }
        }

        /// <summary>
        /// The two handlers keep From no later than To. Moving one date past the other drags the
        /// other one with it, e.g. To set to 1 Mar while From is 5 Mar moves From to 1 Mar.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            // Assigning FromDate here raises FromDate_ValueChanged, but the two values are now
            // equal, so its check fails and the pair settles after one step. The same holds in the
            // other direction.
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// UseReportArea is true for View and false for Print and PDF. It picks the animation and
        /// the completion handler, while finishedAction is what happens once the new viewer has
        /// rendered.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");

            Cursor = Cursors.AppStarting;

            // The viewer is rebuilt on every run rather than reused, so each run starts with
            // exactly one data source, the report file picked by GetReportType, and only this
            // run's RenderingComplete handler. Reusing it would stack finishedAction handlers from
            // earlier runs.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;

            // The name has to match the dataset name the .rdlc files use for their data. It is
            // bound through the thread-safe source because DoWork fills the table on another
            // thread.
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("OfferReport_P_OFFER_REPORT",
                p_OFFER_REPORTBindingSource));

            switch (GetReportType())
            {
                case ReportType.Details:
                    ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Offer Report.rdlc";
                    break;
                case ReportType.SummaryByWeeksBooked:
                    ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Offer Report Week Summary.rdlc";
                    break;
            }

            ReportView.Location = new Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            // Dock is Fill, so layout overrides this size once the viewer is added to Panel2.
            ReportView.Size = new Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.Percent;
            ReportView.ZoomPercent = 100;

            TopSplit.Panel2.Controls.Add(ReportView);

            // finishedAction fires on RenderingComplete, which follows the RefreshReport call in
            // the completion handler, so Print and PDF act on a rendered report and not on the
            // previous one.
            ReportView.RenderingComplete += finishedAction;

            // The animation is shown before the worker starts, and the matching completion handler
            // hides the same label.
            ShowProcessingAnimation(UseReportArea);

            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += reportWorker_DoWork;

            // The two completion handlers differ only in which animation they hide and which
            // buttons they re-enable on failure: ActionsGroup for View, the setup panel buttons
            // for Print and PDF.
            if (UseReportArea)
                backgroundWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                backgroundWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;

            // Filter values are read here on the UI thread and passed to the worker as a struct. A
            // DBNull selection means "(All)" and becomes a null filter; any other selection must
            // be an int or the cast throws.
            backgroundWorker.RunWorkerAsync(new ProcedureArguments
            {
                dateOption = (DateOption)comboDateOption.SelectedValue,
                CRT_NO = comboFaculty.SelectedValue as DBNull == null ? (int?)(int)comboFaculty.SelectedValue : null,
                COURSE_NO = selectedCourse,
                AGENT_NO = selectedAgent,
                LOCATION_NO = comboLocation.SelectedValue as DBNull == null ? (int?) (int) comboLocation.SelectedValue : null,
                MARKETING_MANAGER_ID = comboMarketingManager.SelectedValue as DBNull == null ? (int?)(int)comboMarketingManager.SelectedValue : null
            });
        }

        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form can be closed while the fill runs. Then only the status text is reset and
            // the viewer is left alone.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // Refresh runs even when the fill failed, so the viewer and cursor are always reset.
            // The error is reported afterwards, and the buttons are re-enabled only through
            // ReportRunFailed's callback, since RenderingComplete may not fire.
            HideProcessingAnimation(true);
            ReportView.RefreshReport();

            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // RefreshReport still runs on this path because its RenderingComplete is what fires
            // finishedAction, which prints or saves the PDF.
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
        /// Runs on the worker thread and writes into the form's shared P_OFFER_REPORT, which the
        /// viewer reads after RefreshReport. An exception here, including a database failure,
        /// reaches the completion handler as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments) e.Argument;

            // All three fill methods take the same eight arguments, so only the DateOption decides
            // which one runs. A value outside 1 to 3 throws ArgumentOutOfRangeException.
            switch (args.dateOption)
            {
                case DateOption.AcceptedDate:               
                    p_OFFER_REPORTTableAdapter.FillAcceptedDate(offerReport.P_OFFER_REPORT, FromDate.Value, ToDate.Value, args.CRT_NO, args.COURSE_NO, args.AGENT_NO, args.LOCATION_NO, args.MARKETING_MANAGER_ID);
                    break;
                case DateOption.OfferDate:
                    p_OFFER_REPORTTableAdapter.FillOfferDate(offerReport.P_OFFER_REPORT, FromDate.Value, ToDate.Value, args.CRT_NO, args.COURSE_NO, args.AGENT_NO, args.LOCATION_NO, args.MARKETING_MANAGER_ID);
                    break;
                case DateOption.Pending:
                    p_OFFER_REPORTTableAdapter.FillPending(offerReport.P_OFFER_REPORT, FromDate.Value, ToDate.Value, args.CRT_NO, args.COURSE_NO, args.AGENT_NO, args.LOCATION_NO, args.MARKETING_MANAGER_ID);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Runs on the worker thread but reads FromDate, ToDate and the group radio buttons
            // directly, so the parameters reflect the controls at the moment the fill finishes,
            // not when the run was requested. Only the filter values are captured in
            // ProcedureArguments.
            ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("FromDate", FromDate.Value.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", ToDate.Value.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new ReportParameter("GroupOption", GetGroupParameter().ToString()),
                new ReportParameter("DateOption", ((int)args.dateOption).ToString())
            });
        }

        /// <summary>
        /// Show and Hide must be called with the same flag for one run. RunReport passes its
        /// UseReportArea, and each completion handler passes the matching constant.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Example: with Panel2 at 856 by 498 and the 300 by 80 label, the label goes to (278,
        /// 209). The no-view label's vertical position stays at its designer value, and only Left
        /// is changed.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point((TopSplit.Panel2.Width/2) - (processingAnimation.Width/2),
                (TopSplit.Panel2.Height/2) - (processingAnimation.Height/2));
            // The centring uses processingAnimation's width and not the label's own width, so the
            // no-view label sits off-centre by half the difference.
            processingAnimationNoView.Left = (SetupPanel.Width/2) - (processingAnimation.Width/2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Keeps the viewer animation centred once ShowReportArea makes the form sizable.
        /// </summary>
        private void OfferReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            // The export actions are disabled before the layout switch, so they cannot act on a
            // report that is still loading. finishedAction re-enables them after a successful
            // render.
            ActionsGroup.DisableAll();
            ShowReportArea();

            RunReport(true, (s, E) =>
            {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// Exports whatever rows the last run left in P_OFFER_REPORT. Nothing is refreshed here, so
        /// it matches the previewed report.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                // Progress events are raised on the worker thread and go through ReportProgress,
                // so the bar is updated on the UI thread.
                using (var excel = ExcelDocument.NewWorkbook(1))
                {
                    excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excel.ExportData(offerReport.P_OFFER_REPORT);
                    excel.ShowDocument();
                }
            };
            excelWorker.WorkerReportsProgress = true;
            // The progress bar is given the worker before it starts and is detached again in the
            // completion handler. Any exception from the export is shown in a message box rather
            // than thrown.
            excelProgress1.Worker = excelWorker;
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

        protected void PDFExport()
        {
            // Called from the Export action and from PDFButton's finishedAction after a fresh
            // render. In both cases it writes ReportView.LocalReport as currently rendered.
            var file = new SaveFileDialog();
            file.Filter = "Acrobat (PDF) File|*.pdf";
            file.Title = "Save As";
            file.InitialDirectory =
                Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            file.OverwritePrompt = true;
            file.ShowDialog();

            // A cancelled dialog leaves FileName empty, and then nothing is exported.
            if (file.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, file.FileName, true);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // The four setup buttons stay disabled until the print dialog returns, or, if the fill
            // fails, until ReportRunFailed invokes its callback.
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            RunLargeReport();
        }

        private void RunLargeReport()
        {
            // Every value is read here on the UI thread. comboDateOption.Text is the label shown
            // in the combo, which goes into the title rather than the enum name.
            DateOption dateOption = (DateOption) comboDateOption.SelectedValue;
            string comboDateOptionText = comboDateOption.Text;
            DateTime fromDate = FromDate.Value;
            DateTime toDate = ToDate.Value;

            // Same DBNull-to-null rule as RunReport: "(All)" becomes no filter, and anything else
            // is cast to int.
            int? crtNo = comboFaculty.SelectedValue as DBNull == null ? (int?) (int) comboFaculty.SelectedValue : null;
            int? courseNo = selectedCourse;
            int? agentNo = selectedAgent;
            int? locationNo = comboLocation.SelectedValue as DBNull == null ? (int?) (int) comboLocation.SelectedValue : null;
            int? marketingManagerId = comboMarketingManager.SelectedValue as DBNull == null ? (int?)(int)comboMarketingManager.SelectedValue : null;

            // The title uses the combo's display text, e.g. "Offer Report by Start Date (1 Mar
            // 2024 – 31 Mar 2024)".
            string es = string.Format("Offer Report by {0} ({1:d MMM yyyy} – {2:d MMM yyyy})", comboDateOptionText, fromDate, toDate);
            // The indicator is built on the same progress panel, label and bar that ExcelExport
            // uses, and its Set method is handed to LargeReportRunner as the final argument.
            var busyIndicator = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");

            // Unlike RunReport, this path fills a fresh OfferReport and table adapter inside the
            // delegate, so it never touches the form's dataset or viewer. Every control value is
            // copied into locals first because the delegate may run off the UI thread.
            LargeReportRunner.Run(this, es,
                () =>
                {
                    OfferReport offerReport = new OfferReport();
                    DataSets.OfferReportTableAdapters.P_OFFER_REPORTTableAdapter p_OFFER_REPORTTableAdapter =
                        ExtendedTableAdapter.NoTimeout(new DataSets.OfferReportTableAdapters.P_OFFER_REPORTTableAdapter());

                    switch (dateOption)
                    {
                        case DateOption.AcceptedDate:
                            p_OFFER_REPORTTableAdapter.FillAcceptedDate(offerReport.P_OFFER_REPORT, fromDate, toDate,
                                crtNo, courseNo, agentNo, locationNo, marketingManagerId);
                            break;
                        case DateOption.OfferDate:
                            p_OFFER_REPORTTableAdapter.FillOfferDate(offerReport.P_OFFER_REPORT, fromDate, toDate,
                                crtNo, courseNo, agentNo, locationNo, marketingManagerId);
                            break;
                        case DateOption.Pending:
                            p_OFFER_REPORTTableAdapter.FillPending(offerReport.P_OFFER_REPORT, fromDate, toDate,
                                crtNo, courseNo, agentNo, locationNo, marketingManagerId);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    return offerReport.P_OFFER_REPORT;
                }, busyIndicator.Set);
        }

        /// <summary>
        /// Used by the Print and PDF paths, whose buttons live on the setup panel. The View path
        /// uses ActionsGroup instead, since the setup panel is hidden after it.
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
            // Like Print, this fills and renders first, so the saved PDF reflects the current
            // filters and not a previously viewed report.
            RunReport(false, (s, E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void OfferReportWindow_Shown(object sender, EventArgs e)
        {
            // By the time Shown fires the panels have their final size, so the first centring uses
            // real dimensions.
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The designer attaches this handler, so binding comboLocation in the constructor can
        /// already run it. An index of -1 means nothing is selected, and the faculty filter is then
        /// left unchanged.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            // Restoring the faculty raises comboFaculty_SelectedValueChanged once the constructor
            // has attached it, so a course from another faculty can be cleared as a side effect.
            // Falling back to DBNull keeps the course.
            var celectedFaculty = comboFaculty.SelectedValue;

            // Faculties with a null LOCATION_NO stay visible under every location. The filter is
            // built by concatenating the selected value, so the value has to format as a plain
            // number, e.g. 3 gives "LOCATION_NO = 3 OR LOCATION_NO IS NULL".
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : 
                string.Format("LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL");

            // Changing the filter can move or clear the current faculty. Putting the old value
            // back keeps the choice when it survives the filter, and an index of -1 means it was
            // filtered out, so the faculty falls back to "(All)".
            comboFaculty.SelectedValue = celectedFaculty;

            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The child controls, including any
            // ReportViewer that RunReport has added to Panel2, go through the base form's
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the fixed-size setup form with TopSplit.Panel2 collapsed. The report viewer
        /// configured here is replaced on the first RunReport call, which builds a new one with the
        /// offer data source and report file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OfferReportWindow));
            this.ReportView = new ReportViewer();
            this.processingAnimation = new Label();
            this.SetupPanel = new Panel();
            this.groupReportType = new GroupBox();
            this.radioReportTypeWeeks = new RadioButton();
            this.radioReportTypeDetails = new RadioButton();
            this.progressPanel = new Panel();
            this.excelProgress1 = new BackgroundProgressBar();
            this.label9 = new Label();
            this.processingAnimationNoView = new Label();
            this.PDFButton = new Button();
            this.PrintButton = new Button();
            this.ExcelButton = new Button();
            this.PreviewButton = new Button();
            this.groupBox4 = new GroupBox();
            this.GroupMarketingManager = new RadioButton();
            this.GroupAgent = new RadioButton();
            this.GroupCourse = new RadioButton();
            this.GroupCountry = new RadioButton();
            this.GroupFaculty = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.comboAgent = new PopupComboBox();
            this.label6 = new Label();
            this.comboCourse = new PopupComboBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.labelLocation = new Label();
            this.label3 = new Label();
            this.comboLocation = new ComboBox();
            this.comboMarketingManager = new ComboBox();
            this.comboFaculty = new ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.offerReport = new OfferReport();
            this.InvoiceDateFilterGroup = new GroupBox();
            this.EnrolPeriodPanel = new Panel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.ToDate = new AdvancedDateTimePicker();
            this.FromDate = new AdvancedDateTimePicker();
            this.comboDateOption = new ComboBox();
            this.cRSE_TYPETableAdapter = new CRSE_TYPETableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.groupReportType.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((ISupportInitialize)(this.offerReport)).BeginInit();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new Padding(5);
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new Size(531, 551);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new Padding(5);
            this.MainSplit.Size = new Size(531, 584);
            this.MainSplit.SplitterDistance = 551;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new Point(431, 0);
            this.CloseButton.Margin = new Padding(9, 7, 9, 7);
            this.CloseButton.Size = new Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new Padding(7, 6, 7, 6);
            this.StatusBar.Size = new Size(431, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = BorderStyle.None;
            this.ReportView.Dock = DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
            this.ReportView.Location = new Point(0, 0);
            this.ReportView.Margin = new Padding(4);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new Size(856, 498);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            this.processingAnimation.BackColor = Color.White;
            this.processingAnimation.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimation.ForeColor = Color.Black;
            this.processingAnimation.Image = Resources.refreshing_animation;
            this.processingAnimation.ImageAlign = ContentAlignment.TopCenter;
            this.processingAnimation.Location = new Point(385, 226);
            this.processingAnimation.Margin = new Padding(4, 0, 4, 0);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new Size(300, 80);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.groupReportType);
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = DockStyle.Fill;
            this.SetupPanel.Location = new Point(0, 0);
            this.SetupPanel.Margin = new Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new Size(531, 551);
            this.SetupPanel.TabIndex = 1;
            // 
            // groupReportType
            // 
            this.groupReportType.Controls.Add(this.radioReportTypeWeeks);
            this.groupReportType.Controls.Add(this.radioReportTypeDetails);
            this.groupReportType.Location = new Point(16, 157);
            this.groupReportType.Margin = new Padding(4);
            this.groupReportType.Name = "groupReportType";
            this.groupReportType.Padding = new Padding(4);
            this.groupReportType.Size = new Size(502, 75);
            this.groupReportType.TabIndex = 6;
            this.groupReportType.TabStop = false;
            this.groupReportType.Text = "Report Type";
            // 
            // radioReportTypeWeeks
            // 
            this.radioReportTypeWeeks.AutoSize = true;
            this.radioReportTypeWeeks.Location = new Point(247, 35);
            this.radioReportTypeWeeks.Margin = new Padding(4);
            this.radioReportTypeWeeks.Name = "radioReportTypeWeeks";
            this.radioReportTypeWeeks.Size = new Size(206, 21);
            this.radioReportTypeWeeks.TabIndex = 0;
            this.radioReportTypeWeeks.Text = "Summary by Weeks Booked";
            this.radioReportTypeWeeks.UseVisualStyleBackColor = true;
            // 
            // radioReportTypeDetails
            // 
            this.radioReportTypeDetails.AutoSize = true;
            this.radioReportTypeDetails.Checked = true;
            this.radioReportTypeDetails.Location = new Point(70, 35);
            this.radioReportTypeDetails.Margin = new Padding(4);
            this.radioReportTypeDetails.Name = "radioReportTypeDetails";
            this.radioReportTypeDetails.Size = new Size(72, 21);
            this.radioReportTypeDetails.TabIndex = 0;
            this.radioReportTypeDetails.TabStop = true;
            this.radioReportTypeDetails.Text = "Details";
            this.radioReportTypeDetails.UseVisualStyleBackColor = true;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new Point(159, 456);
            this.progressPanel.Margin = new Padding(4);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new Size(208, 42);
            this.progressPanel.TabIndex = 5;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new Point(0, 30);
            this.excelProgress1.Margin = new Padding(4);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new Size(208, 12);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = Color.Black;
            this.label9.ImageAlign = ContentAlignment.MiddleLeft;
            this.label9.Location = new Point(9, 0);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(189, 31);
            this.label9.TabIndex = 3;
            this.label9.Text = "Exporting...";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = Color.Transparent;
            this.processingAnimationNoView.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = Color.Black;
            this.processingAnimationNoView.Image = Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new Point(150, 452);
            this.processingAnimationNoView.Margin = new Padding(4, 0, 4, 0);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new Size(228, 46);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Anchor = AnchorStyles.Top;
            this.PDFButton.Image = Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = ContentAlignment.MiddleRight;
            this.PDFButton.Location = new Point(159, 501);
            this.PDFButton.Margin = new Padding(4);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new Size(100, 37);
            this.PDFButton.TabIndex = 2;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = AnchorStyles.Top;
            this.PrintButton.Image = Resources.PRINT_16;
            this.PrintButton.ImageAlign = ContentAlignment.MiddleRight;
            this.PrintButton.Location = new Point(267, 501);
            this.PrintButton.Margin = new Padding(4);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new Size(100, 37);
            this.PrintButton.TabIndex = 2;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Anchor = AnchorStyles.Top;
            this.ExcelButton.Image = Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new Point(51, 501);
            this.ExcelButton.Margin = new Padding(4);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new Size(100, 37);
            this.ExcelButton.TabIndex = 2;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new EventHandler(this.ExcelButton_Click);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = AnchorStyles.Top;
            this.PreviewButton.Image = Resources.arrow_tail;
            this.PreviewButton.ImageAlign = ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new Point(375, 501);
            this.PreviewButton.Margin = new Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new Size(100, 37);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new EventHandler(this.ViewButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.GroupMarketingManager);
            this.groupBox4.Controls.Add(this.GroupAgent);
            this.groupBox4.Controls.Add(this.GroupCourse);
            this.groupBox4.Controls.Add(this.GroupCountry);
            this.groupBox4.Controls.Add(this.GroupFaculty);
            this.groupBox4.Location = new Point(269, 15);
            this.groupBox4.Margin = new Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new Padding(4);
            this.groupBox4.Size = new Size(249, 134);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Grouping";
            // 
            // GroupMarketingManager
            // 
            this.GroupMarketingManager.AutoSize = true;
            this.GroupMarketingManager.Location = new Point(49, 97);
            this.GroupMarketingManager.Margin = new Padding(4);
            this.GroupMarketingManager.Name = "GroupMarketingManager";
            this.GroupMarketingManager.Size = new Size(151, 21);
            this.GroupMarketingManager.TabIndex = 0;
            this.GroupMarketingManager.Text = "Marketing Manager";
            this.GroupMarketingManager.UseVisualStyleBackColor = true;
            // 
            // GroupAgent
            // 
            this.GroupAgent.AutoSize = true;
            this.GroupAgent.Location = new Point(141, 66);
            this.GroupAgent.Margin = new Padding(4);
            this.GroupAgent.Name = "GroupAgent";
            this.GroupAgent.Size = new Size(66, 21);
            this.GroupAgent.TabIndex = 0;
            this.GroupAgent.Text = "Agent";
            this.GroupAgent.UseVisualStyleBackColor = true;
            // 
            // GroupCourse
            // 
            this.GroupCourse.AutoSize = true;
            this.GroupCourse.Location = new Point(32, 66);
            this.GroupCourse.Margin = new Padding(4);
            this.GroupCourse.Name = "GroupCourse";
            this.GroupCourse.Size = new Size(74, 21);
            this.GroupCourse.TabIndex = 0;
            this.GroupCourse.Text = "Course";
            this.GroupCourse.UseVisualStyleBackColor = true;
            // 
            // GroupCountry
            // 
            this.GroupCountry.AutoSize = true;
            this.GroupCountry.Location = new Point(141, 35);
            this.GroupCountry.Margin = new Padding(4);
            this.GroupCountry.Name = "GroupCountry";
            this.GroupCountry.Size = new Size(78, 21);
            this.GroupCountry.TabIndex = 0;
            this.GroupCountry.Text = "Country";
            this.GroupCountry.UseVisualStyleBackColor = true;
            // 
            // GroupFaculty
            // 
            this.GroupFaculty.AutoSize = true;
            this.GroupFaculty.Checked = true;
            this.GroupFaculty.Location = new Point(32, 35);
            this.GroupFaculty.Margin = new Padding(4);
            this.GroupFaculty.Name = "GroupFaculty";
            this.GroupFaculty.Size = new Size(74, 21);
            this.GroupFaculty.TabIndex = 0;
            this.GroupFaculty.TabStop = true;
            this.GroupFaculty.Text = "Faculty";
            this.GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboAgent);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.comboCourse);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboMarketingManager);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new Point(14, 240);
            this.groupBox3.Margin = new Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(4);
            this.groupBox3.Size = new Size(503, 195);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // comboAgent
            // 
            this.comboAgent.DropDownControl = null;
            this.comboAgent.Enabled = true;
            this.comboAgent.FormattingEnabled = true;
            this.comboAgent.Location = new Point(80, 126);
            this.comboAgent.Margin = new Padding(4);
            this.comboAgent.Name = "comboAgent";
            this.comboAgent.Size = new Size(395, 24);
            this.comboAgent.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(69, 161);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(130, 17);
            this.label6.TabIndex = 1;
            this.label6.Text = "Marketing Manager";
            // 
            // comboCourse
            // 
            this.comboCourse.DropDownControl = null;
            this.comboCourse.Enabled = true;
            this.comboCourse.FormattingEnabled = true;
            this.comboCourse.Location = new Point(80, 92);
            this.comboCourse.Margin = new Padding(4);
            this.comboCourse.Name = "comboCourse";
            this.comboCourse.Size = new Size(395, 24);
            this.comboCourse.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(29, 129);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(45, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "Agent";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(23, 96);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "Course";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = AnchorStyles.Top;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new Point(12, 30);
            this.labelLocation.Margin = new Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new Size(62, 17);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(21, 63);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new Point(80, 26);
            this.comboLocation.Margin = new Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new Size(395, 24);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // comboMarketingManager
            // 
            this.comboMarketingManager.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboMarketingManager.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboMarketingManager.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboMarketingManager.FormattingEnabled = true;
            this.comboMarketingManager.Location = new Point(207, 158);
            this.comboMarketingManager.Margin = new Padding(4);
            this.comboMarketingManager.Name = "comboMarketingManager";
            this.comboMarketingManager.Size = new Size(226, 24);
            this.comboMarketingManager.TabIndex = 0;
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new Point(80, 59);
            this.comboFaculty.Margin = new Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new Size(395, 24);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.offerReport;
            // 
            // offerReport
            // 
            this.offerReport.DataSetName = "OfferReport";
            this.offerReport.EnforceConstraints = false;
            this.offerReport.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.comboDateOption);
            this.InvoiceDateFilterGroup.Location = new Point(16, 15);
            this.InvoiceDateFilterGroup.Margin = new Padding(4);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Padding = new Padding(4);
            this.InvoiceDateFilterGroup.Size = new Size(236, 134);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Offer Date Filter";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new Point(11, 58);
            this.EnrolPeriodPanel.Margin = new Padding(4);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new Size(217, 64);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 9);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 41);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(25, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ToDate
            // 
            this.ToDate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.ToDate.Format = DateTimePickerFormat.Short;
            this.ToDate.Location = new Point(49, 36);
            this.ToDate.Margin = new Padding(4);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new Size(152, 22);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = DateTimePickerFormat.Short;
            this.FromDate.Location = new Point(49, 4);
            this.FromDate.Margin = new Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new Size(152, 22);
            this.FromDate.TabIndex = 0;
            // 
            // comboDateOption
            // 
            this.comboDateOption.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboDateOption.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboDateOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDateOption.FormattingEnabled = true;
            this.comboDateOption.Location = new Point(11, 23);
            this.comboDateOption.Margin = new Padding(4);
            this.comboDateOption.Name = "comboDateOption";
            this.comboDateOption.Size = new Size(216, 24);
            this.comboDateOption.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // OfferReportWindow
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.ClientSize = new Size(531, 584);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(5);
            this.Name = "OfferReportWindow";
            this.Text = "Offer Report";
            this.Shown += new EventHandler(this.OfferReportWindow_Shown);
            this.Resize += new EventHandler(this.OfferReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.groupReportType.ResumeLayout(false);
            this.groupReportType.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((ISupportInitialize)(this.offerReport)).EndInit();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
