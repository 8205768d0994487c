/*
 * Collects report filters (start month, month count, fee types, grouping, location, faculty), runs
 * the income summary query on a background worker, and then shows, prints or exports the result. A
 * button click disables the buttons, and RunReport builds a fresh ReportViewer and hooks the
 * caller's finished action to its RenderingComplete event. It then starts a worker whose DoWork
 * fills the shared incomeSummaryReport table and sets the report's GroupOption parameter. The
 * worker's completion handler refreshes the viewer, and only when rendering completes does the
 * finished action print, export or re-enable controls. The Excel and PDF exports read the table
 * and viewer left by the most recent run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Services;
using static SelnoVel.Stars.StarsConfiguration;

namespace SelnoVel.Stars.Forms
{
    internal partial class IncomeSummaryReportWindow : ActionsWindow
    {
        #region "constructors"

        /// <summary>
        /// InitializeComponent has to run first because every later step uses the controls, dataset
        /// and table adapters it creates.
        /// </summary>
        public IncomeSummaryReportWindow()
        {
            this.InitializeComponent();

            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            this.InitializeActionItems();

            // Passes a timeout of 0 for the report adapter's select command, because the summary
            // query can run for a long time.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(this.p_INCOME_SUMMARY_REPORTTableAdapter, 0);

            // Only the month and year of this value reach the procedure, so the day part of
            // today's date does not matter.
            this.FromDate.Value = DateTime.Today;
            this.ActionItemsLayout.Visible = false;

            // The faculty list has to be loaded before comboFaculty gets a value below and before
            // comboLocation_SelectedIndexChanged filters it.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(incomeSummaryReport.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // (All) location option
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // RunReport turns a DBNull selection into a null CRT_NO, so the report starts without
            // a faculty filter.
            comboFaculty.SelectedValue = DBNull.Value;

            // Bind visibility of the location panel to global configuration
            this.labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            this.comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // Protect controls during refresh due to location change
            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControlRange(this.comboLocation);
        }

        #endregion

        #region "Misc methods"

        /// <summary>
        /// Switches the fixed-size setup layout to a resizable 930 by 460 viewer layout; nothing in
        /// this class shows SetupPanel again.
        /// </summary>
        public void ShowReportArea()
        {
            this.FormBorderStyle = FormBorderStyle.Sizable;

            this.SetupPanel.Visible = false;
            this.ActionItemsLayout.Visible = true;
            this.TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }

        /// <summary>
        /// The Excel and PDF items are told apart only by the item name string checked in
        /// ActionsGroupAfter_ActionItemClick.
        /// </summary>
        private void InitializeActionItems()
        {
            this.ActionsGroup = new ActionItemsGroup("Export");

            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            this.ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(this.ActionsGroupAfter_ActionItemClick);
            this.ActionItemsLayout.Controls.Add(this.ActionsGroup);
        }

        /// <summary>
        /// Neither branch runs the query again; both use the data and viewer from the last View
        /// run, and any other item name is ignored.
        /// </summary>
        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Excel":
                    this.ExcelExport();
                    break;

                case "PDF":
                    this.PDFExport();
                    break;
            }
        }

        #endregion

        #region "Report generation and worker methods"

        #region "RunReport etc."

        /// <summary>
        /// UseReportArea chooses which animation and which completion handler apply. finishedAction
        /// is attached to the new viewer's RenderingComplete, so it runs after RefreshReport has
        /// rendered, not when the worker finishes.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");

            this.Cursor = Cursors.AppStarting;

            //Replace the viewer object as a work around for a bug replaceing the data source at run time.
            TopSplit.Panel2.Controls.Remove(ReportView);
            // Disposing the old viewer also drops the RenderingComplete handlers of earlier runs,
            // so each finishedAction fires only for its own run.
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("IncomeSummaryReport_P_INCOME_SUMMARY_REPORT", this.pINCOMESUMMARYREPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Income Summary Report.rdlc";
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

            ReportView.RenderingComplete += finishedAction;

            this.ShowProcessingAnimation(UseReportArea);

            //Create and run a background worker to handle the stored procedure execution.
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            
            // Reads every filter control on the UI thread into a value struct, so the worker never
            // touches controls. Any selection that is not DBNull must unbox to an int.
            var args = new ProcedureArguments()
            {
                CRT_NO = (comboFaculty.SelectedValue is DBNull) ? (int?)null : (int)comboFaculty.SelectedValue,
                LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue,
                FromDate = FromDate.Value,
                NumMonths = (int)NumMonths.Value
            };

            // The designer checks GroupFaculty, so one option is normally set; if none is checked,
            // GroupOption keeps the struct default of 0.
            if (GroupFaculty.Checked)
                args.GroupOption = GroupOptions.Faculty;
            else if(GroupAgent.Checked)
                args.GroupOption = GroupOptions.Agent;
            else if(GroupCountry.Checked)
                args.GroupOption = GroupOptions.Country;

            args.FeeFilters = new FeeFilters
            {
                Tuition = FeeTuition.Checked,
                Agent = FeeAgent.Checked,
                Insurance = FeeInsurance.Checked,
                AccomArr = FeeAccomArr.Checked,
                AccomPay = FeeAccomPay.Checked,
                Airport = FeeAirport.Checked,
                Other = FeeOther.Checked
            };

            reportWorker.RunWorkerAsync(args);
        }

        /// <summary>
        /// The form may have closed while the worker ran, so the status is still reset but no
        /// disposed control is touched. On failure, re-enabling the action group is handed to
        /// ReportRunFailed as a callback.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            this.HideProcessingAnimation(true);
            this.ReportView.RefreshReport();
            this.Cursor = DefaultCursor;

            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same as the view handler but hides the setup-panel animation and hands EnableButtons to
        /// ReportRunFailed, because this path disables the setup buttons.
        /// </summary>
        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            this.HideProcessingAnimation(false);
            this.ReportView.RefreshReport();
            this.Cursor = DefaultCursor;

            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs on the worker thread. The Fill call passes month, year, month count, faculty, the
        /// seven fee flags in FeeFilters order, location, and a literal 0.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var procedureArgs = (ProcedureArguments)e.Argument;

            //Attempt to execute the stored procedure
            this.p_INCOME_SUMMARY_REPORTTableAdapter.Fill(this.incomeSummaryReport.P_INCOME_SUMMARY_REPORT,
                procedureArgs.FromDate.Month, procedureArgs.FromDate.Year, procedureArgs.NumMonths, procedureArgs.CRT_NO, procedureArgs.FeeFilters.Tuition,
                procedureArgs.FeeFilters.Agent, procedureArgs.FeeFilters.Insurance, procedureArgs.FeeFilters.AccomArr, procedureArgs.FeeFilters.AccomPay,
                procedureArgs.FeeFilters.Airport, procedureArgs.FeeFilters.Other, procedureArgs.LOCATION_NO, 0);

            // Marks one row per student per month with DISTINCT_WEEKS and one row per student, fee
            // and month with DISTINCT_WEEKS_BY_FEE. Summing these columns then counts each
            // student's weeks once. For example, student 7 in March 2024 with rows for fees 10, 10
            // and 12 gets both values on the first row, only DISTINCT_WEEKS_BY_FEE on the third,
            // and neither on the second.
            var groups = this.incomeSummaryReport.P_INCOME_SUMMARY_REPORT.GroupBy(row => new { Year = row.CURRENT_YEAR, Month = row.CURRENT_MONTH });
            foreach (var monthGroup in groups)
            {
                var students = monthGroup.GroupBy(row => row.STUD_NO);
                foreach (var studentGroup in students)
                {
                    var first = studentGroup.First();
                    first.DISTINCT_WEEKS = first.WEEKS;

                    // GroupBy keeps the order in which keys first appear, so First picks the
                    // earliest filled row for each fee.
                    var feeGroups = studentGroup.Select(row => row)
                                                .GroupBy(row => row.FEE_DEF_NO)
                                                .Select(fee => fee.First());
                    foreach (var row in feeGroups)
                    {
                        row.DISTINCT_WEEKS_BY_FEE = row.WEEKS;
                    }
                }
            }

            
			// The enum goes out as its short value, giving "1" for Faculty, "2" for Agent and "3"
			// for Country.
			this.ReportView.LocalReport.SetParameters(new ReportParameter[] { new ReportParameter("GroupOption", ((short)procedureArgs.GroupOption).ToString()) });
        }
        #endregion

        #region "Progress Animations"

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                this.processingAnimation.Visible = true;
            else
                this.processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centers the viewer animation in both directions. The setup-panel animation is only moved
        /// sideways and keeps its designer Top.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            this.processingAnimation.Location = new System.Drawing.Point((TopSplit.Panel2.Width / 2) - (this.processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (this.processingAnimation.Height / 2));
            this.processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                this.processingAnimation.Visible = false;
            else
                this.processingAnimationNoView.Visible = false;
        }

        #endregion

        #region "Button Click methods"

        private void IncomeSummaryReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (s, E) => { ActionsGroup.EnableAll(); });
        }

        /// <summary>
        /// Builds the workbook on a worker and forwards its progress through ReportProgress to
        /// excelProgress1, which is attached to the worker. WorkerReportsProgress is set before
        /// RunWorkerAsync because BackgroundWorker throws InvalidOperationException from
        /// ReportProgress when it is false.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
            {
                using (ExcelDocument excelDoc = ExcelDocument.NewWorkbook(1))
                {
                    excelDoc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excelDoc.ExportData(this.incomeSummaryReport.P_INCOME_SUMMARY_REPORT);
                    excelDoc.ShowDocument();
                }
            };
            
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;

            excelWorker.RunWorkerCompleted += (s, e) =>
            {
                // hide the little thingy
                this.progressPanel.Visible = false;
                // Detaches the progress bar from the finished worker; errors are shown here
                // because the DoWork exception ends up only in e.Error.
                this.excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            this.progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// An empty FileName after the dialog closes means the user cancelled, so nothing is
        /// written.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Acrobat (PDF) File|*.pdf";
            saveDialog.Title = "Save As";
            saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveDialog.OverwritePrompt = true;
            saveDialog.ShowDialog();
            if (saveDialog.FileName != "")
                FileExporter.PDFExport(this.ReportView.LocalReport, saveDialog.FileName, true);
        }

        /// <summary>
        /// The print dialog opens from the rendering callback, so it always prints the data this
        /// click just loaded.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            this.DisableButtons();
            RunReport(false, (s, E) =>
            {
                this.ReportView.PrintDialog();
                this.EnableButtons();
            });
        }

        /// <summary>
        /// EnableButtons runs as soon as ExcelExport starts its worker, not when the workbook is
        /// done.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            this.DisableButtons();
            RunReport(false, (s, E) =>
            {
                this.ExcelExport();
                this.EnableButtons();
            });
        }

        private void DisableButtons()
        {
            this.PreviewButton.Enabled = false;
            this.PrintButton.Enabled = false;
            this.PDFButton.Enabled = false;
            this.ExcelButton.Enabled = false;
        }

        private void EnableButtons()
        {
            this.PreviewButton.Enabled = true;
            this.PrintButton.Enabled = true;
            this.PDFButton.Enabled = true;
            this.ExcelButton.Enabled = true;
        }

        private void PDFButton_Click(object sender, EventArgs e)
        {
            this.DisableButtons();
            RunReport(false, (s, E) =>
            {
                this.PDFExport();
                this.EnableButtons();
            });
        }
        #endregion

        private void IncomeSummaryReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Index -1 occurs while the combo is being rebound and is skipped. A location of 2 gives
        /// the filter "LOCATION_NO = 2 OR LOCATION_NO IS NULL", and "(All)" (DBNull) clears it. The
        /// earlier faculty is then restored, falling back to DBNull when the filter has removed it.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            object stateBefore = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            
            comboFaculty.SelectedValue = stateBefore;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        #endregion

        // ReSharper disable InconsistentNaming
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Records any failed loads; the constructor calls ShowWarningIfNeeded after the faculty
        /// list load.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        // ReSharper restore InconsistentNaming

        private ReportViewer ReportView;
        private Label processingAnimation;

        /// <summary>
        /// A snapshot of the filters, copied by value into the worker through RunWorkerAsync.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime FromDate;
            public int NumMonths;

            public FeeFilters FeeFilters;
            public GroupOptions GroupOption;
        }

        private struct FeeFilters
        {
            public bool Tuition;
            public bool Agent;
            public bool Insurance;
            public bool AccomArr;
            public bool AccomPay;
            public bool Airport;
            public bool Other;
        }

        /// <summary>
        /// These numbers are what the report's GroupOption parameter receives; there is no member
        /// for 0.
        /// </summary>
        private enum GroupOptions : short
        {
            Faculty = (short)1,
            Agent = (short)2,
            Country = (short)3
        }

        #region "View form controls"
        #endregion
    }
}
