/*
 * Loads one agent's diary records into the Diary dataset on a background thread and shows them in
 * a local report with a PDF export action. The constructor builds the form, adds a disabled Export
 * group and wraps the two diary tables in binding sources. The Shown handler calls RunReport,
 * which rebuilds the report viewer, binds it to those sources and starts a BackgroundWorker. The
 * worker fills both tables and sets the report parameters, and its completion handler hides the
 * animation and refreshes the report. The export buttons are enabled when rendering completes, or
 * through the callback given to ReportRunFailed when loading fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;


namespace SelnoVel.Stars.Forms
{
    partial class AgentDiaryReportWindow : ActionsWindow
    {
        /// <summary>
        /// Holds the single Export group; its buttons are disabled in the constructor and enabled
        /// only by the rendering-complete callback or the callback passed to ReportRunFailed.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        int agentNo;
        string agentName;

        public AgentDiaryReportWindow(int AgentNo, string AgentName)
        {
            agentNo = AgentNo;
            agentName = AgentName;

            this.Tag = AgentNo;
            InitializeComponent();
            InitializeActionItems();

            ActionItemsLayout.Visible = false;

            this.Text += " - " + AgentName;

            ActionsGroup.DisableAll();

            // Switches from the fixed-size setup layout to the sizable report layout: hides
            // SetupPanel, shows the action bar, expands the Panel2 holding the viewer and
            // animation, and sizes the window to 930 by 460.
            ShowReportArea();

            Disposed += AgentDiaryReportWindow_Disposed;
            // Must follow InitializeComponent, because the binding sources wrap diary.DIARY and
            // diary.AgentStudentDiary, which exist only after the designer code has constructed
            // diary.
            InitializeBindingSources();
        }

        /// <summary>
        /// Releases the two binding sources created in the constructor when the form is disposed.
        /// </summary>
        void AgentDiaryReportWindow_Disposed(object sender, EventArgs e)
        {
            DisposeBindingSources();
        }

        public void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;
            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;
            this.Width = 930;
            this.Height = 460;
        }

        void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);

            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "PDF":
                    PDFExport();
                    break;
            }
        }

        /// <summary>
        /// finishedAction is attached to the new viewer's RenderingComplete, so it runs after the
        /// report has rendered, not when data loading ends.
        /// </summary>
        private void RunReport(Microsoft.Reporting.WinForms.RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // The designer-made viewer is removed and disposed, and a new one is built for the
            // Agent Diary report; the names "Diary_DIARY" and "Diary_AgentStudentDiary" must match
            // the dataset names in that report definition.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();

            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Diary_DIARY", DIARYBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("Diary_AgentStudentDiary", AgentStudentDiaryBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Agent Diary.rdlc";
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

            ReportView.RenderingComplete += finishedAction;

            // The animation stays visible while the worker fills the tables, until the completion
            // handler hides it.
            ShowProcessingAnimation();

            BackgroundWorker reportProcessing = new BackgroundWorker();
            reportProcessing.DoWork += reportWorker_DoWork;
            reportProcessing.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            reportProcessing.RunWorkerAsync();
        }

        /// <summary>
        /// Raised on the UI thread once the worker ends; if the window was closed meanwhile, only
        /// the status is reset. Otherwise the report is refreshed even after a failure, and any
        /// error goes to ReportRunFailed with a callback that enables the export buttons.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation();
            ReportView.RefreshReport();
            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }


        void InitializeBindingSources()
        {
            DIARYBindingSource = new UIThreadSafeBindingSource(diary.DIARY, "");
            AgentStudentDiaryBindingSource = new UIThreadSafeBindingSource(diary.AgentStudentDiary, "");
        }

        void DisposeBindingSources()
        {
            DIARYBindingSource.DisposeIfNotNull();
            AgentStudentDiaryBindingSource.DisposeIfNotNull();
        }

        /// <summary>
        /// Runs on the worker thread: fills DIARY by agent and AgentStudentDiary for the same
        /// agentNo, then sets the AgentName and CompanyName report parameters; any exception thrown
        /// here reaches the completion handler as e.Error.
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            using (DataSets.DiaryTableAdapters.DIARYTableAdapter adapter = new DataSets.DiaryTableAdapters.DIARYTableAdapter().NoTimeout())
            {
                adapter.SetSelectCommandTimeoutForTableAdapter(0);
                adapter.FillByAgent(diary.DIARY, agentNo);
            }

            using (DataSets.DiaryTableAdapters.AgentStudentDiaryTableAdapter adapter = new DataSets.DiaryTableAdapters.AgentStudentDiaryTableAdapter().NoTimeout())
            {
                adapter.SetSelectCommandTimeoutForTableAdapter(0);
                adapter.Fill(diary.AgentStudentDiary, agentNo);
            }

            ReportView.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]
            {
                new Microsoft.Reporting.WinForms.ReportParameter("AgentName", agentName),
                new Microsoft.Reporting.WinForms.ReportParameter("CompanyName", Globals.Configuration.Company.Name)
            });
        }

        private void ShowProcessingAnimation()
        {
            processingAnimation.Visible = true;
        }

        private void CenterProcessingAnimation()
        {
            // Integer halves centre the label in Panel2; for an 800 by 400 panel and the 300 by 80
            // label the location is (400 - 150, 200 - 40) = (250, 160).
            processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
        }

        private void HideProcessingAnimation()
        {
            processingAnimation.Visible = false;
        }

        private void AgentDiaryReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Cancelling the dialog leaves FileName empty, so nothing is exported; OverwritePrompt
        /// asks before an existing file is replaced.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog filePicker = new SaveFileDialog();
            filePicker.Filter = "Acrobat (PDF) File|*.pdf";
            filePicker.Title = "Save As";
            filePicker.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            filePicker.OverwritePrompt = true;

            filePicker.ShowDialog();

            if (filePicker.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, filePicker.FileName, true);
        }

        /// <summary>
        /// Centres the animation for the initial window size, then starts the report with a
        /// callback that enables the export buttons once rendering completes.
        /// </summary>
        private void AgentDiaryReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
            RunReport((s, E) =>
            {
                ActionsGroup.EnableAll();
            });
        }
    }
}
