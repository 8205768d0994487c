/*
 * Lets the user pick a year, visa type, location and faculty, fills a dataset from a stored
 * procedure on a background worker, and renders it in a local ReportViewer. A run can show the
 * report in an expanded report area, or keep the report hidden and then print it, save it as PDF
 * or export it to Excel. Each button disables its controls and calls RunReport. RunReport rebuilds
 * the viewer, hooks a finishing action to RenderingComplete and starts a worker with values read
 * on the UI thread. DoWork fills the report table, and the completion handler calls RefreshReport;
 * the finishing action runs once rendering completes. The enrolmentReport dataset and the
 * ReportView field are shared by all of these steps, and Excel export reads the dataset rows
 * directly.
 */
#pragma warning disable IDE0057, IDE0074, IDE1006

using System;
using System.Windows.Forms;

using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.EsosArcReportTableAdapters;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Drawing;

namespace SelnoVel.Stars.Forms
{
    internal class EsosArcReportWindow : ActionsWindow
    {
        /// <summary>
        /// Holds the Excel and PDF export items shown in the report layout; a View run disables
        /// them and its finishing action enables them again.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Runs the faculty list fill through TryLoad and reports on it through
        /// ShowWarningIfNeeded.
        /// </summary>
        readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Filter values copied from the controls before the worker starts.
        /// </summary>
        private struct ProcedureArguments
        {
            /// <summary>
            /// Start of the calendar year before the picked year; for a pick of 2025 this is 1 Jan
            /// 2024.
            /// </summary>
            public DateTime FromDate;
            public DateTime ToDate;
            /// <summary>
            /// Null when the faculty combo holds DBNull, which is how "(All)" arrives.
            /// </summary>
            public int? CRT_NO;
            public int? LOCATION_NO;
            /// <summary>
            /// Not nullable: RunReport casts the selected value straight to int.
            /// </summary>
            public int VisaType;
        }

        public EsosArcReportWindow()
        {
            // Must come first, since every later line uses controls created there.
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            // A command timeout of 0 means no limit in ADO.NET, so long report queries are not cut
            // off.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_ESOS_ARC_REPORTTableAdapter, 0);
            // Replaces the field with a source over the report table; RunReport hands this source
            // to each new viewer, so it must exist before any run.
            p_ESOS_ARC_REPORTBindingSource = new UIThreadSafeBindingSource(enrolmentReport.P_ESOS_ARC_REPORT, "");
            // The latest selectable year moves on from October: on 15 Oct 2024 the maximum is 1
            // Jan 2025, while before October it stays at 1 Jan 2024.
            FromDate.MaxDate = new DateTime(DateTime.Today.Month >= 10 ? DateTime.Today.Year + 1 : DateTime.Today.Year, 1, 1);
            // The default year only moves ahead in December, so from October to November the next
            // year can be chosen but is not preselected.
            FromDate.Value = new DateTime(DateTime.Today.Month == 12 ? DateTime.Today.Year + 1 : DateTime.Today.Year, 1, 1);

            // Export items stay hidden until ShowReportArea, so they only appear alongside a
            // report.
            this.ActionItemsLayout.Visible = false;

            // Fills the faculty table that comboFaculty reads through cRSETYPEBindingSource.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(enrolmentReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // DBNull here becomes a null CRT_NO in RunReport, so no faculty filter is sent.
            comboFaculty.SelectedValue = DBNull.Value;

            // The same lookup type 30 feeds the default chosen below. Names are ranked as follows:
            // equal to STUDENT scores 1, starts with it 2, contains it 3, contains STUD 4. For
            // example, "Student Visa" (2) wins over "Postgrad Student" (3).
            Globals.Configuration.BindCategoryComboBox(comboVisaType, 30, false, "(All)");
            
            // default to the "STUDENT" visa, if present
            var defaultVisaType = 
                Globals.Configuration.DataTables.LOOKUP_CODE
                .Where(code => code.LOOKUP_TYPE_NO == 30)
                .Select(code => new { code, NAME = code.NAME.ToUpper() })
                .Select(a => new { 
                    a.code,
                    relevancy = 
                            (a.NAME == "STUDENT") ? 1 :
                            (a.NAME.StartsWith("STUDENT")) ? 2 :
                            (a.NAME.Contains("STUDENT")) ? 3 :
                            (a.NAME.Contains("STUD")) ? 4 : -1
                }).Where(a => a.relevancy != -1)
                  .OrderBy(a => a.relevancy)
                  .Select(a => a.code.LOOKUP_CODE_NO);

            // With no match the combo keeps whatever it selected by default.
            if (defaultVisaType.Any())
                comboVisaType.SelectedValue = defaultVisaType.First();

            // With MultiLocation false, both the combo and its label are hidden.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, nameof(StarsConfiguration.MultiLocation));
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, nameof(StarsConfiguration.MultiLocation));

            // Keeps the location and visa selections across configuration reloads for the life of
            // this window.
            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControlRange(comboLocation, comboVisaType);
        }

        /// <summary>
        /// Switches from the compact setup layout to the report layout; the setup panel and its
        /// buttons are hidden from then on.
        /// </summary>
        public void ShowReportArea()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }

        /// <summary>
        /// The click handler dispatches on the item names "Excel" and "PDF"; any other name is
        /// ignored.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);
            this.ActionItemsLayout.Controls.Add(ActionsGroup);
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
        /// UseReportArea picks which animation is shown and which completion handler runs. The date
        /// range is the full year before the picked one: picking 2025 queries 1 Jan 2024 to 31 Dec
        /// 2024.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            this.Cursor = Cursors.AppStarting;

            // A fresh viewer is built for every run, so the old one is taken out of the panel and
            // disposed first; its RenderingComplete handler from the last run goes with it and
            // cannot fire a second time.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();

            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // This data source name has to match the dataset name inside the embedded report, or
            // the report cannot bind its rows.
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("EsosArcReport_P_ESOS_ARC_REPORT", p_ESOS_ARC_REPORTBindingSource));
            // The viewer loads the report layout from this resource name in the assembly.
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.ESOS ARC Report.rdlc";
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

            // The finishing action runs only once rendering is done, which follows the
            // RefreshReport call in the completion handlers; printing or exporting earlier would
            // see an empty report.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            // A new worker is made per run, so handlers from earlier runs are not attached to it.
            var worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // Control values are read here on the UI thread and passed as a value-type argument,
            // so DoWork never touches the combo boxes.
            worker.RunWorkerAsync(new ProcedureArguments
            {
                CRT_NO = (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue,
                LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue,
                FromDate = new DateTime(FromDate.Value.Year - 1, 1, 1),
                ToDate = new DateTime(FromDate.Value.Year - 1, 12, 31),
                VisaType = (int)comboVisaType.SelectedValue
            });
        }

        /// <summary>
        /// Completion for View runs. When the window closed during the query, only the status is
        /// reset, because the controls are already gone.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // The animation is hidden first so it does not cover the viewer while it renders.
            HideProcessingAnimation(true);
            // RefreshReport runs even when the fill failed, so the viewer still renders and the
            // finishing action re-enables the buttons.
            ReportView.RefreshReport();

            this.Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                // On failure the buttons are enabled again by this callback as well.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Completion for hidden runs; it mirrors the View handler but uses the setup-panel
        /// animation and, on failure, re-enables the setup buttons.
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

            this.Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs on a worker thread; the table adapter has no command timeout, so a long query
        /// simply blocks this thread rather than failing.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;
            // Runs on the worker thread; "(All)" selections arrive here as null arguments.
            p_ESOS_ARC_REPORTTableAdapter.Fill(enrolmentReport.P_ESOS_ARC_REPORT, args.VisaType, args.FromDate, args.ToDate, args.CRT_NO, args.LOCATION_NO);
            // The Year parameter is the picked year again (FromDate.Year + 1), so the heading
            // names the year of the return, not the year of the data.
            ReportView.LocalReport.SetParameters(new ReportParameter("Year", (args.FromDate.Year + 1).ToString()));
        }

        /// <summary>
        /// The report-area label is used for View runs and the setup-panel label for hidden runs.
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Called on Shown and on every Resize.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            // Keeps the animation centred in the report area; the setup-panel animation is only
            // centred across, using the width of the report-area label.
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void EsosArcReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Only the export items are disabled here, since the setup buttons are hidden by
        /// ShowReportArea.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            // The capitalised E keeps the lambda parameter clear of the outer e.
            RunReport(true, (object s, RenderingCompleteEventArgs E) =>
            {
                ActionsGroup.EnableAll();
            });
        }

        /// <summary>
        /// Exports the rows already filled into the dataset, not the rendered report, so a run must
        /// come first.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += new DoWorkEventHandler((object s, DoWorkEventArgs e) =>
            {
                // The workbook is filled and shown entirely on the worker thread.
                using (var ExcelFile = ExcelDocument.NewWorkbook(1))
                {
                    // Forwards workbook progress through the worker, which raises ProgressChanged
                    // for excelProgress1.
                    ExcelFile.ProgressChanged +=
                       new ProgressChangedEventHandler((sender, eventArgs) =>
                       excelWorker.ReportProgress(eventArgs.ProgressPercentage));
                    ExcelFile.ExportData(enrolmentReport.P_ESOS_ARC_REPORT);
                    // The workbook is shown before the using block disposes it.
                    ExcelFile.ShowDocument();
                }
            });
            // BackgroundWorker throws on ReportProgress unless this is set before the work runs.
            excelWorker.WorkerReportsProgress = true;
            // Attaches the progress bar to this worker; the completion handler detaches it.
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object s, RunWorkerCompletedEventArgs e) =>
            {
                // Runs on the UI thread, so it can hide the panel and show the error box directly.
                progressPanel.Visible = false;
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });

            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the rendered LocalReport of the current viewer, so the report must already be
        /// rendered.
        /// </summary>
        protected void PDFExport()
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = "Acrobat (PDF) File|*.pdf";
            dlg.Title = "Save As";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.OverwritePrompt = true;
            dlg.ShowDialog();

            // A cancelled dialog leaves FileName empty, and then nothing is written.
            if (dlg.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, dlg.FileName, true);
        }

        /// <summary>
        /// The viewer stays hidden; the print dialog opens only after the report has rendered.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        /// <summary>
        /// Fills and renders first, then exports the filled table rows to Excel.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                ExcelExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Setup-panel buttons are toggled as a group for hidden runs; View runs use ActionsGroup
        /// instead.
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
        /// Renders first, then asks for a file name and saves the rendered report.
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

        private void EsosArcReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Choosing location 3 sets the filter "LOCATION_NO = 3 OR LOCATION_NO IS NULL".
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires mid-binding with no selection; without this guard SelectedValue would be read
            // for no item.
            if (comboLocation.SelectedIndex == -1) return;
            // Read before the filter changes, because refiltering the list can move the faculty
            // selection.
            var oldValue = comboFaculty.SelectedValue;
            // Faculties without a location are kept for every campus; "(All)" clears the filter.
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" :
                "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            // Restores the previous faculty when it survives the new filter and otherwise falls
            // back to "(All)".
            comboFaculty.SelectedValue = oldValue;
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Replaced in the constructor with a UIThreadSafeBindingSource over the report table.
        /// </summary>
        private BindingSource p_ESOS_ARC_REPORTBindingSource;
        /// <summary>
        /// Disposed and rebuilt on every RunReport.
        /// </summary>
        private ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private AdvancedDateTimePicker FromDate;
        private Button PreviewButton;
        private ComboBox comboFaculty;
        private Label label3;
        private Button PrintButton;
        private Button ExcelButton;
        private Label processingAnimationNoView;
        private Button PDFButton;
        /// <summary>
        /// Dataset holding both the faculty list (CRSE_TYPE) and the report rows
        /// (P_ESOS_ARC_REPORT), each filled by its own table adapter.
        /// </summary>
        private EsosArcReport enrolmentReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private Label label1;
        private Label label2;
        private ComboBox comboVisaType;
        /// <summary>
        /// Also given a select timeout of 0 in the constructor.
        /// </summary>
        private P_ESOS_ARC_REPORTTableAdapter p_ESOS_ARC_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_ESOS_ARC_REPORTTableAdapter());
        private IContainer components = null;

        /// <summary>
        /// components is the container passed to cRSETYPEBindingSource, so disposing it disposes
        /// that binding source as well.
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
        /// Builds the compact layout: a fixed border and a collapsed report panel until
        /// ShowReportArea runs. The viewer and data source set up here are removed and disposed by
        /// the first RunReport.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EsosArcReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.enrolmentReport = new SelnoVel.Stars.DataSets.EsosArcReport();
            this.FromDate = new AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.EsosArcReportTableAdapters.CRSE_TYPETableAdapter();
            this.label1 = new System.Windows.Forms.Label();
            this.comboVisaType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolmentReport)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(292, 341);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(292, 374);
            this.MainSplit.SplitterDistance = 341;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(217, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(217, 32);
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
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(612, 399);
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
            this.processingAnimation.Location = new System.Drawing.Point(289, 184);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(225, 65);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Controls.Add(this.label2);
            this.SetupPanel.Controls.Add(this.labelLocation);
            this.SetupPanel.Controls.Add(this.label3);
            this.SetupPanel.Controls.Add(this.label1);
            this.SetupPanel.Controls.Add(this.comboVisaType);
            this.SetupPanel.Controls.Add(this.comboLocation);
            this.SetupPanel.Controls.Add(this.FromDate);
            this.SetupPanel.Controls.Add(this.comboFaculty);
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(292, 341);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(68, 216);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 4;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new System.Drawing.Point(0, 24);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new System.Drawing.Size(156, 10);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(7, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 25);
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(61, 213);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(149, 299);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(75, 30);
            this.PDFButton.TabIndex = 2;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(68, 263);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 30);
            this.PrintButton.TabIndex = 2;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(68, 299);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(75, 30);
            this.ExcelButton.TabIndex = 2;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(149, 263);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(75, 30);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(25, 148);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 175);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(79, 145);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(188, 21);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(79, 172);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(188, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.enrolmentReport;
            // 
            // enrolmentReport
            // 
            this.enrolmentReport.DataSetName = "EsosArcReport";
            this.enrolmentReport.EnforceConstraints = false;
            this.enrolmentReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FromDate
            // 
            this.FromDate.CustomFormat = "yyyy";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FromDate.Location = new System.Drawing.Point(139, 17);
            this.FromDate.Name = "FromDate";
            this.FromDate.ShowUpDown = true;
            this.FromDate.Size = new System.Drawing.Size(64, 20);
            this.FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Year Of";
            // 
            // comboVisaType
            // 
            this.comboVisaType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboVisaType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboVisaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVisaType.FormattingEnabled = true;
            this.comboVisaType.Location = new System.Drawing.Point(61, 79);
            this.comboVisaType.Name = "comboVisaType";
            this.comboVisaType.Size = new System.Drawing.Size(171, 21);
            this.comboVisaType.TabIndex = 0;
            this.comboVisaType.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(228, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Please select the applicable Student Visa type:";
            // 
            // EsosArcReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(292, 374);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EsosArcReportWindow";
            this.Text = "ESOS ARC Report";
            this.Shown += new System.EventHandler(this.EsosArcReportWindow_Shown);
            this.Resize += new System.EventHandler(this.EsosArcReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.SetupPanel.PerformLayout();
            this.progressPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolmentReport)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
