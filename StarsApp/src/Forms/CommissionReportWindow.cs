/*
 * Collects report filters (date option and range, faculty, location and four "agents with" flags),
 * fills the commission table on a background worker, and feeds it to a ReportViewer that is either
 * shown in the window or used unseen for print, PDF or Excel output. RunReport is the shared path:
 * it rebuilds the viewer, attaches the caller's rendering-complete callback, and starts the
 * worker. The worker's completion handler calls RefreshReport, and the resulting rendering
 * completion runs the callback, which does the print or export and re-enables the buttons. The
 * P_COMMISSION_REPORT table is shared state, read both by the viewer's binding source and by the
 * Excel export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using SelnoVel.Stars.DataSets;
using Microsoft.Reporting.WinForms;
using System.Globalization;

namespace SelnoVel.Stars.Forms
{
    internal partial class CommissionReportWindow : ActionsWindow
    {
        /// <summary>
        /// Underlying numbers, not declaration order, are what reach the procedure and the
        /// DateOption report parameter, e.g. Current sends 3; RunReport casts the combo value to
        /// short, so the underlying type must stay short.
        /// </summary>
        public enum DateOption : short
        {
            [Description("Current")]
            Current = 3,

            [Description("Starting")]
            Starting = 1,

            [Description("Finishing")]
            Finishing = 2,
            [Description("Booked")]
            Booking = 4
        }

        /// <summary>
        /// Export group for the viewer layout; its Excel and PDF items reuse the data already
        /// loaded and do not rerun the report.
        /// </summary>
        ActionItemsGroup ActionsGroup;
        readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Wraps the P_COMMISSION_REPORT table; each rebuilt viewer receives it under the data
        /// source name the report definition expects.
        /// </summary>
        BindingSource p_COMMISSION_REPORTBindingSource;

        readonly DataSets.CommissionReportTableAdapters.P_COMMISSION_REPORTTableAdapter
            p_COMMISSION_REPORTTableAdapter =
            ExtendedTableAdapter.NoTimeout(
            new DataSets.CommissionReportTableAdapters.P_COMMISSION_REPORTTableAdapter());

        public CommissionReportWindow()
        {
            InitializeComponent();

            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // A command timeout of 0 lets the report procedure run with no time limit.
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_COMMISSION_REPORTTableAdapter, 0);

            p_COMMISSION_REPORTBindingSource =
                new UIThreadSafeBindingSource(commissionReport.P_COMMISSION_REPORT, "");

            // Dates are set before the ValueChanged handlers are attached, so these first
            // assignments skip the range clamping.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;
            FromDate.ValueChanged += new EventHandler(FromDate_ValueChanged);
            ToDate.ValueChanged += new EventHandler(ToDate_ValueChanged);

            ActionItemsLayout.Visible = false;

            // Faculty rows are loaded before the DBNull selection below; in RunReport, DBNull is
            // read as no faculty filter (CRT_NO null).
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(commissionReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            comboFaculty.SelectedValue = DBNull.Value;

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            // Binds the enum's key/value list and starts on Current.
            comboDateOption.BindKvpList(Util.EnumToList<short>(typeof(DateOption), false, false));
            comboDateOption.SelectedValue = (short)DateOption.Current;

            // Location label and combo show or hide with the configuration's MultiLocation
            // property.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            StarsConfiguration.ReloadProtector ReloadProtector = new StarsConfiguration.ReloadProtector(this);
            ReloadProtector.AddControl(this.comboLocation);
        }

        /// <summary>
        /// Switches from the compact setup layout to a resizable viewer layout: it hides the setup
        /// panel, shows the export actions and uncollapses the panel that holds the viewer.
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
            ActionsGroup = new ActionItemsGroup("Export");

            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

            this.ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Items are matched by name; any other item name is ignored.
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
        /// Keeps FromDate no later than ToDate. Example: From is the 10th and To is set to the 5th,
        /// so From becomes the 5th. From's own handler then finds To not earlier and stops.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Mirror of the rule above: moving From past To pushes To forward to match.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// UseReportArea picks the visible viewer path or the unseen setup-panel path.
        /// finishedAction runs once the viewer finishes rendering.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;


            //Remove report to prevent event colision
            this.TopSplit.Panel2.Controls.Remove(this.ReportView);
            // Disposing and rebuilding the viewer each run means a previous run's
            // RenderingComplete callback cannot fire again on the new run.
            ReportView.Dispose();

            //Then recreate
            this.ReportView = new ReportViewer();
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            // This data source name must match the dataset name inside the embedded report
            // definition.
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("CommissionReport_P_COMMISSION_REPORT", this.p_COMMISSION_REPORTBindingSource));
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Commission Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = true;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(799, 395);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            this.ReportView.ZoomPercent = 100;

            //And add it to the screen.
            TopSplit.Panel2.Controls.Add(ReportView);

            //Now set up the handler that will actually do stuff.
            ReportView.RenderingComplete += finishedAction;

            // The chosen animation and completion handler must agree, so each finished path hides
            // the same label it showed.
            ShowProcessingAnimation(UseReportArea);

            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            // Filter values are read here on the UI thread and passed as a snapshot, because
            // DoWork runs on a worker thread. DBNull in either combo becomes null, meaning no
            // filter.
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                dateOption = (short)comboDateOption.SelectedValue,
                CRT_NO = (comboFaculty.SelectedValue != DBNull.Value) ? (int?)comboFaculty.SelectedValue : null,
                startDate = FromDate.Value,
                endDate = ToDate.Value,
                ShowDue = checkDue.Checked,
                ShowDeducted = checkDeducted.Checked,
                ShowReceived = checkReceived.Checked,
                ShowIncentives = checkIncentives.Checked,
                LOCATION_NO = comboLocation.SelectedValue == DBNull.Value ? null : (int?)comboLocation.SelectedValue,
            });
        }

        /// <summary>
        /// If the form was closed during the run, only the status is reset. Otherwise RefreshReport
        /// starts rendering, whose completion runs the View callback. On error, the failure handler
        /// is given the step that re-enables the export actions.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            ReportView.RefreshReport();
            Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same flow as the View handler, but it hides the setup-panel animation and restores the
        /// four setup buttons on error.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Snapshot of the filter controls handed to the worker thread.
        /// </summary>
        private struct ProcedureArguments
        {
            public short dateOption;
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime startDate;
            public DateTime endDate;
            public bool ShowDue;
            public bool ShowDeducted;
            public bool ShowReceived;
            public bool ShowIncentives;
        }

        /// <summary>
        /// Runs on the worker thread. The fill replaces the shared table's rows, and each flag is
        /// passed to the procedure as a short. The report parameters carry both dates as
        /// current-culture strings and the date option as its number, e.g. "3" for Current.
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;

            p_COMMISSION_REPORTTableAdapter.Fill
            (
                commissionReport.P_COMMISSION_REPORT,
                args.dateOption,
                args.startDate,
                args.endDate,
                args.CRT_NO,
                args.LOCATION_NO,
                args.ShowDeducted.ToInt16(),
                args.ShowReceived.ToInt16(),
                args.ShowDue.ToInt16(),
                args.ShowIncentives.ToInt16()
            );

            this.ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("FromDate", args.startDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate", args.endDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("DateOption", ((short)args.dateOption).ToString())
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;

        }

        /// <summary>
        /// Centers the viewer-area label in Panel2; e.g. a 612x399 panel and a 225x65 label give
        /// (194, 167). The setup label is only moved horizontally: 398/2 − 225/2 = 87 with integer
        /// division.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            this.processingAnimation.Location
                = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                    TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            this.processingAnimationNoView.Left
                = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Re-centering on Resize and on Shown keeps the labels placed after the window changes
        /// size or layout.
        /// </summary>
        private void CommissionReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Export actions stay disabled until the first rendering completes, so they never act on
        /// an unrendered viewer.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();

            ShowReportArea();

            RunReport(true, delegate(object s, RenderingCompleteEventArgs E)
            {
                ActionsGroup.EnableAll();
            });
        }


        /// <summary>
        /// Writes the current contents of the shared table to a new workbook on its own worker. The
        /// document's progress is forwarded through ReportProgress to the progress bar linked via
        /// Worker.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new BackgroundWorker();
            excelWorker.DoWork += delegate(object s, DoWorkEventArgs e)
            {
                using (var doc = ExcelDocument.NewWorkbook(1))
                {
                    doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);

                    doc.ExportData(commissionReport.P_COMMISSION_REPORT);

                    doc.ShowDocument();
                }
            };

            

            excelWorker.WorkerReportsProgress = true;
            this.excelProgress1.Worker = excelWorker;
            // Runs on the UI thread. It hides the progress panel and unlinks the worker, and any
            // export error is shown only as a message box.
            excelWorker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs e)
            {
                this.progressPanel.Visible = false;
                this.excelProgress1.Worker = null;
                if (e.Error != null)
                    MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            this.progressPanel.Visible = true;
            excelWorker.RunWorkerAsync();
        }

        protected void PDFExport()
        {
            // Renders the viewer's LocalReport to the chosen file. A cancelled dialog leaves
            // FileName empty, so nothing is written.
            SaveFileDialog d = new SaveFileDialog();
            d.Filter = "Acrobat (PDF) File|*.pdf";
            d.Title = "Save As";
            d.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            d.OverwritePrompt = true;
            d.ShowDialog();
            if (d.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, d.FileName, true);
        }

        /// <summary>
        /// Runs the report without showing the viewer, then opens the print dialog once rendering
        /// completes.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, delegate(object s, RenderingCompleteEventArgs E)
            {
                ReportView.PrintDialog();
                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            // ExcelExport returns as soon as its worker starts, so the buttons come back while the
            // workbook is still being built.
            RunReport(false, delegate(object s, RenderingCompleteEventArgs E)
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

        /// <summary>
        /// The save dialog is modal, so the buttons are re-enabled only after the user saves or
        /// cancels.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, delegate(object s, RenderingCompleteEventArgs E)
            {
                PDFExport();
                EnableButtons();
            });
        }

        private void CommissionReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Limits faculties to the chosen location plus rows with no location; e.g. location 2
        /// gives "LOCATION_NO = 2 OR LOCATION_NO IS NULL", and "(All)" clears the filter.
        /// SelectedIndex −1 during rebinding is ignored.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            object prevValue = comboFaculty.SelectedValue;

            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value
                                               ? ""
                                               : string.Format("LOCATION_NO = {0} OR LOCATION_NO IS NULL",
                                                               comboLocation.SelectedValue);

            // Restores the previous faculty if it survives the filter; otherwise falls back to
            // DBNull, meaning no faculty filter.
            comboFaculty.SelectedValue = prevValue;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;

        }
    }
}
