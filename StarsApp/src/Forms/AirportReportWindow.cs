/*
 * Builds an airport transfers report from a date range, a status, a location and two show/hide
 * choices, then previews, prints or exports it. Each action button calls RunReport with a
 * callback. RunReport rebuilds the report viewer, reads the filters on the UI thread and starts a
 * background worker. That worker refills the shared airportReport table and sets the report
 * parameters. The completion handler then refreshes the viewer, and the callback attached to
 * RenderingComplete does the preview, print or export. Buttons are disabled for the length of a
 * run and re-enabled by that callback or by the failure path.
 */
using Microsoft.Reporting.WinForms;
using static SelnoVel.Stars.StarsDB.Enums;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// TopSplit, MainSplit, ActionItemsLayout, CloseButton and StatusBar are not declared here and
    /// come from ActionsWindow. The left pane holds SetupPanel, and the right pane holds the report
    /// viewer but stays collapsed until View is used.
    /// </summary>
    class AirportReportWindow : ActionsWindow
    {
        /// <summary>
        /// This sentinel must not collide with any real status value, because RunReport maps it to
        /// a null status filter.
        /// </summary>
        private const short UnfilteredStatus = -1;

        /// <summary>
        /// These export actions appear in the report area only after View, and they are disabled
        /// while a View run is in progress.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private BindingSource p_AIRPORT_REPORTBindingSource;
        private ReportViewer ReportView;
        /// <summary>
        /// Shown over the report pane during a View run; processingAnimationNoView does the same
        /// job inside SetupPanel for print and export runs.
        /// </summary>
        private Label processingAnimation;
        private Panel SetupPanel;
        private GroupBox InvoiceDateFilterGroup;
        private Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private Button PreviewButton;
        private Label label2;
        private Button PrintButton;
        private Button ExcelButton;
        private Label processingAnimationNoView;
        /// <summary>
        /// The adapter is wrapped by ExtendedTableAdapter.NoTimeout, and the constructor also sets
        /// its select timeout; DoWork uses it to refill airportReport.P_AIRPORT_REPORT.
        /// </summary>
        private DataSets.AirportReportTableAdapters.P_AIRPORT_REPORTTableAdapter p_AIRPORT_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.AirportReportTableAdapters.P_AIRPORT_REPORTTableAdapter());
        private Button PDFButton;
        private Panel EnrolPeriodPanel;
        private ComboBox comboStatus;
        /// <summary>
        /// Holds the single P_AIRPORT_REPORT table that each run refills and that the binding
        /// source, the report and ExcelExport all read; InitializeComponent turns its constraints
        /// off.
        /// </summary>
        private AirportReport airportReport;
        private CheckBox checkHomestay;
        private CheckBox checkAirport;
        private Label label3;
        private GroupBox groupAdditionalFilters;
        private Label label8;
        private ComboBox comboLocation;
        /// <summary>
        /// Visible in SetupPanel only while ExcelExport's worker runs; excelProgress1 shows that
        /// worker's progress reports.
        /// </summary>
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private IContainer components = null;

        public AirportReportWindow()
        {
            // InitializeComponent must run first, because every later step reads or sets controls
            // that it creates.
            InitializeComponent();
            InitializeActionItems();

            // The report reads airportReport.P_AIRPORT_REPORT through this binding source. The
            // worker fills that table off the UI thread, which is why this binding source type is
            // used.
            p_AIRPORT_REPORTBindingSource = new UIThreadSafeBindingSource(airportReport.P_AIRPORT_REPORT, "");

            // A timeout of 0 lets the report query run without a time limit.
            p_AIRPORT_REPORTTableAdapter.SetSelectCommandTimeout(0);

            // The change handlers are attached only after both values are set, so these first
            // assignments skip the range clamp.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            // The status list holds every AirportStatus value, plus 0 shown as "Offer" and
            // UnfilteredStatus shown as "(All)". RunReport casts SelectedValue to short, so every
            // entry must stay a short.
            comboStatus.BindKvpList(
                Util.EnumToList<short>(typeof(AirportStatus), false, false)
                .AddKvp((short)0, "Offer")
                .AddKvp(UnfilteredStatus, "(All)")
            );

            // Because the list starts on UnfilteredStatus, a run with no change to the list
            // queries every status.
            comboStatus.SelectedValue = UnfilteredStatus;

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // The export actions stay hidden until ShowReportArea reveals them.
            ActionItemsLayout.Visible = false;

            // The location filter is shown only when the configuration's MultiLocation is true.
            // When it is hidden, comboLocation keeps its "(All)" default.
            groupAdditionalFilters.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControl(comboLocation);
        }

        /// <summary>
        /// Switches from the fixed-size setup layout to a resizable 930 by 460 form with the report
        /// pane open. Nothing in this class switches back, so after the first View the setup
        /// buttons stay hidden.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }
        /// <summary>
        /// Builds one Export group with an Excel and a PDF button in ActionItemsLayout; clicks on
        /// them reach ActionsGroupAfter_ActionItemClick by item name.
        /// </summary>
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
            // Only the names "Excel" and "PDF" do anything; any other item name is ignored.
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
        /// Dragging either end past the other moves both, so FromDate never exceeds ToDate. For
        /// example, setting To to the 3rd while From is the 5th moves From to the 3rd.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value; 
        }

        /// <summary>
        /// Mirror of ToDate_ValueChanged: setting From to the 10th while To is the 8th moves To to
        /// the 10th. That assignment raises ToDate_ValueChanged, whose check then fails, so the two
        /// handlers don't loop.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// UseReportArea chooses which animation and completion handler are used. finishedAction is
        /// attached only to the new viewer, so it runs once, after that run's data is rendered.
        /// Each caller disables its buttons before calling, so two runs don't share the viewer or
        /// table.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");

            // The busy cursor is put back by either completion handler, unless the form was closed
            // first.
            Cursor = Cursors.AppStarting;

            // The viewer is rebuilt on every run rather than reused, so each run starts with a
            // fresh LocalReport carrying this report's data source and embedded definition. The
            // designer-built viewer points at a different report and data source, so it must never
            // be rendered as is.
            TopSplit.Panel2.Controls.Remove(ReportView);
            // Disposing the old viewer also drops the previous run's finishedAction, because that
            // handler was attached only to the old instance.
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("AirportReport_P_AIRPORT_REPORT", p_AIRPORT_REPORTBindingSource));
            // The data source name above must match the dataset name inside this embedded report
            // definition, or the report finds no data.
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Airport Report.rdlc";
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
            TopSplit.Panel2.Controls.Add(ReportView);
            // finishedAction runs when this new viewer finishes rendering, which happens only
            // after RefreshReport in a completed handler. That is why the print, PDF and Excel
            // callbacks see the freshly filled data.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            
            // A new worker is made for each run and is never cancelled, so a form closed mid-run
            // is handled by the IsDisposed checks in the completion handlers.
            BackgroundWorker reportWorker = new BackgroundWorker();

            reportWorker.DoWork += reportWorker_DoWork;

            // The View path hides the pane animation and, on error, re-enables the export actions;
            // the other path hides the setup animation and re-enables the setup buttons.
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;            

            // The arguments are captured here on the UI thread, because DoWork runs on a pool
            // thread and must not read control values. A status of UnfilteredStatus and a DBNull
            // location both become null, which the fill treats as no filter.
            var args = new ProcedureArguments
            {
                startDate = FromDate.Value,
                endDate = ToDate.Value,
                HideAirportNotes = !checkAirport.Checked,
                HideHomestay = !checkHomestay.Checked,
                statusNo = ((short)comboStatus.SelectedValue != UnfilteredStatus) ? (short?)comboStatus.SelectedValue : null,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue
            };
            
            reportWorker.RunWorkerAsync(args);
        }

        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form may have closed while the worker ran; in that case only the status text is
            // reset, and the disposed viewer is left alone.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            // RefreshReport renders with the parameters set in DoWork and the newly filled table,
            // and the end of that render raises RenderingComplete.
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");
            // RefreshReport and the status reset run even when the worker failed. Only the error
            // path hands re-enabling the export actions to ReportRunFailed. On success they are
            // re-enabled by the RenderingComplete callback from ViewButton_Click.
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
            // The viewer still renders while its pane is collapsed, so the Print, PDF and Excel
            // callbacks get a processed report.
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");
            // On failure, re-enabling the setup buttons is left to ReportRunFailed. On success it
            // is done by the RenderingComplete callback passed in by Print, PDF or Excel.
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// This runs off the UI thread. It fills the shared table that the binding source wraps,
        /// and it sets parameters on the viewer created in RunReport. The flags are passed as
        /// culture-formatted strings because ReportParameter takes text.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The struct captured in RunReport is the only input; nothing here reads a control.
            var argsRun = (ProcedureArguments)e.Argument;

            //Get the airport data
            p_AIRPORT_REPORTTableAdapter.Fill(airportReport.P_AIRPORT_REPORT, argsRun.startDate, argsRun.endDate, argsRun.statusNo, argsRun.LOCATION_NO);

            //Pass params in to the report
            ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("FromDate", argsRun.startDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", argsRun.endDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("HideAirportNotes", argsRun.HideAirportNotes.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("HideHomestay", argsRun.HideHomestay.ToString(CultureInfo.CurrentCulture))
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            // The flag passed here must match the one later given to HideProcessingAnimation, or
            // the label shown is never hidden.
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        private void CenterProcessingAnimation()
        {
            // Uses integer halves; a 799 by 395 pane and the 225 by 65 label give a location of
            // (399 - 112, 197 - 32) = (287, 165).
            processingAnimation.Location = new System.Drawing.Point(
                TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2
            );

            // This centers horizontally against SetupPanel using processingAnimation's width, not
            // processingAnimationNoView's.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;            
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void AirportReportWindow_Resize(object sender, EventArgs e)
        {
            // Runs on every resize, and on Shown, so the animations stay centred after
            // ShowReportArea changes the size.
            CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            // The actions are disabled before ShowReportArea makes them visible, so they can't be
            // clicked while the run is in progress.
            ActionsGroup.DisableAll();
            ShowReportArea();

            // The export actions stay disabled until the report has finished rendering.
            RunReport(true, (s, E) => {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// This exports whatever the table currently holds. The Export action in the report area
        /// therefore reuses the last run without querying again. The progress bar follows the
        /// worker only until it completes.
        /// </summary>
        protected void ExcelExport()
        {
            // The export runs on its own worker so the form stays responsive, and the document's
            // progress events are passed on as worker progress for excelProgress1.
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var doc = ExcelDocument.NewWorkbook(1))
                {
                    doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    doc.ExportData(airportReport.P_AIRPORT_REPORT);
                    doc.ShowDocument();
                }
            };
            // ReportProgress throws unless WorkerReportsProgress is true, so this must be set
            // before RunWorkerAsync.
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            // Completion hides the panel and detaches the bar from this worker; only an error is
            // reported, and success shows nothing here.
            excelWorker.RunWorkerCompleted += (s, e) => {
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
            // Exports the viewer's current LocalReport, so the output reflects the last completed
            // run.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Acrobat (PDF) File|*.pdf";
            sfd.Title = "Save As";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            sfd.OverwritePrompt = true;
            sfd.ShowDialog();
            // An empty FileName means the dialog was cancelled, so nothing is written.
            if (sfd.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, sfd.FileName, true);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            // Print, PDF and Excel each run a fresh query with the current filters and act only in
            // the render callback, after the data is in place.
            RunReport(false, (s, E) => {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) => {
                ExcelExport();
                EnableButtons();
            });
        }

        private void DisableButtons()
        {
            // All four setup buttons are turned off together, and EnableButtons turns the same
            // four back on.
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

            RunReport(false, (s, E) => {
                PDFExport();
                EnableButtons();
            });
        }

        private void AirportReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; the base form is
            // always disposed after it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting layout: a fixed-size 260 by 384 form with the report pane collapsed,
        /// and both show check boxes ticked.
        /// </summary>
        private void InitializeComponent()
        {
            ReportDataSource reportDataSource1 = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AirportReportWindow));
            ReportView = new ReportViewer();
            processingAnimation = new Label();
            SetupPanel = new Panel();
            progressPanel = new Panel();
            excelProgress1 = new BackgroundProgressBar();
            label9 = new Label();
            groupAdditionalFilters = new GroupBox();
            label8 = new Label();
            comboLocation = new ComboBox();
            processingAnimationNoView = new Label();
            PDFButton = new Button();
            PrintButton = new Button();
            ExcelButton = new Button();
            PreviewButton = new Button();
            InvoiceDateFilterGroup = new GroupBox();
            checkHomestay = new CheckBox();
            label3 = new Label();
            checkAirport = new CheckBox();
            EnrolPeriodPanel = new Panel();
            label2 = new Label();
            label1 = new Label();
            ToDate = new AdvancedDateTimePicker();
            FromDate = new AdvancedDateTimePicker();
            comboStatus = new ComboBox();
            airportReport = new AirportReport();
            TopSplit.Panel1.SuspendLayout();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            SetupPanel.SuspendLayout();
            progressPanel.SuspendLayout();
            groupAdditionalFilters.SuspendLayout();
            InvoiceDateFilterGroup.SuspendLayout();
            EnrolPeriodPanel.SuspendLayout();
            ((ISupportInitialize)airportReport).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Panel1.Controls.Add(SetupPanel);
            TopSplit.Panel2.Controls.Add(processingAnimation);
            TopSplit.Panel2.Controls.Add(ReportView);
            TopSplit.Panel2Collapsed = true;
            TopSplit.Size = new System.Drawing.Size(260, 351);
            // 
            // MainSplit
            // 
            MainSplit.Size = new System.Drawing.Size(260, 384);
            MainSplit.SplitterDistance = 351;
            // 
            // CloseButton
            // 
            CloseButton.Location = new System.Drawing.Point(185, 0);
            CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            StatusBar.Size = new System.Drawing.Size(185, 32);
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
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = false;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(612, 399);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            processingAnimation.BackColor = System.Drawing.Color.White;
            processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            processingAnimation.ForeColor = System.Drawing.Color.Black;
            processingAnimation.Image = Resources.refreshing_animation;
            processingAnimation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            processingAnimation.Location = new System.Drawing.Point(289, 184);
            processingAnimation.Name = "processingAnimation";
            processingAnimation.Size = new System.Drawing.Size(225, 65);
            processingAnimation.TabIndex = 0;
            processingAnimation.Text = "Gathering data.";
            processingAnimation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            SetupPanel.Controls.Add(progressPanel);
            SetupPanel.Controls.Add(groupAdditionalFilters);
            SetupPanel.Controls.Add(processingAnimationNoView);
            SetupPanel.Controls.Add(PDFButton);
            SetupPanel.Controls.Add(PrintButton);
            SetupPanel.Controls.Add(ExcelButton);
            SetupPanel.Controls.Add(PreviewButton);
            SetupPanel.Controls.Add(InvoiceDateFilterGroup);
            SetupPanel.Dock = DockStyle.Fill;
            SetupPanel.Location = new System.Drawing.Point(0, 0);
            SetupPanel.Name = "SetupPanel";
            SetupPanel.Size = new System.Drawing.Size(260, 351);
            SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            progressPanel.Controls.Add(excelProgress1);
            progressPanel.Controls.Add(label9);
            progressPanel.Location = new System.Drawing.Point(52, 236);
            progressPanel.Name = "progressPanel";
            progressPanel.Size = new System.Drawing.Size(156, 34);
            progressPanel.TabIndex = 6;
            progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            excelProgress1.Location = new System.Drawing.Point(0, 24);
            excelProgress1.Name = "excelProgress1";
            excelProgress1.Size = new System.Drawing.Size(156, 10);
            excelProgress1.TabIndex = 0;
            excelProgress1.Worker = null;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.Black;
            label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label9.Location = new System.Drawing.Point(7, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(142, 25);
            label9.TabIndex = 3;
            label9.Text = "Exporting...";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupAdditionalFilters
            // 
            groupAdditionalFilters.Controls.Add(label8);
            groupAdditionalFilters.Controls.Add(comboLocation);
            groupAdditionalFilters.Location = new System.Drawing.Point(11, 172);
            groupAdditionalFilters.Name = "groupAdditionalFilters";
            groupAdditionalFilters.Size = new System.Drawing.Size(236, 52);
            groupAdditionalFilters.TabIndex = 5;
            groupAdditionalFilters.TabStop = false;
            groupAdditionalFilters.Text = "Additional Filters";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(10, 24);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(48, 13);
            label8.TabIndex = 1;
            label8.Text = "Location";
            // 
            // comboLocation
            // 
            comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLocation.FormattingEnabled = true;
            comboLocation.Location = new System.Drawing.Point(60, 21);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new System.Drawing.Size(162, 21);
            comboLocation.TabIndex = 0;
            // 
            // processingAnimationNoView
            // 
            processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            processingAnimationNoView.Image = Resources.refreshing_animation;
            processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            processingAnimationNoView.Location = new System.Drawing.Point(45, 236);
            processingAnimationNoView.Name = "processingAnimationNoView";
            processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            processingAnimationNoView.TabIndex = 3;
            processingAnimationNoView.Text = "Gathering data.";
            processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            PDFButton.Anchor = AnchorStyles.Top;
            PDFButton.Image = Resources.PDFMERGE_16;
            PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            PDFButton.Location = new System.Drawing.Point(134, 278);
            PDFButton.Name = "PDFButton";
            PDFButton.Size = new System.Drawing.Size(75, 30);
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
            PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            PrintButton.Location = new System.Drawing.Point(53, 314);
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new System.Drawing.Size(75, 30);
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
            ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            ExcelButton.Location = new System.Drawing.Point(53, 278);
            ExcelButton.Name = "ExcelButton";
            ExcelButton.Size = new System.Drawing.Size(75, 30);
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
            PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            PreviewButton.Location = new System.Drawing.Point(134, 314);
            PreviewButton.Name = "PreviewButton";
            PreviewButton.Size = new System.Drawing.Size(75, 30);
            PreviewButton.TabIndex = 2;
            PreviewButton.Text = "View";
            PreviewButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PreviewButton.UseVisualStyleBackColor = true;
            PreviewButton.Click += ViewButton_Click;
            // 
            // InvoiceDateFilterGroup
            // 
            InvoiceDateFilterGroup.Controls.Add(checkHomestay);
            InvoiceDateFilterGroup.Controls.Add(label3);
            InvoiceDateFilterGroup.Controls.Add(checkAirport);
            InvoiceDateFilterGroup.Controls.Add(EnrolPeriodPanel);
            InvoiceDateFilterGroup.Controls.Add(comboStatus);
            InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            InvoiceDateFilterGroup.Size = new System.Drawing.Size(235, 154);
            InvoiceDateFilterGroup.TabIndex = 1;
            InvoiceDateFilterGroup.TabStop = false;
            InvoiceDateFilterGroup.Text = "Options";
            // 
            // checkHomestay
            // 
            checkHomestay.AutoSize = true;
            checkHomestay.Checked = true;
            checkHomestay.CheckState = CheckState.Checked;
            checkHomestay.Location = new System.Drawing.Point(38, 128);
            checkHomestay.Name = "checkHomestay";
            checkHomestay.Size = new System.Drawing.Size(167, 17);
            checkHomestay.TabIndex = 3;
            checkHomestay.Text = "Show Accommodation Details";
            checkHomestay.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(20, 22);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(37, 13);
            label3.TabIndex = 6;
            label3.Text = "Status";
            // 
            // checkAirport
            // 
            checkAirport.AutoSize = true;
            checkAirport.Checked = true;
            checkAirport.CheckState = CheckState.Checked;
            checkAirport.Location = new System.Drawing.Point(38, 105);
            checkAirport.Name = "checkAirport";
            checkAirport.Size = new System.Drawing.Size(159, 17);
            checkAirport.TabIndex = 3;
            checkAirport.Text = "Show Airport Transfer Notes";
            checkAirport.UseVisualStyleBackColor = true;
            // 
            // EnrolPeriodPanel
            // 
            EnrolPeriodPanel.Controls.Add(label2);
            EnrolPeriodPanel.Controls.Add(label1);
            EnrolPeriodPanel.Controls.Add(ToDate);
            EnrolPeriodPanel.Controls.Add(FromDate);
            EnrolPeriodPanel.Location = new System.Drawing.Point(36, 47);
            EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            EnrolPeriodPanel.Size = new System.Drawing.Size(163, 52);
            EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(30, 13);
            label2.TabIndex = 1;
            label2.Text = "From";
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Top;
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(20, 13);
            label1.TabIndex = 1;
            label1.Text = "To";
            // 
            // ToDate
            // 
            ToDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ToDate.Format = DateTimePickerFormat.Short;
            ToDate.Location = new System.Drawing.Point(37, 29);
            ToDate.Name = "ToDate";
            ToDate.Size = new System.Drawing.Size(115, 20);
            ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            FromDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            FromDate.CustomFormat = "";
            FromDate.Format = DateTimePickerFormat.Short;
            FromDate.Location = new System.Drawing.Point(37, 3);
            FromDate.Name = "FromDate";
            FromDate.Size = new System.Drawing.Size(115, 20);
            FromDate.TabIndex = 0;
            // 
            // comboStatus
            // 
            comboStatus.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboStatus.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            comboStatus.FormattingEnabled = true;
            comboStatus.Location = new System.Drawing.Point(63, 19);
            comboStatus.Name = "comboStatus";
            comboStatus.Size = new System.Drawing.Size(152, 21);
            comboStatus.TabIndex = 0;
            // 
            // airportReport
            // 
            airportReport.DataSetName = "AirportReport";
            airportReport.EnforceConstraints = false;
            airportReport.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // AirportReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(260, 384);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "AirportReportWindow";
            this.Text = "Airport Transfers Report";
            Shown += AirportReportWindow_Shown;
            this.Resize += AirportReportWindow_Resize;
            TopSplit.Panel1.ResumeLayout(false);
            TopSplit.Panel2.ResumeLayout(false);
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.Panel2.ResumeLayout(false);
            MainSplit.ResumeLayout(false);
            SetupPanel.ResumeLayout(false);
            progressPanel.ResumeLayout(false);
            groupAdditionalFilters.ResumeLayout(false);
            groupAdditionalFilters.PerformLayout();
            InvoiceDateFilterGroup.ResumeLayout(false);
            InvoiceDateFilterGroup.PerformLayout();
            EnrolPeriodPanel.ResumeLayout(false);
            EnrolPeriodPanel.PerformLayout();
            ((ISupportInitialize)airportReport).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This is a value copy of the filter choices handed to the background worker. A null
        /// statusNo or LOCATION_NO means that filter is not applied.
        /// </summary>
        private struct ProcedureArguments
        {
            /// <summary>
            /// Both dates go to the fill and also, as text, to the FromDate and ToDate report
            /// parameters.
            /// </summary>
            public DateTime startDate;
            public DateTime endDate;
            /// <summary>
            /// The hide flags are the inverse of the show check boxes; both boxes start ticked, so
            /// both flags start false.
            /// </summary>
            public bool HideAirportNotes;
            public bool HideHomestay;
            /// <summary>
            /// Short matches the cast of comboStatus.SelectedValue in RunReport; the sentinel
            /// itself is never stored here.
            /// </summary>
            public short? statusNo;
            public int? LOCATION_NO;
        }
    }
}
