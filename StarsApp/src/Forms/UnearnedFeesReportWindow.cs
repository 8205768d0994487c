/*
 * Collects report filters on a setup panel, fills an unearned-fees table through a table adapter,
 * and then shows, prints or exports the result. BuildArguments copies the controls into a
 * ProcedureArguments value on the UI thread. RunReport rebuilds the ReportViewer and starts a
 * BackgroundWorker whose DoWork fills the shared unearnedFeesReport table and sets the column
 * captions and report parameters. When the worker finishes, a completion handler refreshes the
 * viewer. The callback passed to RunReport then runs on RenderingComplete to re-enable controls,
 * print or save a PDF. The setup Excel button instead goes through RunLargeReport, which fills a
 * separate dataset. Column captions are blanked or restored on each run from the copies that
 * LoadOriginalCaptions takes once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The form starts as a fixed-size setup panel. ShowReportArea switches it to a resizable
    /// report view with an Export group.
    /// </summary>
    internal class UnearnedFeesReportWindow : ActionsWindow
	{
		#region Private Declarations ...

		/// <summary>
		/// Export group shown in the report view. ViewButton_Click disables it, and it is
		/// re-enabled by the RenderingComplete callback, or by the failure callback when the run
		/// throws.
		/// </summary>
		private ActionItemsGroup ActionsGroup;
		/// <summary>
		/// Used only in the constructor, to load the faculty list and then call
		/// ShowWarningIfNeeded.
		/// </summary>
		private readonly DataLoadHelper _dataLoadHelper;

		/// <summary>
		/// These seven fields hold the designer captions of the optional columns. Each run restores
		/// or blanks the live captions from these copies, so the copies must be taken before any
		/// run changes the captions.
		/// </summary>
		private string OriginalCaptionDAYS_IN;
		private string OriginalCaptionPAID_IN_PERIOD;
		private string OriginalCaptionPREV_EARNED;
		private string OriginalCaptionEXCESS_AMOUNT;
		private string OriginalCaptionEXCESS_AMOUNT_TAX;
		private string OriginalCaptionPREV_EARNED_TAX;
		private string OriginalCaptionPAID_IN_PERIOD_TAX;

		/// <summary>
		/// The field is reassigned on every RunReport. The completion handlers and PDFExport read
		/// it, so they always act on the viewer from the latest run.
		/// </summary>
		private ReportViewer ReportView;
		private Label processingAnimation;
		private Panel SetupPanel;
		private GroupBox InvoiceDateFilterGroup;
		private Label label1;
		private AdvancedDateTimePicker ToDate;
		private AdvancedDateTimePicker FromDate;
		private Button PreviewButton;
		private GroupBox groupBox1;
		private CheckBox StatusFuture;
		private CheckBox StatusCurrent;
		private GroupBox groupBox2;
		private CheckBox FeeOther;
		private CheckBox FeeAccomArr;
		private CheckBox FeeAccomPay;
		private CheckBox FeeAirport;
		private CheckBox FeeAgent;
		private CheckBox FeeInsurance;
		private CheckBox FeeTuition;
		/// <summary>
		/// Shared dataset that holds both the faculty list (CRSE_TYPE) and the report table. The
		/// viewer, print, PDF and Export-group Excel paths all read this table, while
		/// RunLargeReport fills its own dataset.
		/// </summary>
		private UnearnedFeesReport unearnedFeesReport;
		private Label label2;
		private GroupBox groupBox3;
		private ComboBox comboFaculty;
		/// <summary>
		/// The faculty combo's source. comboLocation_SelectedIndexChanged rewrites its Filter.
		/// </summary>
		private UIThreadSafeBindingSource cRSETYPEBindingSource;
		private CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
		private Label label3;
		private Button PrintButton;
		private Button ExcelButton;
		/// <summary>
		/// Every rebuilt viewer is given this binding source as its data source, so new rows in the
		/// shared table reach the report.
		/// </summary>
		private UIThreadSafeBindingSource pUNEARNEDFEESREPORTBindingSource;
		/// <summary>
		/// ClearBeforeFill is set in the designer, so each Fill or FillByPeriod replaces the
		/// previous run's rows instead of adding to them.
		/// </summary>
		private P_UNEARNED_FEES_REPORTTableAdapter p_UNEARNED_FEES_REPORTTableAdapter;
		private Label processingAnimationNoView;
		private GroupBox groupBox4;
		private RadioButton GroupFaculty;
		private RadioButton GroupNone;
		private Button PDFButton;
		private CheckBox checkPrevReport;
		private Label label4;
		private AdvancedDateTimePicker AsAtDate;
		private EtchedLine etchedLine1;
		private Panel PrevReportPanel;
		private Label label6;
		private CheckBox checkPeriodReport;
		private Label label5;
		private AdvancedDateTimePicker datePeriodTo;
		private AdvancedDateTimePicker datePeriodFrom;
		private EtchedLine etchedLine2;
		private Panel PeriodReportPanel;
		private Panel EnrolPeriodPanel;
		private CheckBox checkEnrolPeriod;
		private Label labelLocation;
        private ComboBox comboLocation;
        /// <summary>
        /// Hidden panel that is handed, with label9 and excelProgress1, to the BusyIndicator used
        /// by RunLargeReport.
        /// </summary>
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The order of steps matters. Controls are created first, then pickers get their defaults,
		/// then handlers are attached, then data is loaded, and captions are captured before any
		/// report run.
		/// </summary>
		public UnearnedFeesReportWindow()
		{
			InitializeComponent();
			ExtendedTableAdapter.NoTimeoutAll(this);

			_dataLoadHelper = new DataLoadHelper(this);

			InitializeActionItems();
			// These bindings enable each date panel only while its checkbox is ticked.
			PrevReportPanel.DataBindings.Add("Enabled", checkPrevReport, "Checked");
			PeriodReportPanel.DataBindings.Add("Enabled", checkPeriodReport, "Checked");
			EnrolPeriodPanel.DataBindings.Add("Enabled", checkEnrolPeriod, "Checked");

			FromDate.Value = DateTime.Today;
			ToDate.Value = DateTime.Today;
			// Sets the earning period's default start to the first day of the current month. For
			// example, on the 17th, AddDays(-16) lands on the 1st.
			datePeriodFrom.Value = DateTime.Today.AddDays(1 - DateTime.Today.Day);
			datePeriodTo.Value = DateTime.Today;

			// The handlers are attached only after the defaults are set, so setting the defaults
			// does not fire them.
			FromDate.ValueChanged += FromDate_ValueChanged;
			ToDate.ValueChanged += ToDate_ValueChanged;
			datePeriodFrom.ValueChanged += datePeriodFrom_ValueChanged;
			datePeriodTo.ValueChanged += datePeriodTo_ValueChanged;

			// An as-at date cannot be later than today.
			AsAtDate.MaxDate = DateTime.Today;

			// The Export group belongs to the report view, so it stays hidden while the setup
			// panel is showing.
			ActionItemsLayout.Visible = false;

			// Loads the faculty rows into the shared dataset. comboFaculty reads them through
			// cRSETYPEBindingSource.
			_dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(unearnedFeesReport.CRSE_TYPE), "Faculty List");
			_dataLoadHelper.ShowWarningIfNeeded();

            // The designer has already attached comboLocation_SelectedIndexChanged, so any
            // selection this binding makes runs the faculty filter straight away.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
			// Starts the faculty filter on the DBNull entry, which means "(All)".
			comboFaculty.SelectedValue = DBNull.Value;

			// Called here while the captions still hold their designer values, before any run
			// blanks them.
			LoadOriginalCaptions();

			// With MultiLocation false, the location label and combo are hidden, but
			// BuildArguments still reads comboLocation.SelectedValue into LOCATION_NO.
			labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

			// The protector is given comboLocation, so the location combo is covered when the
			// configuration reloads.
			var rp = new StarsConfiguration.ReloadProtector(this);
			rp.AddControl(comboLocation);
		}

		/// <summary>
		/// Copies the seven optional column captions so that later runs can restore them after
		/// blanking. If it were called after a run had blanked them, the copies would be empty
		/// strings.
		/// </summary>
		private void LoadOriginalCaptions()
		{
			OriginalCaptionDAYS_IN = unearnedFeesReport.P_UNEARNED_FEES_REPORT.DAYS_INColumn.Caption;
			OriginalCaptionPAID_IN_PERIOD = unearnedFeesReport.P_UNEARNED_FEES_REPORT.PAID_IN_PERIODColumn.Caption;
			OriginalCaptionPREV_EARNED = unearnedFeesReport.P_UNEARNED_FEES_REPORT.PREV_EARNEDColumn.Caption;
			OriginalCaptionEXCESS_AMOUNT = unearnedFeesReport.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNTColumn.Caption;
			OriginalCaptionPAID_IN_PERIOD_TAX = unearnedFeesReport.P_UNEARNED_FEES_REPORT.PAID_IN_PERIOD_TAXColumn.Caption;
			OriginalCaptionPREV_EARNED_TAX = unearnedFeesReport.P_UNEARNED_FEES_REPORT.PREV_EARNED_TAXColumn.Caption;
			OriginalCaptionEXCESS_AMOUNT_TAX = unearnedFeesReport.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNT_TAXColumn.Caption;
		}

		/// <summary>
		/// Turns the setup window into the resizable report view. The setup panel is hidden and the
		/// export actions are shown.
		/// </summary>
		public void ShowReportArea()
		{
			// The setup layout is FixedSingle, as set in the designer. Sizable lets the user
			// resize the viewer.
			FormBorderStyle = FormBorderStyle.Sizable;
			
			SetupPanel.Visible = false;
			ActionItemsLayout.Visible = true;
			// Panel2 is collapsed in the designer. Expanding it brings the viewer into view.
			TopSplit.Panel2Collapsed = false;

			this.Width = 930;
			this.Height = 460;
		}

		/// <summary>
		/// Builds the Export group with one Excel and one PDF button. Each click goes to
		/// ActionsGroupAfter_ActionItemClick and is told apart by item name.
		/// </summary>
		private void InitializeActionItems()
		{
            ActionsGroup = new ActionItemsGroup("Export");

            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

			ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

			this.ActionItemsLayout.Controls.Add(this.ActionsGroup);
		}

		/// <summary>
		/// Item names other than "Excel" and "PDF" are ignored. Both exports here work on the table
		/// and viewer from the last view run.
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
		/// Keeps From no later than To. Each handler moves only the other picker, and that triggers
		/// no further change because the two are then equal.
		/// </summary>
		private void ToDate_ValueChanged(object sender, EventArgs e)
		{
			if (FromDate.Value > ToDate.Value)
				FromDate.Value = ToDate.Value;
		}

		private void FromDate_ValueChanged(object sender, EventArgs e)
		{
			if (ToDate.Value < FromDate.Value)
				ToDate.Value = FromDate.Value;
		}

		/// <summary>
		/// Same pairing for the earning-period pickers. For example, with From at 10 Mar, setting
		/// To to 5 Mar moves From back to 5 Mar.
		/// </summary>
		private void datePeriodTo_ValueChanged(object sender, EventArgs e)
		{
			if (datePeriodFrom.Value > datePeriodTo.Value)
				datePeriodFrom.Value = datePeriodTo.Value;
		}

		private void datePeriodFrom_ValueChanged(object sender, EventArgs e)
		{
			if (datePeriodTo.Value < datePeriodFrom.Value)
				datePeriodTo.Value = datePeriodFrom.Value;
		}

        /// <summary>
        /// UseReportArea picks which animation label and which completion handler are used.
        /// finishedAction is attached to the new viewer's RenderingComplete, so it runs once the
        /// refreshed report has rendered, not when the data fill ends.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
		{
            Globals.SetStatus("Gathering Data...");
			// The completion handlers put the cursor back to DefaultCursor.
			Cursor = Cursors.AppStarting;

            // Excess captions are set here on the UI thread before the fill starts. The other
            // captions are set after the fill in reportWorker_DoWork, and RunLargeReport repeats
            // the same logic for its own dataset.
            if (Globals.Configuration.EarnedFees.SeparateExcess)
            {
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNTColumn.Caption = OriginalCaptionEXCESS_AMOUNT;
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNT_TAXColumn.Caption = OriginalCaptionEXCESS_AMOUNT_TAX;
            }
            else
            {
                // An empty caption here goes with SeparateExcess being false. The other blank
                // captions below are set in the same way for columns that do not apply.
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNTColumn.Caption = "";
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNT_TAXColumn.Caption = "";
            }

			// The old viewer is removed and replaced on every run, so a handler attached by an
			// earlier run never fires again. Rebuilding it is also what lets the embedded report
			// switch between the period layout and the standard layout.
			TopSplit.Panel2.Controls.Remove(ReportView);
			ReportView.Dispose();
			ReportView = new ReportViewer();
			ReportView.BorderStyle = BorderStyle.None;
			ReportView.Dock = DockStyle.Fill;
			ReportView.DocumentMapCollapsed = true;
	        // This data source name matches the one set in the designer, so the new viewer finds
	        // the table under the same name.
	        ReportView.LocalReport.DataSources.Add(new ReportDataSource("UnearnedFeesReport_P_UNEARNED_FEES_REPORT", pUNEARNEDFEESREPORTBindingSource));
            // Earned Fees in Period picks the period layout. That layout takes the extra
            // PeriodFromDate and PeriodToDate parameters that reportWorker_DoWork sets.
            if (checkPeriodReport.Checked)
                ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Period Report.rdlc";
            else
                ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Unearned Fees Report.rdlc";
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
			// The viewer is added back into Panel2, where processingAnimation also sits.
			TopSplit.Panel2.Controls.Add(ReportView);
            ReportView.RenderingComplete += finishedAction;
            ShowProcessingAnimation(UseReportArea);
			// Each run gets a new worker, so its RunWorkerCompleted handler is the only one
			// attached.
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += reportWorker_DoWork;
			if (UseReportArea)
				worker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
			else
				worker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            // Arguments are read from the controls here, on the UI thread, because
            // reportWorker_DoWork runs on a worker thread and only uses this copy.
            var args = BuildArguments();
            worker.RunWorkerAsync(args);
		}

        /// <summary>
        /// Worked cases for From and To. With the period report and enrolments unticked, a period
        /// of 1 Mar to 31 Mar gives From 1 Mar and To 31 Mar. With neither period nor enrolments
        /// ticked, both dates are the as-at date, or today if Previous Report is unticked. The
        /// enrolment pickers are passed with their time part, while the other dates are cut to
        /// .Date.
        /// </summary>
        private ProcedureArguments BuildArguments()
        {
            DateTime From;
            DateTime To;
            if (checkPeriodReport.Checked)
            {
                From = checkEnrolPeriod.Checked ? FromDate.Value : datePeriodFrom.Value.Date;
                To = checkEnrolPeriod.Checked ? ToDate.Value : datePeriodTo.Value.Date;
            }
            else
            {
                From = checkEnrolPeriod.Checked ? FromDate.Value : (checkPrevReport.Checked ? AsAtDate.Value : DateTime.Today);
                To = checkEnrolPeriod.Checked ? ToDate.Value : (checkPrevReport.Checked ? AsAtDate.Value : DateTime.Today);
            }
            // For faculty and location, a DBNull selection, which is the "(All)" entry, becomes
            // null. Any other SelectedValue is unboxed to int.
            ProcedureArguments args;
            args = new ProcedureArguments()
            {
                CRT_NO = comboFaculty.SelectedValue is DBNull ? null : (int?)comboFaculty.SelectedValue,
                LOCATION_NO = comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue,
                PeriodReport = checkPeriodReport.Checked,
                PrevReport = checkPrevReport.Checked,
                FromDate = From,
                ToDate = To,
                AsOfDate = (checkPrevReport.Checked ? AsAtDate.Value.Date : DateTime.Today),
                PeriodFrom = datePeriodFrom.Value.Date,
                PeriodTo = datePeriodTo.Value.Date,
                GroupFaculty = GroupFaculty.Checked,
                SeparateExcess = Globals.Configuration.EarnedFees.SeparateExcess
            };
            // Current only gives Current and Future only gives Future. Both ticked, or neither
            // ticked, gives Both, so clearing both boxes never empties the report.
            if (StatusCurrent.Checked)
                args.StudentOption = StatusFuture.Checked ? StudentOption.CurrentAndFuture : StudentOption.CurrentOnly;
            else
                args.StudentOption = StatusFuture.Checked ? StudentOption.FutureOnly : StudentOption.CurrentAndFuture;
            // One flag per fee-type checkbox. FillByPeriod and Fill receive them as seven separate
            // arguments.
            args.FeeFilters = new FeeFilters()
            {
                Tuition = FeeTuition.Checked,
                Agent = FeeAgent.Checked,
                Insurance = FeeInsurance.Checked,
                AccomArr = FeeAccomArr.Checked,
                AccomPay = FeeAccomPay.Checked,
                Airport = FeeAirport.Checked,
                Other = FeeOther.Checked
            };
            return args;
        }

        /// <summary>
        /// Runs on the UI thread. If the form was closed during the fill, it only resets the
        /// status. Otherwise RefreshReport renders the filled table, which raises RenderingComplete
        /// and the finishedAction. On error, ReportRunFailed is given a callback that re-enables
        /// the Export group.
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
            if (e.Error != null) {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
			}
		}

        /// <summary>
        /// Same as the view handler, but for print and PDF runs. It hides the setup-panel label,
        /// and on error it restores the four setup buttons.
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
            if (e.Error!=null) {
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

        /// <summary>
        /// Runs on the worker thread. It reads filters only from the ProcedureArguments snapshot,
        /// and it writes into the shared table and into the parameters of the viewer that RunReport
        /// just created.
        /// </summary>
        private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;
            // A value of 0 means the command never times out, so a slow query is not cut off.
            p_UNEARNED_FEES_REPORTTableAdapter.SetCommandTimeout(0);
            // The choice of adapter method matches the layout chosen in RunReport, because both
            // depend on checkPeriodReport.
            if (args.PeriodReport)
            {
                p_UNEARNED_FEES_REPORTTableAdapter.FillByPeriod(unearnedFeesReport.P_UNEARNED_FEES_REPORT, args.FromDate, 
                    args.ToDate, args.StudentOption, args.CRT_NO, args.FeeFilters.Tuition, args.FeeFilters.Agent, 
                    args.FeeFilters.Insurance, args.FeeFilters.AccomArr, args.FeeFilters.AccomPay, args.FeeFilters.Airport, 
                    args.FeeFilters.Other, args.AsOfDate, args.PeriodFrom, args.PeriodTo, args.LOCATION_NO, args.PrevReport, Globals.Configuration.EarnedFees.SeparateExcess);
                // Period columns keep their captions only for a period report. The else branch
                // clears them instead.
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.DAYS_INColumn.Caption = OriginalCaptionDAYS_IN;
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PAID_IN_PERIODColumn.Caption = OriginalCaptionPAID_IN_PERIOD;
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PAID_IN_PERIOD_TAXColumn.Caption = OriginalCaptionPAID_IN_PERIOD_TAX;
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PREV_EARNEDColumn.Caption = OriginalCaptionPREV_EARNED;
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PREV_EARNED_TAXColumn.Caption = OriginalCaptionPREV_EARNED_TAX;
                // Dates are passed to the report as text in the current culture. The report's date
                // parameters must parse them in that same culture.
                ReportView.LocalReport.SetParameters(new ReportParameter[] {
                    new ReportParameter("FromDate", args.FromDate.ToString(System.Globalization.CultureInfo.CurrentCulture)), 
                    new ReportParameter("ToDate", args.ToDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("ShowFacultyGroup", args.GroupFaculty.ToString()),
                    new ReportParameter("PreviousReport", args.PrevReport.ToString()),
                    new ReportParameter("AsAtDate", args.AsOfDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("PeriodFromDate", args.PeriodFrom.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("PeriodToDate", args.PeriodTo.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("SeparateExcess", args.SeparateExcess.ToString())
                });
            }
            else
            {
                // The standard fill takes no PeriodFrom or PeriodTo arguments.
                p_UNEARNED_FEES_REPORTTableAdapter.Fill(unearnedFeesReport.P_UNEARNED_FEES_REPORT, args.FromDate, 
                    args.ToDate, args.StudentOption, args.CRT_NO, args.FeeFilters.Tuition, args.FeeFilters.Agent, 
                    args.FeeFilters.Insurance, args.FeeFilters.AccomArr, args.FeeFilters.AccomPay, args.FeeFilters.Airport, 
                    args.FeeFilters.Other, args.AsOfDate, args.LOCATION_NO, args.PrevReport, Globals.Configuration.EarnedFees.SeparateExcess);
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.DAYS_INColumn.Caption = "";
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PAID_IN_PERIODColumn.Caption = "";
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PAID_IN_PERIOD_TAXColumn.Caption = "";
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PREV_EARNEDColumn.Caption = "";
                this.unearnedFeesReport.P_UNEARNED_FEES_REPORT.PREV_EARNED_TAXColumn.Caption = "";
                // The standard report takes no period dates, so PeriodFromDate and PeriodToDate
                // are left out here.
                ReportView.LocalReport.SetParameters(new ReportParameter[] {
                    new ReportParameter("FromDate", args.FromDate.ToString(System.Globalization.CultureInfo.CurrentCulture)), 
                    new ReportParameter("ToDate", args.ToDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("ShowFacultyGroup", args.GroupFaculty.ToString()),
                    new ReportParameter("PreviousReport", args.PrevReport.ToString()),
                    new ReportParameter("AsAtDate", args.AsOfDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
                    new ReportParameter("SeparateExcess", args.SeparateExcess.ToString())
                });
            }
        }

		/// <summary>
		/// processingAnimation sits over the viewer in Panel2. processingAnimationNoView sits in
		/// the setup panel and is used by the print and PDF runs, which keep the setup view.
		/// </summary>
		private void ShowProcessingAnimation(bool UseReportArea)
		{
			if (UseReportArea)
				processingAnimation.Visible = true;
			else
				processingAnimationNoView.Visible = true;
		}

		/// <summary>
		/// Example: with Panel2 at 800x400 and the 225x65 label, integer division gives a Location
		/// of (400-112, 200-32) = (288, 168).
		/// </summary>
		private void CenterProcessingAnimation()
		{
			processingAnimation.Location = new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
			// This centres the no-view label using processingAnimation's width, not its own.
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
		/// Recentres the labels whenever the form size changes, including when ShowReportArea
		/// enlarges it.
		/// </summary>
		private void UnearnedFeesReportWindow_Resize(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		/// <summary>
		/// The Export group is disabled before the fill, so its exports are not used on a
		/// half-filled table. The RenderingComplete callback re-enables it.
		/// </summary>
		private void ViewButton_Click(object sender, EventArgs e)
		{
			ActionsGroup.DisableAll();
			ShowReportArea();
			RunReport(true, (s, E) => { ActionsGroup.EnableAll(); });
		}

		/// <summary>
		/// The export runs inside a modal progress dialog. An exception raised there is thrown
		/// again here, on the UI thread.
		/// </summary>
		protected void ExcelExport()
		{
            // Exports the shared report table as it was last filled by a view run. It runs no
            // query of its own.
            using (var dialog = new LongRunningOperationDialog("Exporting...", ()=> {
                using (var doc = ExcelDocument.NewWorkbook(1))
                {
				    doc.ExportData(unearnedFeesReport.P_UNEARNED_FEES_REPORT);
                    doc.ShowDocument();
			    }
            }))
            {
                dialog.ShowDialog(this);
                // Rethrows on the UI thread, so the exception escapes
                // ActionsGroupAfter_ActionItemClick.
                if (dialog.Exception!=null)
                    throw dialog.Exception;
            }
		}

		/// <summary>
		/// Saves ReportView.LocalReport, so it needs the viewer from a run whose rendering has
		/// finished. That holds for both callers: the Export group after a view run, and
		/// PDFButton's RenderingComplete callback.
		/// </summary>
		protected void PDFExport()
		{
			SaveFileDialog sv = new SaveFileDialog();
			sv.Filter = "Acrobat (PDF) File|*.pdf";
			sv.Title = "Save As";
			sv.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			sv.OverwritePrompt = true;
			// The dialog result is not read. The file name check below decides whether to export.
			sv.ShowDialog();
			// An empty file name means the dialog was cancelled.
			if (sv.FileName != "") FileExporter.PDFExport(ReportView.LocalReport, sv.FileName, true);
		}

		/// <summary>
		/// Print reuses RunReport without the report area, so the form stays on the setup panel.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			// The print dialog opens only once rendering is complete, so it prints the newly
			// filled data.
			RunReport(false, (s, E) => { ReportView.PrintDialog(); EnableButtons(); });
		}

		private void ExcelButton_Click(object sender, EventArgs e)
		{
			RunLargeReport();
		}

		/// <summary>
		/// Builds a fresh dataset and adapter inside the lambda, so the shared table and ReportView
		/// are left untouched. LargeReportRunner receives the title, the lambda that returns the
		/// filled table, and indicator.Set.
		/// </summary>
		private void RunLargeReport()
		{
			var args = BuildArguments();
			// Setting and captions are copied into locals before the lambda, so the worker reads
			// these copies rather than form fields.
			bool separateExcess = args.SeparateExcess;
			string capDaysIn = OriginalCaptionDAYS_IN;
            string capPaid = OriginalCaptionPAID_IN_PERIOD;
			string capPaidTax = OriginalCaptionPAID_IN_PERIOD_TAX;
            string capPrev = OriginalCaptionPREV_EARNED;
			string capPrevTax = OriginalCaptionPREV_EARNED_TAX;
            string capExcess = OriginalCaptionEXCESS_AMOUNT;
			string capExcessTax = OriginalCaptionEXCESS_AMOUNT_TAX;
            // The title carries the chosen dates. For example, 1 Mar 2024 to 31 Mar 2024 gives
            // "Unearned Fees Period Report (1 Mar 2024 – 31 Mar 2024)".
            string exportTitle = (args.PeriodReport ?
				                         string.Format("Unearned Fees Period Report ({0:d MMM yyyy} – {1:d MMM yyyy})",
				                                       args.FromDate, args.ToDate) :
				                         string.Format("Unearned Fees Report (as at {0:d MMM yyyy})",
				                                       args.AsOfDate));
            // Ties the hidden progressPanel, label9 and excelProgress1 together for the progress
            // reports passed in through indicator.Set.
            var indicator = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");
            LargeReportRunner.Run(this, exportTitle, () =>
            {
                var ds = new UnearnedFeesReport();
                var adapter1 = ExtendedTableAdapter.NoTimeout(new P_UNEARNED_FEES_REPORTTableAdapter());
                // As in reportWorker_DoWork, a timeout of 0 lets the query run with no time limit.
                adapter1.SetCommandTimeout(0);
                // The excess captions follow the copied setting in the same way RunReport sets
                // them on the shared table.
                ds.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNTColumn.Caption = separateExcess ? capExcess : "";
                ds.P_UNEARNED_FEES_REPORT.EXCESS_AMOUNT_TAXColumn.Caption = separateExcess ? capExcessTax : "";
                if (args.PeriodReport)
				{
                    adapter1.FillByPeriod(ds.P_UNEARNED_FEES_REPORT, args.FromDate, args.ToDate, 
                                    args.StudentOption, args.CRT_NO, args.FeeFilters.Tuition, args.FeeFilters.Agent, 
                                    args.FeeFilters.Insurance, args.FeeFilters.AccomArr, args.FeeFilters.AccomPay, args.FeeFilters.Airport, 
                                    args.FeeFilters.Other, args.AsOfDate, args.PeriodFrom, args.PeriodTo, args.LOCATION_NO, args.PrevReport, separateExcess);
					ds.P_UNEARNED_FEES_REPORT.DAYS_INColumn.Caption = capDaysIn;
					ds.P_UNEARNED_FEES_REPORT.PAID_IN_PERIODColumn.Caption = capPaid;
					ds.P_UNEARNED_FEES_REPORT.PAID_IN_PERIOD_TAXColumn.Caption = capPaidTax;
                    ds.P_UNEARNED_FEES_REPORT.PREV_EARNEDColumn.Caption = capPrev;
					ds.P_UNEARNED_FEES_REPORT.PREV_EARNED_TAXColumn.Caption = capPrevTax;
				}
				else
				{
                    adapter1.Fill(ds.P_UNEARNED_FEES_REPORT, args.FromDate, args.ToDate, 
                                    args.StudentOption, args.CRT_NO, args.FeeFilters.Tuition, args.FeeFilters.Agent, 
                                    args.FeeFilters.Insurance, args.FeeFilters.AccomArr, args.FeeFilters.AccomPay, args.FeeFilters.Airport, 
                                    args.FeeFilters.Other, args.AsOfDate, args.LOCATION_NO, args.PrevReport, separateExcess);
					ds.P_UNEARNED_FEES_REPORT.DAYS_INColumn.Caption = "";
					ds.P_UNEARNED_FEES_REPORT.PAID_IN_PERIODColumn.Caption = "";
					ds.P_UNEARNED_FEES_REPORT.PAID_IN_PERIOD_TAXColumn.Caption = "";
					ds.P_UNEARNED_FEES_REPORT.PREV_EARNEDColumn.Caption = "";
					ds.P_UNEARNED_FEES_REPORT.PREV_EARNED_TAXColumn.Caption = "";
				}
				// Returns the table with its captions set. Columns whose captions are blank are
				// the ones that do not apply to this kind of report.
				return ds.P_UNEARNED_FEES_REPORT;
            }, indicator.Set);

		}

		/// <summary>
		/// Locks the four setup buttons during a print or PDF run. EnableButtons is called from the
		/// RenderingComplete callback, or from the failure callback when the run throws.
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

		/// <summary>
		/// The report is filled and rendered first, and the save dialog opens from the
		/// RenderingComplete callback.
		/// </summary>
		private void PDFButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			// The PDF is saved from the rendered report, so the export waits for rendering to
			// complete.
			RunReport(false, (s, E) => { PDFExport(); EnableButtons(); });
		}

		private void UnearnedFeesReportWindow_Shown(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

        /// <summary>
        /// Example: choosing location 3 sets the filter to "LOCATION_NO = 3 OR LOCATION_NO IS
        /// NULL", which keeps faculties with no location. Choosing the DBNull "(All)" entry clears
        /// the filter.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection, and there is then no location
            // to filter by.
            if (comboLocation.SelectedIndex == -1)
                return;
            // The faculty choice is saved before the filter changes and restored afterwards. If
            // that faculty is filtered out, the choice falls back to "(All)".
            object faculty = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = (comboLocation.SelectedValue == DBNull.Value ?
                        "" :
                        "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL");
            comboFaculty.SelectedValue = faculty;
            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnearnedFeesReportWindow));
            this.pUNEARNEDFEESREPORTBindingSource = new UIThreadSafeBindingSource(this.components);
            this.unearnedFeesReport = new UnearnedFeesReport();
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FeeOther = new System.Windows.Forms.CheckBox();
            this.FeeAccomArr = new System.Windows.Forms.CheckBox();
            this.FeeAccomPay = new System.Windows.Forms.CheckBox();
            this.FeeAirport = new System.Windows.Forms.CheckBox();
            this.FeeAgent = new System.Windows.Forms.CheckBox();
            this.FeeInsurance = new System.Windows.Forms.CheckBox();
            this.FeeTuition = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.GroupFaculty = new System.Windows.Forms.RadioButton();
            this.GroupNone = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StatusFuture = new System.Windows.Forms.CheckBox();
            this.StatusCurrent = new System.Windows.Forms.CheckBox();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.PeriodReportPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.datePeriodTo = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.datePeriodFrom = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.PrevReportPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.AsAtDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.checkEnrolPeriod = new System.Windows.Forms.CheckBox();
            this.checkPeriodReport = new System.Windows.Forms.CheckBox();
            this.checkPrevReport = new System.Windows.Forms.CheckBox();
            this.etchedLine2 = new SelnoVel.Stars.EtchedLine();
            this.etchedLine1 = new SelnoVel.Stars.EtchedLine();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters.CRSE_TYPETableAdapter();
            this.p_UNEARNED_FEES_REPORTTableAdapter = new SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters.P_UNEARNED_FEES_REPORTTableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pUNEARNEDFEESREPORTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unearnedFeesReport)).BeginInit();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            this.PeriodReportPanel.SuspendLayout();
            this.PrevReportPanel.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // TopSplit
            // 
            this.TopSplit.Size = new System.Drawing.Size(398, 453);
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(398, 486);
            this.MainSplit.SplitterDistance = 453;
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
            // pUNEARNEDFEESREPORTBindingSource
            // 
            this.pUNEARNEDFEESREPORTBindingSource.DataMember = "P_UNEARNED_FEES_REPORT";
            this.pUNEARNEDFEESREPORTBindingSource.DataSource = this.unearnedFeesReport;
            // 
            // unearnedFeesReport
            // 
            this.unearnedFeesReport.DataSetName = "UnearnedFeesReport";
            this.unearnedFeesReport.EnforceConstraints = false;
            this.unearnedFeesReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ReportView
            // 
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            reportDataSource1.Name = "UnearnedFeesReport_P_UNEARNED_FEES_REPORT";
            reportDataSource1.Value = this.pUNEARNEDFEESREPORTBindingSource;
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
            this.processingAnimation.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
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
            this.SetupPanel.Controls.Add(this.progressPanel);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox2);
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.groupBox1);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(398, 453);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(121, 372);
            this.progressPanel.Name = "progressPanel";
            this.progressPanel.Size = new System.Drawing.Size(156, 34);
            this.progressPanel.TabIndex = 5;
            this.progressPanel.Visible = false;
            // 
            // excelProgress1
            // 
            this.excelProgress1.Location = new System.Drawing.Point(0, 24);
            this.excelProgress1.Name = "excelProgress1";
            this.excelProgress1.Size = new System.Drawing.Size(156, 10);
            this.excelProgress1.TabIndex = 0;
            this.excelProgress1.Worker = null;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(7, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 25);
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
            this.processingAnimationNoView.Location = new System.Drawing.Point(114, 372);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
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
            this.PDFButton.Location = new System.Drawing.Point(121, 412);
            this.PDFButton.Name = "PDFButton";
            this.PDFButton.Size = new System.Drawing.Size(75, 30);
            this.PDFButton.TabIndex = 2;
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
            this.PrintButton.Location = new System.Drawing.Point(202, 412);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(75, 30);
            this.PrintButton.TabIndex = 2;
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
            this.ExcelButton.Location = new System.Drawing.Point(40, 412);
            this.ExcelButton.Name = "ExcelButton";
            this.ExcelButton.Size = new System.Drawing.Size(75, 30);
            this.ExcelButton.TabIndex = 2;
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
            this.PreviewButton.Location = new System.Drawing.Point(283, 412);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(75, 30);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FeeOther);
            this.groupBox2.Controls.Add(this.FeeAccomArr);
            this.groupBox2.Controls.Add(this.FeeAccomPay);
            this.groupBox2.Controls.Add(this.FeeAirport);
            this.groupBox2.Controls.Add(this.FeeAgent);
            this.groupBox2.Controls.Add(this.FeeInsurance);
            this.groupBox2.Controls.Add(this.FeeTuition);
            this.groupBox2.Location = new System.Drawing.Point(199, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(187, 169);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Fee Types";
            // 
            // FeeOther
            // 
            this.FeeOther.AutoSize = true;
            this.FeeOther.Checked = true;
            this.FeeOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeOther.Location = new System.Drawing.Point(9, 137);
            this.FeeOther.Name = "FeeOther";
            this.FeeOther.Size = new System.Drawing.Size(52, 17);
            this.FeeOther.TabIndex = 0;
            this.FeeOther.Text = "Other";
            this.FeeOther.UseVisualStyleBackColor = true;
            // 
            // FeeAccomArr
            // 
            this.FeeAccomArr.AutoSize = true;
            this.FeeAccomArr.Checked = true;
            this.FeeAccomArr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAccomArr.Location = new System.Drawing.Point(9, 79);
            this.FeeAccomArr.Name = "FeeAccomArr";
            this.FeeAccomArr.Size = new System.Drawing.Size(165, 17);
            this.FeeAccomArr.TabIndex = 0;
            this.FeeAccomArr.Text = "Accommodation Arrangement";
            this.FeeAccomArr.UseVisualStyleBackColor = true;
            // 
            // FeeAccomPay
            // 
            this.FeeAccomPay.AutoSize = true;
            this.FeeAccomPay.Checked = true;
            this.FeeAccomPay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAccomPay.Location = new System.Drawing.Point(9, 98);
            this.FeeAccomPay.Name = "FeeAccomPay";
            this.FeeAccomPay.Size = new System.Drawing.Size(146, 17);
            this.FeeAccomPay.TabIndex = 0;
            this.FeeAccomPay.Text = "Accommodation Payment";
            this.FeeAccomPay.UseVisualStyleBackColor = true;
            // 
            // FeeAirport
            // 
            this.FeeAirport.AutoSize = true;
            this.FeeAirport.Checked = true;
            this.FeeAirport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAirport.Location = new System.Drawing.Point(9, 117);
            this.FeeAirport.Name = "FeeAirport";
            this.FeeAirport.Size = new System.Drawing.Size(92, 17);
            this.FeeAirport.TabIndex = 0;
            this.FeeAirport.Text = "Airport Pickup";
            this.FeeAirport.UseVisualStyleBackColor = true;
            // 
            // FeeAgent
            // 
            this.FeeAgent.AutoSize = true;
            this.FeeAgent.Checked = true;
            this.FeeAgent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeAgent.Location = new System.Drawing.Point(9, 41);
            this.FeeAgent.Name = "FeeAgent";
            this.FeeAgent.Size = new System.Drawing.Size(112, 17);
            this.FeeAgent.TabIndex = 0;
            this.FeeAgent.Text = "Agent Commission";
            this.FeeAgent.UseVisualStyleBackColor = true;
            // 
            // FeeInsurance
            // 
            this.FeeInsurance.AutoSize = true;
            this.FeeInsurance.Checked = true;
            this.FeeInsurance.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeInsurance.Location = new System.Drawing.Point(9, 60);
            this.FeeInsurance.Name = "FeeInsurance";
            this.FeeInsurance.Size = new System.Drawing.Size(73, 17);
            this.FeeInsurance.TabIndex = 0;
            this.FeeInsurance.Text = "Insurance";
            this.FeeInsurance.UseVisualStyleBackColor = true;
            // 
            // FeeTuition
            // 
            this.FeeTuition.AutoSize = true;
            this.FeeTuition.Checked = true;
            this.FeeTuition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FeeTuition.Location = new System.Drawing.Point(9, 22);
            this.FeeTuition.Name = "FeeTuition";
            this.FeeTuition.Size = new System.Drawing.Size(58, 17);
            this.FeeTuition.TabIndex = 0;
            this.FeeTuition.Text = "Tuition";
            this.FeeTuition.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.GroupFaculty);
            this.groupBox4.Controls.Add(this.GroupNone);
            this.groupBox4.Location = new System.Drawing.Point(10, 237);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(376, 42);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Grouping";
            // 
            // GroupFaculty
            // 
            this.GroupFaculty.AutoSize = true;
            this.GroupFaculty.Location = new System.Drawing.Point(224, 17);
            this.GroupFaculty.Name = "GroupFaculty";
            this.GroupFaculty.Size = new System.Drawing.Size(59, 17);
            this.GroupFaculty.TabIndex = 0;
            this.GroupFaculty.Text = "Faculty";
            this.GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // GroupNone
            // 
            this.GroupNone.AutoSize = true;
            this.GroupNone.Checked = true;
            this.GroupNone.Location = new System.Drawing.Point(94, 17);
            this.GroupNone.Name = "GroupNone";
            this.GroupNone.Size = new System.Drawing.Size(51, 17);
            this.GroupNone.TabIndex = 0;
            this.GroupNone.TabStop = true;
            this.GroupNone.Text = "None";
            this.GroupNone.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Location = new System.Drawing.Point(10, 287);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(376, 75);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(5, 21);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(56, 18);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(307, 21);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(56, 45);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(307, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.unearnedFeesReport;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StatusFuture);
            this.groupBox1.Controls.Add(this.StatusCurrent);
            this.groupBox1.Location = new System.Drawing.Point(199, 189);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 42);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Student Status";
            // 
            // StatusFuture
            // 
            this.StatusFuture.AutoSize = true;
            this.StatusFuture.Checked = true;
            this.StatusFuture.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StatusFuture.Location = new System.Drawing.Point(110, 17);
            this.StatusFuture.Name = "StatusFuture";
            this.StatusFuture.Size = new System.Drawing.Size(56, 17);
            this.StatusFuture.TabIndex = 0;
            this.StatusFuture.Text = "Future";
            this.StatusFuture.UseVisualStyleBackColor = true;
            // 
            // StatusCurrent
            // 
            this.StatusCurrent.AutoSize = true;
            this.StatusCurrent.Checked = true;
            this.StatusCurrent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StatusCurrent.Location = new System.Drawing.Point(22, 17);
            this.StatusCurrent.Name = "StatusCurrent";
            this.StatusCurrent.Size = new System.Drawing.Size(60, 17);
            this.StatusCurrent.TabIndex = 0;
            this.StatusCurrent.Text = "Current";
            this.StatusCurrent.UseVisualStyleBackColor = true;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.PeriodReportPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.PrevReportPanel);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkEnrolPeriod);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkPeriodReport);
            this.InvoiceDateFilterGroup.Controls.Add(this.checkPrevReport);
            this.InvoiceDateFilterGroup.Controls.Add(this.etchedLine2);
            this.InvoiceDateFilterGroup.Controls.Add(this.etchedLine1);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(177, 219);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Date Periods";
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(10, 32);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new System.Drawing.Size(163, 52);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "To";
            // 
            // ToDate
            // 
            this.ToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(37, 29);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(115, 20);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(37, 3);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(115, 20);
            this.FromDate.TabIndex = 0;
            // 
            // PeriodReportPanel
            // 
            this.PeriodReportPanel.Controls.Add(this.label6);
            this.PeriodReportPanel.Controls.Add(this.label5);
            this.PeriodReportPanel.Controls.Add(this.datePeriodTo);
            this.PeriodReportPanel.Controls.Add(this.datePeriodFrom);
            this.PeriodReportPanel.Location = new System.Drawing.Point(10, 111);
            this.PeriodReportPanel.Name = "PeriodReportPanel";
            this.PeriodReportPanel.Size = new System.Drawing.Size(160, 48);
            this.PeriodReportPanel.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "From";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 13);
            this.label5.TabIndex = 1;
            this.label5.Text = "To";
            // 
            // datePeriodTo
            // 
            this.datePeriodTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.datePeriodTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePeriodTo.Location = new System.Drawing.Point(37, 26);
            this.datePeriodTo.Name = "datePeriodTo";
            this.datePeriodTo.Size = new System.Drawing.Size(115, 20);
            this.datePeriodTo.TabIndex = 1;
            // 
            // datePeriodFrom
            // 
            this.datePeriodFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.datePeriodFrom.CustomFormat = "";
            this.datePeriodFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePeriodFrom.Location = new System.Drawing.Point(37, 0);
            this.datePeriodFrom.Name = "datePeriodFrom";
            this.datePeriodFrom.Size = new System.Drawing.Size(115, 20);
            this.datePeriodFrom.TabIndex = 0;
            // 
            // PrevReportPanel
            // 
            this.PrevReportPanel.Controls.Add(this.label4);
            this.PrevReportPanel.Controls.Add(this.AsAtDate);
            this.PrevReportPanel.Enabled = false;
            this.PrevReportPanel.Location = new System.Drawing.Point(10, 189);
            this.PrevReportPanel.Name = "PrevReportPanel";
            this.PrevReportPanel.Size = new System.Drawing.Size(165, 24);
            this.PrevReportPanel.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "As At";
            // 
            // AsAtDate
            // 
            this.AsAtDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AsAtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.AsAtDate.Location = new System.Drawing.Point(38, 0);
            this.AsAtDate.Name = "AsAtDate";
            this.AsAtDate.Size = new System.Drawing.Size(115, 20);
            this.AsAtDate.TabIndex = 1;
            // 
            // checkEnrolPeriod
            // 
            this.checkEnrolPeriod.AutoSize = true;
            this.checkEnrolPeriod.Location = new System.Drawing.Point(5, 16);
            this.checkEnrolPeriod.Name = "checkEnrolPeriod";
            this.checkEnrolPeriod.Size = new System.Drawing.Size(122, 17);
            this.checkEnrolPeriod.TabIndex = 0;
            this.checkEnrolPeriod.Text = "Enrolments in Period";
            this.checkEnrolPeriod.UseVisualStyleBackColor = true;
            // 
            // checkPeriodReport
            // 
            this.checkPeriodReport.AutoSize = true;
            this.checkPeriodReport.Location = new System.Drawing.Point(5, 92);
            this.checkPeriodReport.Name = "checkPeriodReport";
            this.checkPeriodReport.Size = new System.Drawing.Size(130, 17);
            this.checkPeriodReport.TabIndex = 0;
            this.checkPeriodReport.Text = "Earned Fees in Period";
            this.checkPeriodReport.UseVisualStyleBackColor = true;
            // 
            // checkPrevReport
            // 
            this.checkPrevReport.AutoSize = true;
            this.checkPrevReport.Location = new System.Drawing.Point(5, 170);
            this.checkPrevReport.Name = "checkPrevReport";
            this.checkPrevReport.Size = new System.Drawing.Size(102, 17);
            this.checkPrevReport.TabIndex = 0;
            this.checkPrevReport.Text = "Previous Report";
            this.checkPrevReport.UseVisualStyleBackColor = true;
            // 
            // etchedLine2
            // 
            this.etchedLine2.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine2.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine2.Location = new System.Drawing.Point(5, 87);
            this.etchedLine2.Name = "etchedLine2";
            this.etchedLine2.Size = new System.Drawing.Size(158, 12);
            this.etchedLine2.TabIndex = 2;
            this.etchedLine2.Text = "etchedLine1";
            // 
            // etchedLine1
            // 
            this.etchedLine1.DarkColor = System.Drawing.SystemColors.ControlDark;
            this.etchedLine1.LightColor = System.Drawing.SystemColors.ControlLightLight;
            this.etchedLine1.Location = new System.Drawing.Point(5, 165);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(158, 12);
            this.etchedLine1.TabIndex = 2;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // p_UNEARNED_FEES_REPORTTableAdapter
            // 
            this.p_UNEARNED_FEES_REPORTTableAdapter.ClearBeforeFill = true;
            // 
            // UnearnedFeesReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(398, 486);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UnearnedFeesReportWindow";
            this.Text = "Unearned Fees Report";
            this.Shown += new System.EventHandler(this.UnearnedFeesReportWindow_Shown);
            this.Resize += new System.EventHandler(this.UnearnedFeesReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pUNEARNEDFEESREPORTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unearnedFeesReport)).EndInit();
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.InvoiceDateFilterGroup.PerformLayout();
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.PeriodReportPanel.ResumeLayout(false);
            this.PeriodReportPanel.PerformLayout();
            this.PrevReportPanel.ResumeLayout(false);
            this.PrevReportPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


        #region Classes

        /// <summary>
        /// A snapshot of every filter, taken on the UI thread and passed to the background fill.
        /// </summary>
        private struct ProcedureArguments
        {
            /// <summary>
            /// Null means "(All)", so there is no faculty filter.
            /// </summary>
            public int? CRT_NO;
            /// <summary>
            /// Null means "(All)", so there is no location filter.
            /// </summary>
            public int? LOCATION_NO;
            public bool PeriodReport;
            public bool PrevReport;
            /// <summary>
            /// Derived from the Current and Future checkboxes. Ticking neither gives the same value
            /// as ticking both.
            /// </summary>
            public StudentOption StudentOption;
            /// <summary>
            /// Either the enrolment range, the period range, or the as-at date or today repeated,
            /// depending on the checkboxes in BuildArguments.
            /// </summary>
            public DateTime FromDate;
            public DateTime ToDate;
            /// <summary>
            /// The as-at date, cut to .Date, when Previous Report is ticked. Otherwise it is today.
            /// </summary>
            public DateTime AsOfDate;
            /// <summary>
            /// Always captured, but only FillByPeriod and the period layout's parameters use
            /// PeriodFrom and PeriodTo.
            /// </summary>
            public DateTime PeriodFrom;
            public DateTime PeriodTo;
            public FeeFilters FeeFilters;
            public bool GroupFaculty;
            /// <summary>
            /// Copied from configuration when the arguments are built, and passed to the report as
            /// the SeparateExcess parameter.
            /// </summary>
            public bool SeparateExcess;
        }

        /// <summary>
        /// Each field is true when that fee type's box is ticked. All of them are ticked by
        /// default.
        /// </summary>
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

        #endregion
	}
}
