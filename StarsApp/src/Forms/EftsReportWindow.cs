/*
 * Collects the EFTS report filters (period, location, faculty, course, agent, grouping and a
 * full-time rate), fills the report table on a background worker and then shows, prints or exports
 * the result. Each button handler calls RunReport, which checks the rate, rebuilds the report
 * viewer, copies the filters into a ProcedureArguments value and starts a worker. The worker's
 * DoWork fills eftsReport.P_EFTS_REPORT and sets the report parameters; its completion handler
 * refreshes the viewer, and the RenderingComplete callback supplied by the button then prints,
 * exports or re-enables controls. The popup OK handlers set selectedCourse, selectedAgent and
 * priceForSelectedCourse, and RunReport reads them as filter values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.EftsReportTableAdapters;
using SelnoVel.Stars.DataSets.OfferSimpleTableAdapters;
using SelnoVel.Stars.DataSets.CourseSimpleTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using Microsoft.Reporting.WinForms;
using System.Globalization;
using System.IO;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars.Forms
{
    internal partial class EftsReportWindow : ActionsWindow
    {
        /// <summary>
        /// Holds the Excel and PDF actions shown after View; ViewButton_Click disables them until
        /// the report has rendered.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// The COURSE table is filled once in InitializePopups. Both course popups and the faculty
        /// consistency check in comboFaculty_SelectedValueChanged read it.
        /// </summary>
        CourseSimple courseSimple = new CourseSimple();        
        readonly DataLoadHelper _dataLoadHelper;
        OfferSimple offerSimple = new OfferSimple();
        SelnoVel.Stars.Forms.Popups.AgentSearchPopup agentPopup;
        SelnoVel.Stars.Forms.Popups.CourseSearchPopup coursePopup;
        SelnoVel.Stars.Forms.Popups.CourseSearchPopup priceCoursePopup;
        /// <summary>
        /// A null value means no agent filter, and it reaches the procedure as null.
        /// </summary>
        int? selectedAgent;
        /// <summary>
        /// Set by the course popup and cleared when a faculty is chosen that the course does not
        /// belong to.
        /// </summary>
        int? selectedCourse;
        /// <summary>
        /// The rate taken from the price course. textFullTimeRate_Validated compares the typed rate
        /// against it, and RunReport uses it to decide whether the course name goes into the report
        /// heading.
        /// </summary>
        decimal? priceForSelectedCourse;
        BindingSource p_EFTS_REPORTBindingSource;
        P_EFTS_REPORTTableAdapter p_EFTS_REPORTTableAdapter = ExtendedTableAdapter.NoTimeout<P_EFTS_REPORTTableAdapter>(new P_EFTS_REPORTTableAdapter());

        public EftsReportWindow()
        {            
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            //set procedure timeouts
            ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(p_EFTS_REPORTTableAdapter, 0);

            // This binding source wraps the same table that reportWorker_DoWork fills, and
            // RunReport hands it to each new viewer as the report's data source.
            p_EFTS_REPORTBindingSource = new UIThreadSafeBindingSource(eftsReport.P_EFTS_REPORT, "");
            // The default period is the previous calendar month: the first day of last month here,
            // and the day before this month's first day for ToDate.
            FromDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            ToDate.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1);

            //Avoid starting date being greater than ending date
            FromDate.ValueChanged += new EventHandler(FromDate_ValueChanged);
            // The clamps are attached after the defaults are set, so setting the defaults does not
            // run them.
            ToDate.ValueChanged += new EventHandler(ToDate_ValueChanged);

            // The export actions stay hidden until ShowReportArea switches to the viewer layout.
            ActionItemsLayout.Visible = false;

            // The faculty list is loaded through the helper, and the next call then shows its
            // warning if the load needed one.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(eftsReport.CRSE_TYPE), "Faculty List", 0);
            _dataLoadHelper.ShowWarningIfNeeded();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // DBNull means no faculty is chosen, and RunReport turns it into a null CRT_NO,
            // meaning all faculties.
            comboFaculty.SelectedValue = DBNull.Value;

            // Runs after the faculty list is filled, because the course popup handler sets
            // comboFaculty.SelectedValue from the chosen course.
            InitializePopups();

            // Clear potentially incompatible course as well
            comboFaculty.SelectedValueChanged += new EventHandler(comboFaculty_SelectedValueChanged);

            // Hide location elements if not in multi-location mode
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            // Protect the location combo while the configuration reloads
            var protect = new StarsConfiguration.ReloadProtector(this);
            // Only the location combo is registered with the protector.
            protect.AddControlRange(new Control[] { comboLocation });
        }

        /// <summary>
        /// The numeric values are sent as the GroupOption report parameter in reportWorker_DoWork,
        /// so renumbering them changes what the report receives.
        /// </summary>
        enum GroupOptions : int
        {
            Course = 1,
            Agent = 2,
            Country = 3,
            Faculty = 4
        }

        GroupOptions GetGroupParameter()
        {
            // GroupFaculty is checked in the designer, so the exception below is reached only if
            // code unchecks every radio button.
            if (GroupFaculty.Checked)
                return GroupOptions.Faculty;
            else if (GroupCourse.Checked)
                return GroupOptions.Course;
            else if (GroupCountry.Checked)
                return GroupOptions.Country;
            else if (GroupAgent.Checked)
                return GroupOptions.Agent;
            else
                throw new InvalidOperationException("No group option is selected!");
        }

        /// <summary>
        /// Keeps the course filter consistent with the faculty. It does nothing when no faculty or
        /// no course is chosen; otherwise it drops the course when its CRT_NO differs from the new
        /// faculty.
        /// </summary>
        void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            if (comboFaculty.SelectedValue is DBNull || comboFaculty.SelectedValue == null)
                return;

            if (!selectedCourse.HasValue)
                return;

            var course = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);
            // This faculty doesn't have the selected course!
            if (course.CRT_NO != (int)comboFaculty.SelectedValue)
            {
                selectedCourse = null;
                comboCourse.SetDropDownListText("");
            }                
        }

        /// <summary>
        /// Fills the AGENT and COURSE tables and attaches a search popup to each PopupComboBox. If
        /// creating a course popup throws NoFeesException, both course combos are locked to a
        /// placeholder item, and priceCoursePopup may be left unassigned.
        /// </summary>
        private void InitializePopups()
        {
            using (var adapter = ExtendedTableAdapter.NoTimeout<AGENTTableAdapter>(new AGENTTableAdapter()))
            {
                adapter.Fill(offerSimple.AGENT);
            }
        
            agentPopup = new SelnoVel.Stars.Forms.Popups.AgentSearchPopup(offerSimple.AGENT);
            comboAgent.DropDownControl = agentPopup;
            comboAgent.DropDownPopup.Resizable = true;
            agentPopup.OKClicked += new EventHandler(agentPopup_OKClicked);

            using (var adapter = ExtendedTableAdapter.NoTimeout<COURSETableAdapter>(new COURSETableAdapter()))
            {
                adapter.Fill(courseSimple.COURSE);
            }
            try
            {
                coursePopup = new SelnoVel.Stars.Forms.Popups.CourseSearchPopup(courseSimple);
                comboCourse.DropDownControl = coursePopup;
                comboCourse.DropDownPopup.Resizable = true;
                coursePopup.OKClicked += new EventHandler(coursePopup_OKClicked);

                priceCoursePopup = new SelnoVel.Stars.Forms.Popups.CourseSearchPopup(courseSimple);
                comboPriceCourse.DropDownControl = priceCoursePopup;
                comboPriceCourse.DropDownPopup.Resizable = true;
                priceCoursePopup.OKClicked += new EventHandler(priceCoursePopup_OKClicked);
            }
            catch (NoFeesException)
            {
                comboCourse.Items.Add("(All)");
                comboCourse.SelectedIndex = 0;
                comboCourse.Enabled = false;

                comboPriceCourse.Items.Add("(No Courses)");
                comboPriceCourse.SelectedIndex = 0;
                comboPriceCourse.Enabled = false;
            }
        }

        /// <summary>
        /// Picking a price course copies its RATE_1 into the rate box and remembers it, so a later
        /// edit of the box can be detected. Picking nothing clears only the remembered price and
        /// leaves the typed rate as it is.
        /// </summary>
        void priceCoursePopup_OKClicked(object sender, EventArgs e)
        {
            if (priceCoursePopup.SelectedCourse.HasValue)
            {
                var courseRow = courseSimple.COURSE.FindByCOURSE_NO(priceCoursePopup.SelectedCourse.Value);
                comboPriceCourse.SetDropDownListText(courseRow.NAME);

                priceForSelectedCourse = courseRow.RATE_1;
                textFullTimeRate.Text = courseRow.RATE_1.ToUnroundedCurrencyString();
            }
            else
            {
                comboPriceCourse.SetDropDownListText("");
                priceForSelectedCourse = null;
            }
        }

        void coursePopup_OKClicked(object sender, EventArgs e)
        {
            // selectedCourse is assigned before the faculty changes below. That change raises
            // comboFaculty_SelectedValueChanged, which then finds a matching CRT_NO and keeps the
            // course.
            selectedCourse = coursePopup.SelectedCourse;
            if (selectedCourse.HasValue)
            {
                var courseRow = courseSimple.COURSE.FindByCOURSE_NO(selectedCourse.Value);
                comboCourse.SetDropDownListText(courseRow.NAME);

                // Change our faculty to the faculty for this course
                comboFaculty.SelectedValue = courseRow.CRT_NO;
            }
            else
            {
                comboCourse.SetDropDownListText("");
            }
        }

        void agentPopup_OKClicked(object sender, EventArgs e)
        {
            // The agent's number filters the report; its name is shown only as combo text.
            selectedAgent = agentPopup.SelectedAgent;

            if (selectedAgent.HasValue)
            {
                comboAgent.SetDropDownListText(
                    offerSimple.AGENT.FindByAGENT_NO(selectedAgent.Value).AGENT_NAME);
            }
            else
            {
                comboAgent.SetDropDownListText("");
            }
        }

        /// <summary>
        /// Switches from the setup layout to a resizable viewer layout. The shown code contains
        /// nothing that switches back.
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
            // Create an item group
            ActionsGroup = new ActionItemsGroup("Export");

            // Add some items
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));         
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));

            // Handle the ActionItemClick event to run the chosen export
            ActionsGroup.ActionItemClick += new ActionItemClickEventHandler(ActionsGroupAfter_ActionItemClick);

            // Add the control to the parent layout
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        /// <summary>
        /// Dispatches on the item name, where only "Excel" and "PDF" are handled. Both work on the
        /// report that was last viewed.
        /// </summary>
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
                default:
                    break;
            }
        }

        /// <summary>
        /// For example, if From is the 10th and To is set to the 5th, From becomes the 5th. That
        /// raises FromDate_ValueChanged, which finds To is not earlier than From and stops.
        /// </summary>
        void ToDate_ValueChanged(object sender, EventArgs e)
        {
            if (FromDate.Value > ToDate.Value) FromDate.Value = ToDate.Value;
        }

        /// <summary>
        /// This is the mirror clamp: moving From past To drags To forward to the same date.
        /// </summary>
        void FromDate_ValueChanged(object sender, EventArgs e)
        {
            if (ToDate.Value < FromDate.Value) ToDate.Value = FromDate.Value;
        }

        /// <summary>
        /// Returns false only when the rate does not parse as current-culture currency or is zero
        /// or negative (for example "abc" or "0"). Otherwise it starts the worker and returns true
        /// before any data arrives, and finishedAction runs after the viewer renders.
        /// </summary>
        bool RunReport(bool UseReportArea, RenderingCompleteEventHandler finishedAction)
        {
            decimal basePrice;
            if (!decimal.TryParse(textFullTimeRate.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out basePrice)
                || basePrice <= 0m)
            {
                MessageBox.Show(this, "The EFTS calculator needs fuel - tell it what rate equals one full-time student!",
                       "Fill 'Er Up! \x26fd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // A new viewer is built on each run, so any RenderingComplete handler from an earlier
            // run does not come along.
            TopSplit.Panel2.Controls.Remove(ReportView);
            ReportView.Dispose();
            ReportView = new ReportViewer();
            ReportView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ReportView.Dock = System.Windows.Forms.DockStyle.Fill;
            ReportView.DocumentMapCollapsed = true;
            // The data source name has to match the dataset name inside the embedded RDLC, or the
            // local report cannot bind its data.
            ReportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("EftsReport_P_EFTS_REPORT", p_EFTS_REPORTBindingSource));
            ReportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.EFTS Report.rdlc";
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
            // This fires after the completion handler calls RefreshReport, which is where the
            // caller's print or export step runs.
            ReportView.RenderingComplete += finishedAction;
            ShowProcessingAnimation(UseReportArea);
            
            // A fresh worker is created per run, and the completion handler attached to it depends
            // on whether the viewer is shown.
            System.ComponentModel.BackgroundWorker reportWorker = new System.ComponentModel.BackgroundWorker();
            reportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(reportWorker_DoWork);

            if (UseReportArea)
                reportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedView);
            else
                reportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(reportWorker_RunWorkerCompletedNoView);

            ProcedureArguments PdocedureArguments;
            // DBNull in either combo becomes null, meaning that filter is not applied.
            PdocedureArguments.CRT_NO = comboFaculty.SelectedValue is DBNull ? (int?)null : (int)comboFaculty.SelectedValue;
            PdocedureArguments.COURSE_NO = selectedCourse;
            PdocedureArguments.AGENT_NO = selectedAgent;
            PdocedureArguments.LOCATION_NO = comboLocation.SelectedValue is DBNull ? (int?)null :(int)comboLocation.SelectedValue;
            PdocedureArguments.FromDate = FromDate.Value.Date;
            PdocedureArguments.ToDate = ToDate.Value.Date;
            PdocedureArguments.groupOption = GetGroupParameter();
            PdocedureArguments.FullTimePrice = basePrice;
            // The course name appears in the heading only while the rate still equals the chosen
            // course's rate.
            PdocedureArguments.FullTimeCourseName = priceForSelectedCourse.HasValue ? comboPriceCourse.Text : null;

            // The filters are copied into a struct here on the UI thread, because DoWork runs on a
            // background thread and reads only this copy.
            reportWorker.RunWorkerAsync(PdocedureArguments);
            return true;
        }

        /// <summary>
        /// Runs on the UI thread. If the form was closed meanwhile, it only resets the status.
        /// Otherwise it refreshes the viewer, which renders and raises finishedAction; on error,
        /// ReportRunFailed receives a callback that re-enables the actions.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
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
        /// This is the same as the view handler, but for the Print, Excel and PDF buttons: it hides
        /// the setup-panel animation, and on error re-enables the buttons through the callback.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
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
        /// Boxed into e.Argument, so the worker gets its own copy of these values.
        /// </summary>
        struct ProcedureArguments
        {
            public int? CRT_NO;
            public int? COURSE_NO;
            public int? AGENT_NO;
            public int? LOCATION_NO;
            public DateTime FromDate;
            public DateTime ToDate;
            public GroupOptions groupOption;
            public decimal FullTimePrice;
            public string FullTimeCourseName;
        }

        /// <summary>
        /// Runs on a worker thread. It fills the report table with the procedure's filters and then
        /// sets the four report parameters. For example, with a FullTimeCourseName of "Diploma",
        /// the base price text gets " (Diploma)" appended.
        /// </summary>
        void reportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            var args = (ProcedureArguments)e.Argument;

            p_EFTS_REPORTTableAdapter.Fill(eftsReport.P_EFTS_REPORT, 
                        args.FromDate, 
                        args.ToDate,
                        args.FullTimePrice,
                        args.CRT_NO,
                        args.LOCATION_NO,
                        args.AGENT_NO,
                        args.COURSE_NO);

            string basePriceString = args.FullTimePrice.ToUnroundedCurrencyString();
            if (args.FullTimeCourseName != null)
                basePriceString += " (" + args.FullTimeCourseName + ")";

            // Dates are passed as current-culture strings, and the grouping is passed as the
            // enum's number.
            ReportView.LocalReport.SetParameters(new[] { new ReportParameter("FromDate", args.FromDate.ToString(CultureInfo.CurrentCulture)),
                                                                new ReportParameter("ToDate", args.ToDate.ToString(CultureInfo.CurrentCulture)),
                                                                new ReportParameter("GroupOption", ((int)args.groupOption).ToString()),
                                                                new ReportParameter("BasePriceString", basePriceString)});
        }

        void ShowProcessingAnimation(bool UseReportArea)
        {            
            if (UseReportArea)
                processingAnimation.Visible = true;
            else
                processingAnimationNoView.Visible = true;
        }

        void CenterProcessingAnimation()
        {
            // The label is centred in the viewer panel: with an 800-pixel-wide panel and a
            // 225-pixel label, Left is 400 - 112 = 288.
            processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);
            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimation.Width / 2;
        }

        void HideProcessingAnimation(bool UseReportArea)
        {       
            if (UseReportArea)
                processingAnimation.Visible = false;
            else
                processingAnimationNoView.Visible = false;
        }

        void EftsReportWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// The report area and the disabled actions are applied only when RunReport actually
        /// started. The rendering callback enables the actions again.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            if (RunReport(true, new RenderingCompleteEventHandler((s, E) =>
            {
                ActionsGroup.EnableAll();
            })))
            {
                ActionsGroup.DisableAll();
                ShowReportArea();
            }
        }

        /// <summary>
        /// Exports whatever P_EFTS_REPORT currently holds, on a background worker. The workbook's
        /// progress is forwarded to the progress bar, and the completion handler hides the panel
        /// and shows any error message.
        /// </summary>
        protected void ExcelExport()
        {
            BackgroundWorker excelWorker = new BackgroundWorker();
            excelWorker.DoWork += (@s, e) =>
            {
                using (ExcelDocument xl = ExcelDocument.NewWorkbook(1))
                {
                    xl.ProgressChanged += (sender, eventArgs) => excelWorker.ReportProgress(eventArgs.ProgressPercentage);

                    xl.ExportData(eftsReport.P_EFTS_REPORT);
                    xl.ShowDocument();
                }
            };
            excelWorker.WorkerReportsProgress = true;
            excelProgress1.Worker = excelWorker;

            excelWorker.RunWorkerCompleted += (@s, e) =>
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
        /// An empty file name means the dialog was cancelled, so nothing is written. The export
        /// renders the current viewer's local report.
        /// </summary>
        protected void PDFExport()
        {
            SaveFileDialog MySaveFileDialog = new SaveFileDialog();

            //Config form to PDF
            MySaveFileDialog.Filter = "Acrobat (PDF) File|*.pdf";
            MySaveFileDialog.Title = "Save As";
            MySaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal); //show "My Documents" folder
            MySaveFileDialog.OverwritePrompt = true;
            MySaveFileDialog.ShowDialog();

            //Form Validation
            if (MySaveFileDialog.FileName != "")
                FileExporter.PDFExport(ReportView.LocalReport, MySaveFileDialog.FileName, true);
        }

        /// <summary>
        /// Buttons are disabled first. If RunReport refuses to start they are re-enabled at once;
        /// otherwise the rendering callback re-enables them after printing.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            if (!RunReport(false, new RenderingCompleteEventHandler((s, E) =>
            {
                ReportView.PrintDialog();
                EnableButtons();
            })))
                EnableButtons();
        }

        /// <summary>
        /// This follows the same pattern as printing, but the export runs after rendering, from the
        /// freshly filled table.
        /// </summary>
        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            if (!RunReport(false, new RenderingCompleteEventHandler((s, E) =>
            {
                ExcelExport();
                EnableButtons();
            })))
                EnableButtons();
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
        /// This follows the same pattern, and PDFExport opens its save dialog after rendering.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            if (!RunReport(false, new RenderingCompleteEventHandler((s, E) =>
            {
                PDFExport();
                EnableButtons();
            })))
                EnableButtons();
        }

        private void EftsReportWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Narrows the faculty list to the chosen location plus faculties with no location. For
        /// example, location 3 gives the filter "LOCATION_NO = 3 OR LOCATION_NO IS NULL". It then
        /// tries to keep the prior faculty, and falls back to DBNull when that faculty was filtered
        /// out.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                return;

            // Change location filter for faculty!
            object oldVal = comboFaculty.SelectedValue;
            cRSETYPEBindingSource.Filter = comboLocation.SelectedValue == DBNull.Value ? ""
                                                : "LOCATION_NO = " + comboLocation.SelectedValue.ToString() + " OR LOCATION_NO IS NULL";
            comboFaculty.SelectedValue = oldVal;

            if (comboFaculty.SelectedIndex == -1)
                comboFaculty.SelectedValue = DBNull.Value;                 
        }

        /// <summary>
        /// Unparseable text is ignored here, and RunReport rejects it later. For example, with a
        /// course rate of 12000, typing 11000 drops the course link, while retyping 12000 keeps it.
        /// </summary>
        private void textFullTimeRate_Validated(object sender, EventArgs e)
        {
            decimal newValue;
            if (!decimal.TryParse(textFullTimeRate.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out newValue))
                return;

            // Kill the selected course if the user edited this rate!
            if (!priceForSelectedCourse.HasValue || newValue != priceForSelectedCourse.Value)
            {
                priceForSelectedCourse = null;
                comboPriceCourse.SetDropDownListText("");
            }
        }
    }
}
