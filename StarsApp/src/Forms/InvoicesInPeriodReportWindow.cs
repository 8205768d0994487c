#region Namespaces

// ReSharper disable SpecifyACultureInStringConversionExplicitly

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Services.Client;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.InvoicesInPeriodReportTableAdapters;
#endregion

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Invoice report window. It starts as a small fixed setup panel where the user picks a period,
    /// faculty and location. The View button grows it into a sizable report preview, while Print,
    /// Excel and PDF render the report without showing it. Each run fills one typed DataSet table
    /// on a background worker. A freshly built ReportViewer then renders that table.
    /// </summary>
    internal class InvoicesInPeriodReportWindow : ActionsWindow
    {
        /// <summary>
        /// Filter values read from the controls on the UI thread and handed to the background
        /// worker. A null number comes from a combo whose selected value is DBNull.
        /// </summary>
        private struct ProcedureArguments {
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime FromDate;
            public DateTime ToDate;
        }

        /// <summary>
        /// Export group (Excel, PDF) shown in ActionItemsLayout once the report area is open. It is
        /// disabled while a viewed report is being produced.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;

        #region Report & Preview Related

        /// <summary>
        /// Adapter that fills the report table on the worker thread. The constructor also passes it
        /// a select timeout of 0.
        /// </summary>
        private P_INV_IN_PERIOD_REPORTTableAdapter p_INV_IN_PERIOD_REPORTTableAdapter =
            ExtendedTableAdapter.NoTimeout(
                new P_INV_IN_PERIOD_REPORTTableAdapter());

        /// <summary>
        /// Binding source over the report table. Every viewer that RunReport builds reuses this
        /// same instance as its data source.
        /// </summary>
        private BindingSource p_INV_IN_PERIOD_REPORTBindingSource;
        /// <summary>
        /// Replaced on every RunReport call, so the designer settings for this viewer do not
        /// survive the first run.
        /// </summary>
        private ReportViewer ReportView;
        private Label processingAnimation;

        #endregion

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

        private System.ComponentModel.IContainer components = null;
        private SelnoVel.Stars.DataSets.InvoicesInPeriodReport invoicesInPeriodReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;


        public InvoicesInPeriodReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            // We want the DataSet loaded to be one we know nothing else will mess with so as to keep integrity.
            // We can then set the BindingSource to the loaded data before assigning it to the Report Viewer.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_INV_IN_PERIOD_REPORTTableAdapter, 0);
            // One binding source is created over the dataset's report table. Each rebuilt viewer
            // reads whatever the last fill put into that table.
            p_INV_IN_PERIOD_REPORTBindingSource = new UIThreadSafeBindingSource(invoicesInPeriodReport.P_INV_IN_PERIOD_REPORT);

            // Both pickers start at today before the handlers are attached, so this initial
            // assignment does not trigger the ordering handlers.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;


            // The action area stays hidden until ShowReportArea reveals it for a viewed report.
            ActionItemsLayout.Visible = false;
            // Loads the faculty list. A load failure is collected by the helper rather than
            // thrown, and ShowWarningIfNeeded reports any such failure once all loads are done.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(invoicesInPeriodReport.CRSE_TYPE), "Faculty List");


            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            // Starts with no faculty chosen, which RunReport turns into a null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;
            // The location label and combo appear only when the configuration reports multiple
            // locations.
            labelLocation.DataBindings.Add(nameof(labelLocation.Visible), Globals.Configuration, nameof(StarsConfiguration.MultiLocation));
            comboLocation.DataBindings.Add(nameof(comboLocation.Visible), Globals.Configuration, nameof(StarsConfiguration.MultiLocation));

            var reloadProtectorLocation = new StarsConfiguration.ReloadProtector(this);
            reloadProtectorLocation.AddControlRange(
                 comboLocation);
        }

        /// <summary>
        /// Switches from the compact setup layout to the resizable preview. It hides the setup
        /// panel, expands the collapsed report panel and enlarges the window to 930 by 460.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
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
        /// Keeps From no later than To. For example, moving To back to the 5th while From is the
        /// 10th pulls From to the 5th. That assignment raises FromDate_ValueChanged, which finds
        /// the pair already ordered and stops.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Mirror rule: moving From past To pushes To forward to the same date.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

     

        /// <summary>
        /// Runs the report in two stages. UseReportArea selects which animation and completion
        /// handler are used. finishedAction is attached to the new viewer's RenderingComplete, so
        /// it runs only after RefreshReport in the completion handler has rendered this run's data.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            // The old viewer is removed and disposed, then a new one is built. This leaves the new
            // viewer with only this run's RenderingComplete handler and a fresh LocalReport.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();

            #region ReportView Setup

            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(new ReportDataSource(
                "InvoicesInPeriodReport_P_INV_IN_PERIOD_REPORT", p_INV_IN_PERIOD_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource =
                "SelnoVel.Stars.Reports.Invoices In Period Report.rdlc";
            ReportView.Location = new Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.Percent;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            #endregion


            ReportView.RenderingComplete += finishedAction;
            ShowProcessingAnimation(UseReportArea);

            var reportWorker = new BackgroundWorker();
            reportWorker.DoWork += (reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += (reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += (reportWorker_RunWorkerCompletedNoView);
            // Control values are captured here on the UI thread, because DoWork runs on a pool
            // thread and must not read the controls. Dates are truncated to midnight.
            var arg = new ProcedureArguments();
            arg.FromDate = FromDate.Value.Date;
            arg.ToDate = ToDate.Value.Date;
            // When not DBNull, SelectedValue must be a boxed int, or the cast throws.
            arg.CRT_NO = (comboFaculty.SelectedValue is DBNull) ? (int?) null : (int)comboFaculty.SelectedValue;
            arg.LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? (int?) null : (int)comboLocation.SelectedValue;
            reportWorker.RunWorkerAsync(argument:arg);
        }

        /// <summary>
        /// Completion handler for a viewed run. If the window was closed during the fill, it only
        /// resets the status. Otherwise it hides the overlay and calls RefreshReport, which leads
        /// to RenderingComplete. On error it re-enables the export group through the failure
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
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
               
            }

        }

        /// <summary>
        /// Same as the viewed completion, but for Print, Excel and PDF runs. On error, its callback
        /// re-enables the four setup buttons.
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
        /// Fills the report table with the captured filters, then passes the dates to the report as
        /// current-culture strings. A null faculty or location goes to the adapter as null.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments) e.Argument;
            p_INV_IN_PERIOD_REPORTTableAdapter.Fill(
                invoicesInPeriodReport.P_INV_IN_PERIOD_REPORT,
                args.FromDate, args.ToDate, args.CRT_NO, args.LOCATION_NO);
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("FromDate",args.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate",args.ToDate.ToString(CultureInfo.CurrentCulture))
            });

        }

        /// <summary>
        /// Shows the 'Gathering Data' animation which is hidden while overlayed over the report view
        /// </summary>
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centers the 'Gathering Data' animation label in the report view.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            // Integer centring inside the report panel. For example, a 600 by 400 panel with the
            // 225 by 65 label gives (300 − 112, 200 − 32) = (188, 168).
            processingAnimation.Location = new Point(TopSplit.Panel2.Width/2 - processingAnimation.Width/2,
                TopSplit.Panel2.Height/2 - processingAnimation.Height/2);

            // Only the horizontal position of the setup-panel label is centred. Its vertical
            // position stays as designed.
            processingAnimationNoView.Left = SetupPanel.Width/2 - processingAnimationNoView.Width/2;
        }

        /// <summary>
        /// Hides the 'Gathering Data' animation that is display below the view.
        /// </summary>
        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }


        private void InvoicesInPeriodReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Export actions stay disabled until the viewed report finishes rendering.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();

            RunReport(true, (s, E) =>
            {
                ActionsGroup.EnableAll();
            });

        }

        #region Import & Export


        /// <summary>
        /// Exports the currently filled report table to a new workbook on a background worker. The
        /// workbook's progress events are forwarded through ReportProgress to the attached progress
        /// bar. Any error is shown in a message box on completion.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += 
                (s, e) =>
                {
                    using (var workBook = ExcelDocument.NewWorkbook())
                    {
                        workBook.ProgressChanged +=
                            (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                        workBook.ExportData(invoicesInPeriodReport.P_INV_IN_PERIOD_REPORT);
                        workBook.ShowDocument();
                    }
                };
            // Must be set before RunWorkerAsync, because ReportProgress throws when progress
            // reporting is off.
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                progressPanel.Visible = false;
                // Detaching the worker lets the next export attach a new one.
                excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the report currently loaded in ReportView as a PDF. The export runs only when the
        /// dialog leaves a file name set.
        /// </summary>
        protected void PDFExport()
        {
            var SFD = new SaveFileDialog();
            SFD.Filter = "Acrobat (PDF) File|*.pdf";
            SFD.Title = "Save As";
            SFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SFD.OverwritePrompt = true;
            SFD.ShowDialog();
            if (SFD.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, SFD.FileName, true);
        }

        /// <summary>
        /// Runs the report with the report panel collapsed, then opens the print dialog on the
        /// rendered viewer.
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
        /// ExcelExport starts its own worker and returns at once, so the buttons are re-enabled
        /// while the export may still be running.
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
            RunReport(false, (s, E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        #endregion

        private void InvoicesInPeriodReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Limits the faculty list to the chosen location plus faculties that have no location,
        /// while keeping the current faculty if it is still listed. For example, location 3 gives
        /// the filter "LOCATION_NO = 3 OR LOCATION_NO IS NULL". Index −1 occurs while the combo has
        /// no selection and is ignored.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1) return;

            var currentValue = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value 
                ? "" 
                : "LOCATION_NO = " +
                  $"{comboLocation.SelectedValue} OR LOCATION_NO IS NULL";
            // If the filter removed the previous faculty, no item matches and SelectedIndex
            // becomes −1. The selection then falls back to DBNull, meaning no faculty filter.
            comboFaculty.SelectedValue = currentValue;
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form starts fixed-size with the report panel collapsed, and the
        /// viewer configured here is replaced by RunReport before any report is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoicesInPeriodReportWindow));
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
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new SelnoVel.Stars.UIThreadSafeBindingSource(this.components);
            this.invoicesInPeriodReport = new SelnoVel.Stars.DataSets.InvoicesInPeriodReport();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.InvoicesInPeriodReportTableAdapters.CRSE_TYPETableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoicesInPeriodReport)).BeginInit();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            this.SuspendLayout();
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
            this.TopSplit.Size = new System.Drawing.Size(261, 327);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(261, 360);
            this.MainSplit.SplitterDistance = 327;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(186, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(186, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource2.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource2.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource2);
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
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(261, 327);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(52, 198);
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(45, 195);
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
            this.PDFButton.Location = new System.Drawing.Point(133, 246);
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
            this.PrintButton.Location = new System.Drawing.Point(52, 282);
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
            this.ExcelButton.Location = new System.Drawing.Point(52, 246);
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
            this.PreviewButton.Location = new System.Drawing.Point(133, 282);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(75, 30);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(12, 102);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(240, 81);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(6, 24);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 51);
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
            this.comboLocation.Location = new System.Drawing.Point(58, 21);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(173, 21);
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
            this.comboFaculty.Location = new System.Drawing.Point(58, 48);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(173, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.invoicesInPeriodReport;
            // 
            // invoicesInPeriodReport
            // 
            this.invoicesInPeriodReport.DataSetName = "InvoicesInPeriodReport";
            this.invoicesInPeriodReport.EnforceConstraints = false;
            this.invoicesInPeriodReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(240, 84);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Period";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(28, 19);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new System.Drawing.Size(190, 52);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ToDate
            // 
            this.ToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(37, 29);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(142, 20);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(37, 3);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(142, 20);
            this.FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // InvoicesInPeriodReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(261, 360);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "InvoicesInPeriodReportWindow";
            this.Text = "Invoices In Period Report";
            this.Shown += new System.EventHandler(this.InvoicesInPeriodReportWindow_Shown);
            this.Resize += new System.EventHandler(this.InvoicesInPeriodReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invoicesInPeriodReport)).EndInit();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
