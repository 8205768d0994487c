/*
 * Shows the details of one drawdown as a local report and lets the user export it to Excel or PDF.
 * Construction switches straight to the report layout, and the Shown handler starts a View run at
 * once. Each run builds a new ReportViewer and fills the shared drawdownsReport dataset on a
 * BackgroundWorker. It sets report parameters from the metadata row and then refreshes the viewer
 * on the UI thread. A callback on RenderingComplete then re-enables controls or does the print or
 * export. Exports use whatever the dataset and viewer hold from the last run.
 */
using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using System.Globalization;
using System.Drawing;
using SelnoVel.Stars.Data;
using System.ComponentModel;
using System.Collections.Generic;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Base class for all drawdown details viewing window form.
    /// </summary>
    /// <remarks>
    /// This is main base class for all Drawdown Details viewing.
    /// </remarks>
    internal partial class DrawdownDetailsViewWindow : ActionsWindow
    {
        /// <summary>
        /// Export group with Excel and PDF items; it is disabled during a View run and re-enabled
        /// once the report has rendered.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Key passed to both table-adapter fills and to the DrawdownId report parameter.
        /// </summary>
        private int drawdownNo;

        /// <summary>
        /// Wraps the details table and is given to each new ReportViewer as its data source.
        /// </summary>
        private BindingSource drawdownReportBindingSource;
        private ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private Button PreviewButton;
        private Button PrintButton;
        private Button ExcelButton;
        private Label processingAnimationNoView;
        private Button PDFButton;

        /// <summary>
        /// DataSets
        /// </summary>
        private DrawdownsReport drawdownsReport = new DrawdownsReport();

        /// <summary>
        /// Constructor with default parameters
        /// </summary>
        private DrawdownDetailsViewWindow()
        {
            // Must run first, because the later steps use controls it creates, such as SetupPanel.
            InitializeComponent();
            
            // Intialize properties
            InitializeActionItems();
            // Moves the window straight to the report layout, so the setup panel and its buttons
            // are hidden from the start.
            ShowReportArea();

            // Initialize Data Bindings
            drawdownReportBindingSource = new UIThreadSafeBindingSource(drawdownsReport.P_LIST_DRAWDOWN_DETAILS, "");

            // The window owns the dataset and releases it when the window is disposed.
            this.Disposed += DrawdownDetailsViewWindow_Disposed;
        }

        private void DrawdownDetailsViewWindow_Disposed(object sender, EventArgs e)
        {
            drawdownsReport.DisposeIfNotNull();
            drawdownsReport = null;
        }

        public DrawdownDetailsViewWindow(int drawdownNo) : this()
        {
            this.drawdownNo = drawdownNo;
            this.Tag = drawdownNo;
        }

        /// <summary>
        /// Show Report Area and hide Setup Panel
        /// </summary>
        public void ShowReportArea()
        {
            // Prepare UI
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;

            // Fixed size for the report layout, larger than the designer's 531x465 client area.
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
            // Item names match the two ActionButton styles added above; any other name does
            // nothing.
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
        /// UseReportArea picks which animation label and which completion handler to use.
        /// finishedAction runs on the new viewer's RenderingComplete, which the completion handler
        /// triggers through RefreshReport.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            // Prepare UI
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            
            // The old viewer is removed and disposed, and a fresh one is built for each run, so
            // RenderingComplete callbacks attached by earlier runs do not fire again.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer();

            ReportView.BorderStyle = BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name must match the dataset name used in the embedded Drawdown
            // Report definition.
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("DrawdownsReport_P_LIST_DRAWDOWN_DETAILS", drawdownReportBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Drawdown Report.rdlc";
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
            // The callback is attached before the worker starts, so it cannot miss the render
            // triggered on completion.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);


            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            // Data loads off the UI thread. The completion handlers run back on the UI thread,
            // because the worker was started from it.
            reportWorker.RunWorkerAsync();

        }
        
        private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the window closed while the query ran, only the status text is reset, since the
            // viewer and labels are already disposed.
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // A DoWork error is rethrown only after the animation, cursor and status have been
            // reset, so the window does not stay in its busy state.
            if (e.Error != null)
                throw e.Error;
        }

        private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            // Same as the view handler, but it hides the setup-panel label. The viewer still
            // refreshes, so the print or export callback gets its RenderingComplete.
            HideProcessingAnimation(false);
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            if (e.Error != null)
                throw e.Error;
        }

        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Metadata is filled first, because the parameter values below are read from this
            // table.
            using (var P_GET_DRAWDOWN_METADATAAdapter = new DataSets.DrawdownsReportTableAdapters.P_GET_DRAWDOWN_METADATATableAdapter().NoTimeout())
            {
                P_GET_DRAWDOWN_METADATAAdapter.Fill(drawdownsReport.P_GET_DRAWDOWN_METADATA, drawdownNo);
            }

            // Run the LineItems Report
            using (var P_LIST_DRAWDOWN_DETAILSAdapter = new DataSets.DrawdownsReportTableAdapters.P_LIST_DRAWDOWN_DETAILSTableAdapter().NoTimeout())
            {
                P_LIST_DRAWDOWN_DETAILSAdapter.Fill(drawdownsReport.P_LIST_DRAWDOWN_DETAILS, drawdownNo);
            }


            // Only the first metadata row is used. If the query returns no rows, this indexing
            // throws and the exception reaches the completed handler through e.Error.
            DrawdownsReport.P_GET_DRAWDOWN_METADATARow metadataRow = drawdownsReport.P_GET_DRAWDOWN_METADATA[0];

            // Dates are formatted in the current culture. Parameter names must match those
            // declared in the report definition.
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("DrawdownId", drawdownNo.ToString()),
                new ReportParameter("DrawdownDate", metadataRow.DRAWDOWN_DATE.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("UserInitials", metadataRow.USER_INIT),
                new ReportParameter("WhoDate", metadataRow.WHO_DATE.ToString(CultureInfo.CurrentCulture))
            });

        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        private void CenterProcessingAnimation()
        {
            // Centres the report-area label in Panel2. For example, an 800x400 panel and the
            // 300x80 label give (250, 160).
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            // Only the horizontal position of the setup-panel label is changed.
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }
        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        private void DrawdownDetailsViewWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            // The action group comes back only once the new report has rendered.
            RunReport(true, (s, E) =>
            {
                ActionsGroup.EnableAll();
            });
        }

        protected void ExcelExport()
        {
            // Exports the details table as last filled, so it reflects the most recent completed
            // run. The workbook is disposed after ShowDocument returns.
            using (var wb = ExcelDocument.NewWorkbook(1))
            {
                wb.ExportData(drawdownsReport.P_LIST_DRAWDOWN_DETAILS);
                wb.ShowDocument();
            }
        }

        /// <summary>
        /// Export grid data as PDF
        /// </summary>
        protected void PDFExport()
        {
            var saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Acrobat (PDF) File|*.pdf";
            saveDialog.Title = "Save As";
            // The dialog starts in the user's documents folder.
            saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveDialog.OverwritePrompt = true;
            // The dialog result is not checked; an empty FileName, as left by cancelling, is what
            // skips the export.
            saveDialog.ShowDialog();
            if (!(saveDialog.FileName == ""))
                FileExporter.PDFExport(ReportView.LocalReport, saveDialog.FileName, true);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            // The setup buttons stay disabled until the callback below runs after rendering.
            DisableButtons();

            RunReport(false, (s, E) =>
            {
                // The print dialog opens only after rendering, so it prints the freshly loaded
                // report.
                ReportView.PrintDialog();

                EnableButtons();
            });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();

            RunReport(false, (s, E) =>
            {
                // The export runs after the refill, so the workbook holds this run's rows.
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
                // The PDF is taken from the newly rendered viewer's LocalReport.
                PDFExport();

                EnableButtons();
            });
        }

        private void DrawdownDetailsViewWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
            // Starts the View flow as soon as the form is visible, so the report loads without a
            // click. Centring first places the animation for the current size.
            ViewButton_Click(PreviewButton, EventArgs.Empty);
        }
    }
}
