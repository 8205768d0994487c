/*
 * Runs an offer-changes report from a setup panel of period, location, faculty and grouping
 * choices. RunReport rebuilds the report viewer, snapshots the choices into ProcedureArguments and
 * fills the form's shared OfferChangesReport table on a BackgroundWorker. When the worker
 * completes, the report is refreshed, and the caller's RenderingComplete handler then previews,
 * prints or saves a PDF. The Excel toolbar action exports whatever that shared table last
 * received. The Excel button instead goes through LargeReportRunner with its own dataset and
 * adapter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferChangesReportWindow : ActionsWindow
	{
        /// <summary>
        /// Export toolbar (Excel and PDF), hidden until ShowReportArea switches the form into
        /// report mode.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Wraps the shared P_OFFER_CHANGES_REPORT table and is handed to every new viewer as its
        /// data source, so each Fill shows up in the next render.
        /// </summary>
        private BindingSource p_OFFER_CHANGES_REPORTBindingSource;
        /// <summary>
        /// Used only by reportWorker_DoWork; RunLargeReport builds its own adapter instead.
        /// </summary>
        private DataSets.OfferChangesReportTableAdapters.P_OFFER_CHANGES_REPORTTableAdapter p_OFFER_CHANGES_REPORTTableAdapter =
            ExtendedTableAdapter.NoTimeout(new DataSets.OfferChangesReportTableAdapters.P_OFFER_CHANGES_REPORTTableAdapter());

        /// <summary>
        /// The integer value of the chosen member is passed to the report as GroupOption.
        /// </summary>
        private enum GroupOptions
        {
            Faculty = 1,
            Country = 2,
            Agent = 3,
            Course = 4,
        }

        /// <summary>
        /// Snapshot of the filter controls taken on the UI thread, so the worker never reads
        /// controls; a null CRT_NO or LOCATION_NO means no filter on that column.
        /// </summary>
        private struct ProcedureArguments
        {
            public int? CRT_NO;
            public int? LOCATION_NO;
            public DateTime FromDate;
            public DateTime ToDate;
            public GroupOptions GroupOption;
        }

	public OfferChangesReportWindow()
	{
	    InitializeComponent();

	    ExtendedTableAdapter.NoTimeoutAll(this);
	    _dataLoadHelper = new DataLoadHelper(this);

        InitializeActionItems();
		// A timeout of 0 passed here for the report adapter's select command.
		ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_OFFER_CHANGES_REPORTTableAdapter, 0);

		// An empty data member binds directly to the table rather than to a member of it.
		p_OFFER_CHANGES_REPORTBindingSource = new Stars.UIThreadSafeBindingSource(this.offerChangesReport.P_OFFER_CHANGES_REPORT, "");
		// Both dates are set before the ValueChanged handlers are attached below, so the From/To
		// cross-check does not run during setup.
		FromDate.Value = DateTime.Today;
		ToDate.Value = DateTime.Today;

		// Register events
		FromDate.ValueChanged += this.FromDate_ValueChanged;
		ToDate.ValueChanged += this.ToDate_ValueChanged;

		// Do not show the custom toolbar and actions
	    this.ActionItemsLayout.Visible = false;

	    // Loads the faculty list that feeds comboFaculty through cRSETYPEBindingSource; a load
	    // failure is collected by the helper and reported by ShowWarningIfNeeded.
	    _dataLoadHelper.TryLoad(() => this.cRSE_TYPETableAdapter.Fill(this.offerChangesReport.CRSE_TYPE) , "Faculty List", 0);
	    _dataLoadHelper.ShowWarningIfNeeded();

	    // The location list gets an "(All)" entry, whose DBNull value RunReport turns into a null
	    // LOCATION_NO.
	    Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
	    comboFaculty.SelectedValue = DBNull.Value;

	    // The location combo and its label show only when the configuration's MultiLocation is
	    // true.
	    this.comboLocation.DataBindings.Add(
	        "Visible",
	        Globals.Configuration,
	        "MultiLocation");

	    this.labelLocation.DataBindings.Add(
	        "Visible",
	        Globals.Configuration,
	        "MultiLocation");

	    StarsConfiguration.ReloadProtector reloadProtector = new StarsConfiguration.ReloadProtector(this);
	    reloadProtector.AddControl(comboLocation);
	}

	/// <summary>
	/// Switches from the fixed-size setup layout to a resizable window that shows the viewer and
	/// the export toolbar. There is no way back to the setup panel.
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
	private void InitializeActionItems()
	{
	    // Configure action items
	    this.ActionsGroup = new ActionItemsGroup("Export");
	    this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
	    this.ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

	    this.ActionsGroup.ActionItemClick += this.ActionsGroupAfter_ActionItemClick;

	    // Add components
	    this.ActionItemsLayout.Controls.Add(this.ActionsGroup);
	}

	/// <summary>
	/// Dispatches toolbar clicks by item name; any other name is ignored.
	/// </summary>
	private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
	{
	    switch(e.ItemName)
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
	/// Keeps From no later than To. Example: From is 5th and To is set to 3rd, so From becomes 3rd;
	/// that fires FromDate_ValueChanged, which finds To not earlier than From and stops.
	/// </summary>
	private void ToDate_ValueChanged(object sender, EventArgs e)
	{
	    if (this.FromDate.Value > this.ToDate.Value)
			this.FromDate.Value = this.ToDate.Value;
	}

	/// <summary>
	/// Mirror of ToDate_ValueChanged, moving To forward when From passes it.
	/// </summary>
	private void FromDate_ValueChanged(object sender, EventArgs e)
	{
	    if (this.ToDate.Value < this.FromDate.Value)
	        this.ToDate.Value = this.FromDate.Value;
	}

	/// <summary>
	/// UseReportArea picks which animation label and which completion handler are used;
	/// finishedAction runs when the new viewer finishes rendering.
	/// </summary>
	private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
	{
	    Globals.SetStatus("Gathering Data...");
	    this.Cursor = Cursors.AppStarting;

	    // Make sure we don't get an exception when loading
	    this.TopSplit.Panel2.Controls.Remove(this.ReportView);
	    this.ReportView.Dispose();
	    this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
	    this.ReportView.BorderStyle = BorderStyle.None;
	    this.ReportView.Dock = DockStyle.Fill;
	    this.ReportView.DocumentMapCollapsed = true;
	    this.ReportView.LocalReport.DataSources.Add(
	        new Microsoft.Reporting.WinForms.ReportDataSource(
	            "OfferChangesReport_P_OFFER_CHANGES_REPORT",
	            this.p_OFFER_CHANGES_REPORTBindingSource));
	    this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Offer Changes Report.rdlc";
	    this.ReportView.Location = new Point(0, 0);
	    this.ReportView.Name = "ReportView";
	    this.ReportView.ShowBackButton = false;
	    this.ReportView.ShowExportButton = false;
	    this.ReportView.ShowFindControls = true;
	    this.ReportView.ShowRefreshButton = false;
	    this.ReportView.Size = new Size(799, 395);
	    this.ReportView.TabIndex = 0;
	    this.ReportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
	    this.ReportView.ZoomPercent = 100;
	    this.TopSplit.Panel2.Controls.Add(this.ReportView);

	    // Only this fresh viewer has the handler attached, so a previous run's handler cannot fire
	    // again.
	    this.ReportView.RenderingComplete += finishedAction;

	    ShowProcessingAnimation(UseReportArea);

	    var bw = new BackgroundWorker();
        bw.DoWork += this.reportWorker_DoWork;
        if(UseReportArea)
            bw.RunWorkerCompleted += this.reportWorker_RunWorkerCompletedView;
        else
            bw.RunWorkerCompleted += this.reportWorker_RunWorkerCompletedNoView;

        // Faculty is the default when no grouping radio is checked.
        GroupOptions selectedOptions = GroupOptions.Faculty;
        if(this.GroupFaculty.Checked) selectedOptions = GroupOptions.Faculty;
        else if(this.GroupCountry.Checked) selectedOptions = GroupOptions.Country;
        else if(this.GroupAgent.Checked) selectedOptions = GroupOptions.Agent;
        else if(this.GroupCourse.Checked) selectedOptions = GroupOptions.Course;
        // Range runs from local midnight of the From day to local midnight after the To day, both
        // sent as UTC. Example: From 1st, To 3rd gives 1st 00:00 to 4th 00:00 local.
        bw.RunWorkerAsync(new ProcedureArguments {
            FromDate = this.FromDate.Value.Date.ToUniversalTime(),
            ToDate = this.ToDate.Value.Date.AddDays(1).ToUniversalTime(),
            CRT_NO = (this.comboFaculty.SelectedValue == null || this.comboFaculty.SelectedValue is System.DBNull ? (int?)null : (int)this.comboFaculty.SelectedValue),
            LOCATION_NO = (this.comboLocation.SelectedValue is System.DBNull ? (int?)null : (int)this.comboLocation.SelectedValue),
            GroupOption = selectedOptions
        });
	}

	/// <summary>
	/// Runs on the UI thread after DoWork. If the window was closed meanwhile, only the status is
	/// reset, because its controls are gone.
	/// </summary>
	private void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
	{
		if (IsDisposed)
		{
			Globals.SetStatus("Ready");
			return;
		}
	    this.HideProcessingAnimation(true);
        // Rendering this refresh is what raises RenderingComplete and so calls the finishedAction
        // given to RunReport.
        this.ReportView.RefreshReport();
        this.Cursor = this.DefaultCursor;
        Globals.SetStatus("Ready");

	    if(e.Error != null)
	    {
            // On failure the toolbar is re-enabled through the callback, because the rendering
            // path that would enable it may not run.
            ReportWindowSupport.ReportRunFailed(this, e.Error, () => { this.ActionsGroup.EnableAll(); });
	    }
	}

	/// <summary>
	/// Same as the view handler, but for the print and PDF paths; on failure it re-enables the
	/// setup buttons.
	/// </summary>
	private void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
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
	        ReportWindowSupport.ReportRunFailed(this, e.Error, () => { EnableButtons(); });
	    }
	}

	/// <summary>
	/// Fill writes into the form's shared dataset, so the Excel toolbar export and the viewer's
	/// binding source see these rows afterwards.
	/// </summary>
	private void reportWorker_DoWork(object sender, DoWorkEventArgs e)
	{
	    ProcedureArguments args = (ProcedureArguments)e.Argument;

        this.p_OFFER_CHANGES_REPORTTableAdapter.Fill(
            this.offerChangesReport.P_OFFER_CHANGES_REPORT,
            args.FromDate,
            args.ToDate,
            args.CRT_NO,
            args.LOCATION_NO);
        // This runs on the worker thread after Fill. The dates are passed as current-culture
        // strings of the days as picked, and GroupOption is passed as the enum's integer value
        // (1 to 4), which the report reads.
        this.ReportView.LocalReport.SetParameters(new ReportParameter[] {
                        new ReportParameter("FromDate",   args.FromDate.ToLocalTime().ToString(CultureInfo.CurrentCulture)),
                        new ReportParameter("ToDate",     args.ToDate.ToLocalTime().AddDays(-1).ToString(CultureInfo.CurrentCulture)),
                        new ReportParameter("GroupOption",  ((int)args.GroupOption).ToString())
                    });
	}

	//Animation controls
	private void ShowProcessingAnimation(bool UseReportArea)
	{
	    if(UseReportArea)
            this.processingAnimation.Visible = true;
	    else
            this.processingAnimationNoView.Visible = true;
	}

	/// <summary>
	/// Centres the report-area label in TopSplit.Panel2; the setup-panel label is moved only
	/// horizontally.
	/// </summary>
	private void CenterProcessingAnimation()
	{
	    this.processingAnimation.Location =
	        new Point(this.TopSplit.Panel2.Width/2 - this.processingAnimation.Width/2,
	            this.TopSplit.Panel2.Height/2 - this.processingAnimation.Height/2);
	    this.processingAnimationNoView.Left = this.SetupPanel.Width / 2 - this.processingAnimation.Width / 2;
	}

	private void HideProcessingAnimation(bool UseReportArea)
	{
        if(UseReportArea)
            this.processingAnimation.Visible = false;
        else
            this.processingAnimationNoView.Visible = false;
	}
	
	private void OfferChangesReportWindow_Resize(object sender, EventArgs e)
	{
	    CenterProcessingAnimation();
	}

	/// <summary>
	/// The toolbar stays disabled until the first render completes.
	/// </summary>
	private void ViewButton_Click(object sender, EventArgs e)
	{
	    this.ActionsGroup.DisableAll();
	    this.ShowReportArea();
        this.RunReport(true,
            delegate(object s, RenderingCompleteEventArgs E) { this.ActionsGroup.EnableAll(); });
	}

	/// <summary>
	/// Exports the rows from the last RunReport without querying again. Progress from the workbook
	/// is passed through the worker to excelProgress1.
	/// </summary>
	protected void ExcelExport()
	{
		BackgroundWorker excelWorker = new System.ComponentModel.BackgroundWorker();
		excelWorker.DoWork += delegate(object s, DoWorkEventArgs e)
			{
				using(ExcelDocument doc = ExcelDocument.NewWorkbook(1))
                {
                    doc.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);
                    doc.ExportData(this.offerChangesReport.P_OFFER_CHANGES_REPORT);

                    doc.ShowDocument();
                }
			};
		excelWorker.WorkerReportsProgress = true;
        excelProgress1.Worker = excelWorker;
		excelWorker.RunWorkerCompleted += delegate(object s, RunWorkerCompletedEventArgs e)
			{
				// Runs whether or not the export failed, so the progress panel is always hidden
				// and the bar released.
				this.progressPanel.Visible = false;
				excelProgress1.Worker = null;
				if (e.Error != null)
					MessageBox.Show(this, e.Error.Message, "Excel Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
			};
		this.progressPanel.Visible = true;
		excelWorker.RunWorkerAsync();
	}

	/// <summary>
	/// Exports the current viewer's report, so it needs a report that has already been run. A
	/// cancelled dialog leaves FileName empty, and then nothing is written.
	/// </summary>
	protected void PDFExport()
	{
		SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
		SaveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
		SaveFileDialog1.Title = "Save As";
		SaveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		SaveFileDialog1.OverwritePrompt = true;
		SaveFileDialog1.ShowDialog();

		if (SaveFileDialog1.FileName != "")
			FileExporter.PDFExport(ReportView.LocalReport, SaveFileDialog1.FileName, true);
	}

	/// <summary>
	/// Gathers data without showing the report area, then opens the print dialog once rendering
	/// completes.
	/// </summary>
	private void PrintButton_Click(object sender, EventArgs e)
	{
	    DisableButtons();
	    this.RunReport(
	        false,
	        delegate(object s, RenderingCompleteEventArgs E)
	        {
	            ReportView.PrintDialog();
	            this.EnableButtons();
	        });
	}

	private void ExcelButton_Click(object sender, EventArgs e)
	{
		RunLargeReport();
	}

	/// <summary>
	/// Values are read into locals before the delegate, so the delegate uses these copies and never
	/// reads the controls.
	/// </summary>
	private void RunLargeReport()
	{
		DateTime fromDate = FromDate.Value.Date.ToUniversalTime();
		DateTime toDate = ToDate.Value.Date.AddDays(1).ToUniversalTime();
		int? crtNo = (this.comboFaculty.SelectedValue == null || this.comboFaculty.SelectedValue is System.DBNull ? (int?)null : (int)this.comboFaculty.SelectedValue);
		int? locationNo = (this.comboLocation.SelectedValue is System.DBNull ? (int?)null : (int)this.comboLocation.SelectedValue);

		// Title shows both picked days as day, abbreviated month and four-digit year.
		string reportName = string.Format("Offer Changes Report ({0:d MMM yyyy} – {1:d MMM yyyy})", this.FromDate.Value, this.ToDate.Value);

		BusyIndicator businessIndicator = new BusyIndicator(progressPanel, label9, excelProgress1, "Preparing report");

		LargeReportRunner.Run(
					this,
					reportName,
					delegate()
					{
					    // A fresh dataset and adapter keep this run from touching the form's
					    // shared table and viewer.
					    OfferChangesReport report = new OfferChangesReport();
						var p_OFFER_CHANGES_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.OfferChangesReportTableAdapters.P_OFFER_CHANGES_REPORTTableAdapter());
                        p_OFFER_CHANGES_REPORTTableAdapter.Fill(
                            report.P_OFFER_CHANGES_REPORT,
                            fromDate,
                            toDate,
                            crtNo,
                            locationNo);

						return report.P_OFFER_CHANGES_REPORT;
					},
					businessIndicator.Set);
	}

	private void DisableButtons()
	{
	    this.PreviewButton.Enabled = false;
	    this.PrintButton.Enabled = false;
        this.PDFButton.Enabled = false;
	    this.ExcelButton.Enabled = false;
	}

	private void EnableButtons()
	{
        this.PreviewButton.Enabled = true;
        this.PrintButton.Enabled = true;
        this.PDFButton.Enabled = true;
        this.ExcelButton.Enabled = true;
	}

    /// <summary>
    /// Like PrintButton_Click, but saves a PDF once rendering completes.
    /// </summary>
    private void PDFButton_Click(object sender, EventArgs e)
	{
	    DisableButtons();
	    this.RunReport(
	        false,
	        delegate(object s, RenderingCompleteEventArgs E)
	        {
	            PDFExport();
	            this.EnableButtons();
	        });
	}

	private void OfferChangesReportWindow_Shown(object sender, EventArgs e)
	{
	    CenterProcessingAnimation();
	}

	/// <summary>
	/// Index -1 occurs while the list is empty or being rebound, so there is nothing to filter yet.
	/// </summary>
	private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
	{
	    if(comboLocation.SelectedIndex == -1)
	        return;

	    var previousFaculty = comboFaculty.SelectedValue;
	    // "(All)" clears the filter. Otherwise faculties for the chosen location and those with no
	    // location stay listed. Example: location 3 gives "LOCATION_NO = 3 OR LOCATION_NO IS
	    // NULL".
	    this.cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value 
	        ? ""
	        : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
	    // Restores the earlier faculty when it survives the filter; otherwise the selection falls
	    // back to DBNull, which RunReport sends as a null CRT_NO.
	    comboFaculty.SelectedValue = previousFaculty;
	    if(comboFaculty.SelectedIndex == -1)
	        comboFaculty.SelectedValue = DBNull.Value;
	}
    }
}
