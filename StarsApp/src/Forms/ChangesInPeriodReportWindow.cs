/*
 * Collects a period, a grouping choice and optional location and faculty filters, then fills the
 * changes-in-period dataset on a background worker and renders it in a ReportViewer that is
 * rebuilt for every run. View shows the viewer in an enlarged report area; Print, Excel and PDF
 * use the same viewer while it stays hidden behind the setup panel. Each run goes button click,
 * then RunReport (snapshot of the controls plus the callback), then DoWork (fill and parameters),
 * then a completion handler that calls RefreshReport, whose RenderingComplete event runs the
 * callback. All paths share the changesInPeriodReport dataset and the ReportView field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.ChangesInPeriodReportTableAdapters;

namespace SelnoVel.Stars.Forms
{
    internal partial class ChangesInPeriodReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group in the action bar; a View run disables it, and either the rendering
        /// callback or the failure handler enables it again.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Wraps the faculty list load in the constructor, which calls ShowWarningIfNeeded right
        /// after it.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Builds a new instance of a changes in period report
        /// </summary>
        public ChangesInPeriodReportWindow()
        {
            // InitializeComponent must run first because every later step uses the controls and
            // components it creates.
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_CHANGES_IN_PERIOD_REPORTTableAdapter, 0);
            // The designer only declares this binding source, so it is created here over the
            // report table before any run hands it to the viewer.
            p_CHANGES_IN_PERIOD_REPORTBindingSource = new UIThreadSafeBindingSource(changesInPeriodReport.P_CHANGES_IN_PERIOD_REPORT, "");
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;
            // The handlers are attached after both pickers are set to today, so those setup
            // assignments do not run the clamping logic.
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;
            // The action bar stays hidden while only the setup panel shows; ShowReportArea reveals
            // it.
            ActionItemsLayout.Visible = false;

            // Fills the faculty table that comboFaculty lists through cRSETYPEBindingSource.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(changesInPeriodReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            // Bind controls
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // RunReport reads a DBNull selection as no faculty filter (null CRT_NO).
            comboFaculty.SelectedValue = DBNull.Value;
            
            // The location combo and its label are visible only while the configuration's
            // MultiLocation property is true.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(comboLocation);
        }

        /// <summary>
        /// Shows the report area
        /// </summary>
        public void ShowReportArea()
        {
            // Switches from the compact fixed-size setup form to a resizable 930x460 window,
            // uncollapsing the report panel that the designer collapses.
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
        
        /// <summary>
        /// Dispatches on the item name; names other than "Excel" and "PDF" are ignored.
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
        /// Verifies that the from_date value isn't greater than the to_date
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            // Moving To before From pulls From down: From on the 10th and To set to the 5th gives
            // From the 5th. That assignment raises FromDate.ValueChanged, which finds the dates
            // equal and changes nothing, so the handlers do not loop.
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Verifies that the to_date value isn't less than the from_date
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of ToDate_ValueChanged: moving From past To pushes To forward to the same
            // day.
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Runs the report to prepare it for viewing
        /// </summary>
        /// <param name="UseReportArea">Whether the report area should be visible</param>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            
            // The viewer is disposed and rebuilt on each run so its LocalReport carries only this
            // run's data source, and RenderingComplete carries only this run's callback instead of
            // piling up handlers from earlier runs.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name has to match the dataset name inside the embedded RDLC, or the
            // report cannot bind its rows.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ChangesInPeriodReport_P_CHANGES_IN_PERIOD_REPORT", p_CHANGES_IN_PERIOD_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Changes In Period Report.rdlc";
            ReportView.Location = new System.Drawing.Point(0, 0);
            ReportView.Name = "ReportView";
            ReportView.ShowBackButton = false;
            ReportView.ShowExportButton = false;
            ReportView.ShowFindControls = true;
            ReportView.ShowRefreshButton = false;
            ReportView.Size = new System.Drawing.Size(799, 395);
            ReportView.TabIndex = 0;
            ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            ReportView.ZoomPercent = 100;
            TopSplit.Panel2.Controls.Add(ReportView);

            // Fires after RefreshReport in the completion handler renders the report; this is how
            // Print, Excel, PDF and View run their follow-up step.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);

            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            // The View path re-enables the export group on failure, and the other paths re-enable
            // the setup buttons.
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;

            // Faculty is the fallback if no radio button is checked; the designer checks Faculty
            // at start.
            GroupOptions groupOption = GroupOptions.Faculty;
            if( GroupFaculty.Checked)
                groupOption = GroupOptions.Faculty;
            else if ( GroupCountry.Checked)
                groupOption = GroupOptions.Country;
            else if (GroupAgent.Checked)
                groupOption = GroupOptions.Agent;
            else if (GroupCourse.Checked)
            groupOption = GroupOptions.Course;
            // Control values are copied into the argument struct on the UI thread so DoWork never
            // reads controls. Dates are cut to midnight, and a DBNull combo value becomes null;
            // any other value must be a boxed int or the cast throws.
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date,
                CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue,
                GroupOption = groupOption
            });
        }

        /// <summary>
        /// Completes the worker process
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // The window may have closed while the worker ran; in that case only the status is
            // reset.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            // Renders the report from the rows DoWork loaded, which raises RenderingComplete and
            // runs the callback given to RunReport.
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Completes the worker process without leaving the report area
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
        /// Fills the report
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcedureArguments args = (ProcedureArguments)e.Argument;
            // The upper bound is ToDate plus one day, so all of ToDate is included. From and To
            // both on the 5th query from the 5th at 00:00 local time up to the 6th at 00:00, each
            // converted to UTC.
            p_CHANGES_IN_PERIOD_REPORTTableAdapter.Fill(changesInPeriodReport.P_CHANGES_IN_PERIOD_REPORT, args.FromDate.ToUniversalTime(), args.ToDate.AddDays(1).ToUniversalTime(), args.CRT_NO, args.LOCATION_NO, null);
            // GroupOption is passed as its integer text, "1" to "4", and the dates as
            // culture-formatted strings.
            ReportView.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] {
                    new Microsoft.Reporting.WinForms.ReportParameter("FromDate", args.FromDate.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("ToDate", args.ToDate.ToString()),
                    new Microsoft.Reporting.WinForms.ReportParameter("GroupOption",((int)args.GroupOption).ToString())});
        }

        /// <summary>
        /// Hide permanent actions and show processing animation
        /// </summary>
        private void ShowProcessingAnimation( bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Center the processing animation on its container
        /// </summary>
        private void CenterProcessingAnimation()
        {
            // Centers the label in the report panel with integer division: an 800x400 panel and a
            // 225x65 label give (400 - 112, 200 - 32) = (288, 168).
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                            TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            // The setup-panel label is centered only horizontally; its vertical position stays at
            // the designer's 265.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimationNoView.Width / 2;
        }

        /// <summary>
        /// Hide processing animation and reset permanent actions
        /// </summary>
        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }
        private void ChangesInPeriodReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true,(s,E) =>
                {
                    ActionsGroup.EnableAll();
                });
        }
        /// <summary>
        /// Opens an export saving location and ouptuts an
        /// xls file for all data results
        /// </summary>
        protected void ExcelExport()
        {
            // Exports whatever rows the last fill left in the report table; this method does not
            // run the query itself.
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (ExcelDocument Document = ExcelDocument.NewWorkbook(1))
                {
                    // Forwards the document's progress to the worker, which feeds excelProgress1
                    // through its Worker property.
                    Document.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    Document.ExportData(changesInPeriodReport.P_CHANGES_IN_PERIOD_REPORT);
                    Document.ShowDocument();
                }
            };
            // Must be true before RunWorkerAsync, otherwise ReportProgress throws
            // InvalidOperationException.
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
        /// Saves the report already held in ReportView's LocalReport; a cancelled dialog leaves
        /// FileName empty, so nothing is written.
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
                FileExporter.PDFExport(ReportView.LocalReport, saveDialog.FileName,true);
        }

        /// <summary>
        /// Runs the report without the report area, then opens the print dialog once rendering
        /// completes.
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

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            // ExcelExport only starts its own worker, so the buttons come back while the export is
            // still writing.
            RunReport(false, (s, E) =>
            {
                ExcelExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Covers the four setup-panel buttons; the View path uses the action group instead.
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

        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void ChangesInPeriodReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 comes from rebinding or clearing the combo and carries no location to
            // filter on.
            if (comboLocation.SelectedIndex == -1)
                return;

            object oldValue = comboFaculty.SelectedValue;
            // "(All)" (DBNull) clears the filter; location 3 gives "LOCATION_NO = 3 OR LOCATION_NO
            // IS NULL", which keeps faculties with no location listed.
            cRSETYPEBindingSource.Filter = 
                comboLocation.SelectedValue == DBNull.Value ? "" 
                    : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            // Restores the earlier faculty; if the filter removed it, the index becomes -1 and the
            // selection falls back to DBNull, meaning no faculty filter.
            comboFaculty.SelectedValue = oldValue;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }
    }
}
