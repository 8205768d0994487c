/*
 * A Windows form that collects the options for the outstanding fees report: the as-at date, the
 * days per ageing interval, location, faculty, grouping and sorting. View, Print and PDF all go
 * through RunReport, which builds a new viewer, attaches a completion action for that run only,
 * and starts a BackgroundWorker. The worker's DoWork fills the window's shared
 * P_OUTSTANDING_FEES_REPORT table and sets the report parameters. Its completed handler then
 * refreshes the viewer, so RenderingComplete runs the action. The Excel setup button fills a
 * separate dataset through LargeReportRunner, while the Excel export action reads the shared table
 * from the last View run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OutstandingFeesReportTableAdapters;
using Microsoft.Reporting.WinForms;
using System.Globalization;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Members used here but not declared, such as TopSplit, MainSplit, ActionItemsLayout,
    /// CloseButton and StatusBar, come from ActionsWindow.
    /// </summary>
    internal class OutstandingFeesReportWindow : ActionsWindow 
    {
        /// <summary>
        /// This is the "Export" group (Excel and PDF) shown in the action layout once the report
        /// area is visible. View runs disable it until rendering completes.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
   
        /// <summary>
        /// Created in the constructor and used only there, to load the faculty list and then warn
        /// if that load failed.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Field initialisers run before the constructor body, so this adapter already exists when
        /// the constructor sets its select timeout. reportWorker_DoWork fills through it on the
        /// worker thread.
        /// </summary>
        private P_OUTSTANDING_FEES_REPORTTableAdapter p_OUTSTANDING_FEES_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout<P_OUTSTANDING_FEES_REPORTTableAdapter>(new P_OUTSTANDING_FEES_REPORTTableAdapter());
        /// <summary>
        /// Assigned in the constructor, not in InitializeComponent, because it wraps the dataset
        /// table that InitializeComponent creates. RunReport hands it to every new viewer.
        /// </summary>
        private BindingSource p_OUTSTANDING_FEES_REPORTBindingSource;

        /// <summary>
        /// Replaced on every RunReport call, so the handlers and exports always work on the
        /// instance from the latest run.
        /// </summary>
        private ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private GroupBox InvoiceDateFilterGroup;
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
        /// <summary>
        /// This dataset holds two tables. CRSE_TYPE feeds the faculty combo, and
        /// P_OUTSTANDING_FEES_REPORT is refilled by each View, Print or PDF run and read by
        /// ExcelExport.
        /// </summary>
        private OutstandingFeesReport outstandingFeesReport;
        /// <summary>
        /// Its Filter is rewritten by comboLocation_SelectedIndexChanged to limit faculties to the
        /// chosen location.
        /// </summary>
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Label labelLocation;
        private ComboBox comboLocation;
        /// <summary>
        /// Shared by ExcelExport, which shows and hides it directly, and by RunLargeReport through
        /// its BusyIndicator.
        /// </summary>
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private NumericUpDown numericInterval;
        private Label label1;
        private GroupBox groupBox4;
        private RadioButton GroupNone;
        private RadioButton GroupAgent;
        private RadioButton GroupCountry;
        private RadioButton GroupFaculty;
        private GroupBox groupBox1;
        private RadioButton SortGroup;
        private RadioButton SortAmount;
        private RadioButton SortDueDate;
        private IContainer components = null;

        /// <summary>
        /// A snapshot of the filters for one run. A null CRT_NO or LOCATION_NO means the user chose
        /// all faculties or all locations.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime AsOfDate;
            public Sortings Sorting;
            public Groupings Grouping;
            public int Interval;
        }
        /// <summary>
        /// These values reach the report as the SortBy parameter. Group is the default, matching
        /// SortGroup being checked at design time.
        /// </summary>
        enum Sortings
        {
            Group = 1,
            DueDate = 2,
            Amount = 3
        }
        /// <summary>
        /// These values reach the report as GroupBy. None is used whenever Agent, Country and
        /// Faculty are all unchecked.
        /// </summary>
        enum Groupings
        {
            None = 1,
            Agent = 2,
            Country = 3,
            Faculty = 4,
        }
        /// <summary>
        /// Runs when a View run finishes. The animation over the report area is hidden and the
        /// viewer is refreshed. On failure the export actions are handed back through
        /// ReportRunFailed, because RenderingComplete may not arrive to re-enable them.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The window was closed while the worker ran. Only the status text is reset, and no
            // control on the closed form is touched.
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
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Runs when a Print or PDF run finishes without the report area. It mirrors the View
        /// handler, but hides the setup-panel animation and restores the bottom buttons on failure.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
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
        /// Runs on the worker thread with the struct built by RunReport. Any exception thrown here,
        /// including from the procedure call, reaches the completed handlers as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;
            // The arguments go in the order date, interval, location, faculty, not the struct's
            // field order. RunLargeReport calls Fill with the same order.
            p_OUTSTANDING_FEES_REPORTTableAdapter.Fill(outstandingFeesReport.P_OUTSTANDING_FEES_REPORT, args.AsOfDate, args.Interval, args.LOCATION_NO, args.CRT_NO);
            // Ageing bands for an interval N: 0..N, N+1..2N, 2N+1..3N, then over 3N. With the
            // default of 30 the captions read "0 - 30 Days", "31 - 60 Days", "61 - 90 Days" and ">
            // 90 Days". The control's range of 1 to 365 keeps 3N at most 1095, so the sums cannot
            // overflow.
            outstandingFeesReport.P_OUTSTANDING_FEES_REPORT.AMOUNT_1Column.Caption = "0 - " + args.Interval.ToString() + " Days";
            outstandingFeesReport.P_OUTSTANDING_FEES_REPORT.AMOUNT_2Column.Caption = (args.Interval + 1).ToString() + " - " + (args.Interval * 2).ToString() + " Days";
            outstandingFeesReport.P_OUTSTANDING_FEES_REPORT.AMOUNT_3Column.Caption = (args.Interval * 2 + 1).ToString() + " - " + (args.Interval * 3).ToString() + " Days";
            outstandingFeesReport.P_OUTSTANDING_FEES_REPORT.AMOUNT_4Column.Caption = "> " + (args.Interval * 3).ToString() + " Days";
            // These parameter names must match the parameters declared in the report definition.
            // Grouping and sorting are passed as the enums' integer values, so renumbering either
            // enum changes what the report receives.
            ReportView.LocalReport.SetParameters(new ReportParameter[] {            
                new ReportParameter("AsOfDate", args.AsOfDate.ToString(DateTimeFormatInfo.CurrentInfo))
                , new ReportParameter("GroupBy", ((int)args.Grouping).ToString())
                , new ReportParameter("SortBy", ((int)args.Sorting).ToString())
                , new ReportParameter("GroupInterval", args.Interval.ToString())
            });
        }
        /// <summary>
        /// true shows the label over the report area, and false shows the one in the setup panel.
        /// Each run is paired with the matching HideProcessingAnimation call in its completed
        /// handler.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }
        /// <summary>
        /// Integer division centres the label in TopSplit.Panel2. For example, a panel of 800 by
        /// 400 with the 225 by 65 label gives 400 - 112 = 288 across and 200 - 32 = 168 down.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            // Only the horizontal position of the no-view animation is recomputed, and it is
            // centred using processingAnimation's width rather than its own.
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
        /// The order matters. InitializeComponent creates the controls and the dataset that the
        /// later steps use, and InitializeActionItems needs ActionItemsLayout from the base window.
        /// </summary>
        public OutstandingFeesReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            // A select-command timeout of 0 means the command waits with no time limit, since the
            // report procedure can run for a long time.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_OUTSTANDING_FEES_REPORTTableAdapter, 0);
            // The report's binding source is a UIThreadSafeBindingSource over the same table that
            // the worker thread fills.
            p_OUTSTANDING_FEES_REPORTBindingSource = new UIThreadSafeBindingSource(outstandingFeesReport.P_OUTSTANDING_FEES_REPORT, "");
            // The as-at date starts at today. RunReport and RunLargeReport strip any time part
            // with .Date.
            FromDate.Value = DateTime.Today;
            // The export actions stay hidden while only the setup panel is shown, and
            // ShowReportArea reveals them.
            ActionItemsLayout.Visible = false;

            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(outstandingFeesReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();
            // The "(All)" entry carries DBNull as its value, which the location handler and both
            // run methods treat as no location filter.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // DBNull selects the "all faculties" state. RunReport and RunLargeReport turn a DBNull
            // value into a null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;
            // With MultiLocation false, the location label and combo are hidden, but the combo's
            // selected value is still read as a filter.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // The location combo is registered with the reload protector, which binds it to
            // configuration data.
            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControlRange(new[] { comboLocation });
        }

        /// <summary>
        /// Keeps both processing animations centred as the window is resized.
        /// </summary>
        private void OutstandingFeesReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }
        #region Actions Events

        /// <summary>
        /// Switches from the fixed setup view to a resizable window that shows the report and its
        /// export actions. The setup panel stays hidden from then on.
        /// </summary>
        public void ShowReportArea()
        {
            // A fixed size of 930 by 460 is applied, and the window becomes sizable, so Resize
            // recentres the animation over the new report area.
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            Width = 930;
            Height = 460;
        }

        /// <summary>
        /// The click handler dispatches on the item names "Excel" and "PDF".
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }
        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // An ItemName other than "Excel" or "PDF" falls through the switch and does nothing.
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
        /// The export actions stay disabled until rendering completes, so an export cannot read a
        /// half-filled table.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (object s, RenderingCompleteEventArgs E) =>
            {
                ActionsGroup.EnableAll();
            });
        }

        #endregion
        #region Generate Excel

        /// <summary>
        /// Exports the table as last filled by a View run. The worker reports the workbook's
        /// progress to the bar, and the bar is unhooked when the export finishes.
        /// </summary>
        protected void ExcelExport()
        {

            // A new worker is built on each call. ReportProgress needs WorkerReportsProgress,
            // which is set before RunWorkerAsync is called.
            System.ComponentModel.BackgroundWorker excelWorker = new System.ComponentModel.BackgroundWorker();
            excelWorker.DoWork += delegate(object s, DoWorkEventArgs e)
            {
                // The workbook is disposed when ShowDocument returns or when the export throws.
                using (var doc = ExcelDocument.NewWorkbook(1))
                {
                    doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    doc.ExportData(outstandingFeesReport.P_OUTSTANDING_FEES_REPORT);
                    doc.ShowDocument();
                }
            };

            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;

            // Started from the UI thread, so this runs back on it. It hides the progress panel,
            // detaches the bar from the finished worker and shows any error in a message box.
            excelWorker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs e)
            {
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            // The panel is shown before the worker starts, so the first progress reports have
            // somewhere to appear.
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }


        #endregion
        #region ReportExport
        /// <summary>
        /// Renders whatever report the current viewer holds, so callers run it from a
        /// RenderingComplete action after the data is in place.
        /// </summary>
        protected void PDFExport()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Acrobat (PDF) File|*.pdf";
            saveFileDialog.Title = "Save As";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.OverwritePrompt = true;

            saveFileDialog.ShowDialog();
            // An empty FileName means the save dialog was cancelled, so nothing is written.
            if (saveFileDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport,
                    saveFileDialog.FileName, true);
        }
        #endregion
        #region Bottom Buttons
        /// <summary>
        /// The print dialog opens only after rendering completes; the buttons are disabled until
        /// then.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            // Print runs use the setup-panel animation and keep the setup panel in view.
            // RunReport(false) does not show the report area.
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            // Unlike View, Print and PDF, this path skips the report viewer entirely.
            RunLargeReport();
        }

        /// <summary>
        /// Fills its own copy of the table and gives it to LargeReportRunner under a title that
        /// uses the "d MMM yyyy" date format.
        /// </summary>
        private void RunLargeReport()
        {
            
            // Every filter value is read into a local on the UI thread before
            // LargeReportRunner.Run, because the delegate below may run off that thread and must
            // not read the controls.
            var asOfDate = FromDate.Value.Date;
            var interval = (int)(numericInterval.Value);
            // A DBNull selection means "(All)" and becomes a null filter, the same as in
            // RunReport.
            var crtNo = comboFaculty.SelectedValue is DBNull ? null : (int?)comboFaculty.SelectedValue;
            var locationNo = comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue;
            var title = string.Format("Outstanding Fees Report (as at {0:d MMM yyyy})", asOfDate);

            // Binds the progress panel, its label and its bar to the text "Preparing report". Its
            // Set method is passed as the progress callback.
            var busyIndicator = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");

            LargeReportRunner.Run(this, title,

                () =>
                {
                    // A fresh dataset and adapter are built here rather than reusing the window's
                    // own, so this run on a background thread never touches the table the report
                    // viewer is bound to.
                    var dataSet = new OutstandingFeesReport();
                    // NoTimeout and a select timeout of 0 are applied to this new adapter as well,
                    // the same as for the window's own adapter.
                    var dataAdapter = ExtendedTableAdapter.NoTimeout(new P_OUTSTANDING_FEES_REPORTTableAdapter());
                    ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(dataAdapter, 0);
                    dataAdapter.Fill(dataSet.P_OUTSTANDING_FEES_REPORT, asOfDate, interval, locationNo, crtNo);
                    // These captions repeat the four set in reportWorker_DoWork; the two sets must
                    // change together or the viewed report and the exported spreadsheet will label
                    // their bands differently.
                    dataSet.P_OUTSTANDING_FEES_REPORT.AMOUNT_1Column.Caption = "0 - " + interval.ToString() + " Days";
                    dataSet.P_OUTSTANDING_FEES_REPORT.AMOUNT_2Column.Caption = (interval + 1).ToString() + " - " + (interval * 2).ToString() + " Days";
                    dataSet.P_OUTSTANDING_FEES_REPORT.AMOUNT_3Column.Caption = (interval * 2 + 1).ToString() + " - " + (interval * 3).ToString() + " Days";
                    dataSet.P_OUTSTANDING_FEES_REPORT.AMOUNT_4Column.Caption = "> " + (interval * 3).ToString() + " Days";
                    // Only the filled table is returned, not the dataset that contains it.
                    return dataSet.P_OUTSTANDING_FEES_REPORT;

                },
                
                busyIndicator.Set
                );
        }

        /// <summary>
        /// The four setup buttons are switched off together so that a second run cannot start while
        /// one is in progress.
        /// </summary>
        private void DisableButtons()
        {
            PreviewButton.Enabled = false;
            PrintButton.Enabled = false;
            PDFButton.Enabled = false;
            ExcelButton.Enabled = false;
        }
        /// <summary>
        /// Called from the Print and PDF completion actions, or through ReportRunFailed when a
        /// no-view run fails.
        /// </summary>
        private void EnableButtons()
        {
            PreviewButton.Enabled = true;
            PrintButton.Enabled = true;
            PDFButton.Enabled = true;
            ExcelButton.Enabled = true;
        }
        /// <summary>
        /// The save dialog opens only after rendering, since the export reads the viewer's
        /// LocalReport.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }
        #endregion
        /// <summary>
        /// UseReportArea picks both the animation and the completed handler. finishedAction runs
        /// once the new viewer finishes rendering.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            // The completed handlers set the status back to "Ready", including on error or after
            // the window has closed.
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // The viewer is torn down and rebuilt on every run instead of being refreshed. The new
            // instance picks up the current data source and embedded report, and only this run's
            // finishedAction is attached to RenderingComplete, so handlers from earlier runs do
            // not fire again.
            TopSplit.Panel2.Controls.Remove(ReportView);
            // The old viewer is removed from the panel before it is disposed, and the new one is
            // added in its place further down.
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside the embedded report
            // definition, or the report finds no data. The viewer built in InitializeComponent
            // points at a different report and is always replaced here before anything is shown.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("OutstandingFeesReport_P_OUTSTANDING_FEES_REPORT", p_OUTSTANDING_FEES_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Outstanding Fees Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            // Dock = Fill overrides this size as soon as the viewer is added to the panel.
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.PageWidth;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            // finishedAction is hooked up before the worker starts. The completed handlers call
            // RefreshReport, which raises RenderingComplete, and that is what re-enables the
            // buttons and goes on to print or export.
            ReportView.RenderingComplete += finishedAction;

            // Shown before the worker starts and hidden again in the completed handler chosen
            // below.
            ShowProcessingAnimation(UseReportArea);

            // A new worker is built for each run, and its completed handler is chosen by
            // UseReportArea.
            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // The grouping radio buttons share one group box, so at most one is checked. For
            // example, Country checked gives Groupings.Country, which is sent as GroupBy "3".
            Groupings grouping = Groupings.None;
            if (GroupAgent.Checked) grouping = Groupings.Agent;
            else if (GroupCountry.Checked) grouping = Groupings.Country;
            else if (GroupFaculty.Checked) grouping = Groupings.Faculty;

            // Due Date checked gives 2, and Amount gives 3. Otherwise sorting stays Group, which
            // is 1.
            Sortings sorting = Sortings.Group;
            if (SortDueDate.Checked) sorting = Sortings.DueDate;
            else if (SortAmount.Checked) sorting = Sortings.Amount;

            // The arguments are captured as a struct on the UI thread, because DoWork runs on a
            // worker thread and reads only this copy. A DBNull selection means "(All)" and is
            // passed on as a null filter.
            w.RunWorkerAsync(new ProcedureArguments
            {
                AsOfDate = FromDate.Value.Date,
                Grouping = grouping,
                Sorting = sorting,
                CRT_NO = (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue,
                LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue,
                Interval = (int)numericInterval.Value
            });

        }

        /// <summary>
        /// The first centring happens once the form has its real size on screen.
        /// </summary>
        private void OutstandingFeesReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Limits the faculty list to the chosen location plus faculties with no location, while
        /// keeping the current faculty if it is still listed. Otherwise the faculty falls back to
        /// DBNull, meaning all faculties.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 appears while the combo is being rebound. With nothing selected there
            // is no filter to build.
            if (comboLocation.SelectedIndex == -1) return;
            // Saved before Filter changes, because rebinding may clear or move the faculty
            // selection.
            var faculty = comboFaculty.SelectedValue;
            // A DBNull location means "(All)", and the empty filter shows every faculty.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? ""
                : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL";
            // Changing Filter can move or clear the faculty selection, so the value saved before
            // the change is put back.
            comboFaculty.SelectedValue = faculty;
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// components owns cRSETYPEBindingSource, which was created with that container.
        /// base.Dispose handles the rest of the form.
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
        /// Designer layout. The faculty combo shows CRT_NAME and yields CRT_NO as its value, which
        /// becomes the faculty filter. The interval box allows 1 to 365 and starts at 30, and None
        /// grouping and Group sorting start checked. The form starts fixed-size with the report
        /// panel collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var reportDataSource1 = new ReportDataSource();
            var resources = new ComponentResourceManager(typeof(OutstandingFeesReportWindow));
            ReportView = new ReportViewer();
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
            outstandingFeesReport = new OutstandingFeesReport();
            InvoiceDateFilterGroup = new GroupBox();
            label2 = new Label();
            FromDate = new AdvancedDateTimePicker();
            cRSE_TYPETableAdapter = new CRSE_TYPETableAdapter();
            label1 = new Label();
            numericInterval = new NumericUpDown();
            groupBox4 = new GroupBox();
            GroupNone = new RadioButton();
            GroupAgent = new RadioButton();
            GroupCountry = new RadioButton();
            GroupFaculty = new RadioButton();
            groupBox1 = new GroupBox();
            SortGroup = new RadioButton();
            SortAmount = new RadioButton();
            SortDueDate = new RadioButton();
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
            ((ISupportInitialize)outstandingFeesReport).BeginInit();
            InvoiceDateFilterGroup.SuspendLayout();
            ((ISupportInitialize)numericInterval).BeginInit();
            groupBox4.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Panel1.Controls.Add(SetupPanel);
            TopSplit.Panel2.Controls.Add(processingAnimation);
            TopSplit.Panel2.Controls.Add(ReportView);
            TopSplit.Panel2Collapsed = true;
            TopSplit.Size = new Size(482, 292);
            // 
            // MainSplit
            // 
            MainSplit.Size = new Size(482, 325);
            MainSplit.SplitterDistance = 292;
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(407, 0);
            CloseButton.Size = new Size(75, 32);
            // 
            // StatusBar
            // 
            StatusBar.Size = new Size(407, 32);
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
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = false;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new Size(612, 399);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.FullPage;
            // 
            // processingAnimation
            // 
            processingAnimation.BackColor = Color.White;
            processingAnimation.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            processingAnimation.ForeColor = Color.Black;
            processingAnimation.Image = Properties.Resources.refreshing_animation;
            processingAnimation.ImageAlign = ContentAlignment.TopCenter;
            processingAnimation.Location = new Point(289, 184);
            processingAnimation.Name = "processingAnimation";
            processingAnimation.Size = new Size(225, 65);
            processingAnimation.TabIndex = 0;
            processingAnimation.Text = "Gathering data.";
            processingAnimation.TextAlign = ContentAlignment.BottomCenter;
            processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            SetupPanel.Controls.Add(groupBox1);
            SetupPanel.Controls.Add(groupBox4);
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
            SetupPanel.Name = "SetupPanel";
            SetupPanel.Size = new Size(482, 292);
            SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            progressPanel.Controls.Add(excelProgress1);
            progressPanel.Controls.Add(label9);
            progressPanel.Location = new Point(163, 198);
            progressPanel.Name = "progressPanel";
            progressPanel.Size = new Size(156, 34);
            progressPanel.TabIndex = 4;
            progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            excelProgress1.Location = new Point(0, 24);
            excelProgress1.Name = "excelProgress1";
            excelProgress1.Size = new Size(156, 10);
            excelProgress1.TabIndex = 0;
            excelProgress1.Worker = null;
            // 
            // label9
            // 
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label9.ForeColor = Color.Black;
            label9.ImageAlign = ContentAlignment.MiddleLeft;
            label9.Location = new Point(7, 0);
            label9.Name = "label9";
            label9.Size = new Size(142, 25);
            label9.TabIndex = 3;
            label9.Text = "Exporting...";
            label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // processingAnimationNoView
            // 
            processingAnimationNoView.BackColor = Color.Transparent;
            processingAnimationNoView.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            processingAnimationNoView.ForeColor = Color.Black;
            processingAnimationNoView.Image = Properties.Resources.refreshing_animation;
            processingAnimationNoView.ImageAlign = ContentAlignment.MiddleLeft;
            processingAnimationNoView.Location = new Point(156, 195);
            processingAnimationNoView.Name = "processingAnimationNoView";
            processingAnimationNoView.Size = new Size(171, 37);
            processingAnimationNoView.TabIndex = 3;
            processingAnimationNoView.Text = "Gathering data.";
            processingAnimationNoView.TextAlign = ContentAlignment.MiddleRight;
            processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            PDFButton.Image = Properties.Resources.PDFMERGE_16;
            PDFButton.ImageAlign = ContentAlignment.MiddleRight;
            PDFButton.Location = new Point(163, 246);
            PDFButton.Name = "PDFButton";
            PDFButton.Size = new Size(75, 30);
            PDFButton.TabIndex = 2;
            PDFButton.Text = "PDF";
            PDFButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PDFButton.UseVisualStyleBackColor = true;
            PDFButton.Click += new EventHandler(PDFButton_Click);
            // 
            // PrintButton
            // 
            PrintButton.Image = Properties.Resources.PRINT_16;
            PrintButton.ImageAlign = ContentAlignment.MiddleRight;
            PrintButton.Location = new Point(244, 246);
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new Size(75, 30);
            PrintButton.TabIndex = 2;
            PrintButton.Text = "Print";
            PrintButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PrintButton.UseVisualStyleBackColor = true;
            PrintButton.Click += new EventHandler(PrintButton_Click);
            // 
            // ExcelButton
            // 
            ExcelButton.Image = Properties.Resources.EXCELMERGE_16;
            ExcelButton.ImageAlign = ContentAlignment.MiddleRight;
            ExcelButton.Location = new Point(82, 246);
            ExcelButton.Name = "ExcelButton";
            ExcelButton.Size = new Size(75, 30);
            ExcelButton.TabIndex = 2;
            ExcelButton.Text = "Excel";
            ExcelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            ExcelButton.UseVisualStyleBackColor = true;
            ExcelButton.Click += new EventHandler(ExcelButton_Click);
            // 
            // PreviewButton
            // 
            PreviewButton.Image = Properties.Resources.arrow_tail;
            PreviewButton.ImageAlign = ContentAlignment.MiddleRight;
            PreviewButton.Location = new Point(325, 246);
            PreviewButton.Name = "PreviewButton";
            PreviewButton.Size = new Size(75, 30);
            PreviewButton.TabIndex = 2;
            PreviewButton.Text = "View";
            PreviewButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            PreviewButton.UseVisualStyleBackColor = true;
            PreviewButton.Click += new EventHandler(ViewButton_Click);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(labelLocation);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(comboLocation);
            groupBox3.Controls.Add(comboFaculty);
            groupBox3.Location = new Point(12, 102);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(240, 81);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(6, 24);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(48, 13);
            labelLocation.TabIndex = 1;
            labelLocation.Text = "Location";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(13, 51);
            label3.Name = "label3";
            label3.Size = new Size(41, 13);
            label3.TabIndex = 1;
            label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLocation.FormattingEnabled = true;
            comboLocation.Location = new Point(58, 21);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new Size(173, 21);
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
            comboFaculty.Location = new Point(58, 48);
            comboFaculty.Name = "comboFaculty";
            comboFaculty.Size = new Size(173, 21);
            comboFaculty.TabIndex = 0;
            comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            cRSETYPEBindingSource.DataSource = outstandingFeesReport;
            // 
            // outstandingFeesReport
            // 
            outstandingFeesReport.DataSetName = "OutstandingFeesReport";
            outstandingFeesReport.EnforceConstraints = false;
            outstandingFeesReport.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // InvoiceDateFilterGroup
            // 
            InvoiceDateFilterGroup.Controls.Add(numericInterval);
            InvoiceDateFilterGroup.Controls.Add(label1);
            InvoiceDateFilterGroup.Controls.Add(label2);
            InvoiceDateFilterGroup.Controls.Add(FromDate);
            InvoiceDateFilterGroup.Location = new Point(12, 12);
            InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            InvoiceDateFilterGroup.Size = new Size(240, 84);
            InvoiceDateFilterGroup.TabIndex = 1;
            InvoiceDateFilterGroup.TabStop = false;
            InvoiceDateFilterGroup.Text = "Options";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(19, 22);
            label2.Name = "label2";
            label2.Size = new Size(55, 13);
            label2.TabIndex = 1;
            label2.Text = "Due As At";
            // 
            // FromDate
            // 
            FromDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            FromDate.CustomFormat = "";
            FromDate.Format = DateTimePickerFormat.Short;
            FromDate.Location = new Point(80, 18);
            FromDate.Name = "FromDate";
            FromDate.Size = new Size(142, 20);
            FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(43, 53);
            label1.Name = "label1";
            label1.Size = new Size(88, 13);
            label1.TabIndex = 1;
            label1.Text = "Days Per Interval";
            // 
            // numericInterval
            // 
            numericInterval.Location = new Point(137, 51);
            numericInterval.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            numericInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numericInterval.Name = "numericInterval";
            numericInterval.Size = new Size(60, 20);
            numericInterval.TabIndex = 2;
            numericInterval.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(GroupNone);
            groupBox4.Controls.Add(GroupAgent);
            groupBox4.Controls.Add(GroupCountry);
            groupBox4.Controls.Add(GroupFaculty);
            groupBox4.Location = new Point(258, 13);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(210, 83);
            groupBox4.TabIndex = 6;
            groupBox4.TabStop = false;
            groupBox4.Text = "Grouping";
            // 
            // GroupNone
            // 
            GroupNone.AutoSize = true;
            GroupNone.Checked = true;
            GroupNone.Location = new Point(35, 22);
            GroupNone.Name = "GroupNone";
            GroupNone.Size = new Size(51, 17);
            GroupNone.TabIndex = 0;
            GroupNone.TabStop = true;
            GroupNone.Text = "None";
            GroupNone.UseVisualStyleBackColor = true;
            // 
            // GroupAgent
            // 
            GroupAgent.AutoSize = true;
            GroupAgent.Location = new Point(121, 22);
            GroupAgent.Name = "GroupAgent";
            GroupAgent.Size = new Size(53, 17);
            GroupAgent.TabIndex = 0;
            GroupAgent.Text = "Agent";
            GroupAgent.UseVisualStyleBackColor = true;
            // 
            // GroupCountry
            // 
            GroupCountry.AutoSize = true;
            GroupCountry.Location = new Point(35, 48);
            GroupCountry.Name = "GroupCountry";
            GroupCountry.Size = new Size(61, 17);
            GroupCountry.TabIndex = 0;
            GroupCountry.Text = "Country";
            GroupCountry.UseVisualStyleBackColor = true;
            // 
            // GroupFaculty
            // 
            GroupFaculty.AutoSize = true;
            GroupFaculty.Location = new Point(121, 48);
            GroupFaculty.Name = "GroupFaculty";
            GroupFaculty.Size = new Size(59, 17);
            GroupFaculty.TabIndex = 0;
            GroupFaculty.Text = "Faculty";
            GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(SortGroup);
            groupBox1.Controls.Add(SortAmount);
            groupBox1.Controls.Add(SortDueDate);
            groupBox1.Location = new Point(258, 102);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(210, 81);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "Sorting";
            // 
            // SortGroup
            // 
            SortGroup.AutoSize = true;
            SortGroup.Checked = true;
            SortGroup.Location = new Point(35, 22);
            SortGroup.Name = "SortGroup";
            SortGroup.Size = new Size(54, 17);
            SortGroup.TabIndex = 0;
            SortGroup.TabStop = true;
            SortGroup.Text = "Group";
            SortGroup.UseVisualStyleBackColor = true;
            // 
            // SortAmount
            // 
            SortAmount.AutoSize = true;
            SortAmount.Location = new Point(121, 22);
            SortAmount.Name = "SortAmount";
            SortAmount.Size = new Size(61, 17);
            SortAmount.TabIndex = 0;
            SortAmount.Text = "Amount";
            SortAmount.UseVisualStyleBackColor = true;
            // 
            // SortDueDate
            // 
            SortDueDate.AutoSize = true;
            SortDueDate.Location = new Point(67, 48);
            SortDueDate.Name = "SortDueDate";
            SortDueDate.Size = new Size(71, 17);
            SortDueDate.TabIndex = 0;
            SortDueDate.Text = "Due Date";
            SortDueDate.UseVisualStyleBackColor = true;
            // 
            // OutstandingFeesReportWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(482, 325);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "OutstandingFeesReportWindow";
            Text = "Outstanding Fees Report";
            Shown += new EventHandler(OutstandingFeesReportWindow_Shown);
            Resize += new EventHandler(OutstandingFeesReportWindow_Resize);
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
            ((ISupportInitialize)outstandingFeesReport).EndInit();
            InvoiceDateFilterGroup.ResumeLayout(false);
            InvoiceDateFilterGroup.PerformLayout();
            ((ISupportInitialize)numericInterval).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
