/*
 * Collects a date range plus optional location and faculty filters, fills a data table through a
 * table adapter on a background worker, and renders an embedded local report from that table.
 * Viewing, printing, Excel and PDF all go through RunReport, which builds a fresh viewer and
 * attaches a caller-supplied callback to its RenderingComplete event. That callback does the
 * follow-up work (print dialog, export, re-enabling controls) once the refilled table has been
 * rendered. Choosing a location narrows the faculty list by rewriting the faculty binding source's
 * filter. The report table, data source name, embedded resource and fill call are virtual, so a
 * derived window can reuse the whole flow for another report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets.CreditsInPeriodReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Report window with two modes. The setup panel collects the period, location and faculty. The
    /// report area shows the rendered report. Print, Excel and PDF run the report without switching
    /// to the report area.
    /// </summary>
    internal class CreditsInPeriodReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group shown in the report area. ViewButton_Click disables it before each view
        /// run, and it is re-enabled either by the RenderingComplete callback or by the failure
        /// path in reportWorker_RunWorkerCompletedView.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// The constructor replaces this with a UIThreadSafeBindingSource over ReportTable. Every
        /// viewer that RunReport builds binds its data source to this one object.
        /// </summary>
        private BindingSource p_CREDIT_IN_PERIOD_REPORTBindingSource;
        /// <summary>
        /// RunReport disposes and replaces this viewer on every run. PDFExport reads LocalReport
        /// from whichever instance is current, so it sees the most recent run.
        /// </summary>
        private ReportViewer ReportView;
        /// <summary>
        /// Shown over the report pane during view runs. processingAnimationNoView plays the same
        /// role on the setup panel for print and export runs.
        /// </summary>
        private System.Windows.Forms.Label processingAnimation;
        private System.Windows.Forms.Panel SetupPanel;
        private System.Windows.Forms.GroupBox CreditDateFilterGroup;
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
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Panel EnrolPeriodPanel;
        /// <summary>
        /// Holds both the faculty table that feeds comboFaculty and the report table that the
        /// worker refills. Constraints are switched off in InitializeComponent.
        /// </summary>
        private DataSets.CreditsInPeriodReport creditsInPeriodReport;
        /// <summary>
        /// comboFaculty reads its items through this source. comboLocation_SelectedIndexChanged
        /// rewrites its Filter, so the visible faculty list depends on the chosen location.
        /// </summary>
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        /// <summary>
        /// Created here rather than in InitializeComponent, so the NoTimeoutAll call in the
        /// constructor may not cover it. Line 58 sets its timeout separately.
        /// </summary>
        private P_CREDIT_IN_PERIOD_REPORTTableAdapter p_CREDIT_IN_PERIOD_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_CREDIT_IN_PERIOD_REPORTTableAdapter());
        private Label labelLocation;
        private ComboBox comboLocation;
        /// <summary>
        /// Holds the Excel progress bar. It is visible only from the start of an Excel export until
        /// that worker completes.
        /// </summary>
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters. InitializeComponent must run first because every later step uses its
        /// controls, and InitializeActionItems must run before ActionItemsLayout is hidden.
        /// </summary>
        public CreditsInPeriodReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            // Built before any TryLoad call, because the faculty load below goes through it.
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // A command timeout of 0 means no limit in ADO.NET, so long report queries are not cut
            // off.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_CREDIT_IN_PERIOD_REPORTTableAdapter, 0);

            // The report data source binds to this table. reportWorker_DoWork refills the same
            // table, so the viewer picks up new rows without rebinding.
            p_CREDIT_IN_PERIOD_REPORTBindingSource = new UIThreadSafeBindingSource(ReportTable, "");

            // Both pickers start on the same day, so FromDate <= ToDate already holds before the
            // handlers that enforce it are attached.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            // Handlers are attached after the initial values are set, so setting both to today
            // does not trigger them.
            FromDate.ValueChanged += new EventHandler(FromDate_ValueChanged);
            ToDate.ValueChanged += new EventHandler(ToDate_ValueChanged);

            // Preempt IsHandleCreated errors in BindingSource by calling fill with the auto TableAdapter first
            ActionItemsLayout.Visible = false;
            // Faculties are loaded once. Location changes only filter this list and never reload
            // it.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(creditsInPeriodReport.CRSE_TYPE), "Faculty List");
            // Called once after the faculty fill, so any problem with that load is shown before
            // the location combo is bound.
            _dataLoadHelper.ShowWarningIfNeeded();

            // Binding can raise SelectedIndexChanged, which may apply a faculty filter here. The
            // faculty selection is reset on the next line either way.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // By default make is so that you can't select a faculty until you select a location
            comboFaculty.SelectedValue = DBNull.Value;

            // On single-location setups the location controls are hidden, so comboLocation stays
            // on its "(All)" entry.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(comboLocation);
        }

        #region Views

        /// <summary>
        /// Leaves the fixed-size setup layout for a resizable window with the report pane. This is
        /// one-way: nothing in this class shows the setup panel again.
        /// </summary>
        public void ShowReportArea()
        {
            // Set before the size change so the larger size is not held back by the fixed border
            // style that InitializeComponent uses.
            FormBorderStyle = FormBorderStyle.Sizable;

            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            // The designer starts Panel2 collapsed. Uncollapsing it shows the report pane beside
            // the hidden setup panel.
            TopSplit.Panel2Collapsed = false;
            // Changing Width and Height raises Resize, and CreditsInPeriodReportWindow_Resize then
            // recenters processingAnimation in the now visible pane.
            Width = 930;
            Height = 460;
        }

        #endregion

        #region Action Buttons 
        private void InitializeActionItems()
        {
            // Both buttons of this group lead to ActionsGroupAfter_ActionItemClick, which picks
            // the export by item name.
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;


            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Item names other than "Excel" and "PDF" are ignored.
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

        #endregion

        #region Event Handlers

        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            // Keeps FromDate <= ToDate. Setting FromDate here fires FromDate_ValueChanged, but its
            // condition is then false, so the two handlers cannot loop.
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of ToDate_ValueChanged. Moving From past To drags To along with it.
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Load into the report viewer and display it
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            // Indicate progress and refresh the DataSet
            Globals.SetStatus("Gathering Data...");
            // Both completion handlers restore DefaultCursor, unless the window has already been
            // disposed.
            Cursor = Cursors.AppStarting;

            // Reset the ReportView and set basic properties
            TopSplit.Panel2.Controls.Remove(ReportView);
            // A fresh viewer is built on every run. DataSources.Add would otherwise stack a second
            // source on the old viewer, and earlier RenderingComplete handlers would fire again.
            // It also means the designer's viewer settings never reach a run.
            ReportView.Dispose();

            ReportView = new ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // Set Data + Report
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(ReportDataSourceName, p_CREDIT_IN_PERIOD_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = ReportEmbeddedResource;
            // Set more properties
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            // Dock Fill sizes the viewer to Panel2 during layout, so this Size matters only until
            // then.
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            ReportView.ZoomPercent = 100;
            // Add back into view
            TopSplit.Panel2.Controls.Add(ReportView);

            // finishedAction runs once rendering completes, after RefreshReport in the completion
            // handler. Export, print and re-enabling all wait for it.
            ReportView.RenderingComplete += finishedAction;

            // Background worker to run the report
            ShowProcessingAnimation(UseReportArea);
            // A new worker is made for every run. The completion handler picked below decides
            // which animation is hidden and which controls a failure re-enables.
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);

            if (UseReportArea) reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // Arguments are captured here on the UI thread so the worker never reads controls.
            // Dates are truncated to midnight. For example, a From of 14:30 on a given day is sent
            // as 00:00 of that day.
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                CRT_NO = comboFaculty.SelectedValue is DBNull ? null : (int?)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue,
            });
        }

        #region BackgroundWorker Tasks

        /// <summary>
        /// Raised on the UI thread, because the worker was started from it. IsDisposed covers a
        /// window that was closed while the query was running: only the status text is reset.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // Hides only the report-pane animation. The setup-panel animation was never shown for
            // a view run.
            HideProcessingAnimation(true);
            // The refresh runs even when the worker failed. The failure is reported only after the
            // UI is restored.
            ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                // A failed view run re-enables the action group, since its RenderingComplete
                // handler may never fire.
                ReportWindowSupport.ReportRunFailed(this, e.Error, ()=>ActionsGroup.EnableAll());
                return;
            }
        }

        /// <summary>
        /// Completion for print and export runs. It mirrors the view handler but uses the
        /// setup-panel animation and the setup buttons.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender,
            RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);
            // Rendering starts here. Once it finishes, RenderingComplete invokes the callback that
            // the caller passed to RunReport.
            ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                // A failed non-view run re-enables the setup buttons for the same reason.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
                return;
            }
        }

        // Run
        private void reportWorker_DoWork(object sender,
            DoWorkEventArgs e)
        {
            // Runs on a worker thread. It fills the bound table and sets the report parameters
            // before the UI thread calls RefreshReport.
            var arguments = (ProcedureArguments)e.Argument;

            // Fill Parameters
            FillReport(arguments.FromDate, arguments.ToDate, arguments.CRT_NO, arguments.LOCATION_NO);

            // Set Parameters
            ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("FromDate", arguments.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", arguments.ToDate.ToString(CultureInfo.CurrentCulture)),
            });
        }

        // This animation shows while the report is loading
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = true;
            else processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Called from both Shown and Resize, so the labels follow the window's current size.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            // Integer centering. For example, a panel 800 wide and a label 225 wide give left =
            // 400 - 112 = 288.
            processingAnimation.Location = new System.Drawing.Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
            // Only the horizontal position of the setup-panel label is recomputed. Its Top keeps
            // the designer value.
            processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = false;
            else processingAnimationNoView.Visible = false;
        }

        #endregion

        // Repositions the animation when the form resizes
        private void CreditsInPeriodReportWindow_Resize(object sender, EventArgs e)
        {
            // The first centering happens in Shown. Later size changes, including the one in
            // ShowReportArea, arrive here.
            CenterProcessingAnimation();
        }

        // View
        private void ViewButton_Click(object sender, EventArgs e)
        {
            // The group stays disabled until rendering finishes, so an export cannot read a viewer
            // that is still being replaced.
            ActionsGroup.DisableAll();
            // Switch views
            ShowReportArea();

            RunReport(true, (object s, RenderingCompleteEventArgs E) =>
            {
                // Re-enables only the export group. The setup buttons are hidden in this mode and
                // stay as they were.
                ActionsGroup.EnableAll();
            });
        }
        #endregion

        #region Excel

        /// <summary>
        /// Called both from the report area's export group and from the setup panel's Excel
        /// callback. In both cases it writes whatever ReportTable currently holds.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var workbook = ExcelDocument.NewWorkbook(1))
                {
                    // Forwards workbook progress to excelProgress1. This needs
                    // WorkerReportsProgress, which is set before RunWorkerAsync.
                    workbook.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    workbook.ExportData(ReportTable);
                    // Exports the filled data table, not the rendered report, so it reflects the
                    // last run's rows.
                    workbook.ShowDocument();
                }
            };
            // Without this flag, the ReportProgress call in the workbook handler throws
            // InvalidOperationException inside the worker.
            excelWorker.WorkerReportsProgress = true;
            // Attached before the worker starts, so the bar can follow progress from the first
            // report.
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                // Runs on the UI thread whether the export succeeded or failed, so the panel never
                // stays visible after the worker ends.
                progressPanel.Visible = false;
                // Detaches the finished worker so the progress bar stops following it.
                excelProgress1.Worker = null;
                // Only the exception message is shown. The error is not rethrown.
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }
        #endregion

        #region PDF

        protected void PDFExport()
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Acrobat (PDF) File|*.pdf";
            sfd.Title = "Save As";
            // Opens in the user's documents folder.
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The dialog asks for confirmation before an existing file is replaced.
            sfd.OverwritePrompt = true;
            sfd.ShowDialog();
            // A cancelled dialog leaves FileName empty, so nothing is written.
            if (sfd.FileName != "")
            {
                // Exports the viewer's current LocalReport, so it needs a completed run first.
                FileExporter.PDFExport(ReportView.LocalReport, sfd.FileName, true);
            }

        }

        #endregion

        #region Text Exports

        // Print
        private void PrintButton_Click(object sender, EventArgs e)
        {
            // Blocks a second run while this one is pending, since a new run would dispose the
            // viewer that this run renders into.
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                // PrintDialog is modal. The buttons come back only after the user closes the print
                // dialog.
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        // Excel
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            // Same pattern as printing: the table is refilled and rendered before the export reads
            // it.
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                // Called from RenderingComplete, so the table already holds this run's rows when
                // the export starts.
                ExcelExport();
                // ExcelExport only starts its worker, so the buttons return while the workbook is
                // still being written. progressPanel shows that export instead.
                EnableButtons();
            });
        }

        /// <summary>
        /// These four buttons run RunReport, so they are switched off together and back on
        /// together.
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

        // PDF
        private void PDFButton_Click(object sender, EventArgs e)
        {
            // The save dialog opens only after rendering has finished, so the exported file
            // reflects the filters just chosen.
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }
        #endregion

        #region Support

        /// <summary>
        /// What the report reads and shows. A window of the same layout for another period report
        /// overrides these four.
        /// </summary>
        protected virtual DataTable ReportTable => creditsInPeriodReport.P_CREDIT_IN_PERIOD_REPORT;
        /// <summary>
        /// Must equal the data set name in the report definition named by ReportEmbeddedResource.
        /// </summary>
        protected virtual string ReportDataSourceName => "CreditsInPeriodReport_P_CREDIT_IN_PERIOD_REPORT";
        /// <summary>
        /// A manifest resource name: the default namespace, the folder and the file name, with
        /// spaces kept.
        /// </summary>
        protected virtual string ReportEmbeddedResource => "SelnoVel.Stars.Reports.Credits In Period Report.rdlc";

        /// <summary>Fills ReportTable. Runs on the report worker's thread.</summary>
        protected virtual void FillReport(DateTime fromDate, DateTime toDate, int? CRT_NO, int? LOCATION_NO) =>
            p_CREDIT_IN_PERIOD_REPORTTableAdapter.Fill(creditsInPeriodReport.P_CREDIT_IN_PERIOD_REPORT, fromDate, toDate, CRT_NO, LOCATION_NO);

        /// <summary>
        /// Snapshot of the filter values handed to the background worker. Null CRT_NO or
        /// LOCATION_NO means no filter on that column.
        /// </summary>
        private struct ProcedureArguments
        {
            /// <summary>
            /// Taken from comboFaculty's value member. A DBNull selection becomes null here.
            /// </summary>
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime FromDate;
            public DateTime ToDate;
        }

        #endregion

        /// <summary>
        /// The first centering waits for Shown, when the form's final size is known.
        /// </summary>
        private void CreditsInPeriodReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, for example during binding.
            // Filtering is skipped then.
            if (comboLocation.SelectedIndex == -1 )
                return;

            // Captured before Filter changes, because filtering the list can move or clear the
            // faculty selection.
            var oldFaculty = comboFaculty.SelectedValue;
            // An empty filter shows every faculty. Otherwise it keeps faculties of the chosen
            // location plus those with no location. For example, location 3 gives "LOCATION_NO = 3
            // OR LOCATION_NO IS NULL".
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value
                ? ""
                : "LOCATION_NO = " + comboLocation.SelectedValue + " OR LOCATION_NO IS NULL";
            // Tries to keep the previous faculty. If the new filter removed it, the index becomes
            // -1 and the selection falls back to DBNull, meaning no faculty filter.
            comboFaculty.SelectedValue = oldFaculty;
            // An index of -1 means the old faculty is not in the filtered list, or that there was
            // no faculty to restore.
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        #region Designer

        /// <summary>
        /// Disposes the components container, which owns cRSETYPEBindingSource, and then defers to
        /// the base form.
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
        /// Builds the compact setup layout with the report pane collapsed. The viewer and data
        /// source created here last only until the first RunReport disposes that viewer and builds
        /// its own.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditsInPeriodReportWindow));
            ReportView = new ReportViewer();
            processingAnimation = new System.Windows.Forms.Label();
            SetupPanel = new System.Windows.Forms.Panel();
            progressPanel = new System.Windows.Forms.Panel();
            excelProgress1 = new BackgroundProgressBar();
            label9 = new System.Windows.Forms.Label();
            processingAnimationNoView = new System.Windows.Forms.Label();
            PDFButton = new System.Windows.Forms.Button();
            PrintButton = new System.Windows.Forms.Button();
            ExcelButton = new System.Windows.Forms.Button();
            PreviewButton = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            labelLocation = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            comboLocation = new System.Windows.Forms.ComboBox();
            comboFaculty = new System.Windows.Forms.ComboBox();
            cRSETYPEBindingSource = new UIThreadSafeBindingSource(components);
            creditsInPeriodReport = new DataSets.CreditsInPeriodReport();
            CreditDateFilterGroup = new System.Windows.Forms.GroupBox();
            EnrolPeriodPanel = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            ToDate = new AdvancedDateTimePicker();
            FromDate = new AdvancedDateTimePicker();
            cRSE_TYPETableAdapter = new CRSE_TYPETableAdapter();
            TopSplit.Panel1.SuspendLayout();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            SetupPanel.SuspendLayout();
            progressPanel.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cRSETYPEBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)creditsInPeriodReport).BeginInit();
            CreditDateFilterGroup.SuspendLayout();
            EnrolPeriodPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Panel1.Controls.Add(SetupPanel);
            TopSplit.Panel2.Controls.Add(processingAnimation);
            TopSplit.Panel2.Controls.Add(ReportView);
            TopSplit.Panel2Collapsed = true;
            TopSplit.Size = new System.Drawing.Size(261, 327);
            // 
            // MainSplit
            // 
            MainSplit.Size = new System.Drawing.Size(261, 360);
            MainSplit.SplitterDistance = 327;
            // 
            // CloseButton
            // 
            CloseButton.Location = new System.Drawing.Point(186, 0);
            CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            StatusBar.Size = new System.Drawing.Size(186, 32);
            // 
            // ReportView
            // 
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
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
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            processingAnimation.BackColor = System.Drawing.Color.White;
            processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            processingAnimation.ForeColor = System.Drawing.Color.Black;
            processingAnimation.Image = Properties.Resources.refreshing_animation;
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
            SetupPanel.Controls.Add(processingAnimationNoView);
            SetupPanel.Controls.Add(PDFButton);
            SetupPanel.Controls.Add(PrintButton);
            SetupPanel.Controls.Add(ExcelButton);
            SetupPanel.Controls.Add(PreviewButton);
            SetupPanel.Controls.Add(groupBox3);
            SetupPanel.Controls.Add(CreditDateFilterGroup);
            SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            SetupPanel.Location = new System.Drawing.Point(0, 0);
            SetupPanel.Name = "SetupPanel";
            SetupPanel.Size = new System.Drawing.Size(261, 327);
            SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            progressPanel.Controls.Add(excelProgress1);
            progressPanel.Controls.Add(label9);
            progressPanel.Location = new System.Drawing.Point(52, 198);
            progressPanel.Name = "progressPanel";
            progressPanel.Size = new System.Drawing.Size(156, 34);
            progressPanel.TabIndex = 4;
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
            // processingAnimationNoView
            // 
            processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            processingAnimationNoView.Image = Properties.Resources.refreshing_animation;
            processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            processingAnimationNoView.Location = new System.Drawing.Point(45, 195);
            processingAnimationNoView.Name = "processingAnimationNoView";
            processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            processingAnimationNoView.TabIndex = 3;
            processingAnimationNoView.Text = "Gathering data.";
            processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            PDFButton.Image = Properties.Resources.PDFMERGE_16;
            PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            PDFButton.Location = new System.Drawing.Point(133, 246);
            PDFButton.Name = "PDFButton";
            PDFButton.Size = new System.Drawing.Size(75, 30);
            PDFButton.TabIndex = 2;
            PDFButton.Text = "PDF";
            PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            PDFButton.UseVisualStyleBackColor = true;
            PDFButton.Click += new System.EventHandler(PDFButton_Click);
            // 
            // PrintButton
            // 
            PrintButton.Image = Properties.Resources.PRINT_16;
            PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            PrintButton.Location = new System.Drawing.Point(52, 282);
            PrintButton.Name = "PrintButton";
            PrintButton.Size = new System.Drawing.Size(75, 30);
            PrintButton.TabIndex = 2;
            PrintButton.Text = "Print";
            PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            PrintButton.UseVisualStyleBackColor = true;
            PrintButton.Click += new System.EventHandler(PrintButton_Click);
            // 
            // ExcelButton
            // 
            ExcelButton.Image = Properties.Resources.EXCELMERGE_16;
            ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            ExcelButton.Location = new System.Drawing.Point(52, 246);
            ExcelButton.Name = "ExcelButton";
            ExcelButton.Size = new System.Drawing.Size(75, 30);
            ExcelButton.TabIndex = 2;
            ExcelButton.Text = "Excel";
            ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ExcelButton.UseVisualStyleBackColor = true;
            ExcelButton.Click += new System.EventHandler(ExcelButton_Click);
            // 
            // PreviewButton
            // 
            PreviewButton.Image = Properties.Resources.arrow_tail;
            PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            PreviewButton.Location = new System.Drawing.Point(133, 282);
            PreviewButton.Name = "PreviewButton";
            PreviewButton.Size = new System.Drawing.Size(75, 30);
            PreviewButton.TabIndex = 2;
            PreviewButton.Text = "View";
            PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            PreviewButton.UseVisualStyleBackColor = true;
            PreviewButton.Click += new System.EventHandler(ViewButton_Click);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(labelLocation);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(comboLocation);
            groupBox3.Controls.Add(comboFaculty);
            groupBox3.Location = new System.Drawing.Point(12, 102);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(240, 81);
            groupBox3.TabIndex = 1;
            groupBox3.TabStop = false;
            groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            labelLocation.AutoSize = true;
            labelLocation.Location = new System.Drawing.Point(6, 24);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new System.Drawing.Size(48, 13);
            labelLocation.TabIndex = 1;
            labelLocation.Text = "Location";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(13, 51);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 13);
            label3.TabIndex = 1;
            label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboLocation.FormattingEnabled = true;
            comboLocation.Location = new System.Drawing.Point(58, 21);
            comboLocation.Name = "comboLocation";
            comboLocation.Size = new System.Drawing.Size(173, 21);
            comboLocation.TabIndex = 0;
            comboLocation.SelectedIndexChanged += new System.EventHandler(comboLocation_SelectedIndexChanged);
            // 
            // comboFaculty
            // 
            comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            comboFaculty.DataSource = cRSETYPEBindingSource;
            comboFaculty.DisplayMember = "CRT_NAME";
            comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboFaculty.FormattingEnabled = true;
            comboFaculty.Location = new System.Drawing.Point(58, 48);
            comboFaculty.Name = "comboFaculty";
            comboFaculty.Size = new System.Drawing.Size(173, 21);
            comboFaculty.TabIndex = 0;
            comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            cRSETYPEBindingSource.DataSource = creditsInPeriodReport;
            // 
            // creditsInPeriodReport
            // 
            creditsInPeriodReport.DataSetName = "CreditsInPeriodReport";
            creditsInPeriodReport.EnforceConstraints = false;
            creditsInPeriodReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // CreditDateFilterGroup
            // 
            CreditDateFilterGroup.Controls.Add(EnrolPeriodPanel);
            CreditDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            CreditDateFilterGroup.Name = "CreditDateFilterGroup";
            CreditDateFilterGroup.Size = new System.Drawing.Size(240, 84);
            CreditDateFilterGroup.TabIndex = 1;
            CreditDateFilterGroup.TabStop = false;
            CreditDateFilterGroup.Text = "Period";
            // 
            // EnrolPeriodPanel
            // 
            EnrolPeriodPanel.Controls.Add(label2);
            EnrolPeriodPanel.Controls.Add(label1);
            EnrolPeriodPanel.Controls.Add(ToDate);
            EnrolPeriodPanel.Controls.Add(FromDate);
            EnrolPeriodPanel.Location = new System.Drawing.Point(28, 19);
            EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            EnrolPeriodPanel.Size = new System.Drawing.Size(190, 52);
            EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(5, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(30, 13);
            label2.TabIndex = 1;
            label2.Text = "From";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(20, 13);
            label1.TabIndex = 1;
            label1.Text = "To";
            // 
            // ToDate
            // 
            ToDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            ToDate.Location = new System.Drawing.Point(37, 29);
            ToDate.Name = "ToDate";
            ToDate.Size = new System.Drawing.Size(142, 20);
            ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            FromDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            FromDate.CustomFormat = "";
            FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            FromDate.Location = new System.Drawing.Point(37, 3);
            FromDate.Name = "FromDate";
            FromDate.Size = new System.Drawing.Size(142, 20);
            FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // CreditsInPeriodReportWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(261, 360);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Name = "CreditsInPeriodReportWindow";
            Text = "Credits In Period Report";
            Shown += new System.EventHandler(CreditsInPeriodReportWindow_Shown);
            Resize += new System.EventHandler(CreditsInPeriodReportWindow_Resize);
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
            ((System.ComponentModel.ISupportInitialize)cRSETYPEBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)creditsInPeriodReport).EndInit();
            CreditDateFilterGroup.ResumeLayout(false);
            EnrolPeriodPanel.ResumeLayout(false);
            EnrolPeriodPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
