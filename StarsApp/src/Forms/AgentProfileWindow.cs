/*
 * Shows a printable profile report for one agent in a resizable window. The constructor stores the
 * agent number and name, builds the layout, adds a disabled Export group with a PDF button, and
 * wraps the typed dataset's tables in binding sources. When the form is first shown, RunReport
 * swaps in a new report viewer bound to those sources. A background worker then fills the tables
 * for the agent and sets the report parameters. On completion the viewer is refreshed, and the end
 * of rendering enables the export buttons; the binding sources are released from the Disposed
 * event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.AgentProfileTableAdapters;
using Globals = SelnoVel.Stars.Globals;
using Settings = SelnoVel.Stars.Properties.Settings;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Members used here but not declared, such as TopSplit, MainSplit, ActionItemsLayout,
    /// CloseButton and StatusBar, come from the ActionsWindow base class.
    /// </summary>
    internal class AgentProfileWindow : ActionsWindow
    {
        /// <summary>
        /// Holds the single Export group; it is disabled in the constructor and enabled only once
        /// the viewer reports that rendering is complete.
        /// </summary>
        private ActionItemsGroup _actionsGroup;

        /// <summary>
        /// The agent key passed to every table fill and scalar query in reportWorker_DoWork.
        /// </summary>
        private readonly int _agentNo;

        private readonly string _agentName;

        #region BindingSources

        /// <summary>
        /// Each binding source wraps one agentProfile table; RunReport hands them to the viewer
        /// under report data set names.
        /// </summary>
        private System.Windows.Forms.BindingSource AGENT_COMMISSIONBindingSource;

        private System.Windows.Forms.BindingSource AGENT_EMPSBindingSource;

        private System.Windows.Forms.BindingSource AGENTBindingSource;

        private System.Windows.Forms.BindingSource ENROLBindingSource;

        private System.Windows.Forms.BindingSource OFFERBindingSource;

        private System.Windows.Forms.BindingSource P_AGENT_ENROL_COUNT_BY_MONTHBindingSource;

        private System.Windows.Forms.BindingSource P_AGENT_ENROL_COUNT_BY_OFFER_MOBindingSource;

        private System.Windows.Forms.BindingSource P_CHANGES_IN_PERIOD_REPORTBindingSource;
        #endregion

        /// <summary>
        /// Not readonly because RunReport disposes and replaces this viewer on each run.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer ReportView;

        private System.Windows.Forms.Label processingAnimation;

        private System.Windows.Forms.Panel SetupPanel;

        /// <summary>
        /// Typed dataset filled on the background worker; InitializeComponent turns off
        /// EnforceConstraints for it.
        /// </summary>
        private DataSets.AgentProfile agentProfile;

        private System.ComponentModel.IContainer components = null;

        public AgentProfileWindow(int agentNo, string agentName)
        {
            _agentNo = agentNo;
            _agentName = agentName;
            Tag = agentNo;

            // InitializeComponent must run first, because it creates agentProfile, which
            // InitializeBindingSources needs at the end of the constructor.
            InitializeComponent();
            InitializeActionItems();
            // Hidden here, then shown again by ShowReportArea a few lines below.
            ActionItemsLayout.Visible = false;

            Text += $" - {agentName}";

            // Export stays off until the first render finishes, so a PDF is never taken from an
            // empty report.
            _actionsGroup.DisableAll();
            ShowReportArea();

            // The binding sources are not in the components container, so they are disposed from
            // this event rather than in Dispose(bool).
            Disposed += AgentProfileWindow_Disposed;

            InitializeBindingSources();
        }

        private void AgentProfileWindow_Disposed(object sender, EventArgs e)
        {
            DisposeBindingSources();
        }

        /// <summary>
        /// Reverses the designer's setup state (SetupPanel visible, Panel2 collapsed, FixedSingle
        /// border) and gives the window a resizable 930 by 460 report layout.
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

        #region Initialize ActionsGroupAfter

        private void InitializeActionItems()
        {
            // Export
            _actionsGroup = new ActionItemsGroup("Export");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            _actionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(_actionsGroup);
        }

        /// <summary>
        /// Only the "PDF" item name is handled; any other name falls through the switch and does
        /// nothing.
        /// </summary>
        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "PDF":
                    PdfExport();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread: it builds the viewer and starts the worker, then returns at once.
        /// finishedAction is attached to the new viewer's RenderingComplete event.
        /// </summary>
        private void RunReport(RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // On the first run this discards the viewer built by InitializeComponent, so only the
            // settings made below affect what is displayed.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();

            ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // Each name string must match a data set name in the embedded report definition, or
            // the viewer cannot bind that data when it renders.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_AGENT_COMMISSION", AGENT_COMMISSIONBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_AGENT_EMPS", AGENT_EMPSBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_AGENT", AGENTBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_ENROL", ENROLBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_OFFER", OFFERBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_P_AGENT_ENROL_COUNT_BY_MONTH", P_AGENT_ENROL_COUNT_BY_MONTHBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_P_AGENT_ENROL_COUNT_BY_OFFER_MO", P_AGENT_ENROL_COUNT_BY_OFFER_MOBindingSource));
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AgentProfile_P_CHANGES_IN_PERIOD_REPORT", P_CHANGES_IN_PERIOD_REPORTBindingSource));

            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Agent Profile.rdlc";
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
            
            // Attached before the worker starts, so the handler is in place before RefreshReport
            // can render.
            ReportView.RenderingComplete += finishedAction;
            ShowProcessingAnimation();

            var reportWorker = new System.ComponentModel.BackgroundWorker();
            reportWorker.DoWork += reportWorker_DoWork;
            reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            reportWorker.RunWorkerAsync();
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread. If the
        /// window was closed while loading, only the status text is reset.
        /// </summary>
        private void reportWorker_RunWorkerCompletedView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation();
            // Refreshing starts rendering, which later raises RenderingComplete and runs the
            // finishedAction passed to RunReport.
            ReportView.RefreshReport();

            Cursor = DefaultCursor;
            Globals.SetStatus("Ready");

            // The error is rethrown only after the animation, cursor and status are reset, so the
            // window is not left in a busy state.
            if (e.Error != null)
            {
                throw e.Error;
            }
        }

        /// <summary>
        /// Creates all binding sources
        /// </summary>
        private void InitializeBindingSources()
        {
            AGENT_COMMISSIONBindingSource = new UIThreadSafeBindingSource(agentProfile.AGENT_COMMISSION, string.Empty);
            AGENT_EMPSBindingSource = new UIThreadSafeBindingSource(agentProfile.AGENT_EMPS, string.Empty);
            AGENTBindingSource = new UIThreadSafeBindingSource(agentProfile.AGENT, string.Empty);
            ENROLBindingSource = new UIThreadSafeBindingSource(agentProfile.ENROL, string.Empty);
            OFFERBindingSource = new UIThreadSafeBindingSource(agentProfile.OFFER, string.Empty);
            P_AGENT_ENROL_COUNT_BY_MONTHBindingSource = new UIThreadSafeBindingSource(agentProfile.P_AGENT_ENROL_COUNT_BY_MONTH, string.Empty);
            P_AGENT_ENROL_COUNT_BY_OFFER_MOBindingSource = new UIThreadSafeBindingSource(agentProfile.P_AGENT_ENROL_COUNT_BY_OFFER_MO, string.Empty);
            P_CHANGES_IN_PERIOD_REPORTBindingSource = new UIThreadSafeBindingSource(agentProfile.P_CHANGES_IN_PERIOD_REPORT, string.Empty);
        }

        private void DisposeBindingSources()
        {
            AGENT_COMMISSIONBindingSource.DisposeIfNotNull();
            AGENT_EMPSBindingSource.DisposeIfNotNull();
            AGENTBindingSource.DisposeIfNotNull();
            ENROLBindingSource.DisposeIfNotNull();
            OFFERBindingSource.DisposeIfNotNull();
            P_AGENT_ENROL_COUNT_BY_MONTHBindingSource.DisposeIfNotNull();
            P_AGENT_ENROL_COUNT_BY_OFFER_MOBindingSource.DisposeIfNotNull();
            P_CHANGES_IN_PERIOD_REPORTBindingSource.DisposeIfNotNull();
        }

        /// <summary>
        /// Fills the data set and sets the report parameters
        /// </summary>
        private void reportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // All ranges are whole months from the first of the current month. If today is the
            // 15th of March, currentMonth is the 1st of March, prev6Months the 1st of September,
            // prev12Months the 1st of March a year earlier, and endDate the 31st of March.
            DateTime currentMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime prev6Months = currentMonth.AddMonths(-6);
            DateTime prev12Months = currentMonth.AddMonths(-12);
            DateTime endDate = currentMonth.AddMonths(1).AddDays(-1);

            decimal incentivesPaid;
            decimal incentivesOwing;
            string bookingLag;
            decimal commissionPaid;
            decimal commissionOwing;
            decimal commission6Months;
            decimal commission12Months;

            // Each adapter is wrapped by NoTimeout and disposed right after its fill.
            // AGENT_CATEGORY has no binding source; it is used only to build the categories text
            // below.
            using (var adapter = ExtendedTableAdapter.NoTimeout(new AGENT_CATEGORYTableAdapter()))
            {
                adapter.Fill(agentProfile.AGENT_CATEGORY, _agentNo);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new AGENT_COMMISSIONTableAdapter()))
            {
                adapter.Fill(agentProfile.AGENT_COMMISSION, _agentNo);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new AGENT_EMPSTableAdapter()))
            {
                adapter.Fill(agentProfile.AGENT_EMPS, _agentNo);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new AGENTTableAdapter()))
            {
                adapter.Fill(agentProfile.AGENT, _agentNo);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new ENROLTableAdapter()))
            {
                adapter.Fill(agentProfile.ENROL, _agentNo);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new OFFERTableAdapter()))
            {
                adapter.Fill(agentProfile.OFFER, _agentNo);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new P_AGENT_ENROL_COUNT_BY_MONTHTableAdapter()))
            {
                adapter.Fill(agentProfile.P_AGENT_ENROL_COUNT_BY_MONTH, _agentNo, prev12Months, endDate);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new P_AGENT_ENROL_COUNT_BY_OFFER_MOTableAdapter()))
            {
                adapter.Fill(agentProfile.P_AGENT_ENROL_COUNT_BY_OFFER_MO, _agentNo, prev12Months, endDate);
            }
            using (var adapter = ExtendedTableAdapter.NoTimeout(new P_CHANGES_IN_PERIOD_REPORTTableAdapter()))
            {
                // endDate plus one day is the first of next month. These DateTimes have
                // Unspecified kind, which ToUniversalTime treats as local time.
                adapter.Fill(agentProfile.P_CHANGES_IN_PERIOD_REPORT, prev6Months.ToUniversalTime(), endDate.AddDays(1).ToUniversalTime(), null, null, _agentNo);
            }

            #region Incentives
            using (var adapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
            {
                // Each query result is unboxed straight to decimal, so a null or DBNull result
                // throws, and the worker reports it through e.Error.
                incentivesOwing = (decimal)adapter.P_GET_AGENT_INCENTIVE_DUE(_agentNo);
                incentivesPaid = (decimal)adapter.P_GET_AGENT_INCENTIVE_PAID(_agentNo);
                // The average lag comes back as a number of days. It is turned into a TimeSpan and
                // then into English text at month granularity.
                bookingLag = TimeSpan.FromDays((double)(decimal)adapter.P_GET_AGENT_AVG_BOOKING_LAG(_agentNo)).ToEnglishString(TimeGranularity.Months);
            }
            #endregion

            #region PAID_DUE
            using (var adapter = ExtendedTableAdapter.NoTimeout(new P_GET_AGENT_COMMISSION_PAID_DUETableAdapter()))
            {
                adapter.Fill(agentProfile.P_GET_AGENT_COMMISSION_PAID_DUE, _agentNo);
                // Single requires exactly one result row; zero rows or several throw
                // InvalidOperationException.
                var row = agentProfile.P_GET_AGENT_COMMISSION_PAID_DUE.Single();
                commissionOwing = row.COMM_DUE;
                // Paid commission counts both credited and paid amounts.
                commissionPaid = row.CRED_AMOUNT + row.PAID_AMOUNT;
            }
            #endregion

            #region PAID_PER
            using (var adapter = ExtendedTableAdapter.NoTimeout(new P_GET_AGENT_COMMISSION_PAID_PERTableAdapter()))
            {
                // Unlike the month-aligned ranges above, these windows run from today. The first
                // covers the last six months up to today; the second covers twelve months back up
                // to the day before the six-month mark.
                adapter.Fill(agentProfile.P_GET_AGENT_COMMISSION_PAID_PER, _agentNo, DateTime.Today.AddMonths(-6), DateTime.Today);
                var row = agentProfile.P_GET_AGENT_COMMISSION_PAID_PER.Single();
                commission6Months = row.CRED_AMOUNT + row.PAID_AMOUNT;
                adapter.Fill(agentProfile.P_GET_AGENT_COMMISSION_PAID_PER, _agentNo, DateTime.Today.AddMonths(-12), DateTime.Today.AddMonths(-6).AddDays(-1));
                // Single here needs the second fill to leave exactly one row in the reused table.
                row = agentProfile.P_GET_AGENT_COMMISSION_PAID_PER.Single();
                // The 12-month figure is cumulative. For example, 1,000 in the recent window plus
                // 400 in the earlier one gives 1,400.
                commission12Months = commission6Months + row.CRED_AMOUNT + row.PAID_AMOUNT;
            }
            #endregion

            using (var adapter = ExtendedTableAdapter.NoTimeout(new DUETableAdapter()))
            {
                adapter.Fill(agentProfile.DUE, _agentNo);
            }

            // Like the commission tables, DUE must hold exactly one row, or Single throws.
            var dueRow = agentProfile.DUE.Single();
            // Each category number is mapped to its lookup name, and the names are joined in table
            // order. Categories named "A" and "B" give "A, B", and no categories give an empty
            // string. First throws if a number has no lookup code.
            var categories = string.Join(", ", agentProfile.AGENT_CATEGORY.Select(x => Globals.Configuration.DataTables.LOOKUP_CODE.First(y => y.LOOKUP_CODE_NO == x.CATEGORY_NO).NAME).ToArray());

            // Parameter names must match those declared in the report definition. Amounts are
            // formatted with the current culture, so separators follow the user's locale.
            ReportView.LocalReport.SetParameters(new[]
            {
                new ReportParameter("AgentCategories", categories),
                new ReportParameter("Custom1", Globals.Configuration.CustomFields.Agent.Field1),
                new ReportParameter("Custom2", Globals.Configuration.CustomFields.Agent.Field2),
                new ReportParameter("Custom3", Globals.Configuration.CustomFields.Agent.Field3),
                new ReportParameter("Custom4", Globals.Configuration.CustomFields.Agent.Field4),
                new ReportParameter("Custom5", Globals.Configuration.CustomFields.Agent.Field5),
                new ReportParameter("Custom6", Globals.Configuration.CustomFields.Agent.Field6),
                new ReportParameter("Custom7", Globals.Configuration.CustomFields.Agent.Field7),
                new ReportParameter("Custom8", Globals.Configuration.CustomFields.Agent.Field8),
                new ReportParameter("Custom9", Globals.Configuration.CustomFields.Agent.Field9),
                new ReportParameter("Custom10", Globals.Configuration.CustomFields.Agent.Field10),
                new ReportParameter("IncentivesPaid", incentivesPaid.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("IncentivesOwing", incentivesOwing.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("CommissionPaid", commissionPaid.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("CommissionOwing", commissionOwing.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("OutstandingFees", dueRow.TOTAL_AMOUNT.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("OutstandingTuition", dueRow.TUITION_AMOUNT.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("BookingLag", bookingLag),
                new ReportParameter("Commission6Mo", commission6Months.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("Commission12Mo", commission12Months.ToString(CultureInfo.CurrentCulture)),
                new ReportParameter("AgentName", _agentName),
                new ReportParameter("CompanyName", Globals.Configuration.Company.Name)
            });
        }
        private void ShowProcessingAnimation()
        {
            processingAnimation.Visible = true;
        }

        /// <summary>
        /// Integer division centres the label in Panel2. A 612 by 399 panel and a 225 by 65 label
        /// give (306-112, 199-32) = (194, 167).
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2,
                TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
        }

        private void HideProcessingAnimation()
        {
            processingAnimation.Visible = false;
        }

        private void AgentProfileWindow_Resize(object sender, EventArgs e)
        {
            // Keeps the loading label centred while the window is resized during a load.
            CenterProcessingAnimation();
        }

        private void PdfExport()
        {
            var saveFileDialog = new SaveFileDialog
            {
                Filter = "Acrobat (PDF) File|*.pdf",
                Title = "Save As",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                OverwritePrompt = true
            };
            // The dialog result is not checked; an empty FileName is taken to mean no file was
            // chosen.
            saveFileDialog.ShowDialog();
            if (saveFileDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, saveFileDialog.FileName, true);
        }

        private void AgentProfileWindow_Shown(object sender, EventArgs e)
        {
            // Centred before RunReport shows the label, so it first appears in the middle of the
            // panel.
            CenterProcessingAnimation();
            // The lambda runs on RenderingComplete and enables the Export group once the report
            // has rendered.
            RunReport((s, E) => _actionsGroup.EnableAll());
        }

        /// <summary>
        /// Releases only the designer's components container; the binding sources are handled by
        /// AgentProfileWindow_Disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it starts in the setup state, with Panel2 collapsed and a fixed border,
        /// which ShowReportArea switches to the report layout in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentProfileWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.agentProfile = new DataSets.AgentProfile();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.agentProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Panel1.Controls.Add(this.SetupPanel);
            this.TopSplit.Panel2.Controls.Add(this.processingAnimation);
            this.TopSplit.Panel2.Controls.Add(this.ReportView);
            this.TopSplit.Panel2Collapsed = true;
            this.TopSplit.Size = new System.Drawing.Size(398, 321);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(398, 354);
            this.MainSplit.SplitterDistance = 321;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(323, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(323, 32);
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = null;
            this.ReportView.LocalReport.DataSources.Add(reportDataSource1);
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
            this.ReportView.Location = new System.Drawing.Point(0, 0);
            this.ReportView.Name = "ReportView";
            this.ReportView.ShowBackButton = false;
            this.ReportView.ShowExportButton = false;
            this.ReportView.ShowFindControls = false;
            this.ReportView.ShowRefreshButton = false;
            this.ReportView.Size = new System.Drawing.Size(612, 399);
            this.ReportView.TabIndex = 0;
            this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            // 
            // processingAnimation
            // 
            this.processingAnimation.BackColor = System.Drawing.Color.White;
            this.processingAnimation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimation.ForeColor = System.Drawing.Color.Black;
            this.processingAnimation.Image = Properties.Resources.refreshing_animation;
            this.processingAnimation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.processingAnimation.Location = new System.Drawing.Point(289, 184);
            this.processingAnimation.Name = "processingAnimation";
            this.processingAnimation.Size = new System.Drawing.Size(225, 65);
            this.processingAnimation.TabIndex = 0;
            this.processingAnimation.Text = "Gathering data.";
            this.processingAnimation.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.processingAnimation.Visible = false;
            // 
            // SetupPanel
            // 
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(398, 321);
            this.SetupPanel.TabIndex = 1;
            // 
            // agentProfile
            // 
            this.agentProfile.DataSetName = "AgentProfile";
            this.agentProfile.EnforceConstraints = false;
            this.agentProfile.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // AgentProfileWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(398, 354);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AgentProfileWindow";
            this.Text = "Agent Profile";
            this.Shown += new System.EventHandler(this.AgentProfileWindow_Shown);
            this.Resize += new System.EventHandler(this.AgentProfileWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.agentProfile)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
