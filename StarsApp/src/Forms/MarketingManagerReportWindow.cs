/*
 * Collects report filters (a date range and the kind of date it applies to, location, faculty,
 * course, marketing manager and a grouping), fills the marketing manager report table from the
 * database on a background worker, and then previews, prints or exports that data as Excel or PDF.
 * The constructor loads the faculty list and the course table and binds the filter combos. Each
 * button hands RunReport a callback. RunReport rebuilds the viewer, copies the filters into
 * ProcedureArguments and starts the worker. DoWork fills the offerReport table and sets the report
 * parameters, and the completion handlers refresh the viewer. The callback runs when rendering
 * completes. The offerReport table is shared state: the viewer, the Excel export and the PDF
 * export all read the rows left there by the last run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using SelnoVel.Stars.Forms.Popups;
using Microsoft.Reporting.WinForms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Uses TopSplit, MainSplit, ActionItemsLayout, CloseButton and StatusBar from ActionsWindow.
    /// The class is not partial and does not declare them, so they are inherited. TopSplit.Panel1
    /// holds the setup panel and Panel2 holds the report viewer, which stays collapsed until
    /// ShowReportArea runs.
    /// </summary>
    internal class MarketingManagerReportWindow : ActionsWindow
    {
        #region Form Design Variables ---------------------------------------------------------------------------------

        /// <summary>
        /// The "Export" group with Excel and PDF items. It sits in ActionItemsLayout, which is
        /// hidden until the report area is shown, and it is disabled while a preview renders.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
       

        /// <summary>
        /// Gathers failures from TryLoad calls so that ShowWarningIfNeeded can report them
        /// afterwards.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Course lookup table, filled in InitializePopups. Both the popup and the FindByCOURSE_NO
        /// lookups in the course and faculty handlers read it.
        /// </summary>
        private CourseSimple courseSimple = new CourseSimple();
        private SelnoVel.Stars.Forms.Popups.CourseSearchPopup coursePopup;
        /// <summary>
        /// Null means no course filter. It is set only by coursePopup_OKClicked, cleared by
        /// comboFaculty_SelectedValueChanged, and passed to the procedure as COURSE_NO.
        /// </summary>
        private int? selectedCourse;
        /// <summary>
        /// Created in the constructor over the report table. Each new viewer built in RunReport
        /// uses it as its data source.
        /// </summary>
        private BindingSource p_MARKETING_MANAGER_REPORTBindingSource;
        /// <summary>
        /// Dataset holding both the faculty list (CRSE_TYPE) and the report rows. The designer sets
        /// EnforceConstraints to false on it.
        /// </summary>
        private DataSets.MarketingManagerReport offerReport;
        /// <summary>
        /// Wrapped by NoTimeout at field initialisation. The constructor also sets its select
        /// command timeout to 0.
        /// </summary>
        private DataSets.MarketingManagerReportTableAdapters.P_MARKETING_MANAGER_REPORTTableAdapter p_MARKETING_MANAGER_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.MarketingManagerReportTableAdapters.P_MARKETING_MANAGER_REPORTTableAdapter());
        /// <summary>
        /// Replaced by a freshly built viewer on every RunReport call, so any reference to the old
        /// instance is disposed after a run.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
        private System.Windows.Forms.Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox comboFaculty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private System.Windows.Forms.Label processingAnimationNoView;
        private System.Windows.Forms.GroupBox groupBox4;
        private RadioButton GroupCourse;
        private RadioButton GroupFaculty;
        private Button PDFButton;
        private Panel EnrolPeriodPanel;
        private ComboBox comboDateOption;
        private RadioButton GroupCountry;
        private PopupComboBox comboCourse;
        private DataSets.MarketingManagerReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private Label label4;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private Label label6;
        private ComboBox comboMarketingManager;
        private RadioButton GroupNone;
        private RadioButton GroupRegion;

        #endregion

        /// <summary>
        /// Values start at 1 and reach the report as an integer string; for example, Region is sent
        /// as "5".
        /// </summary>
        public enum GroupOption { None = 1, Faculty, Course, Country, Region };
        /// <summary>
        /// The Description texts supply the combo's display names through Util.EnumToList, and the
        /// values 1 and 2 are what the procedure and report receive.
        /// </summary>
        public enum DateOption { [Description("Offer Date")] OfferDate = 1, [Description("Start Date")] StartDate };

        /// <summary>
        /// A snapshot of the filters taken on the UI thread and boxed into the worker's argument,
        /// so the worker does not read the combos.
        /// </summary>
        private struct ProcedureArguments
        {
            public GroupOption GroupOption;
            public int DateOption;
            public int? CRT_NO;
            public int? COURSE_NO;
            public int? LOCATION_NO;
            public int? MARKETING_MANAGER_ID;
        }          

        /// <summary>
        /// Order matters here. InitializeComponent creates offerReport and the combos that the
        /// later steps use, and the faculty handler is attached last so that the default selections
        /// do not run it.
        /// </summary>
        public MarketingManagerReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            //Timeout for main query
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_MARKETING_MANAGER_REPORTTableAdapter, 0);

            // This has to come after InitializeComponent, because offerReport is created there.
            p_MARKETING_MANAGER_REPORTBindingSource = new UIThreadSafeBindingSource(offerReport.P_MARKETING_MANAGER_REPORT, "");
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            // The handlers are attached only after both dates are set to today, so initialisation
            // does not trigger them.
            FromDate.ValueChanged += new EventHandler(FromDate_ValueChanged);
            ToDate.ValueChanged += new EventHandler(ToDate_ValueChanged);

            ActionItemsLayout.Visible = false;

            //Get faculty data 
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(this.offerReport.CRSE_TYPE), "Faculty List", 0);           

            _dataLoadHelper.ShowWarningIfNeeded();

            // Binding can change comboLocation's selected index, which raises
            // comboLocation_SelectedIndexChanged (attached in the designer) and filters the
            // faculty list.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            Globals.Configuration.BindMarketingManagerComboBox(comboMarketingManager, true, "(All)");

            // The faculty starts at DBNull, meaning "(All)". comboFaculty_SelectedValueChanged is
            // attached later, so this assignment does not run it.
            comboFaculty.SelectedValue = DBNull.Value;

            // Builds the date kind list from the DateOption enum; the default selection is offer
            // date (value 1).
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(DateOption), false, false));
            comboDateOption.SelectedValue = (int)DateOption.OfferDate;

            // Runs before the faculty handler is attached, so building the course popup cannot
            // clear anything.
            InitializePopups();

            comboFaculty.SelectedValueChanged += new EventHandler(comboFaculty_SelectedValueChanged);
            // The location filter is shown only when the configuration is multi-location.
            // Otherwise its combo stays at whatever value BindLocationComboBox selected.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // Registers comboLocation with the ReloadProtector.
            var _reloadProtector = new StarsConfiguration.ReloadProtector(this);
            _reloadProtector.AddControl(comboLocation);
        }

        /// <summary>
        /// Maps the checked Grouping radio button to the GroupOption sent to the report.
        /// </summary>
        private GroupOption GetGroupParameter()
        {
            // The five radio buttons share groupBox4, so at most one is checked, and the order of
            // these checks does not change the result.
            if (GroupFaculty.Checked == true)
                return GroupOption.Faculty;
            if (GroupCourse.Checked == true)
                return GroupOption.Course;
            if (GroupCountry.Checked == true)
                return GroupOption.Country;
            if (GroupRegion.Checked == true)
                return GroupOption.Region;
            if (GroupNone.Checked == true)
                return GroupOption.None;

            // The Grouping radio buttons start with GroupNone checked, so this is reached only if
            // every button is unchecked.
            throw new InvalidOperationException("No group option is selected!");
        }

        /// <summary>
        /// If the combo box changes, check if it matches with the chosen course. If yes,
        /// do not change the selected course, otherwise deselect the course
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            // A DBNull faculty means "(All)", which any course satisfies, so the selected course
            // is kept.
            if (comboFaculty.SelectedValue is DBNull)
                return;

            // With no course selected there is nothing that could conflict with the new faculty.
            if (!selectedCourse.HasValue)
                return;

            // selectedCourse always comes from the course popup, which is filled from
            // courseSimple.COURSE, so the lookup is expected to find a row.
            var COSIndex = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);

            // Clearing the course keeps the course and faculty filters from contradicting each
            // other, which would otherwise give an empty report.
            if (COSIndex.CRT_NO != (int) comboFaculty.SelectedValue)
            {
                // For example, with course 12 in faculty 3 selected, choosing faculty 5 clears the
                // course, while choosing faculty 3 keeps it.
                selectedCourse = null;
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Creates the popups of the page
        /// </summary>
        private void InitializePopups()
        {
            // The course table must be filled before the popup is built, because CourseSearchPopup
            // is constructed from courseSimple.
            using (var adapter = ExtendedTableAdapter.NoTimeout(new DataSets.CourseSimpleTableAdapters.COURSETableAdapter()))
                adapter.Fill(courseSimple.COURSE);

            // If CourseSearchPopup throws NoFeesException, the course combo is left disabled
            // showing "(All)". selectedCourse then stays null, so no course filter is ever sent.
            try
            {
                coursePopup = new CourseSearchPopup(courseSimple);
                comboCourse.DropDownControl = coursePopup;
                comboCourse.DropDownPopup.Resizable = true;
                coursePopup.OKClicked += new EventHandler(coursePopup_OKClicked);
            }
            catch (NoFeesException)
            {
                comboCourse.Items.Add("(All)");
                comboCourse.SelectedIndex = 0;
                comboCourse.Enabled = false;
            }
        }

        /// <summary>
        /// Updates the course popup whenever the popup is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void coursePopup_OKClicked(object sender, EventArgs e)
        {
            // A null SelectedCourse clears the text and leaves the faculty as it was.
            selectedCourse = coursePopup.SelectedCourse;

            if (selectedCourse.HasValue == true)
            {
                var COSIndex = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);
                comboCourse.Text = COSIndex.NAME;
                // Setting the faculty to the course's own faculty raises
                // comboFaculty_SelectedValueChanged. Because the CRT_NO values match, the course
                // just chosen is not cleared.
                comboFaculty.SelectedValue = COSIndex.CRT_NO;
            }
            else
            {
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Switches from the fixed-size setup layout to the resizable viewer layout by hiding the
        /// setup panel and expanding the report pane.
        /// </summary>
        public void ShowReportArea()
        {
            // This is one-way: nothing in this window hides the report area again, so later Print,
            // Excel and PDF runs happen with the viewer visible.
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;

            // Enlarges the window from its 531×460 setup size to 930×460 for viewing.
            this.Width = 930;
            this.Height = 460;
        }

        private void InitializeActionItems()
        {
            // The switch in ActionsGroupAfter_ActionItemClick matches the item names "Excel" and
            // "PDF" and ignores any other name.
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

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
        /// These two handlers keep FromDate &lt;= ToDate. Moving either end past the other drags
        /// the other end along. For example, setting To to 1 March while From is 5 March moves From
        /// to 1 March.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            // Setting FromDate here raises FromDate_ValueChanged, whose check is then false, so
            // the two handlers do not loop.
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// UseReportArea picks which animation is shown and which completion handler runs. The
        /// viewer is rebuilt either way, and finishedAction is attached only to this new viewer, so
        /// each callback belongs to exactly one run.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            // The status and cursor are restored in both completion handlers, including on error
            // and when the form has been disposed.
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // A new ReportViewer is built for every run instead of reusing the one from the
            // designer. The designer instance points at a different report resource and data
            // source name, so this block is what binds the viewer to the marketing manager report.
            TopSplit.Panel2.Controls.Remove(ReportView);
            // The replacement differs from the designer's viewer in showing find controls and
            // using percent zoom at 100.
            ReportView.Dispose();
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside the embedded .rdlc, or the
            // report renders with no data.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("MarketingManagerReport_P_MARKETING_MANAGER_REPORT", p_MARKETING_MANAGER_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Marketing Manager Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            // finishedAction fires when rendering completes, not when the worker completes. Print,
            // Excel and PDF therefore act on the rendered report, and the buttons are re-enabled
            // only from inside that callback.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            // A new worker is created for each run, so the handlers attached below never pile up
            // across runs.
            var reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            var args = new ProcedureArguments();
            // The value is the DateOption enum as an int: 1 for offer date, 2 for start date. The
            // report also receives it as a parameter.
            args.DateOption = (int)comboDateOption.SelectedValue;
            // A DBNull selection means "(All)" and is sent to the procedure as null. The same rule
            // applies to location and marketing manager below.
            args.CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue;
            // Null when no course is chosen or the course combo is disabled.
            args.COURSE_NO = selectedCourse;
            args.LOCATION_NO = (comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue);
            args.MARKETING_MANAGER_ID = (comboMarketingManager.SelectedValue is DBNull ? (int?)null : (int)comboMarketingManager.SelectedValue);
            // Evaluated on the UI thread before RunWorkerAsync. If no grouping is checked, the
            // exception reaches the button handler and the worker never starts.
            args.GroupOption = GetGroupParameter();
            // Returns at once. DoWork runs on a pool thread, and the completion handler is raised
            // back on the UI thread.
            reportWorker.RunWorkerAsync(args);
        }

        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window may be closed while the query runs. In that case only the status is
            // reset, and the disposed controls are not touched.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // On success the refresh renders the filled rows and raises RenderingComplete, which
            // re-enables the export group through finishedAction.
            HideProcessingAnimation(true);
            // RefreshReport is called even when the worker failed, so the viewer may render
            // whatever rows are already in the table. Rendering is also what raises
            // RenderingComplete and runs finishedAction.
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // On failure the re-enable action is handed to ReportWindowSupport, which may be
            // needed when RenderingComplete never fires. This path restores the export action
            // group, while the no-view path restores the setup buttons.
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(
                    this,
                    e.Error,
                    () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Used by Print, Excel and PDF. The viewer is rendered inside the collapsed report panel,
        /// and its RenderingComplete runs the print or export callback.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // Hides the setup-panel label that ShowProcessingAnimation(false) made visible.
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(
                    this,
                    e.Error,
                    () => EnableButtons());
            }
        }

        /// <summary>
        /// Any exception thrown here, for example by Fill, is caught by BackgroundWorker and
        /// surfaces as e.Error in the completion handler.
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker reads FromDate and ToDate directly rather than through
            // ProcedureArguments, so the pickers are read off the UI thread; the other filters are
            // copied into the struct on the UI thread in RunReport before the worker starts.
            var args = (ProcedureArguments)e.Argument;

            // The argument order is the adapter's: result table, date kind, from, to, faculty,
            // course, location and marketing manager. Null values pass no filter for that column.
            p_MARKETING_MANAGER_REPORTTableAdapter.Fill(
                offerReport.P_MARKETING_MANAGER_REPORT,
                args.DateOption,
                FromDate.Value,
                ToDate.Value,
                args.CRT_NO,
                args.COURSE_NO,
                args.LOCATION_NO,
                args.MARKETING_MANAGER_ID);

            // Report parameters are strings. The dates use the current culture's format, and the
            // enums go as integers; for example, Country with start date gives GroupOption "4" and
            // DateOption "2".
            ReportView.LocalReport.SetParameters(
                new ReportParameter[]
                {
                        new ReportParameter ("FromDate", FromDate.Value.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                        new ReportParameter ("ToDate", ToDate.Value.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                        new ReportParameter ("GroupOption", ((int)args.GroupOption).ToString()),
                        new ReportParameter ("DateOption", args.DateOption.ToString())
                });
        }

        #region Progress Animation

        /// <summary>
        /// Paired with HideProcessingAnimation, which must receive the same flag so that the same
        /// label is hidden again.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }


        /// <summary>
        /// For example, with Panel2 at 900×400 and the 300×80 label, the label lands at (450 − 150,
        /// 200 − 40) = (300, 160).
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            // Only the horizontal position is set for the no-view label, and it uses
            // processingAnimation's width to compute it.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Keeps the viewer's animation centred as the window is resized, including when
        /// ShowReportArea enlarges it.
        /// </summary>
        private void MarketingManagerReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }
        #endregion

        /// <summary>
        /// Disables the export actions until the preview has rendered, so Excel and PDF cannot run
        /// on a half-built report.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            // ActionsGroup stays disabled until the RenderingComplete callback below runs, or
            // until ReportRunFailed runs its action after an error.
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (s, E) =>
                {
                    ActionsGroup.EnableAll();
                });
        }

        protected void ExcelExport()
        {
            // Called both from the Export group and from the Excel button's callback. In both
            // cases it exports whatever rows the last run left in the table.
            var excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
            {
                // Exports the rows already filled into the dataset, not the rendered report, so a
                // report must have run first. Excel progress is passed on to the progress bar
                // through the worker.
                using (ExcelDocument Excel = ExcelDocument.NewWorkbook(1))
                {
                    // Forwarding the progress works only because WorkerReportsProgress is set to
                    // true before RunWorkerAsync is called below.
                    Excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    Excel.ExportData(offerReport.P_MARKETING_MANAGER_REPORT);
                    Excel.ShowDocument();
                }
            };

            excelWorker.WorkerReportsProgress = true;
            // The progress bar is given this worker for the length of the export and released in
            // the completion handler.
            excelProgress1.Worker = excelWorker;

            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                // Detaching the worker lets the progress bar release it once the export has
                // finished.
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            // Made visible before the worker starts and hidden again in RunWorkerCompleted,
            // whether the export succeeded or failed.
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        protected void PDFExport()
        {
            // Exports the current viewer's LocalReport, so the file reflects the most recent run's
            // data and parameters.
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Acrobat (PDF) File|*.pdf";
            fileDialog.Title = "Save As";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fileDialog.OverwritePrompt = true;
            fileDialog.ShowDialog();
            // A cancelled dialog leaves FileName empty, and then nothing is exported.
            if (fileDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, fileDialog.FileName, true);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // All four setup buttons stay disabled until the callback re-enables them after
            // printing, or until ReportRunFailed runs its action after an error.
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// Running the report first refills the table, so the export reflects the current filters.
        /// The buttons are re-enabled as soon as the asynchronous export starts, not when it ends.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                ExcelExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Used together with EnableButtons around every no-view run, so the user cannot start two
        /// runs at once from the setup panel.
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
        /// The save dialog opens only after the report has rendered, because PDFExport reads the
        /// rendered LocalReport.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void MarketingManagerReportWindow_Shown(object sender, EventArgs e)
        {
            // Centres the animation once the window first appears, when the panel sizes are final.
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Narrows the faculty list to faculties of the chosen location plus faculties with no
        /// location. The old faculty is re-selected if it is still listed, and otherwise falls back
        /// to "(All)".
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo is being rebound, and there is no value to
            // filter on then.
            if (comboLocation.SelectedIndex == -1)
                return;

            // Kept so that it can be restored after the filter change, which may move or drop the
            // current faculty.
            var oldFaculty = comboFaculty.SelectedValue;
            // The filter string is built from the location value, which comes from the bound
            // combo. It is expected to be an int, for example "LOCATION_NO = 3 OR LOCATION_NO IS
            // NULL".
            this.cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value
                                                    ? ""
                                                    : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL";
            // Once it is attached, each selection change here raises
            // comboFaculty_SelectedValueChanged, which can clear a course that no longer matches.
            comboFaculty.SelectedValue = oldFaculty;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;

        }

        #region Generated Code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns cRSETYPEBindingSource, then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketingManagerReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.GroupNone = new System.Windows.Forms.RadioButton();
            this.GroupRegion = new System.Windows.Forms.RadioButton();
            this.GroupCourse = new System.Windows.Forms.RadioButton();
            this.GroupCountry = new System.Windows.Forms.RadioButton();
            this.GroupFaculty = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboCourse = new SelnoVel.Stars.PopupComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboMarketingManager = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.offerReport = new SelnoVel.Stars.DataSets.MarketingManagerReport();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.comboDateOption = new System.Windows.Forms.ComboBox();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.MarketingManagerReportTableAdapters.CRSE_TYPETableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offerReport)).BeginInit();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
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
            this.TopSplit.Size = new System.Drawing.Size(531, 427);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(531, 460);
            this.MainSplit.SplitterDistance = 427;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(431, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(431, 32);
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
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(531, 427);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(160, 335);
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(151, 331);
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
            this.PDFButton.Location = new System.Drawing.Point(160, 380);
            this.PDFButton.Margin = new System.Windows.Forms.Padding(4);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(100, 37);
            this.PDFButton.TabIndex = 2;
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
            this.PrintButton.Location = new System.Drawing.Point(268, 380);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 37);
            this.PrintButton.TabIndex = 2;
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
            this.ExcelButton.Location = new System.Drawing.Point(52, 380);
            this.ExcelButton.Margin = new System.Windows.Forms.Padding(4);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(100, 37);
            this.ExcelButton.TabIndex = 2;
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
            this.PreviewButton.Location = new System.Drawing.Point(376, 380);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 37);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.GroupNone);
            this.groupBox4.Controls.Add(this.GroupRegion);
            this.groupBox4.Controls.Add(this.GroupCourse);
            this.groupBox4.Controls.Add(this.GroupCountry);
            this.groupBox4.Controls.Add(this.GroupFaculty);
            this.groupBox4.Location = new System.Drawing.Point(269, 15);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(249, 134);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Grouping";
            // 
            // GroupNone
            // 
            this.GroupNone.AutoSize = true;
            this.GroupNone.Checked = true;
            this.GroupNone.Location = new System.Drawing.Point(93, 32);
            this.GroupNone.Margin = new System.Windows.Forms.Padding(4);
            this.GroupNone.Name = "GroupNone";
            this.GroupNone.Size = new System.Drawing.Size(63, 21);
            this.GroupNone.TabIndex = 0;
            this.GroupNone.TabStop = true;
            this.GroupNone.Text = "None";
            this.GroupNone.UseVisualStyleBackColor = true;
            // 
            // GroupRegion
            // 
            this.GroupRegion.AutoSize = true;
            this.GroupRegion.Location = new System.Drawing.Point(33, 94);
            this.GroupRegion.Margin = new System.Windows.Forms.Padding(4);
            this.GroupRegion.Name = "GroupRegion";
            this.GroupRegion.Size = new System.Drawing.Size(74, 21);
            this.GroupRegion.TabIndex = 0;
            this.GroupRegion.Text = "Region";
            this.GroupRegion.UseVisualStyleBackColor = true;
            // 
            // GroupCourse
            // 
            this.GroupCourse.AutoSize = true;
            this.GroupCourse.Location = new System.Drawing.Point(137, 63);
            this.GroupCourse.Margin = new System.Windows.Forms.Padding(4);
            this.GroupCourse.Name = "GroupCourse";
            this.GroupCourse.Size = new System.Drawing.Size(74, 21);
            this.GroupCourse.TabIndex = 0;
            this.GroupCourse.Text = "Course";
            this.GroupCourse.UseVisualStyleBackColor = true;
            // 
            // GroupCountry
            // 
            this.GroupCountry.AutoSize = true;
            this.GroupCountry.Location = new System.Drawing.Point(137, 94);
            this.GroupCountry.Margin = new System.Windows.Forms.Padding(4);
            this.GroupCountry.Name = "GroupCountry";
            this.GroupCountry.Size = new System.Drawing.Size(78, 21);
            this.GroupCountry.TabIndex = 0;
            this.GroupCountry.Text = "Country";
            this.GroupCountry.UseVisualStyleBackColor = true;
            // 
            // GroupFaculty
            // 
            this.GroupFaculty.AutoSize = true;
            this.GroupFaculty.Location = new System.Drawing.Point(33, 63);
            this.GroupFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.GroupFaculty.Name = "GroupFaculty";
            this.GroupFaculty.Size = new System.Drawing.Size(74, 21);
            this.GroupFaculty.TabIndex = 0;
            this.GroupFaculty.Text = "Faculty";
            this.GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.comboCourse);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboMarketingManager);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(16, 156);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(503, 162);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(70, 127);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 17);
            this.label6.TabIndex = 1;
            this.label6.Text = "Marketing Manager";
            // 
            // comboCourse
            // 
            this.comboCourse.DropDownControl = null;
            this.comboCourse.Enabled = true;
            this.comboCourse.FormattingEnabled = true;
            this.comboCourse.Location = new System.Drawing.Point(80, 92);
            this.comboCourse.Margin = new System.Windows.Forms.Padding(4);
            this.comboCourse.Name = "comboCourse";
            this.comboCourse.Size = new System.Drawing.Size(395, 24);
            this.comboCourse.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 96);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "Course";
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(12, 30);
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
            this.label3.Location = new System.Drawing.Point(21, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(80, 26);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(395, 24);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // comboMarketingManager
            // 
            this.comboMarketingManager.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboMarketingManager.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboMarketingManager.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMarketingManager.FormattingEnabled = true;
            this.comboMarketingManager.Location = new System.Drawing.Point(208, 124);
            this.comboMarketingManager.Margin = new System.Windows.Forms.Padding(4);
            this.comboMarketingManager.Name = "comboMarketingManager";
            this.comboMarketingManager.Size = new System.Drawing.Size(226, 24);
            this.comboMarketingManager.TabIndex = 0;
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(80, 59);
            this.comboFaculty.Margin = new System.Windows.Forms.Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(395, 24);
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
            this.offerReport.DataSetName = "MarketingManagerReport";
            this.offerReport.EnforceConstraints = false;
            this.offerReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.comboDateOption);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(16, 15);
            this.InvoiceDateFilterGroup.Margin = new System.Windows.Forms.Padding(4);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Padding = new System.Windows.Forms.Padding(4);
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(236, 134);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Date Filter";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(11, 58);
            this.EnrolPeriodPanel.Margin = new System.Windows.Forms.Padding(4);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new System.Drawing.Size(217, 64);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 41);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ToDate
            // 
            this.ToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(49, 36);
            this.ToDate.Margin = new System.Windows.Forms.Padding(4);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(152, 22);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(49, 4);
            this.FromDate.Margin = new System.Windows.Forms.Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(152, 22);
            this.FromDate.TabIndex = 0;
            // 
            // comboDateOption
            // 
            this.comboDateOption.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboDateOption.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboDateOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDateOption.FormattingEnabled = true;
            this.comboDateOption.Location = new System.Drawing.Point(11, 23);
            this.comboDateOption.Margin = new System.Windows.Forms.Padding(4);
            this.comboDateOption.Name = "comboDateOption";
            this.comboDateOption.Size = new System.Drawing.Size(216, 24);
            this.comboDateOption.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // MarketingManagerReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(531, 460);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "MarketingManagerReportWindow";
            this.Text = "Marketing Manager Performance Report";
            this.Shown += new System.EventHandler(this.MarketingManagerReportWindow_Shown);
            this.Resize += new System.EventHandler(this.MarketingManagerReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offerReport)).EndInit();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
