/*
 * A report window that collects a date range and optional location and faculty filters, then runs
 * the debits-in-period query on a background worker and shows, prints or exports the result. Every
 * run goes through RunReport, which rebuilds the report viewer, snapshots the filter controls into
 * ProcedureArguments, and fills the shared dataset in reportWorker_DoWork. The completion handler
 * refreshes the viewer, and the follow-up action each button passes in runs once rendering
 * completes. Buttons are disabled before a run and re-enabled by that follow-up action, or by the
 * failure callback if the worker threw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    internal partial class DebitsInPeriodReportWindow : ActionsWindow
    {
        #region ActionItem Setup
        private ActionItemsGroup ActionsGroup;
        #endregion

        /// <summary>
        /// Wraps data loads made while the window opens, so a failed load is collected and shown as
        /// a warning rather than aborting construction.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        public DebitsInPeriodReportWindow()
		{
			// Must run first: every control, adapter and the dataset used below is created there.
			InitializeComponent();
			ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_DEBIT_IN_PERIOD_REPORTTableAdapter, 0);

            // InitializeComponent does not create this binding source, so it must exist before
            // RunReport hands it to the report viewer as the report's data source.
            this.p_DEBIT_IN_PERIOD_REPORTBindingSource = new UIThreadSafeBindingSource(debitsInPeriodReport.P_DEBIT_IN_PERIOD_REPORT, "");

            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            // The handlers are attached after both dates are set to today, so that initial setup
            // does not trigger the range correction.
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            ActionItemsLayout.Visible = false;

            // Fills the faculty table behind comboFaculty; a failure is recorded under "Faculty
            // List" and reported once by ShowWarningIfNeeded.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(debitsInPeriodReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true);
            // DBNull here means no faculty filter: RunReport turns it into a null CRT_NO argument.
            comboFaculty.SelectedValue = DBNull.Value;

            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var Protector = new StarsConfiguration.ReloadProtector(this);
            Protector.AddControl(comboLocation);
        }

        /// <summary>
        /// Switches from the compact, fixed-size setup layout to a resizable window with the report
        /// pane shown and the setup panel hidden.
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
        /// Keeps From no later than To. If To is set to 1 March while From is 5 March, From becomes
        /// 1 March; that raises FromDate_ValueChanged, whose check is then false, so the two
        /// handlers do not loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if(FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if(ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// The viewer is removed, disposed and rebuilt on every run, so each run starts with a
        /// fresh LocalReport bound to the debits report and only this run's RenderingComplete
        /// handler. The filter values are read here on the UI thread and passed to the worker as a
        /// struct, because the worker must not touch controls.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("DebitsInPeriodReport_P_DEBIT_IN_PERIOD_REPORT", this.p_DEBIT_IN_PERIOD_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Debits In Period Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = ZoomMode.PageWidth;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);
            // finishedAction runs only after the viewer finishes rendering, which follows the
            // RefreshReport call in the completion handler.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);
            var reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            // Report-area runs use the animation over the report pane; setup-panel runs (print,
            // Excel, PDF buttons) use the one on the setup panel.
            if(UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            reportWorker.RunWorkerAsync(new ProcedureArguments()
            {
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                CRT_NO = comboFaculty.SelectedValue is DBNull ? null : (int?)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue
            });
        }

        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the window has closed; then only the status text is
            // reset and no disposed control is touched.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");
            if(e.Error != null)
            {
                // On failure the callback re-enables the export actions that ViewButton_Click
                // disabled.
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
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");
            if(e.Error != null)
            {
                // On failure the callback re-enables the setup buttons that were disabled before
                // the run.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }
        /// <summary>
        /// Runs on the worker thread. It fills the shared table with the stored procedure results
        /// and sets the report's date parameters, formatted in the current culture.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;
            this.p_DEBIT_IN_PERIOD_REPORTTableAdapter.Fill(debitsInPeriodReport.P_DEBIT_IN_PERIOD_REPORT,
                (DateTime?)args.FromDate,
                (DateTime?)args.ToDate,
				args.CRT_NO,
                args.LOCATION_NO);
            ReportView.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                new ReportParameter("FromDate", args.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", args.ToDate.ToString(CultureInfo.CurrentCulture)) });
        }
        /// <summary>
        /// Snapshot of the filter values handed to the worker; a null CRT_NO or LOCATION_NO means
        /// that filter is not applied.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? CRT_NO;
			public int? LOCATION_NO;
            public DateTime FromDate;
            public DateTime ToDate;

        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if(UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }
        /// <summary>
        /// Integer halving centres the labels. With a 800-pixel pane and the 225-pixel label, Left
        /// is 400 - 112 = 288. The no-view label is centred horizontally only and keeps its
        /// designer Top.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,(TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2));
            processingAnimationNoView.Left = (SetupPanel.Width / 2 - processingAnimationNoView.Width / 2);
        }
        private void HideProcessingAnimation(bool UseReportArea)
        {
            if(UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void DebitsInPeriodReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Export actions stay disabled until the report has rendered, because they work on the
        /// filled table and the rendered report.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
			ShowReportArea();
            RunReport(true, (s, E) => { ActionsGroup.EnableAll(); });
        }

        /// <summary>
        /// The workbook is built and shown on a worker thread. Workbook progress is forwarded
        /// through ReportProgress to excelProgress1, which needs WorkerReportsProgress set before
        /// RunWorkerAsync. The completion handler hides the progress panel, detaches the worker and
        /// reports any error.
        /// </summary>
        protected void ExcelExport()
        {
			var excelWorker = new BackgroundWorker();
			excelWorker.DoWork += (s, e) =>
				{
					using(var xlDoc = ExcelDocument.NewWorkbook(1))
					{
						xlDoc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
						xlDoc.ExportData(debitsInPeriodReport.P_DEBIT_IN_PERIOD_REPORT);
						xlDoc.ShowDocument();
					}
				};
			excelWorker.WorkerReportsProgress = true;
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

        /// <summary>
        /// A cancelled dialog leaves FileName empty on this new dialog, so nothing is exported.
        /// Otherwise the current LocalReport is written to the chosen path.
        /// </summary>
        protected void PDFExport()
        {
			var saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
			saveFileDialog1.Title = "Save As";
			saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveFileDialog1.OverwritePrompt = true; 
			saveFileDialog1.ShowDialog();
			
			if(saveFileDialog1.FileName != "")
				FileExporter.PDFExport(ReportView.LocalReport, saveFileDialog1.FileName, true);
        }
        /// <summary>
        /// Runs the report without showing the report pane; the print dialog opens only after
        /// rendering completes.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) => { ReportView.PrintDialog(); EnableButtons(); });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) => { ExcelExport(); EnableButtons(); });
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
            RunReport(false, (s, E) => { PDFExport(); EnableButtons(); });
        }

        private void DebitsInPeriodReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Index -1 means no current selection, so no filter is applied. Otherwise faculties are
        /// limited to the chosen location plus those with no location. For example, location 3
        /// gives "LOCATION_NO = 3 OR LOCATION_NO IS NULL", and a DBNull location clears the filter.
        /// The previous faculty is reselected if it is still listed; if not, the selection falls
        /// back to DBNull, meaning no faculty filter.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            var comboScheduleValue = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = comboScheduleValue;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;

        }
    }
}
