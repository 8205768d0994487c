/*
 * Collects a date range, fee-type checkboxes, location and faculty, fills the payment report table
 * on a background worker, and renders it in a report viewer. View expands the window to show the
 * viewer, while Print, Excel and PDF render it in the still-collapsed panel and then act on it.
 * Each run rebuilds the viewer and hands it a callback that fires on RenderingComplete. The
 * worker's completion handler calls RefreshReport to start that rendering. The faculty list is
 * loaded once in the constructor and then filtered whenever the location changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using SelnoVel.Stars.DataSets;
using Microsoft.Reporting.WinForms;
using System.Configuration;
using SelnoVel.Stars;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Globalization;

namespace SelnoVel.Stars.Forms
{
    internal partial class PaymentReportWindow : ActionsWindow
    {
		#region FormFields

		private ActionItemsGroup ActionsGroup;
		private readonly DataLoadHelper _dataLoadHelper;
		/// <summary>
		/// Created in the constructor over offerReport.P_PAYMENT_REPORT and given to each new
		/// viewer under the data source name the report definition uses.
		/// </summary>
		private BindingSource p_PAYMENT_REPORTBindingSource;
		private DataSets.PaymentReportTableAdapters.P_PAYMENT_REPORTTableAdapter p_PAYMENT_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.PaymentReportTableAdapters.P_PAYMENT_REPORTTableAdapter());
		private ReportViewer ReportView;
		private System.Windows.Forms.Label processingAnimation;
		private System.Windows.Forms.Panel SetupPanel;
		private System.Windows.Forms.GroupBox InvoiceDateFilterGroup;
		private System.Windows.Forms.Label label1;
		private AdvancedDateTimePicker ToDate;
		private AdvancedDateTimePicker FromDate;
		private System.Windows.Forms.Button PreviewButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboFaculty;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button PrintButton;
		private System.Windows.Forms.Button ExcelButton;
		private System.Windows.Forms.Label processingAnimationNoView;
		private System.Windows.Forms.Button PDFButton;
		private System.Windows.Forms.Panel EnrolPeriodPanel;
		private SelnoVel.Stars.DataSets.PaymentReport offerReport;
		private UIThreadSafeBindingSource cRSETYPEBindingSource;
		private global::SelnoVel.Stars.DataSets.PaymentReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
		private System.Windows.Forms.Label labelLocation;
		private System.Windows.Forms.ComboBox comboLocation;
		private System.Windows.Forms.Panel progressPanel;
		private BackgroundProgressBar excelProgress1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox FeeAccomArr;
		private System.Windows.Forms.CheckBox FeeAccomPay;
		private System.Windows.Forms.CheckBox FeeAirport;
		private System.Windows.Forms.CheckBox FeeAgent;
		private System.Windows.Forms.CheckBox FeeInsurance;



		#endregion FormFields

		/// <summary>
		/// InitializeComponent must run first because it creates the controls and datasets that
		/// every later step uses.
		/// </summary>
		public PaymentReportWindow()
        {
			InitializeComponent();
			ExtendedTableAdapter.NoTimeoutAll(this);
			_dataLoadHelper = new DataLoadHelper(this);
			InitializeActionItems();

			// ADO.NET treats a command timeout of 0 as no limit, which suits a fill that may run
			// long.
			ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_PAYMENT_REPORTTableAdapter, 0);
			this.p_PAYMENT_REPORTBindingSource = new UIThreadSafeBindingSource(this.offerReport.P_PAYMENT_REPORT, "");
			// Both dates are set before their ValueChanged handlers are attached, so these
			// assignments do no clamping.
			this.FromDate.Value = DateTime.Today;
			this.ToDate.Value = DateTime.Today;

			FromDate.ValueChanged += FromDate_ValueChanged;
			ToDate.ValueChanged += ToDate_ValueChanged;

			ActionItemsLayout.Visible = false;

			_dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(offerReport.CRSE_TYPE), "Faculty List", 0);
			_dataLoadHelper.ShowWarningIfNeeded();

			Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
			comboFaculty.SelectedValue = DBNull.Value; // Fix issue with AutocompleteMode causing Value not to be set on select but to be retrieved incorrectly on Previewing
			
			// The location label and combo show or hide with the configuration's MultiLocation
			// value.
			labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

			var _ = new StarsConfiguration.ReloadProtector(this);
			_.AddControl(comboLocation);
		}

		/// <summary>
		/// Switches from the fixed setup layout to a sizable window with the viewer panel expanded
		/// and the export actions visible; only the View button calls this.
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

		#region Actions

		/// <summary>
		/// Builds the Excel and PDF export group inside ActionItemsLayout, which stays hidden until
		/// ShowReportArea.
		/// </summary>
		private void InitializeActionItems()
		{
			ActionsGroup = new ActionItemsGroup("Export");

			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

			ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;

			ActionItemsLayout.Controls.Add(ActionsGroup);
		}

		/// <summary>
		/// Any item name other than Excel or PDF is ignored.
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

		#endregion Actions

		/// <summary>
		/// Keeps FromDate no later than ToDate: From on the 10th and To set to the 5th moves From
		/// to the 5th. The ValueChanged event that this raises on the other picker finds the dates
		/// in order, so the two handlers do not loop.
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

		#region Report Methods

		/// <summary>
		/// The old viewer is disposed and replaced on every run, so finishedAction handlers
		/// attached in earlier runs go with it and only this run's callback fires. The filter
		/// values are read here on the UI thread into ProcedureArguments before the worker starts.
		/// </summary>
		private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
		{
			Globals.SetStatus("Gathering Data...");
			this.Cursor = Cursors.AppStarting;
			
			TopSplit.Panel2.Controls.Remove(ReportView);
			ReportView.Dispose();
			ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
			ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
			ReportView.DocumentMapCollapsed = true;
			ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("PaymentReport_P_PAYMENT_REPORT", p_PAYMENT_REPORTBindingSource));
			ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Payment Report.rdlc";
			ReportView.Location = new System.Drawing.Point(0, 0);
			ReportView.Name = "ReportView";
			ReportView.ShowBackButton = false;
			ReportView.ShowExportButton = false;
			ReportView.ShowFindControls = true;
			ReportView.ShowRefreshButton = false;
			ReportView.Size = new System.Drawing.Size(799, 395);
			ReportView.TabIndex = 0;
			ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
			ReportView.ZoomPercent = 100;
			TopSplit.Panel2.Controls.Add(ReportView);
			ReportView.RenderingComplete += finishedAction;
			ShowProcessingAnimation(UseReportArea);
			var w = new BackgroundWorker();
			w.DoWork += reportWorker_DoWork;
			if (UseReportArea)
				w.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
			else
				w.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
			// A DBNull selection, such as the (All) location, becomes null, so the stored
			// procedure gets no filter for that field.
			w.RunWorkerAsync(new ProcedureArguments
			{
				CRT_NO = (comboFaculty.SelectedValue is DBNull) ? (int?)null : (int)comboFaculty.SelectedValue,
				LOCATION_NO = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue,
				FilterAccomArr = FeeAccomArr.Checked,
				FilterAccomPay = FeeAccomPay.Checked,
				FilterAgent = FeeAgent.Checked,
				FilterAirport = FeeAirport.Checked,
				FilterInsurance = FeeInsurance.Checked
			});
		}

		/// <summary>
		/// The window may be closed before the worker finishes; then only the status is reset.
		/// Otherwise RefreshReport starts rendering, and the run's callback fires on
		/// RenderingComplete. On error, ReportRunFailed is given a way to re-enable the export
		/// group.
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
			if (e.Error != null)
			{
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
			}
		}

		/// <summary>
		/// Same flow as the view handler, but for the setup-panel animation and the four setup
		/// buttons.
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
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
			}
		}

		/// <summary>
		/// Snapshot of the control values the worker needs, so DoWork does not read the combos or
		/// checkboxes.
		/// </summary>
		struct ProcedureArguments
		{
			public int? CRT_NO;
			public int? LOCATION_NO;
			public bool FilterAgent;
			public bool FilterAccomPay;
			public bool FilterAccomArr;
			public bool FilterAirport;
			public bool FilterInsurance;
		}

		/// <summary>
		/// Runs on the worker thread. It fills P_PAYMENT_REPORT with the picker dates, the fee
		/// flags converted by ToInt16, and the location and faculty, where null means no filter. It
		/// then sets the report parameters.
		/// </summary>
		private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var args = (ProcedureArguments)e.Argument;
			p_PAYMENT_REPORTTableAdapter.Fill(offerReport.P_PAYMENT_REPORT, FromDate.Value, ToDate.Value, args.FilterAirport.ToInt16(), args.FilterAgent.ToInt16(), args.FilterAccomPay.ToInt16(), args.FilterAccomArr.ToInt16(), args.FilterInsurance.ToInt16(), args.LOCATION_NO, args.CRT_NO);
			
			// MultiLocation is "True" when no single location was chosen. The dates are passed as
			// text in the current culture.
			ReportView.LocalReport.SetParameters(new[]
			{
				new ReportParameter("MultiLocation", (!args.LOCATION_NO.HasValue).ToString()),
				new ReportParameter("FromDate", FromDate.Value.ToString(CultureInfo.CurrentCulture)),
				new ReportParameter("ToDate", ToDate.Value.ToString(CultureInfo.CurrentCulture))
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
		/// Centres the viewer animation in both directions within Panel2. For a Panel2 width of
		/// 800, the left edge is 400 - 225/2 = 400 - 112 = 288. The setup-panel animation is
		/// centred only horizontally and keeps its top position.
		/// </summary>
		private void CenterProcessingAnimation()
		{
			processingAnimation.Location = new Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2), (TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
			processingAnimationNoView.Left = (SetupPanel.Width / 2) - (processingAnimationNoView.Width / 2);
		}

		private void HideProcessingAnimation(bool UseReportArea)
		{
			if (UseReportArea)
				processingAnimation.Visible = false;
			else
				processingAnimationNoView.Visible = false;
		}

		#endregion Report Methods

		#region ReportProcessingEvents


		private void PaymentReportWindow_Resize(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}
		/// <summary>
		/// Export actions stay disabled until the first rendering of this run completes.
		/// </summary>
		private void ViewButton_Click(object sender, System.EventArgs e)
		{
			ActionsGroup.DisableAll();
			ShowReportArea();
			RunReport(true, (object s, RenderingCompleteEventArgs E) =>
			{
				ActionsGroup.EnableAll();
			});

		}

		#endregion ReportProcessingEvents

		/// <summary>
		/// Exports the already filled P_PAYMENT_REPORT table rather than the rendered report, so it
		/// reflects the last Fill.
		/// </summary>
		protected void ExcelExport()
		{

			var excelWorker = new BackgroundWorker();
			excelWorker.DoWork += (s, e) =>
			{
				using (var excel = ExcelDocument.NewWorkbook(1))
				{
					// Workbook progress is forwarded through ReportProgress to excelProgress1.
					// This requires WorkerReportsProgress, which is set below before
					// RunWorkerAsync.
					excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
					excel.ExportData(offerReport.P_PAYMENT_REPORT);
					excel.ShowDocument();
				}
			};
			excelWorker.WorkerReportsProgress = true;
			excelProgress1.Worker = excelWorker;
			// Runs on the UI thread. It hides the progress panel, detaches the bar from the worker
			// and shows any export error.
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
		/// A cancelled dialog leaves FileName empty, so nothing is written. Otherwise the viewer's
		/// current LocalReport is exported.
		/// </summary>
		protected void PDFExport()
		{

			var dlg = new SaveFileDialog();
			dlg.Filter = "Acrobat (PDF) File|*.pdf";
			dlg.Title = "Save As";
			dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			dlg.OverwritePrompt = true;
			dlg.ShowDialog();
			if (dlg.FileName != "")
				FileExporter.PDFExport(ReportView.LocalReport, dlg.FileName, true);


		}

		/// <summary>
		/// The setup buttons stay disabled from the click until the print dialog returns after
		/// rendering.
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
		/// The table is filled by RunReport first, so the export in the callback sees the current
		/// filters.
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

        /// <summary>
        /// Renders with the current filters, then asks where to save the PDF.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
			DisableButtons();
			RunReport(false, (object s, RenderingCompleteEventArgs E) =>
			{
				PDFExport();
				EnableButtons();
			});
        }

		private void PaymentReportWindow_Shown(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		/// <summary>
		/// Limits faculties to those for the chosen location or with no location. For location 3
		/// the filter is "LOCATION_NO = 3 OR LOCATION_NO IS NULL", and (All) clears the filter.
		/// </summary>
		private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboLocation.SelectedIndex == -1)	// Prevent setting selectedindex to (null)
				return;
			// The selected faculty is saved and restored, because changing the filter can change
			// the combo's selection.
			var facultyVal = comboFaculty.SelectedValue;
			cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
			comboFaculty.SelectedValue = facultyVal;
			if (comboFaculty.SelectedIndex == -1)	// Fall back to no faculty if necessary
				comboFaculty.SelectedValue = DBNull.Value;
		}
	}
}
