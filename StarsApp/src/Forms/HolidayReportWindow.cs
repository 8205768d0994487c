using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets.FinancialActivityReportTableAdapters;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
	partial class HolidayReportWindow : ActionsWindow
	{

		// For loading with action items

		private ActionItemsGroup FiltersGroup;

		private ActionItemsGroup ActionsGroup;

		public HolidayReportWindow()
		{
			InitializeComponent();

			ExtendedTableAdapter.NoTimeoutAll(this);

			InitializeActionItems();

			FromDate.Value = DateTime.Today;

			ToDate.Value = DateTime.Today;

			// A timeout of 0 lets the holiday query run with no time limit.
			ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_HOLIDAY_REPORTTableAdapter1, 0);

			// Constraints are turned off before any fill so that rows the procedure returns are
			// not checked against the data set schema.
			holidayReport1.EnforceConstraints = false;
			cRSE_TYPETableAdapter.Fill(financialActivityReport.CRSE_TYPE);

			Globals.Configuration.BindLocationComboBox(
				comboLocation,
				true,
				"(All)",
				true);

			// DBNull selects "all faculties" so that RunReport sends a null faculty number.
			comboFaculty.SelectedValue = System.DBNull.Value;

			// Assign events for the date pickers so that they can update each other when values exceed
			// each others values.
			this.FromDate.ValueChanged += new System.EventHandler(this.FromDate_ValueChanged);
			this.ToDate.ValueChanged += new System.EventHandler(this.ToDate_ValueChanged);
			// The action panel stays hidden until ShowReportArea moves the date group into it.
			ActionItemsLayout.Visible = false;

			labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

			// The protector is tied to comboLocation so a configuration reload does not disturb
			// the location choice; the window keeps no reference to it.
			var reloadProtector = new StarsConfiguration.ReloadProtector(this);
			reloadProtector.AddControl(comboLocation);
		}

		// Show the Report area.  This is called when the use presses "GO"
		public void ShowReportArea()
		{
			// The date group is moved from the setup panel into the Filters action group. The
			// pickers are resized to the group's width less its margins; for example, a width of
			// 224 with a margin of 3 on each side gives 218.
			this.FormBorderStyle = FormBorderStyle.Sizable;
			SetupPanel.Controls.Remove(InvoiceDateFilterGroup);
			this.FromDate.Left = InvoiceDateFilterGroup.Margin.Left;
			this.ToDate.Left = InvoiceDateFilterGroup.Margin.Left;
			this.FromDate.Width = InvoiceDateFilterGroup.Width - InvoiceDateFilterGroup.Margin.Horizontal;
			this.ToDate.Width = InvoiceDateFilterGroup.Width - InvoiceDateFilterGroup.Margin.Horizontal;
			InvoiceDatePrepPanel.Visible = false;
			this.ToDate.Top = 58;
			InvoiceDateFilterGroup.Height = 90;
			ToLabelReportArea.Visible = true;
			FiltersGroup.AddItem(InvoiceDateFilterGroup);
			SetupPanel.Visible = false;
			ActionItemsLayout.Visible = true;
			TopSplit.Panel2Collapsed = false;
			this.Width = 930;
			this.Height = 460;
		}

		// Configure the action items.
		private void InitializeActionItems()
		{
			FiltersGroup = new ActionItemsGroup("Filters");
			ActionItemsLayout.Controls.Add(FiltersGroup);
			ActionsGroup = new ActionItemsGroup("Actions");
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
			ActionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
			ActionItemsLayout.Controls.Add(ActionsGroup);
		}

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
				case "Refresh":
					RunReport(true, (s, E) =>
					{
						ActionsGroup.EnableAll();
					});
					break;
			}
		}

		// Check whether we need to change teh value of one of the dates to keep the from date before the to date.
		private void ToDate_ValueChanged(object sender, EventArgs e)
		{
			// The two handlers together keep FromDate on or before ToDate. Moving either date past
			// the other drags the other date along with it.
			if (this.FromDate.Value > this.ToDate.Value)
				this.FromDate.Value = this.ToDate.Value;
		}

		// Check whether we need to change teh value of one of the dates to keep the from date before the to date.
		private void FromDate_ValueChanged(object sender, EventArgs e)
		{
			if (this.ToDate.Value < this.FromDate.Value)
				this.ToDate.Value = this.FromDate.Value;
		}

		//  A common function for all report print and export routines to use.
		// UseReportArea - Controls whether the ReportView control is displayed or hidden.

		private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
		{
			Globals.SetStatus("Gathering Data...");
			Cursor = Cursors.AppStarting;

			// Procedure always called with newly opened form but should still clean up.
			TopSplit.Panel2.Controls.Remove(ReportView);
			// The old viewer is disposed before a new one is built, so no viewer is left behind
			// each time a report runs.
			ReportView.Dispose();

			// Recreate the report view.  This seems to be needed to get the viwe to update
			// when multiple calls are made using the same view.  At one time the view
			// appeared blank tending to indicate that in between calls some of the inherent
			// state of the data being passed to the viewer was corrupted.  This seems
			// to solve that problem.
			ReportView = new ReportViewer();
			ReportView.BorderStyle = BorderStyle.None;
			ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
			ReportView.DocumentMapCollapsed = true;
			ReportView.LocalReport.DataSources.Add(new ReportDataSource("HolidayReport_P_HOLIDAY_REPORT", holidayReport1.P_HOLIDAY_REPORT));
			ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Holiday Report.rdlc";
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

			// The finished action is tied to this new viewer only, so it fires once for this run;
			// the disposed viewer keeps the handlers of earlier runs.
			ReportView.RenderingComplete += finishedAction;
			ShowProcessingAnimation(UseReportArea);
			System.ComponentModel.BackgroundWorker reportWorker = new System.ComponentModel.BackgroundWorker();

			// Define a new procedure to set parameters and load a report with data.
			// This now runs as a background worker and reports back when done.

			reportWorker.DoWork +=
				new DoWorkEventHandler(reportWorker_DoWork);

			// Report back when done.
			if (UseReportArea)
				reportWorker.RunWorkerCompleted +=
				new RunWorkerCompletedEventHandler(
				reportWorker_RunWorkerCompletedView);
			else
				reportWorker.RunWorkerCompleted +=
				new RunWorkerCompletedEventHandler(
				reportWorker_RunWorkerCompletedNoView);

			// The filter values are read here on the UI thread and handed to the worker as a copy,
			// since the worker must not read the controls.
			var arg = new ReportArgs
			{
				FromDate = this.FromDate.Value.Date,
				ToDate = this.ToDate.Value.Date,
				CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue,
				LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue
			};
			reportWorker.RunWorkerAsync(arg);

		}

		// After runnign the background worker, display the report, turn off the processing
		// animation, and set the cursor back to the default.
		private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			HideProcessingAnimation(true);
			this.ReportView.RefreshReport();
			Cursor = DefaultCursor;
			Globals.SetStatus("Ready");
			if (e.Error != null)
			{
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
			}
		}
		/// <summary>
		/// This handler is used when no report area is shown. On success it starts an Excel export,
		/// so Print and PDF can also lead to an Excel export besides their own action.
		/// </summary>
		private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			HideProcessingAnimation(false);
			this.ReportView.RefreshReport();
			Cursor = DefaultCursor;
			Globals.SetStatus("Ready");
			if (e.Error != null)
			{
				ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
			}
			else
				ExcelExport();
		}

		// Report Background worker.

		private struct ReportArgs
		{
			public DateTime FromDate;
			public DateTime ToDate;
			public int? CRT_NO;
			public int? LOCATION_NO;
		}

		private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var arg = (ReportArgs)e.Argument;
			// No need to enforce constraints - just retrieving data.
			holidayReport1.EnforceConstraints = false;
			p_HOLIDAY_REPORTTableAdapter1.Fill(
				this.holidayReport1.P_HOLIDAY_REPORT,
				arg.CRT_NO,
				arg.LOCATION_NO,
				arg.FromDate.Date,
				arg.ToDate.Date);
				// This runs on the worker thread and touches ReportView, which the UI thread
				// created; the view must be the one built in RunReport, since it is replaced on
				// every run.
				this.ReportView.LocalReport.SetParameters(new ReportParameter[]
				{
				new ReportParameter("FromDate", arg.FromDate.ToString(CultureInfo.CurrentCulture)),
				new ReportParameter("ToDate", arg.ToDate.ToString(CultureInfo.CurrentCulture))
				});
		}

		// Show or hide the processing animation depending on whether we are using the report area.
		private void ShowProcessingAnimation(bool UseReportArea)
		{
			if (UseReportArea)
				processingAnimation.Visible = true;
			else
				processingAnimationNoView.Visible = true;
		}

		// Center the label holding teh processing animation.
		// Called when a report is run and the report area is shown.
		private void CenterProcessingAnimation()
		{
			// Both labels are centred using processingAnimation's size, and
			// processingAnimationNoView is centred in SetupPanel.
			processingAnimation.Location =
				new Point((TopSplit.Panel2.Width / 2) - (processingAnimation.Width / 2),
				(TopSplit.Panel2.Height / 2) - (processingAnimation.Height / 2));
			processingAnimationNoView.Location =
				new Point((SetupPanel.Width / 2) - (processingAnimation.Width / 2),
				(SetupPanel.Height / 2) - (processingAnimation.Height / 2));
		}

		private void HideProcessingAnimation(bool UseReportArea)
		{
			if (UseReportArea)
				processingAnimation.Visible = false;
			else
				processingAnimationNoView.Visible = false;
		}

		private void FinancialActivityReportWindow_Resize(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		private void GoButton_Click(object sender, EventArgs e)
		{
			ShowReportArea();
			RunReport(true, (s, E) =>
			{
				ActionsGroup.EnableAll();
			});
		}

		// Export the report data to excel.

		protected void ExcelExport()
		{
			// Procedure always called with newly opened form/report view.
			BackgroundWorker excelWorker = new System.ComponentModel.BackgroundWorker();

			excelWorker.DoWork +=
				delegate (object s, DoWorkEventArgs e)
				{
					// The workbook is disposed when this block ends, after ShowDocument has been
					// called.
					using (var excel = ExcelDocument.NewWorkbook(1))
					{
						// Workbook progress is passed on through the worker so that excelProgress1
						// can show it.
						excel.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
						excel.ExportData(this.holidayReport1.P_HOLIDAY_REPORT);
						excel.ShowDocument();
					}
				};

			excelWorker.WorkerReportsProgress = true;
			excelProgress1.Worker = excelWorker;

			// Report back when done.
			excelWorker.RunWorkerCompleted +=
				delegate (object s, RunWorkerCompletedEventArgs e)
				{
					progressPanel.Visible = false;
					// The worker is detached from the progress bar so the finished worker is no
					// longer held.
					excelProgress1.Worker = null;
					if (e.Error != null)
						MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
				};
			excelWorker.RunWorkerCompleted +=
				delegate (object s, RunWorkerCompletedEventArgs e)
				{
					EnableButtons();
				};

			progressPanel.Visible = true;
			excelWorker.RunWorkerAsync();
		}

		// Open a Save As dialog to get a filename and path.  Render report as a PDF.
		protected void PDFExport()
		{
			SaveFileDialog saveAsDialog = new SaveFileDialog();
			saveAsDialog.Filter = "Acrobat (PDF) File|*.pdf";
			saveAsDialog.Title = "Save As";
			saveAsDialog.OverwritePrompt = true;
			saveAsDialog.ShowDialog();
			// An empty file name means the dialog was cancelled, so nothing is written.
			if (saveAsDialog.FileName != "")
				FileExporter.PDFExport(ReportView.LocalReport, saveAsDialog.FileName, true);
		}

		private void FinancialActivityReportWindow_Shown(object sender, EventArgs e)
		{
			CenterProcessingAnimation();
		}

		private void PDFButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			RunReport(false,
				(s, E) =>
				{
					PDFExport();
					EnableButtons();
				});
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			RunReport(false,
				(s, E) =>
				{
					ReportView.PrintDialog();
					EnableButtons();
				});
		}

		private void ExcelButton_Click(object sender, EventArgs e)
		{
			DisableButtons();
			RunReport(false,
				(s, E) =>
				{
					ExcelExport();
					EnableButtons();
				});
		}

		private void DisableButtons()
		{
			GoButton.Enabled = false;
			PrintButton.Enabled = false;
			PDFButton.Enabled = false;
			ExcelButton.Enabled = false;
		}
		private void EnableButtons()
		{
			GoButton.Enabled = true;
			PrintButton.Enabled = true;
			PDFButton.Enabled = true;
			ExcelButton.Enabled = true;
		}

		private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1 happens while the list is being bound or cleared; filtering then would use
			// a value that is not set.
			if (comboLocation.SelectedIndex == -1)
			{
				return;
			}
			// The faculty choice is saved before filtering because changing the filter can move or
			// clear the combo's selection.
			object value = comboFaculty.SelectedValue;
			// An empty filter shows every faculty. Otherwise faculties for the chosen location are
			// shown, plus those with no location. For example, location 3 gives "LOCATION_NO = 3
			// OR LOCATION_NO IS NULL".
			cRSETYPEBindingSource.Filter = (comboLocation.SelectedValue == DBNull.Value) ?
				""
				:
				"LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
			comboFaculty.SelectedValue = value;

			// If the saved faculty is not in the filtered list the selection is -1, so it falls
			// back to DBNull, which means all faculties.
			if (comboFaculty.SelectedIndex == -1)
				comboFaculty.SelectedValue = DBNull.Value;
		}
	}
}
