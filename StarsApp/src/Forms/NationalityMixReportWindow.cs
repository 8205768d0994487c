/*
 * Collects report filters on a setup panel, fills the P_AVG_NATIONALITY_MIX table from a stored
 * procedure on a background worker, and shows the result through a ReportViewer that is rebuilt
 * for every run. RunReport snapshots the controls into a ProcedureArguments value,
 * reportWorker_DoWork turns the date option into a start date, fills the table and sets report
 * parameters, and the completion handlers refresh the viewer. The viewer's RenderingComplete event
 * then runs the caller's follow-up: re-enabling actions, printing, or exporting. The exports read
 * the table and viewer left by the last run, so a run must come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.NationalityMixReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    internal partial class NationalityMixReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group holding Excel and PDF items; it lives in ActionItemsLayout, which stays
        /// hidden until ShowReportArea.
        /// </summary>
        ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Rebuilt whenever the location changes; RunReport reads each item's Selected flag from
        /// it.
        /// </summary>
        private CheckedComboBoxListSelectionWrapper<NationalityMixReport.CRSE_TYPERow> facultiesSelectionWrapper;
        private P_AVG_NATIONALITY_MIXTableAdapter p_AVG_NATIONALITY_MIXTableAdapter = ExtendedTableAdapter.NoTimeout<P_AVG_NATIONALITY_MIXTableAdapter>(new P_AVG_NATIONALITY_MIXTableAdapter());

        public NationalityMixReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(this.p_AVG_NATIONALITY_MIXTableAdapter, 0);
            // The designer declares this binding source but never creates it; here it is bound to
            // the result table, and RunReport hands it to each new viewer as the report's data
            // source.
            this.p_AVG_NATIONALITY_MIXBindingSource = new UIThreadSafeBindingSource(this.nationalityMixReport.P_AVG_NATIONALITY_MIX, "");

            // RunReport casts the combo's SelectedValue straight back to DateOptions, so the list
            // must carry enum values.
            comboDateOption.BindKvpList(Util.EnumToList<DateOptions>(false));
            ActionItemsLayout.Visible = false;

            // Faculty rows must be loaded before UpdateFacultiesComboBoxBinding, otherwise the
            // faculty combo starts empty; load failures are gathered by the helper and shown by
            // ShowWarningIfNeeded.
            _dataLoadHelper.TryLoad(() => this.cRSE_TYPETableAdapter.Fill(this.nationalityMixReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();
            UpdateFacultiesComboBoxBinding();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // Location combo and its label show only when the configuration reports more than one
            // location.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControlRange(comboLocation);
        }

        /// <summary>
        /// Builds the faculty list from CRSE_TYPE, keeping only rows whose LOCATION_NO matches the
        /// chosen location; with no selection or the DBNull "(All)" entry every row is kept.
        /// Example: location 3 selected keeps only faculties with LOCATION_NO 3. A new wrapper is
        /// made each time, so earlier ticks are lost.
        /// </summary>
        private void UpdateFacultiesComboBoxBinding()
        {
            IEnumerable<NationalityMixReport.CRSE_TYPERow> allRows = nationalityMixReport.CRSE_TYPE;
            if (comboLocation.SelectedIndex != -1 && !(comboLocation.SelectedValue is DBNull))
                allRows = allRows.Where(x => x.LOCATION_NO == (int) comboLocation.SelectedValue);
            
            // "(All)" matches what RunReport does with an empty selection: it sends every faculty
            // number.
            facultiesSelectionWrapper = new CheckedComboBoxListSelectionWrapper<NationalityMixReport.CRSE_TYPERow>(allRows.ToList(), "CRT_NAME") { NoItemsSelectedText = "(All)" };
            comboFaculties.DataSource = facultiesSelectionWrapper;
            comboFaculties.DisplayMemberSingleItem = "Name";
            comboFaculties.DisplayMember = "NameConcatenated";
            comboFaculties.ValueMember = "Selected";
        }

        /// <summary>
        /// Switches from the setup panel to the report area, making the window resizable and large
        /// enough for the viewer.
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

        private void InitializeActionItems()
        {
            this.ActionsGroup = new ActionItemsGroup("Export");

            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            this.ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);
            this.ActionItemsLayout.Controls.Add(this.ActionsGroup);
        }

        /// <summary>
        /// Only "Excel" and "PDF" do anything; other item names are ignored.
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
                default:
                    break;
            }
        }
        #region Report preparations

        /// <summary>
        /// UseReportArea picks which animation to show and which completion handler runs;
        /// finishedAction is attached to the new viewer's RenderingComplete, so it fires once
        /// rendering after RefreshReport ends.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");

            Cursor = Cursors.AppStarting;

            //Reset the report view so we can be sure because didn't happen earlier.
            this.TopSplit.Panel2.Controls.Remove(this.ReportView);
            // A fresh viewer each run means only this run's finishedAction is attached, and
            // replaces the designer's viewer whose data source name and report resource belong to
            // a different report.
            this.ReportView.Dispose();
            this.ReportView = new ReportViewer();
            this.ReportView.BorderStyle = BorderStyle.None;
            this.ReportView.Dock = DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name inside the embedded .rdlc, or the
            // report finds no data.
            this.ReportView.LocalReport.DataSources.Add(new ReportDataSource("NationalityMixReport_P_AVG_NATIONALITY_MIX", this.p_AVG_NATIONALITY_MIXBindingSource));
            this.ReportView.LocalReport.ReportEmbeddedResource = @"SelnoVel.Stars.Reports.Nationality Mix Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = true;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(799, 395);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = ZoomMode.Percent;
            this.ReportView.ZoomPercent = 100;
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.ReportView.RenderingComplete += finishedAction;
            ShowProcessingAnimation(UseReportArea);

            // A new worker per run; the completion handler chosen below decides which buttons get
            // re-enabled on failure.
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // The data used is the course type ID's, but if none are selected we select them 
            // all before running the report procedure. This was done this way so the report would not 
            // have to be rebuilt over-and-over just to get the faculty combo box data up-to-date.

            List<int> CRT_NOs = facultiesSelectionWrapper.Where(x => x.Selected).Select(x=>x.Item.CRT_NO).ToList();
            // No ticked faculty means every faculty in the whole CRSE_TYPE table, not just the
            // location-filtered list; the location is still applied through LOCATION_NO.
            if (!CRT_NOs.Any())
                CRT_NOs = nationalityMixReport.CRSE_TYPE.Select(x => x.CRT_NO).ToList();

            // All control values are read here on the UI thread, because DoWork runs on a worker
            // thread. The DBNull "(All)" location becomes null.
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                CRT_NOs = CRT_NOs,
                LOCATION_NO = !(comboLocation.SelectedValue is DBNull) ? (int)comboLocation.SelectedValue : (int?)null,
                DateOption = (DateOptions)comboDateOption.SelectedValue,
                GroupOption = this.radioGroupCountry.Checked ? GroupOptions.Country : GroupOptions.Region,
                ShowPercentage = this.checkShowPercentage.Checked
            });
        }

        /// <summary>
        /// If the window closed while the worker ran, only the status is reset. Otherwise
        /// RefreshReport starts rendering, which raises RenderingComplete and runs the caller's
        /// follow-up; on error the support helper is told how to re-enable the export group.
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

            if(e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same as the view handler, but for the setup-panel buttons, whose re-enabling is passed
        /// to the failure helper.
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
        /// Runs on the worker thread. Start dates count back from today; AddMonths clamps to month
        /// end, so Last1Month on 31 March gives 28 or 29 February, and YTD gives 1 January of this
        /// year. An unknown option throws, which arrives in the completion handler as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;
            DateTime startingDate = DateTime.Today;
            switch (args.DateOption)
            {
                case DateOptions.TodayOnly:
                    startingDate = DateTime.Today;
                    break;
                case DateOptions.Last1Week:
                    startingDate = DateTime.Today.AddDays(-7);
                    break;
                case DateOptions.Last1Month:
                    startingDate = DateTime.Today.AddMonths(-1);
                    break;
                case DateOptions.Last2Months:
                    startingDate = DateTime.Today.AddMonths(-2);
                    break;
                case DateOptions.Last3Months:
                    startingDate = DateTime.Today.AddMonths(-3);
                    break;
                case DateOptions.Last6Months:
                    startingDate = DateTime.Today.AddMonths(-6);
                    break;
                case DateOptions.Last1Year:
                    startingDate = DateTime.Today.AddYears(-1);
                    break;
                case DateOptions.YTD:
                    startingDate = new DateTime(DateTime.Today.Year, 1, 1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("DateOption not recognized.", innerException: null);
            }

            // The faculty numbers go to the procedure as a table value, disposed once Fill
            // returns; the fill replaces the rows the report and the Excel export read.
            using (var spInput = StarsDB.CreateIntTable(args.CRT_NOs))
                this.p_AVG_NATIONALITY_MIXTableAdapter.Fill(this.nationalityMixReport.P_AVG_NATIONALITY_MIX, startingDate, spInput, args.LOCATION_NO);

            // Parameters are set on the viewer RunReport just created, as text: enum numbers such
            // as "2" for Region, and "True" or "False" for percentages.
            this.ReportView.LocalReport.SetParameters(new ReportParameter[]
            {
                new ReportParameter("GroupOption", ((int)args.GroupOption).ToString()), 
                new ReportParameter("DateOption", ((int)args.DateOption).ToString()),
                new ReportParameter("ShowPercentage", args.ShowPercentage.ToString())
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                this.processingAnimation.Visible = true;
            else
                this.processingAnimationNoView.Visible = true;

        }

        /// <summary>
        /// Centers the report-area label in Panel2; example: panel 800×400 and label 300×80 give
        /// (250, 160). The setup-panel label is centered only horizontally.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            this.processingAnimation.Location = new Point(this.TopSplit.Panel2.Width / 2 - this.processingAnimation.Width / 2, this.TopSplit.Panel2.Height / 2 - this.processingAnimation.Height / 2);
            this.processingAnimationNoView.Left = this.SetupPanel.Width / 2 - this.processingAnimationNoView.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                this.processingAnimation.Visible = false;
            else
                this.processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Keeps the label centered as the window grows after ShowReportArea.
        /// </summary>
        private void NationalityMixReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Export actions stay disabled until this run has finished rendering.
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

        #region Exports

        /// <summary>
        /// Exports whatever the last run left in the result table. Progress from the workbook is
        /// forwarded through the worker to the progress bar, which is detached again when the
        /// worker completes; errors appear in a message box.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += new DoWorkEventHandler((object s, DoWorkEventArgs e) =>
            {
                using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                {
                    excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excel.ExportData(this.nationalityMixReport.P_AVG_NATIONALITY_MIX);
                    excel.ShowDocument();
                }
            });

            excelWorker.WorkerReportsProgress = true;
            this.excelProgress1.Worker = excelWorker;
            excelWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object s, RunWorkerCompletedEventArgs e) =>
            {
                this.progressPanel.Visible = false;
                this.excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            });

            this.progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        /// <summary>
        /// A cancelled dialog leaves FileName empty, so nothing is written; the export renders the
        /// current viewer's report, so a run must have completed.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog fileChooser = new SaveFileDialog();
            fileChooser.Filter = "Acrobat (PDF) File|*.pdf";
            fileChooser.Title = "Save As";
            fileChooser.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            fileChooser.OverwritePrompt = true;
            fileChooser.ShowDialog();
            if (fileChooser.FileName != "")
                FileExporter.PDFExport(this.ReportView.LocalReport, fileChooser.FileName, true);
        }

        /// <summary>
        /// Buttons stay disabled until rendering completes; the print dialog opens from the
        /// RenderingComplete handler.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, (object s, RenderingCompleteEventArgs E) =>
            {
                this.ReportView.PrintDialog();
                EnableButtons();
            }); 
        }

        /// <summary>
        /// ExcelExport starts its own worker and returns at once, so the buttons come back while
        /// the Excel export is still running.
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
        /// Prevents a second run from replacing the viewer while one is in progress.
        /// </summary>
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

        /// <summary>
        /// Same pattern as Print: run without the report area, then ask for a file and export.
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
        /// The numeric values are sent to the report as the GroupOption parameter.
        /// </summary>
        private enum GroupOptions
        {
            Country = 1,
            Region = 2
        }
        /// <summary>
        /// Values are sent to the report as the DateOption parameter, and reportWorker_DoWork maps
        /// each one to a start date.
        /// </summary>
        private enum DateOptions
        {
            [Description("Today")] TodayOnly = 1,
            [Description("Past Week")] Last1Week = 2,
            [Description("Past Month")] Last1Month = 3,
            [Description("Past 2 Months")] Last2Months = 4,
            [Description("Past 3 Months")] Last3Months = 5,
            [Description("Past 6 Months")] Last6Months = 6,
            [Description("Past Year")] Last1Year = 7,
            [Description("YTD")] YTD = 8
        }

        /// <summary>
        /// Snapshot of the filters passed from the UI thread to the worker.
        /// </summary>
        private struct ProcedureArguments
        {
            public List<int> CRT_NOs;
            public int? LOCATION_NO;
            public DateOptions DateOption;
            public GroupOptions GroupOption;
            public bool ShowPercentage;
        }

        private void NationalityMixReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Each location change rebuilds the faculty list and clears its ticks.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFacultiesComboBoxBinding();
        }
    }
}
