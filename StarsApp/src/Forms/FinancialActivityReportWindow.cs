/*
 * Builds a financial activity report from a date range plus optional faculty and location filters,
 * then shows it, prints it or exports it. View, Print, PDF and the Refresh action all go through
 * RunReport, which rebuilds the ReportViewer, fills the form's shared dataset on a
 * BackgroundWorker and, back on the UI thread, refreshes the viewer so the caller's
 * RenderingComplete delegate runs. The Excel button instead goes through LargeReportRunner with
 * its own dataset and table adapter, so it never touches the shared table. The window opens on the
 * compact setup panel; ShowReportArea moves the date filters into the side action panel and
 * reveals the report area.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using SelnoVel.Stars.DataSets.FinancialActivityReportTableAdapters;
using Microsoft.Reporting.WinForms;

namespace SelnoVel.Stars.Forms
{
    internal partial class FinancialActivityReportWindow : ActionsWindow
    {
        // Declared at top so all handlers of window know what they are
        private ActionItemsGroup FiltersGroup;
        private ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;

        public FinancialActivityReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            p_FINANCIAL_ACTIVITY_REPORTTableAdapter.SetSelectCommandTimeout(0);

            // Fills the table behind cRSETYPEBindingSource, which feeds comboFaculty, so this must
            // run before any faculty selection is made.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(financialActivityReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // DBNull is the value RunReport and BuildReportArgs read as "no faculty filter",
            // turning into a null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;

            // The handlers are attached after the initial values are set, so those assignments
            // don't run the range clamping.
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            ActionItemsLayout.Visible = false;
            // The location label and combo show or hide with the configuration's MultiLocation
            // property through data binding, not by code here.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            StarsConfiguration.ReloadProtector r = new StarsConfiguration.ReloadProtector(this);
            r.AddControl(comboLocation);
        }

        /// <summary>
        /// Moves InvoiceDateFilterGroup out of SetupPanel into FiltersGroup and reshapes it for the
        /// narrow side panel. FiltersGroup must already exist, which the constructor ensures by
        /// calling InitializeActionItems.
        /// </summary>
        public void ShowReportArea()
        {
            // Set form to a larger view
            FormBorderStyle = FormBorderStyle.Sizable;

            SetupPanel.Controls.Remove(InvoiceDateFilterGroup);

            FromDate.Left = InvoiceDateFilterGroup.Margin.Left;
            ToDate.Left = InvoiceDateFilterGroup.Margin.Left;

            // Stretches the pickers across the group minus its margins, e.g. a width of 299 with
            // 4-pixel left and right margins gives 291.
            FromDate.Width = InvoiceDateFilterGroup.Width - InvoiceDateFilterGroup.Margin.Horizontal;
            ToDate.Width = InvoiceDateFilterGroup.Width - InvoiceDateFilterGroup.Margin.Horizontal;

            // The From/To labels in the prep panel are replaced by ToLabelReportArea, which sits
            // between the stacked pickers.
            InvoiceDatePrepPanel.Visible = false;
            ToDate.Top = 58;

            InvoiceDateFilterGroup.Height = 90;

            ToLabelReportArea.Visible = true;
            FiltersGroup.AddItem(InvoiceDateFilterGroup);

            // Setup completed
            SetupPanel.Visible = false;

            ActionItemsLayout.Visible = true;
            // Panel2, which holds the report viewer, starts collapsed in the designer, so the
            // report only becomes visible here.
            TopSplit.Panel2Collapsed = false;

            this.Width = 930;
            this.Height = 460;
        }

        private void InitializeActionItems()
        {
            FiltersGroup = new ActionItemsGroup("Filters");
            ActionItemsLayout.Controls.Add(FiltersGroup);

            ActionsGroup = new ActionItemsGroup("Actions");

            // The switch in ActionsGroupAfter_ActionItemClick matches on the item names "Refresh",
            // "Excel" and "PDF", so those names must stay in step with these buttons.
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                // Unlike the Excel button, this exports whatever the shared table holds from the
                // last RunReport and does not rerun the query.
                case "Excel":
                    ExcelExport();
                    break;
                // Exports the viewer's current LocalReport without rerunning the query.
                case "PDF":
                    PDFExport();
                    break;
                case "Refresh":
                    RunReport(true, delegate (object s, RenderingCompleteEventArgs E)
                    {
                        ActionsGroup.EnableAll();
                    });
                    break;
            }
        }

        #region Date Range Validation

        /// <summary>
        /// Each handler pulls the other date onto its own when the range would turn backwards.
        /// Setting the other picker fires that picker's handler, but its condition is then false,
        /// so the two never loop. For example, moving To two days before From sets From equal to
        /// To.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        #endregion

        #region Report Gen

        /// <summary>
        /// Captures the filter values on the UI thread and hands them to the worker as a
        /// ReportArgs, because the worker must not read controls. When UseReportArea is true the
        /// progress label and completion handler belong to the report area; otherwise they belong
        /// to the setup panel.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            // Report Creation
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;                              // Sets App Cursor To Hourglass

            // Reset the Report View
            TopSplit.Panel2.Controls.Remove(ReportView);
            // The viewer is disposed and rebuilt on every run, so RenderingComplete delegates from
            // earlier runs go away with the old instance and only finishedAction fires.
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside the embedded RDLC, or the
            // report finds no data.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("FinancialActivityReport_P_FINANCIAL_ACTIVITY_REPORT", (System.Windows.Forms.BindingSource)this.pFINANCIALACTIVITYREPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Financial Activity Report.rdlc";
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

            // RenderingComplete fires once RefreshReport in the completion handler has rendered,
            // which is where callers print, export or re-enable controls.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea) reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // Kick worker off in another thread
            reportWorker.RunWorkerAsync(new ReportArgs()
            {
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue
            });
        }

        /// <summary>
        /// The BackgroundWorker raises this on the UI thread. If the window closed during the
        /// query, only the status is reset. The animation is hidden, the report refreshed and the
        /// status reset before the error is checked; on error, ReportRunFailed receives a callback
        /// that re-enables the action items.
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
            Cursor = DefaultCursor;                // Resets to Default Cursors
            Globals.SetStatus("Ready");

            // Exception while gathering the report data
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
                return;
            }
        }

        /// <summary>
        /// Mirrors the report-area handler for the setup-panel path, except that on failure the
        /// setup buttons are re-enabled through EnableButtons.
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
            Cursor = DefaultCursor;                // Resets to Default Cursors
            Globals.SetStatus("Ready");

            // Exception while gathering the report data
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
                return;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Any exception thrown here reaches the completion handler as
        /// e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the Query Criteria from the Argument supplied
            ReportArgs args = (ReportArgs)e.Argument;
            // ClearBeforeFill is set in the designer, so rows from the previous run are replaced
            // rather than added to.
            p_FINANCIAL_ACTIVITY_REPORTTableAdapter.Fill(financialActivityReport.P_FINANCIAL_ACTIVITY_REPORT,
                args.FromDate.Date,
                args.ToDate.Date,
                args.CRT_NO,
                args.LOCATION_NO);

            // The dates are passed to the report as current-culture strings.
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("FromDate", args.FromDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", args.ToDate.ToString(System.Globalization.CultureInfo.CurrentCulture))
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = true;
            else processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centers each label in its host, e.g. with Panel2 800 wide and a 300-wide label, x = 400
        /// - 150 = 250. It runs on Shown and Resize because the host sizes change with the window.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Location = new System.Drawing.Point(SetupPanel.Width / 2 - processingAnimation.Width / 2, SetupPanel.Height / 2 - processingAnimation.Height / 2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea) processingAnimation.Visible = false;
            else processingAnimationNoView.Visible = false;
        }

        // The processing label depends on the size of the report area
        private void FinancialActivityReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Snapshot of the query filters; a null CRT_NO or LOCATION_NO means that filter is not
        /// applied.
        /// </summary>
        private struct ReportArgs
        {
            public DateTime FromDate;
            public DateTime ToDate;
            public int? CRT_NO;
            public int? LOCATION_NO;
        }

        #endregion

        #region Button Presses
        private void GoButton_Click(object sender, EventArgs e)
        {
            // The layout switch comes first so the report area and its progress label are visible
            // while the query runs.
            ShowReportArea();
            RunReport(true, delegate (object s, RenderingCompleteEventArgs E) { ActionsGroup.EnableAll(); });
        }
        
        /// <summary>
        /// Exports the shared table as last filled by RunReport. The workbook's progress is relayed
        /// through the worker to excelProgress1, which is attached as Worker for the duration. On
        /// completion the panel is hidden, the bar detached and any error shown in a message box.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (ExcelDocument doc = ExcelDocument.NewWorkbook(1))
                {
                    doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    doc.ExportData(financialActivityReport.P_FINANCIAL_ACTIVITY_REPORT);
                    doc.ShowDocument();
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

        protected void PDFExport()
        {
            SaveFileDialog SaveExportDialog = new SaveFileDialog();

            SaveExportDialog.Filter = "Acrobat (PDF) File|*.pdf";
            SaveExportDialog.Title = "Save As";
            SaveExportDialog.OverwritePrompt = true;
            SaveExportDialog.ShowDialog();

            // An empty FileName is taken as a cancelled dialog, so nothing is exported.
            if (SaveExportDialog.FileName != "") FileExporter.PDFExport(ReportView.LocalReport, SaveExportDialog.FileName, true);
        }

        #endregion

        private void FinancialActivityReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void PDFButton_Click(object sender, EventArgs e)
        {
            // The buttons stay disabled until rendering completes, so the PDF is written from the
            // freshly rendered report; on a failed query, ReportRunFailed receives EnableButtons
            // as its callback instead.
            DisableButtons();
            RunReport(false, delegate (object s, RenderingCompleteEventArgs E) {
                PDFExport();
                EnableButtons();
            });
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, delegate (object s, RenderingCompleteEventArgs E) {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            RunLargeReport();
        }

        /// <summary>
        /// Builds its own dataset and table adapter inside the delegate, so the form's shared table
        /// and viewer are not used. A timeout of 0 is passed for the query. The title shows both
        /// dates as day, short month name and year.
        /// </summary>
        private void RunLargeReport()
        {
            ReportArgs args = BuildReportArgs();
            string title = $"Financial Activity Report ({args.FromDate:d MMM yyyy} – {args.ToDate:d MMM yyyy})";
            BusyIndicator busy = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");
            LargeReportRunner.Run(this, title, () =>
            {
                SelnoVel.Stars.DataSets.FinancialActivityReport ds = new SelnoVel.Stars.DataSets.FinancialActivityReport();
                var ta = ExtendedTableAdapter.NoTimeout(new P_FINANCIAL_ACTIVITY_REPORTTableAdapter());
                ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(ta, 0);
                ta.Fill(ds.P_FINANCIAL_ACTIVITY_REPORT,
                    args.FromDate.Date,
                    args.ToDate.Date,
                    args.CRT_NO,
                    args.LOCATION_NO);
                return ds.P_FINANCIAL_ACTIVITY_REPORT;
            }, busy.Set);
        }

        /// <summary>
        /// Repeats RunReport's snapshot logic, so any change to how filters are read must be made
        /// in both places.
        /// </summary>
        private ReportArgs BuildReportArgs()
        {
            return new ReportArgs()
            {
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue
            };
        }

        private void DisableButtons()
        {
            GoButton.Enabled = false;
            PrintButton.Enabled = false;
            PDFButton.Enabled = false;
            ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            GoButton.Enabled = true;
            PrintButton.Enabled = true;
            PDFButton.Enabled = true;
            ExcelButton.Enabled = true;
        }

        /// <summary>
        /// Restricts the faculty list to the chosen location plus faculties with no location, e.g.
        /// location 3 gives "LOCATION_NO = 3 OR LOCATION_NO IS NULL"; "(All)" (DBNull) clears the
        /// filter. The earlier faculty choice is restored, and if the filter removed it, the
        /// selection falls back to DBNull. Index -1 is ignored because there is no selected value
        /// to read.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1) return;
            object factoryVal = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = factoryVal;
            if (comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;
        }

    }
}
