/*
 * Collects a date option, date range, faculty, location and incentives flag, then fills the
 * P_NET_TUITION_REPORT table on a background worker and hands the filled data to a report viewer.
 * Each button disables its controls and calls RunReport, which rebuilds the viewer, hooks a
 * completion callback to its RenderingComplete event and starts the worker with a snapshot of the
 * filters. When the worker completes, the report is refreshed, and the rendered report then
 * triggers that callback to view, print, export to PDF or export to Excel. The dataset table
 * filled by the worker is shared state: Excel export reads it directly, and PDF export reads the
 * viewer built from it, so both need a finished run first.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.ComponentModel;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Services.Client;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;
using System.Drawing;

namespace SelnoVel.Stars.Forms
{
    internal partial class AvgNetTuitionReportWindow : ActionsWindow
    {
        /// <summary>
        /// The numeric value, not the declaration order, is what reaches the stored procedure and
        /// the "DateOption" report parameter; for example, Booking sends 4 and Current sends 3.
        /// </summary>
        public enum DateOption : Int16
        {
            [System.ComponentModel.Description("Current")]
            Current = 3,
            [System.ComponentModel.Description("Starting")]
            Starting = 1,
            [System.ComponentModel.Description("Finishing")]
            Finishing = 2,
            [System.ComponentModel.Description("Booked")]
            Booking = 4
        }
        /// <summary>
        /// Filter values are copied from the controls on the UI thread, so the worker never touches
        /// controls. A null CRT_NO or LOCATION_NO comes from a combo whose selected value is
        /// DBNull.
        /// </summary>
        private struct ProcedureArguments
        {
            public DateOption dateOption;
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime startDate;
            public DateTime endDate;
            public bool ShowIncentives;
        }
        /// <summary>
        /// The export toolbar only becomes visible after ShowReportArea. It is disabled while a
        /// view run is in progress.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;
        
        /// <summary>
        /// Wraps the P_NET_TUITION_REPORT table and is handed to every new ReportViewer as its data
        /// source, so each viewer sees whatever the last fill loaded.
        /// </summary>
        private BindingSource p_NET_TUITION_REPORTBindingSource;
        private ReportViewer ReportView;
        private Label processingAnimation;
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
        private GroupBox groupBox4;
        private Button PDFButton;
        private Panel EnrolPeriodPanel;
        private ComboBox comboDateOption;
        private ComboBox comboLocation;
        private Label labelLocation;
        private DataSets.NetTuitionReport commissionRateReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        /// <summary>
        /// The fill can run a long query, so the adapter is built without a command timeout, and
        /// the constructor also sets its select timeout to 0.
        /// </summary>
        private DataSets.NetTuitionReportTableAdapters.P_NET_TUITION_REPORTTableAdapter p_NET_TUITION_REPORTTableAdapter 
            = ExtendedTableAdapter.NoTimeout<DataSets.NetTuitionReportTableAdapters.P_NET_TUITION_REPORTTableAdapter>(new DataSets.NetTuitionReportTableAdapters.P_NET_TUITION_REPORTTableAdapter());
        private DataSets.NetTuitionReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private CheckBox checkIncentives;

        /// <summary>
        /// Order matters here: the faculty table is filled before its selection is set, and the
        /// dates are set to today before the change handlers are attached, so those handlers do not
        /// run during setup.
        /// </summary>
        public AvgNetTuitionReportWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
        

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(this.p_NET_TUITION_REPORTTableAdapter, 0);
            p_NET_TUITION_REPORTBindingSource = new UIThreadSafeBindingSource(this.commissionRateReport.P_NET_TUITION_REPORT, "");
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;
            FromDate.ValueChanged += new System.EventHandler(FromDate_ValueChanged);
            ToDate.ValueChanged += new System.EventHandler(ToDate_ValueChanged);
            ActionItemsLayout.Visible = false;
            _dataLoadHelper.TryLoad(()=> cRSE_TYPETableAdapter.Fill(commissionRateReport.CRSE_TYPE), ("Faculty List"));
            _dataLoadHelper.ShowWarningIfNeeded();
            // DBNull is the "no faculty" marker that RunReport later turns into a null CRT_NO.
            comboFaculty.SelectedValue = DBNull.Value;

            
            Globals.Configuration.BindLocationComboBox(comboLocation,true,"(All)",true);
            comboDateOption.BindKvpList(Util.EnumToList<DateOption>(typeof(DateOption)));
            // This cast only works when SelectedValue holds the enum value itself, which RunReport
            // relies on when it casts back to DateOption.
            comboDateOption.SelectedValue = DateOption.Current;

            // The location label and combo are shown only when the configuration's MultiLocation
            // is true.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            StarsConfiguration.ReloadProtector LocationReloadProtector = new StarsConfiguration.ReloadProtector(this);
            LocationReloadProtector.AddControl(comboLocation);


        }

        /// <summary>
        /// Switches from the setup panel to the report viewer with the export toolbar. Nothing in
        /// this class switches back.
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

        /// <summary>
        /// Only the "Excel" and "PDF" item names are acted on; any other name is ignored.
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
        /// Keeps From no later than To. Example: From is the 10th and To is set to the 5th, so From
        /// becomes the 5th; From's own handler then finds To(5) &lt; From(5) false, so the two
        /// handlers do not loop.
        /// </summary>
        void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Rebuilds the viewer on every run, so an earlier report and its RenderingComplete
        /// handlers are discarded. The caller's finishedAction is the step that re-enables controls
        /// after a successful render.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");

            Cursor = Cursors.AppStarting;
            // The old viewer is taken out of the panel before it is disposed, and the new one is
            // added in the same place.
            this.TopSplit.Panel2.Controls.Remove(ReportView);
            this.ReportView.Dispose();
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("NetTuitionReport_P_NET_TUITION_REPORT", p_NET_TUITION_REPORTBindingSource));
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Average Net Tuition Report.rdlc";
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
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            ReportView.RenderingComplete += finishedAction;
            
            ShowProcessingAnimation(UseReportArea);
            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            // The completion handler is chosen to match the animation that was shown and the
            // controls that must be re-enabled on error.
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            reportWorker.RunWorkerAsync(new ProcedureArguments
            {
                dateOption=(DateOption)comboDateOption.SelectedValue,
                CRT_NO = (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue,
                startDate = FromDate.Value,
                endDate = ToDate.Value,
                ShowIncentives=checkIncentives.Checked,
                LOCATION_NO=(comboLocation.SelectedValue is DBNull)?null:(int?)comboLocation.SelectedValue
            });
        }

        /// <summary>
        /// The window may have been closed while the worker ran; in that case only the status text
        /// is reset.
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
            Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                // On failure, the toolbar re-enable step is handed to ReportRunFailed.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

        /// <summary>
        /// Same as the view handler, but for runs started from the setup panel, where the buttons
        /// rather than the toolbar are re-enabled on error.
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
            Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs off the UI thread. It fills the shared dataset table and then sets the report
        /// parameters as current-culture strings; for example, DateOption Current becomes "3".
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var arguments = (ProcedureArguments)e.Argument;
            p_NET_TUITION_REPORTTableAdapter.Fill(this.commissionRateReport.P_NET_TUITION_REPORT, (Int16)arguments.dateOption, (DateTime?)arguments.startDate, (DateTime?)arguments.endDate,arguments.CRT_NO,arguments.LOCATION_NO,(Int16?)arguments.ShowIncentives.ToInt16());
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                    new ReportParameter("FromDate",arguments.startDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("ToDate",arguments.endDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("DateOption",((Int16)arguments.dateOption).ToString(System.Globalization.CultureInfo.CurrentCulture))
            });
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if(UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centres the viewer-area animation within Panel2; for example, an 856×498 panel and a
        /// 300×80 label give a location of (278, 209). The no-view animation is moved only
        /// horizontally.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
            processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimation.Width / 2);
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void AvgNetTuitionReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The toolbar stays disabled until the new viewer finishes rendering.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true,(object s,RenderingCompleteEventArgs E) =>
                {
                    ActionsGroup.EnableAll();
                });
        }

        /// <summary>
        /// Exports whatever rows the last fill left in P_NET_TUITION_REPORT. The progress bar
        /// follows the worker through ReportProgress, which is fed by the document's progress
        /// events.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var document = ExcelDocument.NewWorkbook(1))
                {
                    document.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    document.ExportData(commissionRateReport.P_NET_TUITION_REPORT);
                    document.ShowDocument();
                }
            };
            excelWorker.WorkerReportsProgress = true;

            excelProgress1.Worker = excelWorker;

            // Hides the progress panel and detaches the worker from the bar whether the export
            // succeeded or failed; an error is only reported in a message box.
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
        /// FileName stays empty when the dialog is cancelled, so nothing is written in that case.
        /// The export uses the current viewer's LocalReport, so the report must already have been
        /// run.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog SaveAsDialog = new SaveFileDialog();
            SaveAsDialog.Filter = "Acrobat (PDF) File|*.pdf";
            SaveAsDialog.Title = "Save As";
            SaveAsDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SaveAsDialog.OverwritePrompt = true;
            SaveAsDialog.ShowDialog();
            if (SaveAsDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, SaveAsDialog.FileName, true);
        }

        /// <summary>
        /// Renders in the hidden viewer (Panel2 is still collapsed) and opens the print dialog once
        /// rendering completes.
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
        /// EnableButtons runs as soon as the export worker starts, not when the export finishes.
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
            RunReport(false, (object s, RenderingCompleteEventArgs E) => 
                {
                    PDFExport();
                    EnableButtons();
                });
        }

        private void AvgNetTuitionReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Limits the faculty list to the chosen location plus faculties with no location; for
        /// example, location 2 gives "LOCATION_NO = 2 OR LOCATION_NO IS NULL", and "(All)" (DBNull)
        /// removes the filter. The previous faculty is restored if it is still listed; otherwise
        /// the selection falls back to DBNull.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, for instance during rebinding;
            // the filter is left unchanged then.
            if (comboLocation.SelectedIndex == -1)
                return;
            var existingValue = comboFaculty.SelectedValue;

            cRSETYPEBindingSource.Filter = (comboLocation.SelectedValue == DBNull.Value)
                ? ""
                : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            
            comboFaculty.SelectedValue = existingValue;
            if (comboFaculty.SelectedIndex==-1)
                comboFaculty.SelectedValue = DBNull.Value;
        }
    }
}
