/*
 * Collects a sent-date range and an optional location, runs a SQL table-valued function on a
 * background worker, and binds the rows to an embedded RDLC report. There are two paths. View
 * enlarges the window and shows the rendered report with Excel and PDF export actions. Print,
 * Excel and PDF on the setup panel run the same query without showing the report, then act in the
 * RenderingComplete callback. Each run rebuilds the ReportViewer, and the worker stores the rows
 * in _lastResult for Excel export. Buttons are disabled while a run is in progress and re-enabled
 * by the callback or by the failure handler.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal class WarningLettersReportWindow : ActionsWindow
    {
        private ActionItemsGroup ActionsGroup;
        private ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private GroupBox groupDates;
        private Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private Button PreviewButton;
        private Label label2;
        private Button PrintButton;
        private Button ExcelButton;
        private Label processingAnimationNoView;
        private Button PDFButton;
        private GroupBox groupLocation;
        private Label labelLocation;
        private ComboBox comboLocation;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        /// <summary>
        /// Rows from the latest successful query. Only the worker replaces it and ExcelExport reads
        /// it, so before any run an Excel export gets an empty table.
        /// </summary>
        private DataTable _lastResult = new DataTable();
        private System.ComponentModel.IContainer components = null;

        public WarningLettersReportWindow()
        {
            InitializeComponent();
            InitializeActionItems();

            // The default range is the past month; on 15 March, From is 15 February and To is 15
            // March. The clamping handlers are attached afterwards, so setting these defaults
            // triggers no clamping.
            FromDate.Value = DateTime.Today.AddMonths(-1);
            ToDate.Value = DateTime.Today;
            FromDate.ValueChanged += FromDate_ValueChanged;
            ToDate.ValueChanged += ToDate_ValueChanged;

            // The export action strip stays hidden until ShowReportArea reveals it with the
            // report.
            ActionItemsLayout.Visible = false;

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // The combo and its label are visible only while the configuration's MultiLocation
            // property is true.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(comboLocation);
        }

        /// <summary>
        /// Keeps From on or before To: moving To to 5 May while From is 10 May pulls From back to 5
        /// May. The FromDate handler that fires next finds To not earlier, so the two handlers do
        /// not loop.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value)
                FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// Mirrors ToDate_ValueChanged: moving From past To pushes To forward to the same date.
        /// </summary>
        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value)
                ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Switches from the fixed setup layout to a resizable 930x460 report layout by hiding the
        /// setup panel and expanding Panel2, which the designer collapses.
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

        /// <summary>
        /// Dispatches on the clicked item's name; any name other than "Excel" or "PDF" is ignored.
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
        /// Removes and disposes the previous viewer before building a new one, so no earlier
        /// rendering or RenderingComplete handler carries over. finishedAction fires once the
        /// completion handler's RefreshReport finishes rendering. UseReportArea chooses the
        /// animation and the completion handler. These viewer settings differ from the designer's:
        /// find controls are shown and zoom is a fixed 100%.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer();

            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Warning Letters Report.rdlc";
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
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += reportWorker_DoWork;

            if (UseReportArea)
                worker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else
                worker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;

            // Arguments are read from the controls here on the UI thread, because DoWork runs on a
            // worker thread. Dates are cut to midnight, and a DBNull location becomes null.
            ProcedureArguments Args = new ProcedureArguments
            {
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue,
                FromDate = FromDate.Value.Date,
                ToDate = ToDate.Value.Date
            };

            worker.RunWorkerAsync(Args);
        }

        /// <summary>
        /// Runs on the worker thread. If the query throws, the steps after Fill are skipped,
        /// _lastResult keeps the previous rows, and the exception reaches the completion handler as
        /// e.Error.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcedureArguments Args = (ProcedureArguments)e.Argument;
            DataTable result = new DataTable();
            using (SqlConnection conn = new SqlConnection(Properties.Settings.Default.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(
                "SELECT * FROM dbo.P_WARNING_LETTERS_REPORT(@From,@To,@Loc)", conn))
            {
                cmd.Parameters.AddWithValue("@From", Args.FromDate);
                cmd.Parameters.AddWithValue("@To", Args.ToDate);
                // A null location is sent as DBNull.Value, because AddWithValue cannot take a C#
                // null.
                cmd.Parameters.AddWithValue("@Loc", Args.LOCATION_NO ?? (object)DBNull.Value);
                // A timeout of zero lets the query run with no time limit.
                cmd.CommandTimeout = 0;
                using (SqlDataAdapter a = new SqlDataAdapter(cmd))
                {
                    a.Fill(result);
                }
            }

            _lastResult = result;
            ReportView.LocalReport.DataSources.Clear();
            // The data source name must match the dataset name inside the RDLC, or the report
            // cannot bind the rows.
            ReportView.LocalReport.DataSources.Add(new ReportDataSource("WarningLettersDataSet", result));
            // Date parameters are passed to the report as strings formatted in the current
            // culture.
            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("FromDate", Args.FromDate.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("ToDate",   Args.ToDate.ToString(CultureInfo.CurrentCulture))
            });
        }

        /// <summary>
        /// Runs on the UI thread. If the window was closed during the query, only the status is
        /// reset. Otherwise RefreshReport renders the report, even after an error, and the failure
        /// callback re-enables the export actions.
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
        /// Same as the view handler, except the animation is on the setup panel and a failure
        /// re-enables the setup buttons.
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

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centres the report-area label in Panel2: with Panel2 at 930 wide and the label at 300,
        /// its left edge is at 315. The setup-panel label moves only horizontally and keeps its
        /// designer height.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        private void HideProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Keeps the animation centred as the window size changes, for example after ShowReportArea
        /// enlarges it.
        /// </summary>
        private void WarningLettersReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        private void WarningLettersReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The export actions are re-enabled only when rendering completes or a failure is
        /// reported.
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

        /// <summary>
        /// Exports _lastResult to a one-sheet workbook on its own worker, passing the document's
        /// progress to excelProgress1 through ReportProgress. WorkerReportsProgress must be true
        /// before the worker starts, or ReportProgress throws. The progress panel stays visible
        /// until completion, and any error is shown in a message box.
        /// </summary>
        protected void ExcelExport()
        {
            var excelWorker = new System.ComponentModel.BackgroundWorker();
            excelWorker.DoWork += (s, e) =>
            {
                using (var excelDocument = ExcelDocument.NewWorkbook(1))
                {
                    excelDocument.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    excelDocument.ExportData(_lastResult);
                    excelDocument.ShowDocument();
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
        /// Renders the current viewer's LocalReport to the chosen file. Cancelling leaves FileName
        /// empty, so nothing is written.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
            SaveFileDialog1.Title = "Save As";
            SaveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SaveFileDialog1.OverwritePrompt = true;
            SaveFileDialog1.ShowDialog();
            if (SaveFileDialog1.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, SaveFileDialog1.FileName, true);
        }

        /// <summary>
        /// Runs the query without showing the report, opens the print dialog after rendering, then
        /// re-enables the buttons.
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
        /// ExcelExport starts its own worker, so the buttons are re-enabled as soon as that export
        /// starts, not when it finishes.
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

        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
            {
                PDFExport();
                EnableButtons();
            });
        }

        /// <summary>
        /// Disabled while a run is in progress, so a second click cannot replace ReportView during
        /// the current run.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The designer collapses the report panel and fixes the border; ShowReportArea undoes
        /// both. The button Click, Shown and Resize handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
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
            this.groupLocation = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.groupDates = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupLocation.SuspendLayout();
            this.groupDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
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
            this.TopSplit.Size = new System.Drawing.Size(531, 469);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(531, 502);
            this.MainSplit.SplitterDistance = 469;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(431, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(431, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Warning Letters Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Margin = new System.Windows.Forms.Padding(4);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(856, 498);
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
            this.processingAnimation.Location = new System.Drawing.Point(385, 226);
            this.processingAnimation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(300, 80);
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
            this.SetupPanel.Controls.Add(this.groupLocation);
            this.SetupPanel.Controls.Add(this.groupDates);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Margin = new System.Windows.Forms.Padding(4);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(531, 469);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(161, 240);
            this.progressPanel.Margin = new System.Windows.Forms.Padding(4);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(208, 42);
            this.progressPanel.TabIndex = 4;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new System.Drawing.Point(0, 30);
            this.excelProgress1.Margin = new System.Windows.Forms.Padding(4);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new System.Drawing.Size(208, 12);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(9, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(189, 31);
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(152, 237);
            this.processingAnimationNoView.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(228, 46);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(161, 290);
            this.PDFButton.Margin = new System.Windows.Forms.Padding(4);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(100, 37);
            this.PDFButton.TabIndex = 4;
            this.PDFButton.Text = "PDF";
            this.PDFButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PDFButton.UseVisualStyleBackColor = true;
            this.PDFButton.Click += new System.EventHandler(this.PDFButton_Click);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(269, 290);
            this.PrintButton.Margin = new System.Windows.Forms.Padding(4);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(100, 37);
            this.PrintButton.TabIndex = 5;
            this.PrintButton.Text = "Print";
            this.PrintButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ExcelButton
            // 
            this.ExcelButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(53, 290);
            this.ExcelButton.Margin = new System.Windows.Forms.Padding(4);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(100, 37);
            this.ExcelButton.TabIndex = 3;
            this.ExcelButton.Text = "Excel";
            this.ExcelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ExcelButton.UseVisualStyleBackColor = true;
            this.ExcelButton.Click += new System.EventHandler(this.ExcelButton_Click);
            // 
            // PreviewButton
            // 
            this.PreviewButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(377, 290);
            this.PreviewButton.Margin = new System.Windows.Forms.Padding(4);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(100, 37);
            this.PreviewButton.TabIndex = 6;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupLocation
            // 
            this.groupLocation.Controls.Add(this.labelLocation);
            this.groupLocation.Controls.Add(this.comboLocation);
            this.groupLocation.Location = new System.Drawing.Point(260, 15);
            this.groupLocation.Margin = new System.Windows.Forms.Padding(4);
            this.groupLocation.Name = "groupLocation";
            this.groupLocation.Padding = new System.Windows.Forms.Padding(4);
            this.groupLocation.Size = new System.Drawing.Size(259, 134);
            this.groupLocation.TabIndex = 1;
            this.groupLocation.TabStop = false;
            this.groupLocation.Text = "Location Filter";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(8, 30);
            this.labelLocation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(11, 54);
            this.comboLocation.Margin = new System.Windows.Forms.Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(239, 24);
            this.comboLocation.TabIndex = 0;
            // 
            // groupDates
            // 
            this.groupDates.Controls.Add(this.label2);
            this.groupDates.Controls.Add(this.label1);
            this.groupDates.Controls.Add(this.ToDate);
            this.groupDates.Controls.Add(this.FromDate);
            this.groupDates.Location = new System.Drawing.Point(16, 15);
            this.groupDates.Margin = new System.Windows.Forms.Padding(4);
            this.groupDates.Name = "groupDates";
            this.groupDates.Padding = new System.Windows.Forms.Padding(4);
            this.groupDates.Size = new System.Drawing.Size(236, 134);
            this.groupDates.TabIndex = 0;
            this.groupDates.TabStop = false;
            this.groupDates.Text = "Date Range (Sent)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 45);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 83);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ToDate
            // 
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(63, 78);
            this.ToDate.Margin = new System.Windows.Forms.Padding(4);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(152, 22);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(63, 40);
            this.FromDate.Margin = new System.Windows.Forms.Padding(4);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(152, 22);
            this.FromDate.TabIndex = 0;
            // 
            // WarningLettersReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(531, 502);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "WarningLettersReportWindow";
            this.Text = "Warning Letters Report";
            this.Shown += new System.EventHandler(this.WarningLettersReportWindow_Shown);
            this.Resize += new System.EventHandler(this.WarningLettersReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupLocation.ResumeLayout(false);
            this.groupLocation.PerformLayout();
            this.groupDates.ResumeLayout(false);
            this.groupDates.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Worker argument, boxed as a value type, so it does not change if the controls change
        /// later. A null LOCATION_NO is sent to the query as DBNull.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? LOCATION_NO;
            public DateTime FromDate;
            public DateTime ToDate;
        }

        #endregion
    }
}
