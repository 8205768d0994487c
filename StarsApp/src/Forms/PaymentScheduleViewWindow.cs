/*
 * Loads one payment schedule into a typed dataset, shows it in an embedded RDLC report, and
 * exports it to Excel or PDF, plus an insurance spreadsheet layout for insurance schedules. Each
 * constructor settles the schedule number and type, then calls Initialize. When the window is
 * shown, the same path as the View button runs: RunReport builds a fresh ReportViewer and starts a
 * BackgroundWorker that fills _scheduleView.Schedule and sets report parameters. The completion
 * handlers refresh the report on the UI thread, and the viewer's RenderingComplete runs the
 * caller's callback. Every export reads that same filled table or the current viewer, so it
 * reflects the last completed run.
 */
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal partial class PaymentScheduleViewWindow : ActionsWindow
    {
        /// <summary>
        /// Built in InitializeActionItems, which the private constructor runs before Initialize, so
        /// Initialize can already reveal the Allianz item.
        /// </summary>
        private ActionItemsGroup _actionsGroup;

        #region Fields and Properties

        /// <summary>
        /// Set only by the public constructors, before Initialize stores the number in Tag and
        /// checks the type.
        /// </summary>
        private readonly PaymentScheduleType _scheduleType;
        private readonly int _scheduleNo;

        /// <summary>
        /// One adapter serves every report run; its Fill is called on the worker thread in
        /// reportWorker_DoWork.
        /// </summary>
        private readonly DataSets.ScheduleViewTableAdapters.ScheduleTableAdapter _scheduleTableAdapter = new DataSets.ScheduleViewTableAdapters.ScheduleTableAdapter().NoTimeout<DataSets.ScheduleViewTableAdapters.ScheduleTableAdapter>();
        /// <summary>
        /// Given to each new ReportViewer as its data source, so every rebuilt viewer sees the same
        /// Schedule table.
        /// </summary>
        private readonly BindingSource _scheduleBindingSource;
        /// <summary>
        /// Its Schedule table is refilled on each run and read directly by the Excel and Allianz
        /// exports.
        /// </summary>
        private readonly ScheduleView _scheduleView = new ScheduleView();

        #endregion

        #region Form Setup

        /// <summary>
        /// Order matters: InitializeComponent creates the controls that InitializeActionItems and
        /// ShowReportArea then use.
        /// </summary>
        private PaymentScheduleViewWindow()
        {
            InitializeComponent();

            InitializeActionItems();

            ShowReportArea();

            // An empty data member binds to the Schedule table itself rather than to a relation or
            // column.
            _scheduleBindingSource = new UIThreadSafeBindingSource(_scheduleView.Schedule, "");
        }

        /// <summary>
        /// Chains to the private constructor so controls and the action group exist before
        /// Initialize runs.
        /// </summary>
        public PaymentScheduleViewWindow(int scheduleNo, PaymentScheduleType scheduleType)
            : this()
        {
            _scheduleType = scheduleType;
            _scheduleNo = scheduleNo;

            Initialize();
        }

        /// <summary>
        /// Looks up the schedule behind a debit; only the first returned row is used, and an empty
        /// result makes data[0] throw before the window is usable.
        /// </summary>
        public PaymentScheduleViewWindow(int debitNo)
            : this()
        {
            using (var adapter = new DataSets.ScheduleViewTableAdapters.P_GET_DEBIT_SCHEDULE_INFOTableAdapter().NoTimeout<DataSets.ScheduleViewTableAdapters.P_GET_DEBIT_SCHEDULE_INFOTableAdapter>())
            using (ScheduleView.P_GET_DEBIT_SCHEDULE_INFODataTable data = adapter.GetData(debitNo))
            {
                // The stored type number is cast directly to the enum, so it must match one of its
                // values for the Allianz check in Initialize to apply.
                _scheduleType = (PaymentScheduleType)data[0].SCHEDULE_TYPE_NO;
                _scheduleNo = data[0].SCHEDULE_NO;
            }
            Initialize();
        }

        private void Initialize()
        {
            // Save the schedule number to use when layout is changed to allow re-loading the data
            Tag = _scheduleNo;

            // The Allianz item stays hidden, as created in InitializeActionItems, unless this is
            // an insurance schedule and the configuration flag is set.
            if (_scheduleType == PaymentScheduleType.Insurance  && Globals.Configuration.Insurance.ShowAllianz)
            {
                _actionsGroup.ShowItem("Allianz");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Switches from the small fixed setup layout to the resizable report layout: the setup
        /// panel is hidden, Panel2 holding the viewer is expanded, and the window grows from the
        /// designer's 398x378 to 930x460.
        /// </summary>
        private void ShowReportArea()
        {
            FormBorderStyle = FormBorderStyle.Sizable;

            SetupPanel.Visible = false;
            ActionItemsLayout.Visible = true;
            TopSplit.Panel2Collapsed = false;

            Width = 930;
            Height = 460;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Excel and PDF use built-in button styles; Allianz is added hidden and only shown by
        /// Initialize. All clicks go to one handler that dispatches on the item name.
        /// </summary>
        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Export");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.PDF));
            _actionsGroup.AddItem(new ActionButton("Allianz", Properties.Resources.EXCELMERGE_16) { Visible = false });
            _actionsGroup.ActionItemClick += ActionsGroupAfter_ActionItemClick;
            ActionItemsLayout.Controls.Add(_actionsGroup);
        }

        private void ActionsGroupAfter_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Dispatch is by item name string, so these cases must match the names given in
            // InitializeActionItems; any other name is ignored.
            switch (e.ItemName)
            {
                case "Excel":
                    ExcelExport();
                    break;
                case "PDF":
                    PdfExport();
                    break;
                case "Allianz":
                    AllianzExport();
                    break;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Each run replaces the viewer entirely, so the RenderingComplete callback from a previous
        /// run leaves with the disposed viewer and cannot fire again. The new viewer uses the
        /// payment schedule report and zooms to 100 percent.
        /// </summary>
        private void RunReport(bool useReportArea, Microsoft.Reporting.WinForms.RenderingCompleteEventHandler finishedAction)
        {
            Globals.SetStatus("Gathering Data...");
            Cursor = Cursors.AppStarting;

            // Removed from the panel before disposal so the panel never holds a disposed control.
            TopSplit.Panel2.Controls.Remove(reportView);
            reportView.Dispose();
            reportView = new Microsoft.Reporting.WinForms.ReportViewer();

            // reportView
            reportView.BorderStyle = BorderStyle.None;
            reportView.Dock = DockStyle.Fill;
            reportView.DocumentMapCollapsed = true;
            // The data source name has to match the dataset name inside the RDLC file, or the
            // report cannot bind its rows.
            reportView.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("ScheduleView_Schedule", _scheduleBindingSource));
            reportView.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Payment Schedule.rdlc";
            reportView.Location = new System.Drawing.Point(0, 0);
            reportView.Name = "ReportView";
            reportView.ShowBackButton = false;
            reportView.ShowExportButton = false;
            reportView.ShowFindControls = true;
            reportView.ShowRefreshButton = false;
            reportView.Size = new System.Drawing.Size(799, 395);
            reportView.TabIndex = 0;
            reportView.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            reportView.ZoomPercent = 100;

            // Re-added to Panel2, where the report area shown by ShowReportArea lives.
            TopSplit.Panel2.Controls.Add(reportView);

            // Use complete action
            reportView.RenderingComplete += finishedAction;

            // Which label is shown depends on whether the report area or the setup panel is in
            // view.
            ShowProcessingAnimation(useReportArea);

            // Start work on thread
            var reportWorker = new System.ComponentModel.BackgroundWorker();
            // DoWork runs off the UI thread; the completion handler chosen here hides the label
            // matching the one ShowProcessingAnimation showed.
            reportWorker.DoWork += reportWorker_DoWork;
            if (useReportArea) reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedView;
            else reportWorker.RunWorkerCompleted += reportWorker_RunWorkerCompletedNoView;
            reportWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs after the worker ends. If the window was closed during loading, only the status is
        /// reset. Any worker exception is rethrown last, after the animation, cursor and status
        /// have been restored, so the window is not left looking busy.
        /// </summary>
        void reportWorker_RunWorkerCompletedView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(true);

            // Make the report refresh on the UI thread
            reportView.RefreshReport();

            Cursor = DefaultCursor;

            Globals.SetStatus("Ready");

            // If an error was thrown while loading the report, throw it back, so we get a nice error window
            if (e.Error != null)
                throw e.Error;
        }

        /// <summary>
        /// Same as the view handler except that it hides the label on the setup panel.
        /// </summary>
        void reportWorker_RunWorkerCompletedNoView(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
            {
                Globals.SetStatus("Ready");
                return;
            }
            HideProcessingAnimation(false);

            // Make the report refresh on the UI thread
            reportView.RefreshReport();

            Cursor = DefaultCursor;

            Globals.SetStatus("Ready");

            // If an error was thrown while loading the report, throw it back, so we get a nice error window
            if (e.Error != null)
                throw e.Error;
        }

        /// <summary>
        /// Runs on the worker thread. Exceptions from Fill or SetParameters end up in e.Error and
        /// are rethrown by the completion handlers. ScheduleType is sent as the enum's integer in
        /// invariant culture, so a type value of 2 becomes "2".
        /// </summary>
        void reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            _scheduleTableAdapter.Fill(_scheduleView.Schedule, _scheduleNo);

            reportView.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]{
                new Microsoft.Reporting.WinForms.ReportParameter("ScheduleType", ((int)_scheduleType).ToString(CultureInfo.InvariantCulture)),
                new Microsoft.Reporting.WinForms.ReportParameter("MultiLocation", Globals.Configuration.MultiLocation.ToString())
            });
        }

        private void ShowProcessingAnimation(bool useReportArea)
        {
            if (useReportArea) processingAnimation.Visible = true;
            else processingAnimationNoView.Visible = true;
        }

        /// <summary>
        /// Integer-division centering: with Panel2 at 800x400 and the label at 225x65, the label
        /// goes to (400-112, 200-32) = (288, 168). The setup-panel label is centered only
        /// horizontally and keeps its designer vertical position.
        /// </summary>
        private void CenterProcessingAnimation()
        {
            processingAnimation.Location = new System.Drawing.Point(TopSplit.Panel2.Width / 2 - processingAnimation.Width / 2, TopSplit.Panel2.Height / 2 - processingAnimation.Height / 2);

            processingAnimationNoView.Left = SetupPanel.Width / 2 - processingAnimationNoView.Width / 2;
        }

        private void HideProcessingAnimation(bool useReportArea)
        {
            if (useReportArea) processingAnimation.Visible = false;
            else processingAnimationNoView.Visible = false;
        }

        /// <summary>
        /// Recenters both labels whenever the window size changes, including the resize done in
        /// ShowReportArea.
        /// </summary>
        private void PaymentScheduleViewWindow_Resize(object sender, EventArgs e)
        {
            CenterProcessingAnimation();
        }

        /// <summary>
        /// Action items stay disabled until the new viewer finishes rendering, which prevents
        /// exports from running against an unfilled table or a half-built viewer.
        /// </summary>
        private void ViewButton_Click(object sender, EventArgs e)
        {
            _actionsGroup.DisableAll();
            ShowReportArea();
            RunReport(true, (s, E) => _actionsGroup.EnableAll());
        }

        /// <summary>
        /// Exports whatever rows the Schedule table holds now; the workbook is disposed once
        /// ShowDocument returns.
        /// </summary>
        private void ExcelExport()
        {
            using (var workbook = ExcelDocument.NewWorkbook(1))
            {
                workbook.ExportData(_scheduleView.Schedule);
                workbook.ShowDocument();
            }
        }

        /// <summary>
        /// Gets the result for a custom field by number.
        /// </summary>
        /// <param name="row">The schedule row to get from.</param>
        /// <param name="fieldNumber">The custom field number.</param>
        /// <returns>The value in the requested field.</returns>
        private static string GetCustomField(ScheduleView.ScheduleRow row, int fieldNumber)
        {
            switch (fieldNumber)
            {
                case 1: 
                    return row.CUSTOM_1;
                case 2: 
                    return row.CUSTOM_2;
                case 3: 
                    return row.CUSTOM_3;
                case 4: 
                    return row.CUSTOM_4;
                case 5: 
                    return row.CUSTOM_5;
                case 6: 
                    return row.CUSTOM_6;
                case 7: 
                    return row.CUSTOM_7;
                case 8: 
                    return row.CUSTOM_8;
                case 9: 
                    return row.CUSTOM_9;
                case 10: 
                    return row.CUSTOM_10;
                // Any number outside 1 to 10 throws here, which would abort the Allianz export.
                default: 
                    throw new ArgumentOutOfRangeException("fieldNumber", fieldNumber, "Field number must be between 1 and 10");
            }
        }

        /// <summary>
        /// Builds a 21-column table in a fixed order, one row per schedule row, then opens it as a
        /// workbook.
        /// </summary>
        private void AllianzExport()
        {
            // The passport custom field is found once, by trying several name spellings; when none
            // matches, the passport column is left empty for every row.
            int? passportField = CustomFieldListExtensions.FindField(Globals.Configuration.CustomFields.Student, "Passport Number", "Passport Num", "Passport No", "Passport Nr", "Passport #");

            using (var dataTable = new DataTable())
            {
                // Add columns
                dataTable.Columns.AddRange(new[]{
                    new DataColumn("SingleFamily", typeof(string)) { Caption = "Cover Type" },
                    new DataColumn("PolicyNo", typeof(string)) { Caption = "Policy or Membership Number"},
                    new DataColumn("Sponsored", typeof(string)) { Caption = "Sponsored"},
                    new DataColumn("CommencementDate", typeof(DateTime)) { Caption = "Commencement Date" },
                    new DataColumn("Length", typeof(int)) { Caption = "Cover Length" },
                    new DataColumn("Premium", typeof(decimal)) { Caption = "@OSHC Premium" },
                    new DataColumn("Title", typeof(string)) { Caption = "Title" },
                    new DataColumn("First", typeof(string)) { Caption = "First Name" },
                    new DataColumn("Last", typeof(string)) { Caption = "Surname" },
                    new DataColumn("DOB", typeof(DateTime)) { Caption = "Date of Birth" },
                    new DataColumn("Gender", typeof(string)) { Caption = "Gender" },
                    new DataColumn("Street", typeof(string)) { Caption = "Street address" },
                    new DataColumn("Suburb", typeof(string)) { Caption = "Suburb" },
                    new DataColumn("State", typeof(string)) { Caption = "State" },
                    new DataColumn("Postcode", typeof(string)) { Caption = "Postcode" },
                    new DataColumn("Email", typeof(string)) { Caption = "Email address" },
                    new DataColumn("Expiry", typeof(DateTime)) { Caption = "Visa Expiry Date" },
                    new DataColumn("Mobile", typeof(string)) { Caption = "Mobile Phone Number" },
                    new DataColumn("PassportNumber", typeof(string)) { Caption = "Passport Number" },
                    new DataColumn("Nationality", typeof(string)) { Caption = "Nationality" },
                    new DataColumn("Offshore", typeof(string)) { Caption = "Offshore" }
                });

                // BeginLoadData suspends notifications, index upkeep and constraints during the
                // bulk load, and EndLoadData restores them.
                dataTable.BeginLoadData();
                foreach (ScheduleView.ScheduleRow row in _scheduleView.Schedule)
                {
                    // Calculate the number of cover months
                    int? coverMonths;
                    // Precedence: a stored month count wins; a missing start or end date leaves
                    // the cell empty; equal dates mean no cover (0); otherwise
                    // CalculateCoverMonths derives the count.
                    if (!row.IsINSURANCE_MONTHSNull()) coverMonths = row.INSURANCE_MONTHS;
                    else if (row.IsINSURANCE_FROMNull() || row.IsINSURANCE_TONull())
                        coverMonths = null;
                    else if (row.INSURANCE_TO == row.INSURANCE_FROM)
                        // No insurance
                        coverMonths = 0;
                    else coverMonths = CalculateCoverMonths(row.INSURANCE_FROM, row.INSURANCE_TO);

                    // Values are positional and must stay in the same order as the columns above;
                    // the inline labels name the column each one fills. An insurance type with no
                    // abbreviation throws and aborts the export before any workbook opens.
                    dataTable.Rows.Add(
                        /*SingleFamily*/ row.IsINSURANCE_TYPENull() ? null : ConvertInsuranceTypeToStringAbbreviation((StarsDB.Enums.InsuranceTypes)row.INSURANCE_TYPE),
                        /*PolicyNo*/ row.STUD_NO_TEXT + Globals.Configuration.Insurance.AllianzPolicySuffix,
                        /*Sponsored*/ "N",
                        /*CommencementDate*/ row.IsINSURANCE_FROMNull() ? (DateTime?)null : row.INSURANCE_FROM,
                        /*Length*/ coverMonths,
                        /*Premium*/ row.PAY_AMOUNT,
                        /*Title, */ null,
                        /*First*/ row.FNAME,
                        /*Last*/ row.LNAME,
                        /*DOB*/ row.DOB,
                        /*Gender*/ ConvertGenderStringToSingleLetter(row.GENDER),
                        /*Street*/ null,
                        /*Suburb*/ null,
                        /*State*/ null,
                        /*Postcode*/ null,
                        /*Email*/ row.StudentEmail,
                        /*Expiry*/ null,
                        /*Mobile*/ null,
                        /*PassportNumber*/ passportField.HasValue ? GetCustomField(row, passportField.Value) : null,
                        /*Nationality*/ null,
                        /*Offshore*/ null);
                }
                dataTable.EndLoadData();

                using (var workbook = ExcelDocument.NewWorkbook(1))
                {
                    workbook.ExportData(dataTable);
                    workbook.ShowDocument();
                }
            }
        }

        /// <summary>
        /// The end date is treated as inclusive by adding a day, then whole months are counted.
        /// From day 15 of month 1 to day 14 of month 4 gives end day 15: 3 months, no decrement.
        /// Ending on day 10 instead gives end day 11 &lt; 15, so 2. From month 11 to month 2 of the
        /// next year gives 12 + (2 - 11) = 3. Results below 1, such as a few days within one month,
        /// become 1.
        /// </summary>
        internal static int CalculateCoverMonths(DateTime from, DateTime to)
        {
            DateTime endDate = to.AddDays(1);

            int result = (endDate.Year - from.Year) * 12 + (endDate.Month - from.Month);

            // This is done to ensure that a student does not get charged for a full extra month when their
            // cover period ends during the second month
            if (endDate.Day < from.Day) result--;

            return result < 1 ? 1 : result;
        }

        /// <summary>
        /// Matching ignores case, so "male" and "MALE" both give "M"; any other text gives null,
        /// leaving the Gender cell empty.
        /// </summary>
        private static string ConvertGenderStringToSingleLetter(string gender)
        {
            switch (gender.ToUpper())
            {
                case "MALE":
                    return "M";

                case "FEMALE":
                    return "F";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps each supported insurance type to its short code; any other value throws.
        /// </summary>
        private static string ConvertInsuranceTypeToStringAbbreviation(StarsDB.Enums.InsuranceTypes insuranceType)
        {
            switch (insuranceType)
            {
                case StarsDB.Enums.InsuranceTypes.Single:
                    return "S";

                case StarsDB.Enums.InsuranceTypes.Family:
                    return "F";

                case StarsDB.Enums.InsuranceTypes.Dependent:
                    return "D";

                case StarsDB.Enums.InsuranceTypes.DualFamily:
                    return "DF";

                case StarsDB.Enums.InsuranceTypes.DualDependentAdult:
                    return "DA";

                case StarsDB.Enums.InsuranceTypes.DualDependentChild:
                    return "DC";

                case StarsDB.Enums.InsuranceTypes.MultiFamily:
                    return "MF";

                case StarsDB.Enums.InsuranceTypes.MultiDependentAdult:
                    return "MA";

                case StarsDB.Enums.InsuranceTypes.MultiDependentChild:
                    return "MC";

                default:
                    throw new ArgumentOutOfRangeException("insuranceType");
            }
        }

        /// <summary>
        /// Renders the current viewer's report, so it reflects the last completed run.
        /// </summary>
        private void PdfExport()
        {
            var saveFileDialog = new SaveFileDialog();

            // Set the filter and starting directory
            saveFileDialog.Filter = "Acrobat (PDF) File|*.pdf";
            saveFileDialog.Title = "Save As";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.ShowDialog();

            // Cancelling the dialog leaves FileName empty, so nothing is written.
            if (saveFileDialog.FileName != "")
                FileExporter.PDFExport(reportView.LocalReport, saveFileDialog.FileName, true);
        }

        #endregion

        #region Toolbar Buttons

        /// <summary>
        /// Runs the report without switching to the report area, then opens the print dialog once
        /// rendering completes.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
                {
                    reportView.PrintDialog();
                    EnableButtons();
                });
        }

        private void ExcelButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
                {
                    ExcelExport();
                    EnableButtons();
                });
        }

        /// <summary>
        /// The setup buttons are toggled together so no second run can start while one is in
        /// progress.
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

        private void PDFButton_Click(object sender, EventArgs e)
        {
            DisableButtons();
            RunReport(false, (s, E) =>
                {
                    PdfExport();
                    EnableButtons();
                });
        }

        #endregion

        /// <summary>
        /// Centers the labels for the first layout, then starts the initial load as if View had
        /// been clicked, so the report fills in as soon as the window appears.
        /// </summary>
        private void PaymentScheduleViewWindow_Shown(object sender, EventArgs e)
        {
            CenterProcessingAnimation();

            ViewButton_Click(PreviewButton, EventArgs.Empty);
        }
    }
}
