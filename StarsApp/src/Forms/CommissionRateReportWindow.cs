/*
 * Collects a date period, faculty, location, calculation method and incentive choice, then fills
 * the commission rate table on a background worker and renders it in a ReportViewer that is
 * rebuilt for each run. View expands the form into the report area; Print, Excel and PDF run
 * without expanding it and do their work in the rendering-complete callback handed to RunReport.
 * Each path disables its buttons first and re-enables them in that callback or on failure. The
 * filled table is shared, so an Excel export always writes whatever the most recent run loaded.
 */
using System;

using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;

using SelnoVel.Stars.DataSets.CommissionRateReportTableAdapters;
using SelnoVel.Stars.Business;
using static SelnoVel.Stars.Utilities;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace SelnoVel.Stars.Forms {
	partial class CommissionRateReportWindow: ActionsWindow {

		ActionItemsGroup ActionsGroup;
		private readonly DataLoadHelper _dataLoadHelper;
		private P_COMMISSION_RATE_REPORTTableAdapter p_COMMISSION_RATE_REPORTTableAdapter = new P_COMMISSION_RATE_REPORTTableAdapter().NoTimeout();

		/// <summary>
		/// The numeric values, not the declaration order, matter: each is cast to short and passed
		/// both to the fill and to the DateOption report parameter.
		/// </summary>
		public enum DateOption: short {
			[System.ComponentModel.Description("Current")] Current = 3,
			[System.ComponentModel.Description("Starting")] Starting = 1,
			[System.ComponentModel.Description("Finishing")] Finishing = 2,
			[System.ComponentModel.Description("Booked")] Booking = 4
		}
		/// <summary>
		/// Numbering starts at 1, so TuitionOnly is 2 and AllCommissionAsPercentOfAll is 3; the int
		/// value becomes the CalculationOption report parameter.
		/// </summary>
		public enum CalculationOption {
			AllCommissionAsPercentOfTuition = 1,
			TuitionOnly,
			AllCommissionAsPercentOfAll
		}

		/// <summary>
		/// InitializeComponent must run first because every later step uses the controls it
		/// creates.
		/// </summary>
		public CommissionRateReportWindow() {
			InitializeComponent();
			this.NoTimeoutAll();
			_dataLoadHelper = new DataLoadHelper(this);
			InitializeActionItems();
			ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_COMMISSION_RATE_REPORTTableAdapter, 0);
			// The report data source added in RunReport binds to this source over the procedure's
			// result table.
			p_COMMISSION_RATE_REPORTBindingSource = new UIThreadSafeBindingSource(commissionRateReport.P_COMMISSION_RATE_REPORT, "");
			// Both dates are set before the change handlers are attached, so the range-clamping
			// handlers do not fire during setup.
			FromDate.Value = DateTime.Today;
			ToDate.Value = DateTime.Today;
			FromDate.ValueChanged += FromDate_ValueChanged;
			ToDate.ValueChanged += ToDate_ValueChanged;
			ActionItemsLayout.Visible = false;

			_dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(commissionRateReport.CRSE_TYPE), "Faculty List", 0);
			_dataLoadHelper.ShowWarningIfNeeded();

			// DBNull is the value RunReport reads as "no faculty filter", sending a null CRT_NO.
			comboFaculty.SelectedValue = DBNull.Value;
			Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

			comboDateOption.BindKvpList(Util.EnumToList<DateOption>(typeof(DateOption)));
			comboDateOption.SelectedValue = DateOption.Current;

			// The location label and combo are shown only while the configuration's MultiLocation
			// property is true.
			labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");


			var rload = new StarsConfiguration.ReloadProtector(this);
			rload.AddControl(comboLocation);
		}

		/// <summary>
		/// Switches from the setup panel to the report area: a resizable border, the action items
		/// shown, and the second split panel expanded to 930 by 460.
		/// </summary>
		public void ShowReportArea() {
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.SetupPanel.Visible = false;
			this.ActionItemsLayout.Visible = true;
			this.TopSplit.Panel2Collapsed = false;
			this.Width = 930;
			this.Height = 460;
		}

		void InitializeActionItems() {
			ActionsGroup = new ActionItemsGroup("Export");
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
			ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

			ActionItemsLayout.Controls.Add(ActionsGroup);
		}

		void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e) {
			switch(e.ItemName) {
				case "Excel": ExcelExport(); break;
				case "PDF": PDFExport(); break;
			}
		}

		/// <summary>
		/// Keeps From no later than To. Example: From is the 10th and To is set to the 5th, so From
		/// becomes the 5th; FromDate_ValueChanged then finds them equal and changes nothing.
		/// </summary>
		void ToDate_ValueChanged(object sender, EventArgs e) {
			if(this.FromDate.Value > this.ToDate.Value) this.FromDate.Value = this.ToDate.Value;
		}

		/// <summary>
		/// Mirror of the rule above: moving From past To pushes To forward to match.
		/// </summary>
		void FromDate_ValueChanged(object sender, EventArgs e) {
			if(this.ToDate.Value < this.FromDate.Value) this.ToDate.Value = this.FromDate.Value;
		}

		/// <summary>
		/// The viewer is disposed and rebuilt each run, so the new LocalReport starts without
		/// earlier parameters, and finishedAction is attached only to the new viewer, so callbacks
		/// from earlier runs are not raised again.
		/// </summary>
		void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction) {
			Globals.SetStatus("Gathering Data...");
			this.Cursor = Cursors.AppStarting;
			TopSplit.Panel2.Controls.Remove(ReportView);
			ReportView.Dispose();

			ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
			ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ReportView.DocumentMapCollapsed = true;
			this.ReportView.LocalReport.DataSources.Add(
				new Microsoft.Reporting.WinForms.ReportDataSource("CommissionRateReport_P_COMMISSION_RATE_REPORT", this.p_COMMISSION_RATE_REPORTBindingSource));
			this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Commission Rate Report.rdlc";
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

			TopSplit.Panel2.Controls.Add(ReportView);
			ReportView.RenderingComplete += finishedAction;

			ShowProcessingAnimation(UseReportArea);

			// The completion handler is chosen by UseReportArea so that it hides the same
			// animation label ShowProcessingAnimation showed.
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += reportWorker_DoWork;
			if(UseReportArea) backgroundWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
			else backgroundWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
			// Every input is read here on the UI thread and packed into a struct, because DoWork
			// runs off that thread. A DBNull selection in either combo becomes a null filter.
			backgroundWorker.RunWorkerAsync(new ProcedureArguments {
				dateOption = (DateOption)comboDateOption.SelectedValue,
				CRT_NO = (comboFaculty.SelectedValue is DBNull) ? (int?)null : (int)comboFaculty.SelectedValue,
				startDate = this.FromDate.Value,
				endDate = this.ToDate.Value,
				ShowIncentives = checkIncentives.Checked,
				LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue,
				calculationOption = GetCalculationOption()
			});
		}

		/// <summary>
		/// Options are tested in a fixed order; if none is checked, the exception is thrown. The
		/// designer checks the percent-of-tuition option by default.
		/// </summary>
		private CalculationOption GetCalculationOption()
		{
			if(radioOptionAllAsAll.Checked) return CalculationOption.AllCommissionAsPercentOfAll;
			else if(radioOptionAllAsTuition.Checked) return CalculationOption.AllCommissionAsPercentOfTuition;
			else if(radioOptionTuitionOnly.Checked) return CalculationOption.TuitionOnly;
			else throw new InvalidOperationException("No calculation option is selected");
		}

		/// <summary>
		/// The IsDisposed check covers a window closed while the worker was still running.
		/// RefreshReport runs even when e.Error is set; on error the failure handler gets a
		/// callback that re-enables the export group.
		/// </summary>
		void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e) {
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			HideProcessingAnimation(true);
			ReportView.RefreshReport();
			this.Cursor = this.DefaultCursor;
			Globals.SetStatus("Ready");
			if(e.Error != null) {
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
			}
		}

		/// <summary>
		/// Same as the view handler, but it hides the setup-panel animation and its failure
		/// callback re-enables the four setup buttons.
		/// </summary>
		void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e) {
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			HideProcessingAnimation(false);
			ReportView.RefreshReport();
			this.Cursor = this.DefaultCursor;
			Globals.SetStatus("Ready");
			if(e.Error != null) {
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
			}
		}

		/// <summary>
		/// Snapshot of the form inputs taken on the UI thread for the worker.
		/// </summary>
		private struct ProcedureArguments {
			public DateOption dateOption;
			public int? CRT_NO;
			public int? LOCATION_NO;
			public DateTime startDate;
			public DateTime endDate;
			public bool ShowIncentives;
			public CalculationOption calculationOption;
		}

		/// <summary>
		/// Fills the shared table, passing incentives as a 0/1 Int16, then sets the report
		/// parameters. The dates are formatted with the current culture.
		/// </summary>
		void reportWorker_DoWork(object sender, DoWorkEventArgs e) {
			ProcedureArguments queryParams = (ProcedureArguments)e.Argument;
			p_COMMISSION_RATE_REPORTTableAdapter.Fill(commissionRateReport.P_COMMISSION_RATE_REPORT, (short)queryParams.dateOption,
				queryParams.startDate, queryParams.endDate, queryParams.CRT_NO, queryParams.LOCATION_NO, queryParams.ShowIncentives.ToInt16());
			this.ReportView.LocalReport.SetParameters(new ReportParameter[]{
					new ReportParameter("FromDate", queryParams.startDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
					new ReportParameter("ToDate", queryParams.endDate.ToString(System.Globalization.CultureInfo.CurrentCulture)),
					new ReportParameter("DateOption", ((short)queryParams.dateOption).ToString()),
					new ReportParameter("CalculationOption", ((int)queryParams.calculationOption).ToString())
				});
		}

		void ShowProcessingAnimation(bool UseReportArea) {
			if(UseReportArea) processingAnimation.Visible = true;
			else processingAnimationNoView.Visible = true;
		}

		/// <summary>
		/// Centers the report-area label in both axes. Example: panel width 800 and label width 300
		/// give x = 400 − 150 = 250. The setup-panel label is centered horizontally only.
		/// </summary>
		void CenterProcessingAnimation() {
			processingAnimation.Location =
				new Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
			processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimationNoView.Width / 2;
		}

		void HideProcessingAnimation(bool UseReportArea) {
			if(UseReportArea) processingAnimation.Visible = false;
			else processingAnimationNoView.Visible = false;
		}

		private void CommissionRateReportWindow_Resize(object sender, EventArgs e) {
			CenterProcessingAnimation();
		}

		/// <summary>
		/// Disables the export group, which is re-enabled only when rendering completes.
		/// </summary>
		private void ViewButton_Click(object sender, EventArgs e) {
			ActionsGroup.DisableAll();
			ShowReportArea();
			RunReport(true, (object s, RenderingCompleteEventArgs E) => { ActionsGroup.EnableAll(); });
		}

		/// <summary>
		/// Exports the shared table on a worker, forwarding the document's progress to the bar
		/// through its Worker property. The progress panel is shown before the start and hidden on
		/// completion, and any error is shown in a message box.
		/// </summary>
		protected void ExcelExport() {
			BackgroundWorker excelWorker = new BackgroundWorker();
			excelWorker.DoWork += (object s, DoWorkEventArgs e) => {
				using(ExcelDocument document = ExcelDocument.NewWorkbook(1)) {
					document.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
					document.ExportData(commissionRateReport.P_COMMISSION_RATE_REPORT);
					document.ShowDocument();

				}
			};
			excelWorker.WorkerReportsProgress = true;
			excelProgress1.Worker = excelWorker;
			excelWorker.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs e) => {
				progressPanel.Visible = false;
				excelProgress1.Worker = null;
				if(e.Error != null) {
					MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			};
			progressPanel.Visible = true;
			excelWorker.RunWorkerAsync();
		}

		/// <summary>
		/// The file name stays empty when the dialog is cancelled, so nothing is written. Export
		/// renders the current viewer's LocalReport, so a report must have been run first.
		/// </summary>
		protected void PDFExport() {
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
			saveFileDialog1.Title = "Save As";
			saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveFileDialog1.OverwritePrompt = true;
			saveFileDialog1.ShowDialog();
			if(saveFileDialog1.FileName != "") FileExporter.PDFExport(ReportView.LocalReport, saveFileDialog1.FileName, true);
		}

		/// <summary>
		/// Runs without the report area, then opens the print dialog once rendering finishes.
		/// </summary>
		private void PrintButton_Click(object sender, EventArgs e) {
			DisableButtons();
			RunReport(false, (object s, RenderingCompleteEventArgs E) => {
				this.ReportView.PrintDialog();
				EnableButtons();
			});
		}

		/// <summary>
		/// Runs the report to refresh the shared table, then starts the Excel export from the
		/// rendering callback.
		/// </summary>
		private void ExcelButton_Click(object sender, EventArgs e) {
			DisableButtons();
			RunReport(false, (object s, RenderingCompleteEventArgs E) => {
				ExcelExport();
				EnableButtons();
			});
		}

		private void DisableButtons() {
			this.PreviewButton.Enabled = false;
			this.PrintButton.Enabled = false;
			this.PDFButton.Enabled = false;
			this.ExcelButton.Enabled = false;
		}

		private void EnableButtons() {
			this.PreviewButton.Enabled = true;
			this.PrintButton.Enabled = true;
			this.PDFButton.Enabled = true;
			this.ExcelButton.Enabled = true;
		}

		/// <summary>
		/// Runs the report so the viewer holds current data, then saves it as PDF.
		/// </summary>
		private void PDFButton_Click(object sender, EventArgs e) {
			DisableButtons();
			RunReport(false, (object s, RenderingCompleteEventArgs E) => {
				PDFExport();
				EnableButtons();
			});
		}

		private void CommissionRateReportWindow_Shown(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		/// <summary>
		/// Index -1 occurs while the list is being bound and is ignored.
		/// </summary>
		private void comboLocation_SelectedIndexChanged(object sender, EventArgs e) {
			if(comboLocation.SelectedIndex == -1) return;

			// The faculty selection is saved, the list is filtered, and the selection is restored.
			// Example: location 3 gives the filter "LOCATION_NO = 3 OR LOCATION_NO IS NULL". If
			// the old faculty is filtered out, the index becomes -1 and the selection falls back
			// to DBNull (no filter).
			var wasFacultyIdx = comboFaculty.SelectedValue;
			cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
			comboFaculty.SelectedValue = wasFacultyIdx;
			if(comboFaculty.SelectedIndex == -1) comboFaculty.SelectedValue = DBNull.Value;


		}

	}

}
