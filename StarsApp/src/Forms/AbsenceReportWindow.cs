/*
 * Gathers report filters, fills the absence report table from a stored procedure on a background
 * worker, then shows the result in an embedded viewer or sends it to print, Excel or PDF. Each
 * setup button disables the buttons and calls RunReport. RunReport replaces the viewer, reads the
 * filters into a ProcedureArguments struct on the UI thread and starts a worker. The worker fills
 * absenceReport.P_ABSENCE_REPORT and sets the report parameters. Its completion handler calls
 * RefreshReport, and the viewer's RenderingComplete event then runs the follow-up action that
 * re-enables the buttons. The dataset, selectedCourse and ReportView are shared between the UI
 * handlers and the worker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Popups;

namespace SelnoVel.Stars.Forms
{
    internal partial class AbsenceReportWindow : ActionsWindow
    {
        /// <summary>
        /// Export group, hidden until ShowReportArea; View disables it and re-enables it when
        /// rendering completes or fails.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Wraps the faculty and course list loads; InitializePopups calls ShowWarningIfNeeded
        /// after both have run.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Course lookup table filled in InitializePopups and given to the popup; it resolves
        /// selectedCourse to a course name and faculty.
        /// </summary>
        private CourseSimple courseSimple = new CourseSimple();
        private CourseSearchPopup coursePopup;
        /// <summary>
        /// Course filter. Null means no course; only the popup's OK sets it, and a faculty change
        /// that no longer matches clears it.
        /// </summary>
        private int? selectedCourse;

        SelnoVel.Stars.DataSets.AbsenceReportTableAdapters.P_ABSENCE_REPORTTableAdapter p_ABSENCE_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout<DataSets.AbsenceReportTableAdapters.P_ABSENCE_REPORTTableAdapter>(new DataSets.AbsenceReportTableAdapters.P_ABSENCE_REPORTTableAdapter());

        /// <summary>
        /// Exposes P_ABSENCE_REPORT to the report; each new viewer gets this source as the
        /// "AbsenceReport_P_ABSENCE_REPORT" data source.
        /// </summary>
        BindingSource p_ABSENCE_REPORTBindingSource;
        /// <summary>
        /// RunReport replaces this object on every run, so handlers and exports must read the field
        /// rather than keep an old reference.
        /// </summary>
        Microsoft.Reporting.WinForms.ReportViewer ReportView;
        private Label processingAnimation;
        private Panel SetupPanel;
        private GroupBox InvoiceDateFilterGroup;
        private System.Windows.Forms.Label label1;
        private AdvancedDateTimePicker ToDate;
        private AdvancedDateTimePicker FromDate;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private ComboBox comboFaculty;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button PrintButton;
        private System.Windows.Forms.Button ExcelButton;
        private Label processingAnimationNoView;
        private System.Windows.Forms.Button PDFButton;
        private System.Windows.Forms.Panel EnrolPeriodPanel;
        private ComboBox comboDateOption;
        private PopupComboBox comboCourse;
        private System.Windows.Forms.Label label4;
        private AbsenceReport absenceReport;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private DataSets.AbsenceReportTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboLocation;
        private Panel progressPanel;
        private BackgroundProgressBar excelProgress1;
        private Label label9;
        private GroupBox groupBox1;
        private Panel panel1;
        private Label label5;
        private Label label6;
        private AdvancedDateTimePicker datePeriodTo;
        private AdvancedDateTimePicker datePeriodFrom;
        private Label label7;
        private ComboBox comboCountry;


        /// <summary>
        /// The numeric values, not the declaration order, are passed to the procedure as
        /// dateOption. The Description texts are what comboDateOption shows. All also hides the
        /// enrolment date panel.
        /// </summary>
        public enum DateOption
        {
            [Description("Current")]
            Current = 3,
            [Description("Starting")]
            Starting = 1,
            [Description("Finishing")]
            Finishing = 2,
            [Description("(All)")]
            All = 4
        }


        /// <summary>
        /// The order matters: the designer creates absenceReport before the binding source wraps
        /// its table, and _dataLoadHelper must exist before any TryLoad.
        /// </summary>
        public AbsenceReportWindow()
        {
            InitializeComponent();

            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_ABSENCE_REPORTTableAdapter, 0);
            p_ABSENCE_REPORTBindingSource = new UIThreadSafeBindingSource(absenceReport.P_ABSENCE_REPORT, "");


            // Both dates are set before the clamp handlers are attached, so the clamping does not
            // run during setup.
            FromDate.Value = DateTime.Today;
            ToDate.Value = DateTime.Today;

            FromDate.ValueChanged += new EventHandler(FromDate_ValueChanged);
            ToDate.ValueChanged += new EventHandler(ToDate_ValueChanged);


            // Stays hidden until the first View switches to the report layout.
            ActionItemsLayout.Visible = false;

            _dataLoadHelper.TryLoad(
                () => cRSE_TYPETableAdapter.Fill(absenceReport.CRSE_TYPE),
                "Faculty List");

            // The "(All)" entries carry DBNull, which RunReport turns into a null filter.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            Globals.Configuration.BindCountryComboBox(comboCountry, true, "(All)");
            // Starts with no faculty filter; RunReport maps DBNull to null.
            comboFaculty.SelectedValue = DBNull.Value;

            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(DateOption), false, false));
            // SelectedValue holds a boxed int, matching the casts in RunReport and
            // comboDateOption_SelectedIndexChanged.
            comboDateOption.SelectedValue = (int)DateOption.Current;

            // Runs before the faculty handler is attached, so a failed course load cannot trigger
            // the course reset.
            InitializePopups();
            comboFaculty.SelectedValueChanged += new EventHandler(comboFaculty_SelectedValueChanged);


            // The location combo and its label are shown only while the configuration's
            // MultiLocation is true.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControl(comboLocation);
        }

        /// <summary>
        /// Clears the chosen course when the faculty changes to one the course does not belong to.
        /// Example: course 12 has CRT_NO 3; picking faculty 5 clears the course, while picking
        /// faculty 3 keeps it. Choosing DBNull (no faculty) keeps the course. When the popup sets
        /// the faculty from a course, this fires, finds a match and keeps it.
        /// </summary>
        void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboFaculty.SelectedValue is DBNull || comboFaculty.SelectedValue == null)
                return;

            if (!selectedCourse.HasValue)
                return;

            CourseSimple.COURSERow row = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);
            if (row.CRT_NO != (int)comboFaculty.SelectedValue)
            {
                //Reset course if faculty changed
                selectedCourse = null;
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Loads the course table, then shows one warning covering any failed loads, including the
        /// faculty list. If the popup constructor throws NoFeesException, the course combo falls
        /// back to a fixed, disabled "(All)" entry and selectedCourse stays null.
        /// </summary>
        void InitializePopups()
        {
            _dataLoadHelper.TryLoad(
                () => new DataSets.CourseSimpleTableAdapters.COURSETableAdapter().NoTimeout().Fill(courseSimple.COURSE),
                "Course List");

            _dataLoadHelper.ShowWarningIfNeeded();

            try
            {
                coursePopup = new CourseSearchPopup(courseSimple);
                comboCourse.DropDownControl = coursePopup;
                comboCourse.DropDownPopup.Resizable = true;

                coursePopup.OKClicked += new EventHandler(coursePopup_OKClicked);
            }
            catch (NoFeesException)
            {
                comboCourse.Items.Add("(All)");
                comboCourse.SelectedIndex = 0;
                comboCourse.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the popup's choice and moves the faculty to the course's faculty. That faculty
        /// change runs comboFaculty_SelectedValueChanged, which keeps the course. A null choice
        /// clears only the course text.
        /// </summary>
        void coursePopup_OKClicked(object sender, EventArgs e)
        {
            selectedCourse = coursePopup.SelectedCourse;
            if (selectedCourse.HasValue)
            {
                CourseSimple.COURSERow row = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);
                comboCourse.Text = row.NAME;
                comboFaculty.SelectedValue = row.CRT_NO;
            }
            else
            {
                comboCourse.Text = "";
            }
        }

        /// <summary>
        /// Switches from the setup layout to the resizable viewer layout at 930x460. The setup
        /// panel is hidden, so later runs come only from the action group.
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

        /// <summary>
        /// The click handler matches ItemName against "Excel" and "PDF"; any other name does
        /// nothing.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Export");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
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
        /// Keeps From &lt;= To. Example: From 10 March and To set to 5 March moves From to 5 March.
        /// That change fires FromDate_ValueChanged, which finds To &gt;= From and stops, so there
        /// is no loop. The absence period pickers have no such clamp.
        /// </summary>
        private void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value;
        }

        private void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// The viewer is disposed and rebuilt on each run, so every run starts with a fresh
        /// LocalReport and only the current finishedAction attached. All filter values are read
        /// here on the UI thread, because the worker gets only the struct.
        /// </summary>
        private void RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;
            this.TopSplit.Panel2.Controls.Remove(this.ReportView);
            this.ReportView.Dispose();

            this.ReportView = new Microsoft.Reporting.WinForms.ReportViewer();
            this.ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportView.DocumentMapCollapsed = true;
            // This data source name and embedded report replace the ones the designer set.
            this.ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("AbsenceReport_P_ABSENCE_REPORT", this.p_ABSENCE_REPORTBindingSource));
            this.ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Absence Report.rdlc";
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
            this.TopSplit.Panel2.Controls.Add(this.ReportView);

            // finishedAction runs when the viewer finishes rendering, which starts when a
            // completion handler calls RefreshReport.
            ReportView.RenderingComplete += finishedAction;

            ShowProcessingAnimation(UseReportArea);


            BackgroundWorker reportWorker = new BackgroundWorker();
            reportWorker.DoWork += new DoWorkEventHandler(reportWorker_DoWork);
            //RunWorkerCompleted tells you when all work is done
            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            ProcedureArguments procedureArguments;
            // A boxed int can only be unboxed as int, so it is cast to Int32 before narrowing to
            // Int16; casting the object straight to Int16 would throw InvalidCastException.
            procedureArguments.dateOption = (Int16)(Int32)comboDateOption.SelectedValue;
            procedureArguments.CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue;
            procedureArguments.COURSE_NO = selectedCourse;
            procedureArguments.LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null : (int)comboLocation.SelectedValue;
            // .Date drops the time of day, so the procedure gets midnight boundaries.
            procedureArguments.FromDate = FromDate.Value.Date;
            procedureArguments.ToDate = ToDate.Value.Date;
            procedureArguments.PeriodFromDate = datePeriodFrom.Value.Date;
            procedureArguments.PeriodToDate = datePeriodTo.Value.Date;
            procedureArguments.COUNTRY_NO = comboCountry.SelectedValue is DBNull ? (int?)null : (int)comboCountry.SelectedValue;
            reportWorker.RunWorkerAsync(procedureArguments);
        }

        /// <summary>
        /// If the window closed while the worker ran, only the status is reset. Otherwise
        /// RefreshReport starts rendering, which later fires finishedAction. On error, the failure
        /// handler re-enables the action group.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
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
        /// Same as the view path, but it hides the setup-panel animation and re-enables the setup
        /// buttons on error. The hidden viewer still renders, so print and export run from
        /// RenderingComplete.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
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


        /// <summary>
        /// Holds the filters captured on the UI thread. Null fields mean the filter was left at
        /// (All) or no course was chosen.
        /// </summary>
        private struct ProcedureArguments
        {
            public Int16 dateOption;
            public int? CRT_NO;
            public int? COURSE_NO;
            public int? LOCATION_NO;
            public int? COUNTRY_NO;
            public DateTime FromDate;
            public DateTime ToDate;
            public DateTime PeriodFromDate;
            public DateTime PeriodToDate;            
        }

        /// <summary>
        /// Runs on the worker thread, and any exception reaches the completion handler as e.Error.
        /// The Fill arguments go in the procedure's order: dateOption, absence period, enrolment
        /// dates, location, faculty, course, country. Report parameters are passed as strings
        /// formatted with the current culture.
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ProcedureArguments procedureArguments = (ProcedureArguments)e.Argument;
            p_ABSENCE_REPORTTableAdapter.Fill(absenceReport.P_ABSENCE_REPORT, procedureArguments.dateOption, procedureArguments.PeriodFromDate, procedureArguments.PeriodToDate, procedureArguments.FromDate, procedureArguments.ToDate, procedureArguments.LOCATION_NO, procedureArguments.CRT_NO, procedureArguments.COURSE_NO, procedureArguments.COUNTRY_NO);


            ReportView.LocalReport.SetParameters(new ReportParameter[] {
                                                                    new ReportParameter("FromDate",procedureArguments.FromDate.ToString()),
                                                                    new ReportParameter("ToDate",procedureArguments.ToDate.ToString()),
                                                                    new ReportParameter("PeriodFromDate", procedureArguments.PeriodFromDate.ToString()),
                                                                    new ReportParameter("PeriodToDate", procedureArguments.PeriodToDate.ToString()),
                                                                     new ReportParameter("DateOption", procedureArguments.dateOption.ToString())});
        }

        private void ShowProcessingAnimation(bool UseReportArea)
        {
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Centers the viewer animation in Panel2, and only horizontally centers the setup label,
        /// using processingAnimation's 300 width for both. Example: for an 856x498 Panel2 the
        /// location is (278, 209); for a 531-wide SetupPanel the left edge is 265 - 150 = 115.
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

        private void AbsenceReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The action group stays disabled until the report has rendered.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            ActionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (s, E) => { ActionsGroup.EnableAll(); });
            
        }

        /// <summary>
        /// Exports whatever the table currently holds, so a report must have been filled first.
        /// ExcelButton_Click runs the report before this, and the action-group Excel reuses the
        /// last viewed data. The workbook is built and shown on the worker thread, and its progress
        /// events are relayed to excelProgress1.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();

            excelWorker.DoWork += (s, e) =>
                {
                    using (var ex = ExcelDocument.NewWorkbook(1))
                    {
                        ex.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);

                        ex.ExportData(absenceReport.P_ABSENCE_REPORT);
                        ex.ShowDocument();
                    }
                };

            // Without this, ReportProgress throws InvalidOperationException.
            excelWorker.WorkerReportsProgress = true;

            excelProgress1.Worker = excelWorker;
            // Hides the progress panel and detaches the worker whether the export succeeded or
            // failed; errors appear in a message box.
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
        /// Renders the current viewer's LocalReport to PDF. The dialog result is not checked, so
        /// cancelling works only because a new dialog's FileName stays empty.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Acrobat (PDF) File|*.pdf";
            saveFileDialog1.Title = "Save As";
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, saveFileDialog1.FileName, true);
        }

        /// <summary>
        /// Renders into the hidden viewer, then opens the print dialog once rendering completes.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) => { ReportView.PrintDialog(); EnableButtons(); });
        }

        /// <summary>
        /// Runs the report first, so the export has freshly filled data.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) => { ExcelExport(); EnableButtons(); });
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
        /// Runs the report first, so the export uses the freshly rendered viewer.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) => { PDFExport(); EnableButtons(); });
        }

        private void AbsenceReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Limits the faculty list to the chosen location plus faculties with no location. Example:
        /// location 2 gives "LOCATION_NO = 2 OR LOCATION_NO IS NULL", and "(All)" clears the
        /// filter. The previous faculty is restored, and if the filter removed it (index -1) the
        /// combo falls back to DBNull.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            object selectedFaculty = comboFaculty.SelectedValue;

            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? "" : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = selectedFaculty;

            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Hides the enrolment dates for All. RunReport still passes FromDate and ToDate to the
        /// procedure.
        /// </summary>
        private void comboDateOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboDateOption.SelectedIndex == -1)
                return;
            this.EnrolPeriodPanel.Visible = (int)this.comboDateOption.SelectedValue != (int)DateOption.All;           
        }

    }
}
