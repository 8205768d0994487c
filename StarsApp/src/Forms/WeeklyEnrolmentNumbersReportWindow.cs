/*
 * Collects a week range, a grouping, and location and faculty filters, fills one of four
 * enrolment-number tables through table adapters, and presents the result through a ReportViewer
 * local report. View, Print and PDF all go through RunReport. It replaces the viewer, binds the
 * chosen table and embedded report definition, copies the options into ProcedureArguments and
 * starts a BackgroundWorker; DoWork fills the table and sets GroupByLocation. The completion
 * handlers call RefreshReport, and the caller's RenderingComplete action then enables exports,
 * prints or saves a PDF. The Excel button instead uses RunLargeReport, which fills a new dataset
 * for LargeReportRunner.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Security;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.EnrolNosReportTableAdapters;
using Util = SelnoVel.Stars.Util;
namespace SelnoVel.Stars.Forms
{
	/// <summary>
	/// TopSplit, MainSplit, ActionItemsLayout, StatusBar and CloseButton come from ActionsWindow.
	/// TopSplit.Panel1 holds the setup controls and Panel2 holds the viewer and its animation;
	/// Panel2 stays collapsed until ShowReportArea.
	/// </summary>
	internal class WeeklyEnrolmentNumbersReportWindow : ActionsWindow
	{
		/// <summary>
		/// Export group with Excel and PDF items, placed in ActionItemsLayout. ViewButton_Click
		/// disables it for the length of a run, and either the RenderingComplete action or the
		/// failure path enables it again.
		/// </summary>
		private ActionItemsGroup ActionsGroup;

		/// <summary>
		/// Gathers failures from TryLoad calls so that ShowWarningIfNeeded can report them
		/// together.
		/// </summary>
		private readonly DataLoadHelper _dataLoadHelper;

		/// <summary>
		/// Each of the four binding sources wraps one report table of enrolNosReport. RunReport
		/// hands the one for the chosen grouping to the viewer as its ReportDataSource.
		/// </summary>
		private BindingSource p_ENROL_NOS_REPORT_BY_FACULTYBindingSource;

		private BindingSource p_ENROL_NOS_REPORT_BY_COUNTRYBindingSource;

		private BindingSource p_ENROL_NOS_REPORT_BY_AGENTBindingSource;

		private BindingSource p_ENROL_NOS_REPORT_BY_COURSEBindingSource;

		/// <summary>
		/// Replaced by a new viewer on every RunReport, so any reference kept to an earlier
		/// instance points at a disposed control.
		/// </summary>
		private ReportViewer ReportView;
		/// <summary>
		/// These four adapters get no timeout from their initializers and are used only by
		/// reportWorker_DoWork; RunLargeReport builds its own adapters for each run.
		/// </summary>
		private P_ENROL_NOS_REPORT_BY_FACULTYTableAdapter p_ENROL_NOS_REPORT_BY_FACULTYTableAdapter = ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_FACULTYTableAdapter());

		private P_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter p_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter = ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter());

		private P_ENROL_NOS_REPORT_BY_AGENTTableAdapter p_ENROL_NOS_REPORT_BY_AGENTTableAdapter = ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_AGENTTableAdapter());

		private P_ENROL_NOS_REPORT_BY_COURSETableAdapter p_ENROL_NOS_REPORT_BY_COURSETableAdapter = ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_COURSETableAdapter());
		/// <summary>
		/// Owns cRSETYPEBindingSource and is disposed in Dispose.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Shown over the report area during View runs; processingAnimationNoView plays the same
		/// role on the setup panel for Print and PDF runs.
		/// </summary>
		private Label processingAnimation;

		private Panel SetupPanel;

		private GroupBox InvoiceDateFilterGroup;

		private Label label1;

		private AdvancedDateTimePicker ToDate;

		private AdvancedDateTimePicker FromDate;

		private Button PreviewButton;

		private Label label2;

		private Button PrintButton;

		private Button ExcelButton;

		private Label processingAnimationNoView;

		private GroupBox groupBox4;

		private RadioButton GroupCourse;

		private RadioButton GroupFaculty;

		private Button PDFButton;

		private Panel EnrolPeriodPanel;

		private RadioButton GroupAgent;

		private RadioButton GroupCountry;

		private CheckBox checkSeparateLocations;

		private GroupBox groupBox3;

		private Label labelLocation;

		private ComboBox comboLocation;

		/// <summary>
		/// Holds excelProgress1 and label9. ExcelExport shows it while the workbook is built, and
		/// RunLargeReport hands all three controls to a BusyIndicator.
		/// </summary>
		private Panel progressPanel;

		private BackgroundProgressBar excelProgress1;

		private Label label9;

		private Label label3;

		private ComboBox comboFaculty;

		/// <summary>
		/// Holds the CRSE_TYPE faculty list and the four report tables filled by DoWork; it is
		/// created with EnforceConstraints off.
		/// </summary>
		private EnrolNosReport enrolNosReport;

		/// <summary>
		/// Feeds comboFaculty. comboLocation_SelectedIndexChanged narrows it with a Filter
		/// expression on LOCATION_NO.
		/// </summary>
		private UIThreadSafeBindingSource cRSETYPEBindingSource;

		private DataSets.EnrolNosReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;

		/// <summary>
		/// Passed unchanged as the last argument of every Fill call in DoWork and RunLargeReport.
		/// </summary>
		private CheckBox checkOffersByStartDate;

		/// <summary>
		/// The numbers are explicit and not in declaration order, so any stored or compared value
		/// depends on the number, not the position.
		/// </summary>
		public enum DateOption
		{
			[Description("Current")]
			Current = 3,
			[Description("Starting")]
			Starting = 1,
			[Description("Finishing")]
			Finishing = 2
		}

		/// <summary>
		/// Picks the adapter, table, data source name and report definition for a run. In
		/// RunLargeReport its name also becomes the grouping word in the description text.
		/// </summary>
		public enum GroupOptions
		{
			Faculty,
			Course,
			Country,
			Agent
		}

		/// <summary>
		/// Snapshot of the report options passed to the background worker.
		/// </summary>
		private struct ProcedureArguments
		{
			public GroupOptions groupOption;

			/// <summary>
			/// startMonday and endMonday both come from Util.GetMondayForWeek and are passed to
			/// Fill as given.
			/// </summary>
			public DateTime startMonday;

			public DateTime endMonday;

			/// <summary>
			/// Reaches only the GroupByLocation report parameter, so it does not change what Fill
			/// returns.
			/// </summary>
			public bool separateLocations;

			public bool offersByStartDate;

			/// <summary>
			/// A null in either filter means that value is not restricted, as RunReport sets them
			/// up.
			/// </summary>
			public int? LOCATION_NO;

			public int? CRT_NO;
		}

		/// <summary>
		/// The order matters. InitializeComponent creates enrolNosReport and the controls that
		/// every later line uses, so the binding sources over the report tables can only be built
		/// after it.
		/// </summary>
		public WeeklyEnrolmentNumbersReportWindow()
		{
			this.InitializeComponent();
            // A select timeout of 0 means no timeout, so long-running enrolment procedures are not
            // cut off.
            ExtendedTableAdapter.NoTimeoutAll((Component)this);
            this._dataLoadHelper = new DataLoadHelper(this);
			// Builds the Export group before ActionItemsLayout is hidden below, so the group is
			// ready when ShowReportArea shows the layout.
			this.InitializeActionItems();
			this.p_ENROL_NOS_REPORT_BY_FACULTYBindingSource = new UIThreadSafeBindingSource((object)this.enrolNosReport.P_ENROL_NOS_REPORT_BY_FACULTY, "");
			this.p_ENROL_NOS_REPORT_BY_COUNTRYBindingSource = new UIThreadSafeBindingSource((object)this.enrolNosReport.P_ENROL_NOS_REPORT_BY_COUNTRY, "");
			this.p_ENROL_NOS_REPORT_BY_COURSEBindingSource = new UIThreadSafeBindingSource((object)this.enrolNosReport.P_ENROL_NOS_REPORT_BY_COURSE, "");
			this.p_ENROL_NOS_REPORT_BY_AGENTBindingSource = new UIThreadSafeBindingSource((object)this.enrolNosReport.P_ENROL_NOS_REPORT_BY_AGENT, "");
			this.p_ENROL_NOS_REPORT_BY_FACULTYTableAdapter.SetSelectCommandTimeout(0);
			this.p_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter.SetSelectCommandTimeout(0);
			this.p_ENROL_NOS_REPORT_BY_COURSETableAdapter.SetSelectCommandTimeout(0);
			this.p_ENROL_NOS_REPORT_BY_AGENTTableAdapter.SetSelectCommandTimeout(0);
			// Both pickers are set before the ValueChanged handlers are attached, so the ordering
			// handlers do not run for these initial values.
			this.FromDate.Value = DateTime.Today;
			this.ToDate.Value = DateTime.Today;
			this.FromDate.ValueChanged += new EventHandler(this.FromDate_ValueChanged);
			this.ToDate.ValueChanged += new EventHandler(this.ToDate_ValueChanged);
			this.ActionItemsLayout.Visible = false;
			// A failure to load the faculty list is collected by the helper and reported once by
			// ShowWarningIfNeeded, so the window still opens.
			this._dataLoadHelper.TryLoad(() => this.cRSE_TYPETableAdapter.Fill(this.enrolNosReport.CRSE_TYPE), "Faculty List", 0);
			this._dataLoadHelper.ShowWarningIfNeeded();
			Globals.Configuration.BindLocationComboBox(this.comboLocation, true, "(All)", true);
			this.comboFaculty.SelectedValue = DBNull.Value;
			// The location controls are shown only when the configuration is multi-location.
			// Because they are bound, they follow later changes to that setting.
			this.labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			this.comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			this.checkSeparateLocations.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            // Protects comboLocation's selection when the configuration reloads.
            StarsConfiguration.ReloadProtector protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(this.comboLocation);
		}

		/// <summary>
		/// The window switches from the fixed setup layout to a resizable report layout. This is
		/// one-way, because SetupPanel is never shown again.
		/// </summary>
		public void ShowReportArea()
		{
            this.FormBorderStyle = FormBorderStyle.Sizable;
			this.SetupPanel.Visible = false;
			this.ActionItemsLayout.Visible = true;
			this.TopSplit.Panel2Collapsed = false;
			// The size is reapplied on every call, and ViewButton_Click calls this for each View,
			// so each run resets a window the user has resized.
			this.Width = 930;
			this.Height = 460;
		}

		/// <summary>
		/// The click handler dispatches on the item names "Excel" and "PDF"; any other name does
		/// nothing.
		/// </summary>
		private void InitializeActionItems()
		{
			this.ActionsGroup = new ActionItemsGroup("Export");
			this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
			this.ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(this.ActionsGroupAfter_ActionItemClick);
			this.ActionItemsLayout.Controls.Add(this.ActionsGroup);
		}

		private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			// Excel here exports the form's current table through ExcelExport. The setup panel's
			// Excel button goes to RunLargeReport instead.
			switch (e.ItemName)
			{
			case "Excel":
				this.ExcelExport();
				break;
			case "PDF":
				this.PDFExport();
                break;
			}
		}

		/// <summary>
		/// Each handler only adjusts the other picker when the order breaks, so From is never after
		/// To. The adjustment raises the other handler once, and that handler finds nothing to
		/// change.
		/// </summary>
		private void ToDate_ValueChanged(object sender, EventArgs e)
		{
			// Example: if To is moved to a Monday while From is on the Wednesday after it, From
			// becomes that Monday. FromDate_ValueChanged then runs, finds To not earlier than
			// From, and changes nothing.
			if (this.FromDate.Value > this.ToDate.Value)
			{
				this.FromDate.Value = this.ToDate.Value;
			}
		}

		private void FromDate_ValueChanged(object sender, EventArgs e)
		{
			if (this.ToDate.Value < this.FromDate.Value)
			{
				this.ToDate.Value = this.FromDate.Value;
			}
		}

		/// <summary>
		/// UseReportArea selects which animation is shown and which completion handler is attached,
		/// so View runs and Print or PDF runs each clear their own animation. The cursor set here
		/// is restored only in those completion handlers.
		/// </summary>
		private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
		{
            Globals.SetStatus("Gathering Data...");
            this.Cursor = Cursors.AppStarting;
			// The viewer is rebuilt on every run because each grouping needs a different data
			// source and embedded report definition, and a new viewer starts with none from the
			// previous run.
			this.TopSplit.Panel2.Controls.Remove((Control)this.ReportView);
			// The old viewer is taken out of Panel2 and disposed. The field is reassigned below
			// before anything reads it again.
			this.ReportView.Dispose();
			// Faculty is the starting value, so if no grouping button is checked the report is
			// grouped by faculty.
			WeeklyEnrolmentNumbersReportWindow.GroupOptions groupOptions = WeeklyEnrolmentNumbersReportWindow.GroupOptions.Faculty;
			if (this.GroupFaculty.Checked)
			{
				groupOptions = WeeklyEnrolmentNumbersReportWindow.GroupOptions.Faculty;
			}
			else if (this.GroupAgent.Checked)
			{
				groupOptions = WeeklyEnrolmentNumbersReportWindow.GroupOptions.Agent;
			}
			else if (this.GroupCourse.Checked)
			{
				groupOptions = WeeklyEnrolmentNumbersReportWindow.GroupOptions.Course;
			}
			else if (this.GroupCountry.Checked)
			{
				groupOptions = WeeklyEnrolmentNumbersReportWindow.GroupOptions.Country;
			}
			this.ReportView = new ReportViewer();
			this.ReportView.BorderStyle = BorderStyle.None;
			this.ReportView.Dock = DockStyle.Fill;
			this.ReportView.DocumentMapCollapsed = true;
			switch (groupOptions)
			{
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Faculty:
				// The ReportDataSource name must match the dataset name inside the embedded report
				// definition, so each name is paired with the table and .rdlc of the same
				// grouping.
				this.ReportView.LocalReport.DataSources.Add(new ReportDataSource("EnrolNosReport_P_ENROL_NOS_REPORT_BY_FACULTY", this.p_ENROL_NOS_REPORT_BY_FACULTYBindingSource));
				this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Weekly Enrolment Numbers By Faculty.rdlc";
				break;
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Country:
				this.ReportView.LocalReport.DataSources.Add(new ReportDataSource("EnrolNosReport_P_ENROL_NOS_REPORT_BY_COUNTRY", this.p_ENROL_NOS_REPORT_BY_COUNTRYBindingSource));
				this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Weekly Enrolment Numbers By Country.rdlc";
				break;
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Agent:
				this.ReportView.LocalReport.DataSources.Add(new ReportDataSource("EnrolNosReport_P_ENROL_NOS_REPORT_BY_AGENT", this.p_ENROL_NOS_REPORT_BY_AGENTBindingSource));
				this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Weekly Enrolment Numbers By Agent.rdlc";
				break;
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Course:
				this.ReportView.LocalReport.DataSources.Add(new ReportDataSource("EnrolNosReport_P_ENROL_NOS_REPORT_BY_COURSE", this.p_ENROL_NOS_REPORT_BY_COURSEBindingSource));
				this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Weekly Enrolment Numbers By Course.rdlc";
				break;
			}
			this.ReportView.Location = new Point(0, 0);
			this.ReportView.Name = "ReportView";
			this.ReportView.ShowBackButton = false;
			this.ReportView.ShowExportButton = false;
			// Unlike the designer settings, the new viewer shows find controls and uses a fixed
			// 100 percent zoom instead of page width.
			this.ReportView.ShowFindControls = true;
			this.ReportView.ShowRefreshButton = false;
			this.ReportView.Size = new Size(799, 395);
			this.ReportView.TabIndex = 0;
			this.ReportView.ZoomMode = ZoomMode.Percent;
			this.ReportView.ZoomPercent = 100;
			this.TopSplit.Panel2.Controls.Add(this.ReportView);
			// finishedAction runs once rendering finishes, after the data has been filled. Print
			// and PDF rely on this so they act on a rendered report.
			this.ReportView.RenderingComplete += finishedAction;
			// The animation is shown before the worker starts and is hidden by the matching
			// completion handler.
			this.ShowProcessingAnimation(UseReportArea);
			// A new worker is created for each run. Its completion handler runs on the UI thread
			// because the worker is started from it.
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += new DoWorkEventHandler(this.reportWorker_DoWork);
			if (UseReportArea)
			{
				backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.reportWorker_RunWorkerCompletedView);
			}
			else
			{
				backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.reportWorker_RunWorkerCompletedNoView);
			}
            // SelectedValue is DBNull for the "(All)" entry bound by BindLocationComboBox, which
            // maps to a null LOCATION_NO so the procedure is not filtered by location.
            var locationNo = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue;
            // comboFaculty is set to DBNull.Value in the constructor and in
            // comboLocation_SelectedIndexChanged when no faculty is chosen; that maps to a null
            // CRT_NO.
            var crtNo = (comboFaculty.SelectedValue is DBNull) ? (int?)null : (int)comboFaculty.SelectedValue;

            // Control values are copied into a struct on the UI thread so the worker thread never
            // reads the controls. Both dates are moved to the Monday of their week, so any day in
            // a week selects the whole week.
            backgroundWorker.RunWorkerAsync(new ProcedureArguments
			{
                groupOption = groupOptions,
                separateLocations = this.checkSeparateLocations.Checked,
                startMonday = Util.GetMondayForWeek(this.FromDate.Value),
                endMonday = Util.GetMondayForWeek(this.ToDate.Value),
                LOCATION_NO = locationNo,
                CRT_NO = crtNo,
                offersByStartDate = this.checkOffersByStartDate.Checked
			});
		}

		private void reportWorker_RunWorkerCompletedView(	object sender, RunWorkerCompletedEventArgs e)
		{
			// The window may be closed while the worker runs. In that case only the status text is
			// reset, and the disposed controls are not touched.
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			this.HideProcessingAnimation(true);
			// RefreshReport is called after the worker completes, including when it failed, so the
			// viewer renders whatever the table holds at that point.
			this.ReportView.RefreshReport();
            // Restores the cursor that RunReport set to AppStarting.
            this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                // On failure the export actions are re-enabled here, because RenderingComplete may
                // not be the path that enables them.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => ActionsGroup.EnableAll());
            }
        }

		/// <summary>
		/// Works like the View handler, but for Print and PDF runs. The viewer sits in the
		/// collapsed Panel2, and RefreshReport still leads to the RenderingComplete action that
		/// prints or saves.
		/// </summary>
		private void reportWorker_RunWorkerCompletedNoView(	object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsDisposed)
			{
				Globals.SetStatus("Ready");
				return;
			}
			this.HideProcessingAnimation(false);
			this.ReportView.RefreshReport();
			this.Cursor = this.DefaultCursor;
            Globals.SetStatus("Ready");
            if (e.Error != null)
            {
                // Without a view the setup buttons were disabled by the caller; on failure they
                // are re-enabled here.
                ReportWindowSupport.ReportRunFailed(this, e.Error, () => EnableButtons());
            }
        }

		/// <summary>
		/// Runs on the worker thread. An exception from Fill ends DoWork before SetParameters and
		/// reaches the completion handler as e.Error.
		/// </summary>
		private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			var arguments = (ProcedureArguments)e.Argument;
			// Only the adapter and table of the chosen grouping are filled. The other three tables
			// keep whatever an earlier run left in them.
			switch (arguments.groupOption)
			{
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Faculty:
				this.p_ENROL_NOS_REPORT_BY_FACULTYTableAdapter.Fill(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_FACULTY, arguments.startMonday, arguments.endMonday, arguments.LOCATION_NO, arguments.CRT_NO, arguments.offersByStartDate);
				break;
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Course:
				this.p_ENROL_NOS_REPORT_BY_COURSETableAdapter.Fill(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_COURSE, arguments.startMonday, arguments.endMonday, arguments.LOCATION_NO, arguments.CRT_NO, arguments.offersByStartDate);
				break;
			case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Agent:
				this.p_ENROL_NOS_REPORT_BY_AGENTTableAdapter.Fill(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_AGENT, arguments.startMonday, arguments.endMonday, arguments.LOCATION_NO, arguments.CRT_NO, arguments.offersByStartDate);
				break;
            case WeeklyEnrolmentNumbersReportWindow.GroupOptions.Country:
				this.p_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter.Fill(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_COUNTRY, arguments.startMonday, arguments.endMonday, arguments.LOCATION_NO, arguments.CRT_NO, arguments.offersByStartDate);
				break;
			}
			// The parameter is set on the viewer created in RunReport before the worker started,
			// which is why the viewer is replaced before the worker runs and not after. The report
			// receives the flag as the text "True" or "False".
			this.ReportView.LocalReport.SetParameters(new ReportParameter[]
			{
				new ReportParameter("GroupByLocation", arguments.separateLocations.ToString())
			});
		}

		/// <summary>
		/// Shows the label on the report area for View runs or the one on the setup panel
		/// otherwise; HideProcessingAnimation mirrors it.
		/// </summary>
		private void ShowProcessingAnimation(bool UseReportArea)
		{
			if (UseReportArea)
			{
				this.processingAnimation.Visible = true;
			}
			else
			{
				this.processingAnimationNoView.Visible = true;
			}
		}

		/// <summary>
		/// Integer division centres by halves. Example: a Panel2 800 wide and a label 225 wide give
		/// Left = 400 - 112 = 288. Only the horizontal position of processingAnimationNoView
		/// changes, and its Top stays as laid out.
		/// </summary>
		private void CenterProcessingAnimation()
		{
			// The NoView label is centred using processingAnimation's width rather than its own.
			this.processingAnimation.Location = new Point(this.TopSplit.Panel2.Width / 2 - this.processingAnimation.Width / 2, this.TopSplit.Panel2.Height / 2 - this.processingAnimation.Height / 2);
			this.processingAnimationNoView.Left = this.SetupPanel.Width / 2 - this.processingAnimation.Width / 2;
		}

		private void HideProcessingAnimation(bool UseReportArea)
		{
			if (UseReportArea)
			{
				this.processingAnimation.Visible = false;
			}
			else
			{
				this.processingAnimationNoView.Visible = false;
			}
		}

		/// <summary>
		/// Keeps the labels centred as the window changes size, including when ShowReportArea sets
		/// Width and Height.
		/// </summary>
		private void WeeklyEnrolmentNumbersReportWindow_Resize(object sender, EventArgs e)
		{
			this.CenterProcessingAnimation();
		}

		private void ViewButton_Click(object sender, EventArgs e)
		{
			// The group is disabled before ShowReportArea makes it visible, so it never appears
			// enabled during a run.
			this.ActionsGroup.DisableAll();
			this.ShowReportArea();
			// Export actions stay disabled until the report has rendered, so an export never sees
			// a half-built report.
			this.RunReport(true, delegate(object s, RenderingCompleteEventArgs E)
			{
				this.ActionsGroup.EnableAll();
			});
		}

		/// <summary>
		/// Reached only from the Export group. It runs no query and uses the table that matches the
		/// grouping checked now, which may differ from the grouping last viewed.
		/// </summary>
		protected void ExcelExport()
		{
            BackgroundWorker excelWorker = new BackgroundWorker();
			// The worker reads the radio buttons from its own thread and exports whatever the
			// form's table holds from the last preview or print run.
			excelWorker.DoWork += delegate(object s, DoWorkEventArgs e)
			{
				// The using block disposes the workbook object after ShowDocument returns, and
				// also when an export throws.
				using (ExcelDocument excelDocument = ExcelDocument.NewWorkbook(1))
				{
					excelDocument.ProgressChanged += new ProgressChangedEventHandler(delegate(object sender, ProgressChangedEventArgs eventArgs)
					{
						// Progress is passed on through the worker so the progress bar updates on
						// the UI thread.
						excelWorker.ReportProgress(eventArgs.ProgressPercentage);
					});
					if (this.GroupFaculty.Checked)
					{
						excelDocument.ExportData(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_FACULTY);
					}
					else if (this.GroupAgent.Checked)
					{
						excelDocument.ExportData(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_AGENT);
					}
					else if (this.GroupCourse.Checked)
					{
						excelDocument.ExportData(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_COURSE);
					}
					else if (this.GroupCountry.Checked)
					{
						excelDocument.ExportData(this.enrolNosReport.P_ENROL_NOS_REPORT_BY_COUNTRY);
					}
					excelDocument.ShowDocument();
				}
			};
			// ReportProgress throws unless WorkerReportsProgress is true, so it is set before
			// RunWorkerAsync.
			excelWorker.WorkerReportsProgress = true;
			// Linking the worker lets excelProgress1 follow its progress; the link is cleared
			// again when the worker completes.
			this.excelProgress1.Worker = excelWorker;
			// Runs on the UI thread. A failure is shown in a message box; success needs nothing
			// more because ShowDocument has already shown the workbook.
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

		/// <summary>
		/// Saves the LocalReport of the current viewer. PDFButton_Click therefore calls this from
		/// RenderingComplete after a fresh run, while the Export group saves the report already on
		/// screen.
		/// </summary>
		protected void PDFExport()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Acrobat (PDF) File|*.pdf";
			saveFileDialog.Title = "Save As";
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveFileDialog.OverwritePrompt = true;
			// When the dialog is cancelled FileName stays empty and nothing is written.
			saveFileDialog.ShowDialog();
			if (saveFileDialog.FileName != "")
			{
				FileExporter.PDFExport(this.ReportView.LocalReport, saveFileDialog.FileName, true);
			}
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
            // The four setup buttons stay disabled until the print action runs or, on failure,
            // reportWorker_RunWorkerCompletedNoView enables them.
            this.DisableButtons();
			// Printing happens only after rendering completes. The buttons come back after the
			// print dialog closes.
			this.RunReport(false, delegate(object s, RenderingCompleteEventArgs E)
			{
                this.ReportView.PrintDialog();
				this.EnableButtons();
			});
		}

		/// <summary>
		/// Unlike Print and PDF, this neither disables the setup buttons nor uses the form's viewer
		/// or tables; progress is shown through the BusyIndicator.
		/// </summary>
		private void ExcelButton_Click(object sender, EventArgs e)
        {
            this.RunLargeReport();
        }

        /// <summary>
        /// All control values are read here into locals, and the loading lambda passed to
        /// LargeReportRunner uses only those locals. checkSeparateLocations plays no part in this
        /// path.
        /// </summary>
        private void RunLargeReport()
        {
            // Agent is the fallback when no other option is checked, which differs from RunReport,
            // where Faculty is the default.
            var groupOption = GroupFaculty.Checked ? GroupOptions.Faculty : GroupCourse.Checked ? GroupOptions.Course : GroupCountry.Checked ? GroupOptions.Country : GroupOptions.Agent;

            var startMonday = Util.GetMondayForWeek(FromDate.Value);
            var endMonday = Util.GetMondayForWeek(ToDate.Value);
            var locationNo = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue;
            var crtNo = (comboFaculty.SelectedValue is DBNull) ? (int?)null : (int)comboFaculty.SelectedValue;
            var offersByStartDate = checkOffersByStartDate.Checked;


            // Example: grouping Course from Wednesday 10 Jan 2024 to Friday 19 Jan 2024 gives
            // "Weekly Enrolment Numbers by Course (8 Jan 2024 – 15 Jan 2024)", since both dates
            // are Mondays.
            var description = string.Format("Weekly Enrolment Numbers by {0} ({1:d MMM yyyy} – {2:d MMM yyyy})", groupOption, startMonday, endMonday);

            // Wraps progressPanel, label9 and excelProgress1; its Set method goes to
            // LargeReportRunner as the last argument.
            var busyIndicator = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");

            LargeReportRunner.Run(this, description,
                () =>
                {
                    // A new dataset and table adapters are used here, so this run does not share
                    // the form's tables with a preview or print run that may be in progress.
                    var dataTable = new EnrolNosReport();
                    // Each case returns the one table it filled, and the dataset's other tables
                    // stay empty.
                    switch (groupOption)
                    {
                        case GroupOptions.Faculty:
                            ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_FACULTYTableAdapter()).Fill(dataTable.P_ENROL_NOS_REPORT_BY_FACULTY, startMonday, endMonday, locationNo, crtNo, offersByStartDate);
                            return dataTable.P_ENROL_NOS_REPORT_BY_FACULTY;
                        case GroupOptions.Course:
                            ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_COURSETableAdapter()).Fill(dataTable.P_ENROL_NOS_REPORT_BY_COURSE, startMonday, endMonday, locationNo, crtNo, offersByStartDate);
                            return dataTable.P_ENROL_NOS_REPORT_BY_COURSE;
                        case GroupOptions.Country:
                            ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter()).Fill(dataTable.P_ENROL_NOS_REPORT_BY_COUNTRY, startMonday, endMonday, locationNo, crtNo, offersByStartDate);
                            return dataTable.P_ENROL_NOS_REPORT_BY_COUNTRY;
                        default:
                            ExtendedTableAdapter.NoTimeout(new P_ENROL_NOS_REPORT_BY_AGENTTableAdapter()).Fill(dataTable.P_ENROL_NOS_REPORT_BY_AGENT, startMonday, endMonday, locationNo, crtNo, offersByStartDate);
                            return dataTable.P_ENROL_NOS_REPORT_BY_AGENT;
                    }
                }, busyIndicator.Set);
        }

        /// <summary>
        /// Turns off the four setup buttons so another run cannot start while a Print or PDF run is
        /// in progress; EnableButtons reverses it.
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
        /// The save dialog opens only after rendering completes. EnableButtons runs once PDFExport
        /// returns, whether or not a file was chosen.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
		{
            this.DisableButtons();
			this.RunReport(false, delegate(object s, RenderingCompleteEventArgs E)
			{
				this.PDFExport();
				this.EnableButtons();
			});
		}

		/// <summary>
		/// Centres the labels once the window has first been shown.
		/// </summary>
		private void WeeklyEnrolmentNumbersReportWindow_Shown(object sender, EventArgs e)
		{
			this.CenterProcessingAnimation();
		}

		/// <summary>
		/// Example: choosing the location whose value is 2 sets the filter to "LOCATION_NO = 2 OR
		/// LOCATION_NO IS NULL"; choosing "(All)" clears it.
		/// </summary>
		private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			// An index of -1 occurs while the list is being bound or cleared, and SelectedValue is
			// not a usable location at that time.
			if (this.comboLocation.SelectedIndex == -1)
				return;
			// oldLocation holds comboFaculty's current value, read before the filter changes the
			// list under it.
			object oldLocation = this.comboFaculty.SelectedValue;
			// The faculty list is limited to faculties at the chosen location plus those with no
			// location. An empty filter shows all of them for "(All)".
			this.cRSETYPEBindingSource.Filter = (this.comboLocation.SelectedValue == DBNull.Value) ? "" : ("LOCATION_NO = " + this.comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL");
			// The previous faculty is reselected after filtering. If it is not in the filtered
			// list the index becomes -1, and the faculty is reset to DBNull, meaning all
			// faculties.
			this.comboFaculty.SelectedValue = oldLocation;
			if (this.comboFaculty.SelectedIndex == -1)
				this.comboFaculty.SelectedValue = DBNull.Value;
		}

		/// <summary>
		/// components covers cRSETYPEBindingSource. base.Dispose then disposes the child controls,
		/// including the ReportView currently in Panel2.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout of the fixed-size setup form. The ReportView built here carries a data
		/// source and embedded report that RunReport discards on its first call, and GroupFaculty
		/// and checkSeparateLocations start checked.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelnoVel.Stars.Forms.WeeklyEnrolmentNumbersReportWindow));
            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.processingAnimation = new System.Windows.Forms.Label();
            this.SetupPanel = new System.Windows.Forms.Panel();
            this.progressPanel = new System.Windows.Forms.Panel();
            this.excelProgress1 = new SelnoVel.Stars.BackgroundProgressBar();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboFaculty = new System.Windows.Forms.ComboBox();
            this.cRSETYPEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.enrolNosReport = new SelnoVel.Stars.DataSets.EnrolNosReport();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboLocation = new System.Windows.Forms.ComboBox();
            this.processingAnimationNoView = new System.Windows.Forms.Label();
            this.PDFButton = new System.Windows.Forms.Button();
            this.PrintButton = new System.Windows.Forms.Button();
            this.ExcelButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.checkSeparateLocations = new System.Windows.Forms.CheckBox();
            this.GroupAgent = new System.Windows.Forms.RadioButton();
            this.GroupCourse = new System.Windows.Forms.RadioButton();
            this.GroupCountry = new System.Windows.Forms.RadioButton();
            this.GroupFaculty = new System.Windows.Forms.RadioButton();
            this.InvoiceDateFilterGroup = new System.Windows.Forms.GroupBox();
            this.checkOffersByStartDate = new System.Windows.Forms.CheckBox();
            this.EnrolPeriodPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ToDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDate = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.cRSE_TYPETableAdapter = new SelnoVel.Stars.DataSets.EnrolNosReportTableAdapters.CRSE_TYPETableAdapter();
            this.TopSplit.Panel1.SuspendLayout();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.SetupPanel.SuspendLayout();
            this.progressPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolNosReport)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.InvoiceDateFilterGroup.SuspendLayout();
            this.EnrolPeriodPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplit
            // 
            this.MainSplit.Size = new System.Drawing.Size(414, 328);
            this.MainSplit.SplitterDistance = 295;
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
            this.TopSplit.Size = new System.Drawing.Size(414, 295);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(339, 0);
            this.CloseButton.Size = new System.Drawing.Size(75, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Size = new System.Drawing.Size(339, 32);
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
            this.SetupPanel.Controls.Add(this.groupBox3);
            this.SetupPanel.Controls.Add(this.processingAnimationNoView);
            this.SetupPanel.Controls.Add(this.PDFButton);
            this.SetupPanel.Controls.Add(this.PrintButton);
            this.SetupPanel.Controls.Add(this.ExcelButton);
            this.SetupPanel.Controls.Add(this.PreviewButton);
            this.SetupPanel.Controls.Add(this.groupBox4);
            this.SetupPanel.Controls.Add(this.InvoiceDateFilterGroup);
            this.SetupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetupPanel.Location = new System.Drawing.Point(0, 0);
            this.SetupPanel.Name = "SetupPanel";
            this.SetupPanel.Size = new System.Drawing.Size(414, 295);
            this.SetupPanel.TabIndex = 1;
            // 
            // progressPanel
            // 
            this.progressPanel.Controls.Add(this.excelProgress1);
            this.progressPanel.Controls.Add(this.label9);
            this.progressPanel.Location = new System.Drawing.Point(129, 210);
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboFaculty);
            this.groupBox3.Controls.Add(this.labelLocation);
            this.groupBox3.Controls.Add(this.comboLocation);
            this.groupBox3.Location = new System.Drawing.Point(12, 114);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(390, 81);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Additional Filters";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Faculty";
            // 
            // comboFaculty
            // 
            this.comboFaculty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboFaculty.DataSource = this.cRSETYPEBindingSource;
            this.comboFaculty.DisplayMember = "CRT_NAME";
            this.comboFaculty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(60, 48);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(324, 21);
            this.comboFaculty.TabIndex = 0;
            this.comboFaculty.ValueMember = "CRT_NO";
            // 
            // cRSETYPEBindingSource
            // 
            this.cRSETYPEBindingSource.DataMember = "CRSE_TYPE";
            this.cRSETYPEBindingSource.DataSource = this.enrolNosReport;
            // 
            // enrolNosReport
            // 
            this.enrolNosReport.DataSetName = "EnrolNosReport";
            this.enrolNosReport.EnforceConstraints = false;
            this.enrolNosReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(10, 24);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(48, 13);
            this.labelLocation.TabIndex = 1;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(60, 21);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(324, 21);
            this.comboLocation.TabIndex = 0;
            this.comboLocation.SelectedIndexChanged += new System.EventHandler(this.comboLocation_SelectedIndexChanged);
            // 
            // processingAnimationNoView
            // 
            this.processingAnimationNoView.BackColor = System.Drawing.Color.Transparent;
            this.processingAnimationNoView.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.processingAnimationNoView.ForeColor = System.Drawing.Color.Black;
            this.processingAnimationNoView.Image = global::SelnoVel.Stars.Properties.Resources.refreshing_animation;
            this.processingAnimationNoView.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.processingAnimationNoView.Location = new System.Drawing.Point(122, 207);
            this.processingAnimationNoView.Name = "processingAnimationNoView";
            this.processingAnimationNoView.Size = new System.Drawing.Size(171, 37);
            this.processingAnimationNoView.TabIndex = 3;
            this.processingAnimationNoView.Text = "Gathering data.";
            this.processingAnimationNoView.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.processingAnimationNoView.Visible = false;
            // 
            // PDFButton
            // 
            this.PDFButton.Image = global::SelnoVel.Stars.Properties.Resources.PDFMERGE_16;
            this.PDFButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PDFButton.Location = new System.Drawing.Point(129, 250);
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
            this.PrintButton.Image = global::SelnoVel.Stars.Properties.Resources.PRINT_16;
            this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PrintButton.Location = new System.Drawing.Point(210, 250);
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
            this.ExcelButton.Image = global::SelnoVel.Stars.Properties.Resources.EXCELMERGE_16;
            this.ExcelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ExcelButton.Location = new System.Drawing.Point(48, 250);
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
            this.PreviewButton.Image = global::SelnoVel.Stars.Properties.Resources.arrow_tail;
            this.PreviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PreviewButton.Location = new System.Drawing.Point(291, 250);
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.Size = new System.Drawing.Size(75, 30);
            this.PreviewButton.TabIndex = 2;
            this.PreviewButton.Text = "View";
            this.PreviewButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.ViewButton_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkSeparateLocations);
            this.groupBox4.Controls.Add(this.GroupAgent);
            this.groupBox4.Controls.Add(this.GroupCourse);
            this.groupBox4.Controls.Add(this.GroupCountry);
            this.groupBox4.Controls.Add(this.GroupFaculty);
            this.groupBox4.Location = new System.Drawing.Point(232, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(170, 96);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Aggregate By";
            // 
            // checkSeparateLocations
            // 
            this.checkSeparateLocations.AutoSize = true;
            this.checkSeparateLocations.Checked = true;
            this.checkSeparateLocations.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkSeparateLocations.Location = new System.Drawing.Point(21, 69);
            this.checkSeparateLocations.Name = "checkSeparateLocations";
            this.checkSeparateLocations.Size = new System.Drawing.Size(128, 17);
            this.checkSeparateLocations.TabIndex = 1;
            this.checkSeparateLocations.Text = "Separate By Location";
            this.checkSeparateLocations.UseVisualStyleBackColor = true;
            // 
            // GroupAgent
            // 
            this.GroupAgent.AutoSize = true;
            this.GroupAgent.Location = new System.Drawing.Point(93, 45);
            this.GroupAgent.Name = "GroupAgent";
            this.GroupAgent.Size = new System.Drawing.Size(53, 17);
            this.GroupAgent.TabIndex = 0;
            this.GroupAgent.Text = "Agent";
            this.GroupAgent.UseVisualStyleBackColor = true;
            // 
            // GroupCourse
            // 
            this.GroupCourse.AutoSize = true;
            this.GroupCourse.Location = new System.Drawing.Point(16, 45);
            this.GroupCourse.Name = "GroupCourse";
            this.GroupCourse.Size = new System.Drawing.Size(58, 17);
            this.GroupCourse.TabIndex = 0;
            this.GroupCourse.Text = "Course";
            this.GroupCourse.UseVisualStyleBackColor = true;
            // 
            // GroupCountry
            // 
            this.GroupCountry.AutoSize = true;
            this.GroupCountry.Location = new System.Drawing.Point(93, 22);
            this.GroupCountry.Name = "GroupCountry";
            this.GroupCountry.Size = new System.Drawing.Size(61, 17);
            this.GroupCountry.TabIndex = 0;
            this.GroupCountry.Text = "Country";
            this.GroupCountry.UseVisualStyleBackColor = true;
            // 
            // GroupFaculty
            // 
            this.GroupFaculty.AutoSize = true;
            this.GroupFaculty.Checked = true;
            this.GroupFaculty.Location = new System.Drawing.Point(16, 22);
            this.GroupFaculty.Name = "GroupFaculty";
            this.GroupFaculty.Size = new System.Drawing.Size(59, 17);
            this.GroupFaculty.TabIndex = 0;
            this.GroupFaculty.TabStop = true;
            this.GroupFaculty.Text = "Faculty";
            this.GroupFaculty.UseVisualStyleBackColor = true;
            // 
            // InvoiceDateFilterGroup
            // 
            this.InvoiceDateFilterGroup.Controls.Add(this.checkOffersByStartDate);
            this.InvoiceDateFilterGroup.Controls.Add(this.EnrolPeriodPanel);
            this.InvoiceDateFilterGroup.Location = new System.Drawing.Point(12, 12);
            this.InvoiceDateFilterGroup.Name = "InvoiceDateFilterGroup";
            this.InvoiceDateFilterGroup.Size = new System.Drawing.Size(214, 96);
            this.InvoiceDateFilterGroup.TabIndex = 1;
            this.InvoiceDateFilterGroup.TabStop = false;
            this.InvoiceDateFilterGroup.Text = "Date Period";
            // 
            // checkOffersByStartDate
            // 
            this.checkOffersByStartDate.AutoSize = true;
            this.checkOffersByStartDate.Location = new System.Drawing.Point(19, 74);
            this.checkOffersByStartDate.Name = "checkOffersByStartDate";
            this.checkOffersByStartDate.Size = new System.Drawing.Size(177, 17);
            this.checkOffersByStartDate.TabIndex = 1;
            this.checkOffersByStartDate.Text = "Pending offers only by start date";
            this.checkOffersByStartDate.UseVisualStyleBackColor = true;
            // 
            // EnrolPeriodPanel
            // 
            this.EnrolPeriodPanel.Controls.Add(this.label2);
            this.EnrolPeriodPanel.Controls.Add(this.label1);
            this.EnrolPeriodPanel.Controls.Add(this.ToDate);
            this.EnrolPeriodPanel.Controls.Add(this.FromDate);
            this.EnrolPeriodPanel.Location = new System.Drawing.Point(5, 19);
            this.EnrolPeriodPanel.Name = "EnrolPeriodPanel";
            this.EnrolPeriodPanel.Size = new System.Drawing.Size(205, 58);
            this.EnrolPeriodPanel.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "From Week Of";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "To Week Of";
            // 
            // ToDate
            // 
            this.ToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDate.Location = new System.Drawing.Point(83, 29);
            this.ToDate.Name = "ToDate";
            this.ToDate.Size = new System.Drawing.Size(108, 20);
            this.ToDate.TabIndex = 1;
            // 
            // FromDate
            // 
            this.FromDate.CustomFormat = "";
            this.FromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDate.Location = new System.Drawing.Point(83, 3);
            this.FromDate.Name = "FromDate";
            this.FromDate.Size = new System.Drawing.Size(108, 20);
            this.FromDate.TabIndex = 0;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // WeeklyEnrolmentNumbersReportWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(414, 328);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WeeklyEnrolmentNumbersReportWindow";
            this.Text = "Weekly Enrolment Numbers Report";
            this.Shown += new System.EventHandler(this.WeeklyEnrolmentNumbersReportWindow_Shown);
            this.Resize += new System.EventHandler(this.WeeklyEnrolmentNumbersReportWindow_Resize);
            this.TopSplit.Panel1.ResumeLayout(false);
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.SetupPanel.ResumeLayout(false);
            this.progressPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cRSETYPEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enrolNosReport)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.InvoiceDateFilterGroup.ResumeLayout(false);
            this.InvoiceDateFilterGroup.PerformLayout();
            this.EnrolPeriodPanel.ResumeLayout(false);
            this.EnrolPeriodPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
