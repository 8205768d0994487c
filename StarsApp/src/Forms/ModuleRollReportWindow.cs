/*
 * Builds the module roll report from a date range, a location, an optional faculty and a sort
 * order, then shows it in a viewer, prints it, or exports it to PDF or Excel. Every route goes
 * through RunReport: it rebuilds the ReportViewer, collects the filter values on the UI thread and
 * runs a BackgroundWorker. The worker fills the typed dataset through the stored-procedure
 * adapter, makes a sorted copy in dataTable and sets the report parameters. A completion handler
 * then refreshes the viewer, and the caller's RenderingComplete callback finishes the job
 * (re-enable, print or export). Excel export reads the shared dataTable, so it needs a finished
 * run first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.ComponentModel;
using SelnoVel.Stars.DataSets.ModuleRollReportTableAdapters;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Drawing;

namespace SelnoVel.Stars.Forms
{
    internal partial class ModuleRollReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group shown in the report area once the form switches to viewing mode; its Excel
        /// and PDF items are disabled while a view run is in progress.
        /// </summary>
        ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;

        public ModuleRollReportWindow()
        {
            InitializeComponent();
            // Lifts command timeouts on this form's table adapters before any fill runs, including
            // the faculty load below.
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // Timeout 0 means the roll query may run for as long as it takes on the background
            // thread.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter, 0);
            p_LIST_MODULE_CLS_STUD_BY_DATESBindingSource = new UIThreadSafeBindingSource(moduleRollReport.P_LIST_MODULE_CLS_STUD_BY_DATES);

            // Setting FromDate runs FromDate_ValueChanged, so ToDate is moved up to the Monday if
            // it was earlier.
            FromDate.Value = Util.GetMondayForWeek(DateTime.Today);

            // The export actions stay hidden until ShowReportArea switches the form to viewing
            // mode.
            ActionItemsLayout.Visible = false;

            _dataLoadHelper.TryLoad(delegate { return cRSE_TYPETableAdapter.Fill(moduleRollReport.CRSE_TYPE); },
                                  "Faculty List");

            // Reports here any load failure that TryLoad recorded for the faculty list.
            _dataLoadHelper.ShowWarningIfNeeded();
            Globals.Configuration.BindLocationComboBox(comboLocation, false);
            // DBNull.Value is the no-faculty choice; RunReport turns it into a null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;
            // Location label and combo are shown only when the configuration's MultiLocation is
            // true, and they follow it if it changes later.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            StarsConfiguration.ReloadProtector rp = new StarsConfiguration.ReloadProtector(this);
            rp.AddControlRange(comboLocation);
        }

        /// <summary>
        /// Switches from the setup layout to viewing mode: hides the setup panel, shows the export
        /// group, expands the report panel and enlarges the now resizable window.
        /// </summary>
        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            this.SetupPanel.Visible = false;
            this.ActionItemsLayout.Visible = true;
            this.TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");

            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);
            this.ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Dispatches the export group clicks by item name; other names are ignored.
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

        /// <summary>
        /// UseReportArea selects which progress label is shown and which completion handler runs;
        /// finishedAction is attached to the new viewer's RenderingComplete and so runs after
        /// RefreshReport has rendered.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            this.Cursor = Cursors.AppStarting;
   
            // The viewer is replaced on every run, so each run starts with a fresh LocalReport
            // that holds only this run's data source and callback.
            TopSplit.Panel2.Controls.Remove(this.ReportView);
            ReportView.Dispose();

            this.ReportView = new ReportViewer();
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(
                                                            "ModuleRollReport_P_LIST_MODULE_CLS_STUD_BY_DATES",
                                                            p_LIST_MODULE_CLS_STUD_BY_DATESBindingSource));
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Module Roll Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = true;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(799, 395);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            this.ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(this.ReportView);
            this.ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // Filter values are read here on the UI thread and handed to the worker as a struct,
            // so DoWork never reads the controls.
            ProcedureArguments args = new ProcedureArguments();
            args.DateFrom = FromDate.Value.Date;
            args.DateTo = ToDate.Value.Date;
            // DBNull (no faculty chosen) becomes null; any other selection is passed as its
            // faculty number.
            args.CRT_NO = ((comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue);
            args.LocationNo = (int)comboLocation.SelectedValue;
            args.SortOption = radioSortStudentNo.Checked ? SortOptions.StudentNo : SortOptions.LastName;
            reportWorker.RunWorkerAsync(args);
        }

        /// <summary>
        /// Completion for View: if the window was closed during the fetch, it only resets the
        /// status and touches no controls.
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
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            // On failure, ReportRunFailed receives a callback that re-enables the export group,
            // because the RenderingComplete callback may not run.
            if (e.Error != null)
            {
                Action enableAction = delegate
                {
                    ActionsGroup.EnableAll();
                };

                ReportWindowSupport.ReportRunFailed(this, e.Error, enableAction);
            }
        }

        /// <summary>
        /// Same flow as the view handler, but for the setup panel's buttons, which are re-enabled
        /// on failure.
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
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                Action enableAction = delegate
                {
                    EnableButtons();
                };

                ReportWindowSupport.ReportRunFailed(this, e.Error, enableAction);
            }
        }

        /// <summary>
        /// Runs on the worker thread; an exception here reaches the completion handler as e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcedureArguments args = (ProcedureArguments)e.Argument;
            // Call Stored Procedure
            p_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter.Fill(moduleRollReport.P_LIST_MODULE_CLS_STUD_BY_DATES, args.DateFrom, args.DateTo, args.LocationNo, args.CRT_NO);
            // The sorted copy goes to dataTable for Excel export; the viewer is bound to the
            // unsorted table and gets the choice through SortOption.
            DoSort(args.SortOption);

            // SortOption is sent as the enum's number, so StudentNo gives "1" and LastName "2";
            // dates use the current culture's format.
            ReportView.LocalReport.SetParameters(new ReportParameter[]
                {
                    new ReportParameter("SortOption", ((int)args.SortOption).ToString()),
                    new ReportParameter("DateFrom", args.DateFrom.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("DateTo", args.DateTo.ToString(System.Globalization.CultureInfo.CurrentCulture))
                }
            );
        }

        /// <summary>
        /// Replaces dataTable with a new typed table holding the rows in the chosen order: last
        /// name then first name, or student number text.
        /// </summary>
        private void DoSort(SortOptions sortOption)
        {
            dataTable = new SelnoVel.Stars.DataSets.ModuleRollReport.P_LIST_MODULE_CLS_STUD_BY_DATESDataTable();
            switch (sortOption)
            {
                case SortOptions.LastName:
                    moduleRollReport.P_LIST_MODULE_CLS_STUD_BY_DATES.OrderBy(x => x.LNAME).ThenBy(x => x.FNAME).CopyToDataTable(dataTable, LoadOption.OverwriteChanges);
                    break;
                case SortOptions.StudentNo:
                    moduleRollReport.P_LIST_MODULE_CLS_STUD_BY_DATES.OrderBy(x => x.STUD_NO_TEXT).CopyToDataTable(dataTable, LoadOption.OverwriteChanges);
                    break;
            }
        }
        
        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                this.processingAnimation.Visible = true;
            else
                this.processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centers the report-area label in the right panel, e.g. a panel 856 wide and a label 300
        /// wide give x = 428 - 150 = 278, and moves the setup-panel label horizontally only.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            this.processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - this.processingAnimation.Width / 2,
                                                                         TopSplit.Panel2.Height / 2 - this.processingAnimation.Height / 2);
            this.processingAnimationNoView.Left = SetupPanel.Width / 2 - this.processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                this.processingAnimation.Visible = false;
            else
                this.processingAnimationNoView.Visible = false;
        }

        private void ModuleRollReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Switches to the report area before running, and re-enables the export group once the
        /// report has rendered.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (unused1, unused2) => { ActionsGroup.EnableAll(); });
        }

        /// <summary>
        /// Exports dataTable on a background worker; the workbook's progress events are forwarded
        /// through ReportProgress to excelProgress1, which is attached to this worker only for the
        /// duration of the export.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                ExcelDocument document = ExcelDocument.NewWorkbook(1);
                document.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);

                document.ExportData(dataTable);
                document.ShowDocument();
            };
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;
            // Runs when the export ends, either way: hides and detaches the progress bar and shows
            // any error message.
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
        /// FileName stays empty when the dialog is cancelled, so nothing is exported then.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Acrobat (PDF) File|*.pdf";
            dlg.Title = "Save As";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.OverwritePrompt = true;
            dlg.ShowDialog();

            if (dlg.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, dlg.FileName, true);
        }

        /// <summary>
        /// All four setup buttons stay disabled until the callback re-enables them after printing,
        /// so no second run can start while this one is fetching.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (unused1, unused2) => { ReportView.PrintDialog(); EnableButtons(); });
        }

        /// <summary>
        /// The Excel export starts only after rendering, when DoWork has filled dataTable for this
        /// run.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (unused1, unused2) => { ExcelExport(); EnableButtons(); });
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
            DisableButtons();
            RunReport(false, (unused1, unused2) => { PDFExport(); EnableButtons(); });
        }

        private void ModuleRollReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Filters the faculty list to the chosen location plus rows with no location, e.g.
        /// location 3 gives "LOCATION_NO = 3 OR LOCATION_NO IS NULL"; DBNull clears the filter.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;
            object selectedValue = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = (comboLocation.SelectedValue == DBNull.Value) ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            // Restores the earlier faculty; if the filter removed it, the combo falls back to the
            // DBNull no-faculty value.
            comboFaculty.SelectedValue = selectedValue;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Keeps From on or before To by moving From; the change fires FromDate_ValueChanged, whose
        /// condition is then false, so the pair does not loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value.Date > ToDate.Value.Date)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Mirror of ToDate_ValueChanged: a From later than To drags To forward to it.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value.Date < FromDate.Value.Date)
                ToDate.Value = FromDate.Value;
        }

         /// <summary>
         /// StudentNo starts at 1, so LastName is 2; these numbers are what the report receives as
         /// SortOption.
         /// </summary>
         private enum SortOptions { StudentNo = 1, LastName };
        private struct ProcedureArguments { public DateTime DateFrom, DateTo; public int? CRT_NO; public int LocationNo; public SortOptions SortOption; }
    }
}
