/*
 * A window that gathers filter choices, runs one of two region/country/agent report queries on a
 * background worker and renders the result as a local report. Each run goes from a button through
 * RunReport, which rebuilds the viewer and copies the combo selections into a ProcedureArguments
 * struct. reportWorker_DoWork fills the plain or the comparison table and sets the report
 * parameters, and a completed handler then refreshes the viewer. When rendering ends, the callback
 * given to RunReport re-enables the controls or prints or exports. The comparisonReport flag and
 * the ReportView field carry each run's result over to the later Excel and PDF exports.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.RegionCountryAgentReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// TopSplit, MainSplit, ActionItemsLayout, CloseButton and StatusBar are not declared here;
    /// this class inherits them from ActionsWindow.
    /// </summary>
    internal class RegionCountryAgentReportWindow : ActionsWindow
    {
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Excel and PDF actions shown beside the viewer. ViewButton_Click disables them, and the
        /// rendering callback or the failure handler turns them back on.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Starts false, so an export before any run reads the plain table.
        /// </summary>
        private bool comparisonReport;
        /// <summary>
        /// The numeric values are passed to the stored procedures and to the report as the
        /// DateOption parameter, so they must not be renumbered.
        /// </summary>
        public enum DateOption 
        {
            [Description("Starting Enrolments")]
            Starting = 1,
            [Description("Current Enrolments")]
            Current = 2,
            [Description("Offer Made")]
            OfferMade = 3,
            [Description("Offer Accepted")]
            OfferAccepted = 4
        }; 

        /// <summary>
        /// Snapshot of the filter choices taken on the UI thread for the background fill. Null in
        /// any of the nullable fields means no filter on that value.
        /// </summary>
        struct ProcedureArguments
        {
            /// <summary>
            /// Selects the comparison fill, and its second pair of period parameters, in
            /// reportWorker_DoWork.
            /// </summary>
            public bool ComparisonReport;
            /// <summary>
            /// The int value of the chosen DateOption member, one of 1 to 4; it goes unchanged to
            /// the fill and to the report parameter.
            /// </summary>
            public int DateOption;
            public int? CRT_NO; 
            public int? LOCATION_NO; 
            public int? CountryNo; 
        }

        /// <summary>
        /// Assigned in the constructor rather than the designer. Each wraps one of the two report
        /// tables and becomes the only data source of the viewer that RunReport rebuilds.
        /// </summary>
        private BindingSource p_REGION_COUNTRY_AGENT_REPORTBindingSource;
        private BindingSource p_REGION_COUNTRY_AGENT_CMPRPTBindingSource;
        /// <summary>
        /// Replaced on every run by RunReport, so the print and export code reads this field at the
        /// time it runs rather than holding an earlier instance.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;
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
        private Button PrintButton;
        private Button ExcelButton;
        /// <summary>
        /// Shown on the setup panel while a Print, PDF or Excel run gathers data;
        /// processingAnimation plays the same role in the viewer pane.
        /// </summary>
        private Label processingAnimationNoView;
        private Button PDFButton;
        private Panel EnrolPeriodPanel;
        private ComboBox comboDateOption;
        /// <summary>
        /// Typed dataset holding the faculty list and the two report tables; the worker fills the
        /// report tables and ExcelExport reads them.
        /// </summary>
        private RegionCountryAgentReport regionCountryAgentReport;
        /// <summary>
        /// Feeds comboFaculty; comboLocation_SelectedIndexChanged narrows it by location through
        /// its Filter.
        /// </summary>
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Label label3;
        private GroupBox groupBox1;
        private CheckBox checkComparison;
        private Panel panelComparisonDates;
        private Label label4;
        private Label label5;
        private AdvancedDateTimePicker dateToComparison;
        private AdvancedDateTimePicker dateFromComparison;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Panel progressPanel;
        /// <summary>
        /// Its Worker is set to each export's worker while that export runs and cleared when it
        /// finishes.
        /// </summary>
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private Label label6;
        private ComboBox comboCountry;
        /// <summary>
        /// Built with no timeout at declaration; the constructor applies the same again after
        /// InitializeComponent.
        /// </summary>
        private P_REGION_COUNTRY_AGENT_REPORTTableAdapter p_REGION_COUNTRY_AGENT_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_REGION_COUNTRY_AGENT_REPORTTableAdapter());
        /// <summary>
        /// Comparison counterpart of the plain adapter; its fill takes both date periods.
        /// </summary>
        private P_REGION_COUNTRY_AGENT_CMPRPTTableAdapter p_REGION_COUNTRY_AGENT_CMPRPTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_REGION_COUNTRY_AGENT_CMPRPTTableAdapter());
        private IContainer components = null;

        /// <summary>
        /// The steps run in order: designer controls exist only after InitializeComponent, the
        /// action group needs ActionItemsLayout, and the faculty list is filled before any faculty
        /// or location selection is set.
        /// </summary>
        public RegionCountryAgentReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // Zero means no command timeout, since the report procedures can run long over wide
            // date ranges.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_REGION_COUNTRY_AGENT_REPORTTableAdapter, 0);

            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_REGION_COUNTRY_AGENT_CMPRPTTableAdapter, 0);

            // Built over the dataset tables that InitializeComponent created, with an empty data
            // member.
            p_REGION_COUNTRY_AGENT_REPORTBindingSource = new UIThreadSafeBindingSource(regionCountryAgentReport.P_REGION_COUNTRY_AGENT_REPORT, "");
            p_REGION_COUNTRY_AGENT_CMPRPTBindingSource = new UIThreadSafeBindingSource(regionCountryAgentReport.P_REGION_COUNTRY_AGENT_CMPRPT, "");

            // Both periods start as a single day, today, so the ordering rule holds before the
            // handlers below are attached.
            FromDate.Value = dateFromComparison.Value = DateTime.Today;
            ToDate.Value = dateToComparison.Value = DateTime.Today;

            FromDate.ValueChanged += new EventHandler(FromDate_ValueChanged);
            ToDate.ValueChanged += new EventHandler(ToDate_ValueChanged);
            dateFromComparison.ValueChanged += new EventHandler(dateFromComparison_ValueChanged);
            dateToComparison.ValueChanged += new EventHandler(dateToComparison_ValueChanged);

            // The comparison dates are shown only while the comparison box is ticked; the dates
            // keep their values when hidden.
            panelComparisonDates.DataBindings.Add("Visible", checkComparison, "Checked");

            // The export actions stay hidden on the setup panel until ShowReportArea shows them.
            ActionItemsLayout.Visible = false;

            // Fills the CRSE_TYPE table behind comboFaculty through the helper under the label
            // Faculty List. The adapter clears the table before filling, so the list holds only
            // this load.
            _dataLoadHelper.TryLoad(
                () => cRSE_TYPETableAdapter.Fill(regionCountryAgentReport.CRSE_TYPE),
                "Faculty List");

            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // Starts the faculty filter on the DBNull entry so the first run has no faculty
            // filter.
            comboFaculty.SelectedValue = DBNull.Value;

            // Lists the DateOption members as value and description pairs; RunReport casts the
            // selected value back to int.
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(DateOption), false, false));
            // Current Enrolments is the default date option.
            comboDateOption.SelectedValue = (int)DateOption.Current;

            // Location filter is hidden on single-location installs; the combo still carries the
            // "(All)" entry, so the run passes no location filter.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // Country list with an (All) entry, which RunReport turns into a null CountryNo.
            Globals.Configuration.BindCountryComboBox(comboCountry, true, "(All)");

            // Guards the location and country combos, which are bound to configuration lists,
            // against a configuration reload while this window is open.
            StarsConfiguration.ReloadProtector loadProtector = new StarsConfiguration.ReloadProtector(this);
            loadProtector.AddControlRange(comboLocation, comboCountry);
        }

        /// <summary>
        /// Switches the window from the setup panel to the resizable viewer layout; the setup panel
        /// is not shown again.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;

            // Fixed starting size for the viewer layout, larger than the designer's 549 by 465
            // client area.
            Width = 930;
            Height = 460;
        }

        /// <summary>
        /// Builds the Export group; the click handler below tells the items apart by the names
        /// Excel and PDF.
        /// </summary>
        void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);

            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // An item name not matched here does nothing.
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
        /// The four date handlers keep each period ordered, From never after To, by pulling the
        /// other end along rather than rejecting the edit. Setting one picker here raises its own
        /// handler, which then finds the pair already ordered and stops.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
            {
                FromDate.Value = ToDate.Value;
            }
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            // Worked case: with To on day 5, moving From to day 9 sets To to day 9;
            // ToDate_ValueChanged then finds From equal to To and changes nothing.
            if (ToDate.Value < FromDate.Value)
            {
                ToDate.Value = FromDate.Value;
            }
        }

        private void dateToComparison_ValueChanged(object sender, EventArgs e)
        {
            if (dateFromComparison.Value > dateToComparison.Value)
            {
                dateFromComparison.Value = dateToComparison.Value;
            }
        }

        private void dateFromComparison_ValueChanged(object sender, EventArgs e)
        {
            if (dateToComparison.Value < dateFromComparison.Value)
            {
                dateToComparison.Value = dateFromComparison.Value;
            }
        }


        #region Report

        /// <summary>
        /// Fills the report table on a background worker and then renders it. UseReportArea true
        /// shows the result in the viewer pane; false is used by Print, PDF and Excel from the
        /// setup panel. finishedAction runs when rendering completes, and re-enables the buttons
        /// there.
        /// </summary>
        private void RunReport(bool UseReportArea, Microsoft.Reporting.WinForms.RenderingCompleteEventHandler finishedAction)
        {
            // The status text and the AppStarting cursor stay until a completed handler resets
            // them.
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // The viewer is torn down and rebuilt on every run so that it carries only the one
            // data source and report definition for this run; adding to the designer-built viewer
            // would stack data sources from earlier runs.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();

            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The checkbox decides both the data source and the embedded report. Each data source
            // name has to match the dataset name inside the report definition chosen with it.
            if (checkComparison.Checked)
            {
                ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("RegionCountryAgentReport_P_REGION_COUNTRY_AGENT_CMPRPT", p_REGION_COUNTRY_AGENT_CMPRPTBindingSource));
                ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.RCA Comparison Report.rdlc";
            }
            else
            {
                ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("RegionCountryAgentReport_P_REGION_COUNTRY_AGENT_REPORT", p_REGION_COUNTRY_AGENT_REPORTBindingSource));
                ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.RCA Report.rdlc";
            }
            ReportView.Location = new Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            // The viewer's own export and refresh buttons are hidden; exports go through the
            // Export actions and the setup buttons.
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            // Rendering completion, not worker completion, is the point at which print or export
            // may act on the rendered report.
            ReportView.RenderingComplete += finishedAction;

            // Shown before the worker starts; the completed handler chosen by the same flag hides
            // it.
            ShowProcessingAnimation(UseReportArea);

            // A new worker for each run, so each run's completed handler belongs to that run
            // alone.
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if(UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);
            // Combo values are read here on the UI thread and passed in a struct, so the worker
            // does not read these combos itself. A DBNull selection, the "(All)" entry or an empty
            // faculty, becomes null, which the procedures take as no filter on that column.
            reportWorker.RunWorkerAsync(new ProcedureArguments()
            {
                DateOption = (int)comboDateOption.SelectedValue,
                CRT_NO = (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue,
                ComparisonReport = checkComparison.Checked,
                LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue,
                CountryNo = (comboCountry.SelectedValue is DBNull) ? null : (int?)comboCountry.SelectedValue,
            });
            // Records which kind of report the last run produced, so a later Excel export reads
            // the table that matches what was rendered, even if the checkbox has since changed.
            comparisonReport = checkComparison.Checked;
        }

        /// <summary>
        /// Runs on the UI thread once the fill ends. RefreshReport renders the filled table with
        /// the parameters the worker set, and rendering completion then calls the finishedAction
        /// given to RunReport.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window may have been closed while data was gathered; then only the status is
            // reset and the disposed controls are left alone.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // On failure the rendering callback may not arrive, so the failure handler is given
            // the same re-enable step the callback would have run.
            if (e.Error != null)
            {
                // Re-enables the export actions shown beside the viewer.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same steps as the viewer handler, but for the setup-panel animation and the setup
        /// buttons.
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
                // Re-enables the setup panel buttons used by the no-view path.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs on the worker thread with the copy made in RunReport, and reads the date pickers
        /// directly. The procedures get each picker's Date, with the time of day dropped, while the
        /// report parameters get the full value formatted in the current culture. An exception here
        /// reaches the completed handler as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcedureArguments args = (ProcedureArguments)e.Argument;

            // MultiLocation is the text of a bool: (All) leaves LOCATION_NO null and gives "True",
            // while a chosen location gives "False".
            if (args.ComparisonReport)
            {
                p_REGION_COUNTRY_AGENT_CMPRPTTableAdapter.Fill(
                    regionCountryAgentReport.P_REGION_COUNTRY_AGENT_CMPRPT,
                    args.DateOption,
                    FromDate.Value.Date, ToDate.Value.Date,
                    dateFromComparison.Value.Date, dateToComparison.Value.Date,
                    args.CRT_NO, args.LOCATION_NO, args.CountryNo);
                // Parameters are set on the viewer's local report before the worker completes; the
                // completed handler then calls RefreshReport, so names here must match those
                // declared in the comparison report definition.
                ReportView.LocalReport.SetParameters(new[] {
                    new Microsoft.Reporting.WinForms.ReportParameter("FromDate", FromDate.Value.ToString(CultureInfo.CurrentCulture)),
                    new Microsoft.Reporting.WinForms.ReportParameter("ToDate", ToDate.Value.ToString(CultureInfo.CurrentCulture)),
                    new Microsoft.Reporting.WinForms.ReportParameter("FromDate2", dateFromComparison.Value.ToString(CultureInfo.CurrentCulture)),
                    new Microsoft.Reporting.WinForms.ReportParameter("ToDate2", dateToComparison.Value.ToString(CultureInfo.CurrentCulture)),
                    new Microsoft.Reporting.WinForms.ReportParameter("DateOption", args.DateOption.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("MultiLocation", (!args.LOCATION_NO.HasValue).ToString())
                });
            }
            else
            {
                p_REGION_COUNTRY_AGENT_REPORTTableAdapter.Fill(
                    regionCountryAgentReport.P_REGION_COUNTRY_AGENT_REPORT,
                    args.DateOption,
                    FromDate.Value.Date, ToDate.Value.Date,
                    args.CRT_NO, args.LOCATION_NO, args.CountryNo);
                // Same parameters as the comparison branch minus the second period, matching the
                // plain report definition.
                ReportView.LocalReport.SetParameters(new[] {
                    new Microsoft.Reporting.WinForms.ReportParameter("FromDate", FromDate.Value.ToString(CultureInfo.CurrentCulture)),
                    new Microsoft.Reporting.WinForms.ReportParameter("ToDate", ToDate.Value.ToString(CultureInfo.CurrentCulture)),
                    new Microsoft.Reporting.WinForms.ReportParameter("DateOption", args.DateOption.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("MultiLocation", (!args.LOCATION_NO.HasValue).ToString())
                });
            }
        }

        /// <summary>
        /// Picks the viewer-pane label or the setup-panel label by the same flag RunReport
        /// received.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Called on Shown and on every Resize. For an 800 by 400 viewer pane and the 300 by 80
        /// label, integer division places it at (400 - 150, 200 - 40) = (250, 160).
        /// </summary>
        private void CenterProcessingAnimation()
        {

            // Centres the viewer-pane animation in both directions; the setup-panel animation is
            // centred only horizontally and keeps its designer top.
            processingAnimation.Location =new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2); 
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void RegionCountryAgentReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }
        #endregion

        /// <summary>
        /// The export actions stay disabled until the first render completes, so an export never
        /// works on an empty report.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();

            // The viewer pane is expanded before RunReport puts the new viewer into it.
            ShowReportArea();
            RunReport(true, (object s, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs E) =>
            {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// Writes the last run's table into a new workbook on a background worker, relaying its
        /// progress to the bar, and hides the progress panel when done whether or not it succeeded.
        /// </summary>
        protected void ExcelExport()
        {
            // Reached from the Export action beside the viewer and from the setup panel's Excel
            // button after that run has rendered.
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (ExcelDocument document = ExcelDocument.NewWorkbook())
                {
                    // The document's progress is relayed through the worker, whose ProgressChanged
                    // the bar follows.
                    document.ProgressChanged += (sender, eventArgs) =>
                        excelWorker.ReportProgress(eventArgs.ProgressPercentage);

                    // The comparison and plain tables are different types, so the cast gives the
                    // conditional a common DataTable type; the choice follows the last run, not
                    // the checkbox.
                    document.ExportData(comparisonReport ? (DataTable)regionCountryAgentReport.P_REGION_COUNTRY_AGENT_CMPRPT
                            : regionCountryAgentReport.P_REGION_COUNTRY_AGENT_REPORT);
                    document.ShowDocument();
                }
            };
            // Must be true before the worker starts, or ReportProgress throws
            // InvalidOperationException.
            excelWorker.WorkerReportsProgress = true;

            excelProgress1.Worker = excelWorker;

            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                // Detaches the bar from the finished worker so it no longer follows its progress.
                excelProgress1.Worker = null;
                // Only the exception's message is shown; the error goes no further than this box.
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            // Shown before the worker starts; it sits in the same spot near the setup buttons as
            // processingAnimationNoView.
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the viewer's current local report to the chosen file. From the viewer it uses what
        /// is already rendered; from the setup panel it runs inside the rendering callback of a
        /// fresh run.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog SaveDlg = new SaveFileDialog();
            SaveDlg.Filter = "Acrobat (PDF) File|*.pdf";
            SaveDlg.Title = "Save As";
            // Opens in the user's documents folder.
            SaveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SaveDlg.OverwritePrompt = true;
            SaveDlg.ShowDialog();
            // An empty FileName means the dialog was cancelled, so nothing is written.
            if (SaveDlg.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, SaveDlg.FileName, true);
        }

        /// <summary>
        /// Print, Excel and PDF buttons all run the report without the viewer pane, then act on the
        /// rendered result and re-enable the buttons.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            // The buttons are disabled first so a second click cannot start a run that overlaps
            // this one.
            DisableButtons();
            RunReport(false, (object s, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs E) =>
            {
                // Prints from the viewer that has just rendered, even though the viewer pane stays
                // collapsed.
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (object s, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs E) =>
            {
                ExcelExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// All four setup buttons switch together. They come back on through the rendering callback
        /// or, when a run fails, through the completed handler.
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
            RunReport(false, (object s, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Centres both animations once the form first appears at its real size.
        /// </summary>
        private void RegionCountryAgentReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Worked case: choosing location 3 sets the faculty filter to "LOCATION_NO = 3 OR
        /// LOCATION_NO IS NULL", and choosing (All) sets an empty filter.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo is being bound or cleared; filtering then would
            // act on no real location.
            if (comboLocation.SelectedIndex == -1) return;
            object currentFaculty = comboFaculty.SelectedValue;
            // Keeps faculties for the chosen location plus those with no location; "(All)" clears
            // the filter. The faculty selection is saved first and restored after, because
            // changing the filter can move or clear the current item.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = currentFaculty;
            // If the previous faculty is filtered out, fall back to the DBNull entry so the run is
            // unfiltered by faculty rather than left with no selection.
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Only designer components are disposed here. Each rebuilt ReportView is a child of
        /// TopSplit.Panel2, so the base form disposes it along with its other controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Designer layout: the date period, comparison period and additional filter groups, the
        /// four setup buttons and the hidden animation and progress panels. It collapses the viewer
        /// pane of TopSplit and wires the button, location, Shown and Resize handlers. The
        /// ReportView created here is replaced on the first run.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegionCountryAgentReportWindow));
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            processingAnimation = new Label();
            SetupPanel = new Panel();
            progressPanel = new Panel();
            excelProgress1 = new BackgroundProgressBar();
            label9 = new Label();
            processingAnimationNoView = new Label();
            PDFButton = new Button();
            PrintButton = new Button();
            ExcelButton = new Button();
            PreviewButton = new Button();
            groupBox3 = new GroupBox();
            labelLocation = new Label();
            label3 = new Label();
            comboLocation = new ComboBox();
            comboFaculty = new ComboBox();
            cRSETYPEBindingSource = new UIThreadSafeBindingSource(components);
            regionCountryAgentReport = new RegionCountryAgentReport();
            groupBox1 = new GroupBox();
            checkComparison = new CheckBox();
            panelComparisonDates = new Panel();
            label4 = new Label();
            label5 = new Label();
            dateToComparison = new AdvancedDateTimePicker();
            dateFromComparison = new AdvancedDateTimePicker();
            InvoiceDateFilterGroup = new GroupBox();
            EnrolPeriodPanel = new Panel();
            label2 = new Label();
            label1 = new Label();
            ToDate = new AdvancedDateTimePicker();
            FromDate = new AdvancedDateTimePicker();
            comboDateOption = new ComboBox();
            cRSE_TYPETableAdapter = new CRSE_TYPETableAdapter();
            comboCountry = new ComboBox();
            label6 = new Label();
            TopSplit.Panel1.SuspendLayout();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            SetupPanel.SuspendLayout();
            progressPanel.SuspendLayout();
            groupBox3.SuspendLayout();
            ((ISupportInitialize)cRSETYPEBindingSource).BeginInit();
            ((ISupportInitialize)regionCountryAgentReport).BeginInit();
            groupBox1.SuspendLayout();
            panelComparisonDates.SuspendLayout();
            InvoiceDateFilterGroup.SuspendLayout();
            EnrolPeriodPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Margin = new Padding(5, 5, 5, 5);
            TopSplit.Panel1.Controls.Add(SetupPanel);
            TopSplit.Panel2.Controls.Add(processingAnimation);
            TopSplit.Panel2.Controls.Add(ReportView);
            TopSplit.Panel2Collapsed = true;
            TopSplit.Size = new Size(549, 432);
            TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            MainSplit.Margin = new Padding(5, 5, 5, 5);
            MainSplit.Size = new Size(549, 465);
            MainSplit.SplitterDistance = 432;
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(449, 0);
            CloseButton.Margin = new Padding(9, 7, 9, 7);
            CloseButton.Size = new Size(100, 32);
            // 
            // StatusBar
            // 
            StatusBar.Margin = new Padding(7, 6, 7, 6);
            StatusBar.Size = new Size(449, 32);
            // 
            // ReportView
            // 
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            ReportView.LocalReport.DataSources.Add(reportDataSource1);
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
            ReportView.Location = new Point(0, 0);
            ReportView.Margin = new Padding(4, 4, 4, 4);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = false;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new Size(1141, 613);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            processingAnimation.BackColor = Color.White;
            processingAnimation.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            processingAnimation.ForeColor = Color.Black;
            processingAnimation.Image = Properties.Resources.refreshing_animation;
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
            SetupPanel.Controls.Add(progressPanel);
            SetupPanel.Controls.Add(processingAnimationNoView);
            SetupPanel.Controls.Add(PDFButton);
            SetupPanel.Controls.Add(PrintButton);
            SetupPanel.Controls.Add(ExcelButton);
            SetupPanel.Controls.Add(PreviewButton);
            SetupPanel.Controls.Add(groupBox3);
            SetupPanel.Controls.Add(groupBox1);
            SetupPanel.Controls.Add(InvoiceDateFilterGroup);
            SetupPanel.Dock = DockStyle.Fill;
            SetupPanel.Location = new Point(0, 0);
            SetupPanel.Margin = new Padding(4, 4, 4, 4);
            SetupPanel.Name = "SetupPanel";
            SetupPanel.Size = new Size(549, 432);
            SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            progressPanel.Controls.Add(excelProgress1);
            progressPanel.Controls.Add(label9);
            progressPanel.Location = new Point(168, 331);
            progressPanel.Margin = new Padding(4, 4, 4, 4);
            progressPanel.Name = "progressPanel";
            progressPanel.Size = new Size(208, 42);
            progressPanel.TabIndex = 5;
            progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            excelProgress1.Location = new Point(0, 30);
            excelProgress1.Margin = new Padding(4, 4, 4, 4);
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
            processingAnimationNoView.Image = Properties.Resources.refreshing_animation;
            processingAnimationNoView.ImageAlign = ContentAlignment.MiddleLeft;
            processingAnimationNoView.Location = new Point(158, 331);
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
            PDFButton.Image = Properties.Resources.PDFMERGE_16;
            PDFButton.ImageAlign = ContentAlignment.MiddleRight;
            PDFButton.Location = new Point(168, 386);
            PDFButton.Margin = new Padding(4, 4, 4, 4);
            PDFButton.Name = "PDFButton";
            PDFButton.Size = new Size(100, 37);
            PDFButton.TabIndex = 2;
            PDFButton.Text = "PDF";
            PDFButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PDFButton.UseVisualStyleBackColor = true;
            PDFButton.Click += new EventHandler(PDFButton_Click);
            // 
            // PrintButton
            // 
            PrintButton.Anchor = AnchorStyles.Top;
            PrintButton.Image = Properties.Resources.PRINT_16;
            PrintButton.ImageAlign = ContentAlignment.MiddleRight;
            PrintButton.Location = new Point(276, 386);
            PrintButton.Margin = new Padding(4, 4, 4, 4);
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new Size(100, 37);
            PrintButton.TabIndex = 2;
            PrintButton.Text = "Print";
            PrintButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PrintButton.UseVisualStyleBackColor = true;
            PrintButton.Click += new EventHandler(PrintButton_Click);
            // 
            // ExcelButton
            // 
            ExcelButton.Anchor = AnchorStyles.Top;
            ExcelButton.Image = Properties.Resources.EXCELMERGE_16;
            ExcelButton.ImageAlign = ContentAlignment.MiddleRight;
            ExcelButton.Location = new Point(60, 386);
            ExcelButton.Margin = new Padding(4, 4, 4, 4);
            ExcelButton.Name = "ExcelButton";
            ExcelButton.Size = new Size(100, 37);
            ExcelButton.TabIndex = 2;
            ExcelButton.Text = "Excel";
            ExcelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            ExcelButton.UseVisualStyleBackColor = true;
            ExcelButton.Click += new EventHandler(ExcelButton_Click);
            // 
            // PreviewButton
            // 
            PreviewButton.Anchor = AnchorStyles.Top;
            PreviewButton.Image = Properties.Resources.arrow_tail;
            PreviewButton.ImageAlign = ContentAlignment.MiddleRight;
            PreviewButton.Location = new Point(384, 386);
            PreviewButton.Margin = new Padding(4, 4, 4, 4);
            PreviewButton.Name = "PreviewButton";
            PreviewButton.Size = new Size(100, 37);
            PreviewButton.TabIndex = 2;
            PreviewButton.Text = "View";
            PreviewButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PreviewButton.UseVisualStyleBackColor = true;
            PreviewButton.Click += new EventHandler(ViewButton_Click);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(labelLocation);
            groupBox3.Controls.Add(label6);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(comboLocation);
            groupBox3.Controls.Add(comboCountry);
            groupBox3.Controls.Add(comboFaculty);
            groupBox3.Location = new Point(16, 156);
            groupBox3.Margin = new Padding(4, 4, 4, 4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(4, 4, 4, 4);
            groupBox3.Size = new Size(512, 126);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            labelLocation.Anchor = AnchorStyles.Top;
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(16, 30);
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
            label3.Location = new Point(25, 62);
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
            comboLocation.Location = new Point(81, 26);
            comboLocation.Margin = new Padding(4, 4, 4, 4);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(413, 24);
            comboLocation.TabIndex = 0;
            comboLocation.SelectedIndexChanged += new EventHandler(comboLocation_SelectedIndexChanged);
            // 
            // comboFaculty
            // 
            comboFaculty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboFaculty.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboFaculty.DataSource = cRSETYPEBindingSource;
            comboFaculty.DisplayMember = "CRT_NAME";
            comboFaculty.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFaculty.FormattingEnabled = true;
            comboFaculty.Location = new Point(81, 58);
            comboFaculty.Margin = new Padding(4, 4, 4, 4);
            comboFaculty.Name = "comboFaculty";
            comboFaculty.Size = new Size(413, 24);
            comboFaculty.TabIndex = 0;
            comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            cRSETYPEBindingSource.DataSource = regionCountryAgentReport;
            // 
            // regionCountryAgentReport
            // 
            regionCountryAgentReport.DataSetName = "RegionCountryAgentReport";
            regionCountryAgentReport.EnforceConstraints = false;
            regionCountryAgentReport.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkComparison);
            groupBox1.Controls.Add(panelComparisonDates);
            groupBox1.Location = new Point(276, 15);
            groupBox1.Margin = new Padding(4, 4, 4, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(4, 4, 4, 4);
            groupBox1.Size = new Size(252, 134);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Comparison Period";
            // 
            // checkComparison
            // 
            checkComparison.AutoSize = true;
            checkComparison.Location = new Point(12, 25);
            checkComparison.Margin = new Padding(4, 4, 4, 4);
            checkComparison.Name = "checkComparison";
            checkComparison.Size = new Size(152, 21);
            checkComparison.TabIndex = 6;
            checkComparison.Text = "Comparison Report";
            checkComparison.UseVisualStyleBackColor = true;
            // 
            // panelComparisonDates
            // 
            panelComparisonDates.Controls.Add(label4);
            panelComparisonDates.Controls.Add(label5);
            panelComparisonDates.Controls.Add(dateToComparison);
            panelComparisonDates.Controls.Add(dateFromComparison);
            panelComparisonDates.Location = new Point(13, 58);
            panelComparisonDates.Margin = new Padding(4, 4, 4, 4);
            panelComparisonDates.Name = "panelComparisonDates";
            panelComparisonDates.Size = new Size(217, 64);
            panelComparisonDates.TabIndex = 5;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top;
            label4.AutoSize = true;
            label4.Location = new Point(7, 9);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new Size(40, 17);
            label4.TabIndex = 1;
            label4.Text = "From";
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top;
            label5.AutoSize = true;
            label5.Location = new Point(20, 41);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(25, 17);
            label5.TabIndex = 1;
            label5.Text = "To";
            // 
            // dateToComparison
            // 
            dateToComparison.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateToComparison.Format = DateTimePickerFormat.Short;
            dateToComparison.Location = new Point(49, 36);
            dateToComparison.Margin = new Padding(4, 4, 4, 4);
            dateToComparison.Name = "dateToComparison";
            dateToComparison.Size = new Size(152, 22);
            dateToComparison.TabIndex = 1;
            // 
            // dateFromComparison
            // 
            dateFromComparison.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dateFromComparison.CustomFormat = "";
            dateFromComparison.Format = DateTimePickerFormat.Short;
            dateFromComparison.Location = new Point(49, 4);
            dateFromComparison.Margin = new Padding(4, 4, 4, 4);
            dateFromComparison.Name = "dateFromComparison";
            dateFromComparison.Size = new Size(152, 22);
            dateFromComparison.TabIndex = 0;
            // 
            // InvoiceDateFilterGroup
            // 
            InvoiceDateFilterGroup.Controls.Add(EnrolPeriodPanel);
            InvoiceDateFilterGroup.Controls.Add(comboDateOption);
            InvoiceDateFilterGroup.Location = new Point(16, 15);
            InvoiceDateFilterGroup.Margin = new Padding(4, 4, 4, 4);
            InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            InvoiceDateFilterGroup.Padding = new Padding(4, 4, 4, 4);
            InvoiceDateFilterGroup.Size = new Size(252, 134);
            InvoiceDateFilterGroup.TabIndex = 1;
            InvoiceDateFilterGroup.TabStop = false;
            InvoiceDateFilterGroup.Text = "Date Period";
            // 
            // EnrolPeriodPanel
            // 
            EnrolPeriodPanel.Controls.Add(label2);
            EnrolPeriodPanel.Controls.Add(label1);
            EnrolPeriodPanel.Controls.Add(ToDate);
            EnrolPeriodPanel.Controls.Add(FromDate);
            EnrolPeriodPanel.Location = new Point(13, 58);
            EnrolPeriodPanel.Margin = new Padding(4, 4, 4, 4);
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
            ToDate.Margin = new Padding(4, 4, 4, 4);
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
            FromDate.Margin = new Padding(4, 4, 4, 4);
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
            comboDateOption.Location = new Point(13, 23);
            comboDateOption.Margin = new Padding(4, 4, 4, 4);
            comboDateOption.Name = "comboDateOption";
            comboDateOption.Size = new Size(216, 24);
            comboDateOption.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // comboCountry
            // 
            comboCountry.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboCountry.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            comboCountry.FormattingEnabled = true;
            comboCountry.Location = new Point(81, 90);
            comboCountry.Margin = new Padding(4);
            comboCountry.Name = "comboCountry";
            comboCountry.Size = new Size(413, 24);
            comboCountry.TabIndex = 0;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top;
            label6.AutoSize = true;
            label6.Location = new Point(21, 93);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(57, 17);
            label6.TabIndex = 1;
            label6.Text = "Country";
            // 
            // RegionCountryAgentReportWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            ClientSize = new Size(549, 465);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5, 5, 5, 5);
            Name = "RegionCountryAgentReportWindow";
            Text = "Region/Country/Agent Report";
            Shown += new EventHandler(RegionCountryAgentReportWindow_Shown);
            Resize += new EventHandler(RegionCountryAgentReportWindow_Resize);
            TopSplit.Panel1.ResumeLayout(false);
            TopSplit.Panel2.ResumeLayout(false);
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.Panel2.ResumeLayout(false);
            MainSplit.ResumeLayout(false);
            SetupPanel.ResumeLayout(false);
            progressPanel.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((ISupportInitialize)cRSETYPEBindingSource).EndInit();
            ((ISupportInitialize)regionCountryAgentReport).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panelComparisonDates.ResumeLayout(false);
            panelComparisonDates.PerformLayout();
            InvoiceDateFilterGroup.ResumeLayout(false);
            EnrolPeriodPanel.ResumeLayout(false);
            EnrolPeriodPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    } 
}
