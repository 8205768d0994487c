/*
 * A partial WinForms window that runs language enrolment searches and shows the results in a grid
 * bound through lANGUAGEENROLSIMPLEBindingSource1. The constructor builds the designer controls
 * first, then wires configuration bindings, permission-based column removal, custom field headers
 * and event handlers, in that order. The Quick Search checkbox decides, through
 * UpdateQuickSearchColumnVisibility, which of the slower columns show and whether the
 * PrismsContacts export item is enabled. EnsureMoodleStudentsLoaded fills moodleStudentSimple at
 * most once per window by posting to a web endpoint. Changes to the global configuration and to
 * the bound list flow back into column headers and the totals display through event handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.DataSets;
using Microsoft.Reporting.WinForms;
using Globals = SelnoVel.Stars.Globals;
using Newtonsoft.Json;
using System.Net;
using System.Collections.Specialized;
using System.Net.Http;
using System.Net.Http.Headers;
using RestSharp;
using System.Security.Cryptography;

namespace SelnoVel.Stars.Forms
{
	internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
	{
		#region Variable Declaration
		/// <summary>
		/// Created once in the constructor over dataGrid. Because it is readonly, that printer and
		/// its title stay fixed for the life of the window.
		/// </summary>
		private readonly QuickPrinter _quickPrinter;
        private ActionItemsGroup _actionsGroup;
		private ActionItemsGroup _exportGroup;
		private ActionItemsGroup _viewGroup;
		private ActionItemsGroup _operationsGroup;
		/// <summary>
		/// Explains why the PrismsContacts export item is disabled while Quick Search is on.
		/// UpdateQuickSearchColumnVisibility sets this text and clears it again.
		/// </summary>
		private ToolTip _prismsContactsTooltip;
		/// <summary>
		/// Set to true in the constructor right after the data load helper is created.
		/// </summary>
		private bool _eightSessionsColumnsAdded;
        private const int SESSION_ALL_VALUE = -1;
        private int? _searchedSession;
        /// <summary>
        /// These status labels may never be created, so the Disposed handler checks each one for
        /// null before disposing it.
        /// </summary>
        private Label _statusEnrolCount;
        private Label _statusSelectionCount;
        private readonly DataLoadHelper _dataLoadHelper;
        private Popup _classPopup;
        private Popup _resultTypesPopup;
        private ResultTypeChooserPopup _resultTypesPopupContent;
        private ToolStripDropDownButton unassignDropDownButton;
        private ToolStripMenuItem unassignSession1ToolStripMenuItem;
        private ToolStripMenuItem unassignSession2ToolStripMenuItem;
        private ToolStripMenuItem unassignSession3ToolStripMenuItem;
        private ToolStripMenuItem unassignSession4ToolStripMenuItem;
        private ToolStripMenuItem unassignSession5ToolStripMenuItem;
        private ToolStripMenuItem unassignSession6ToolStripMenuItem;
        private ToolStripMenuItem unassignSession7ToolStripMenuItem;
        private ToolStripMenuItem unassignSession8ToolStripMenuItem;
        private ToolStrip toolStrip1;
        public partial class MoodleStudentSimple
        {
            /// <summary>
            /// JsonConvert fills these two properties from each element of the JSON array read in
            /// EnsureMoodleStudentsLoaded; any other keys in an element are ignored.
            /// </summary>
            public string username { get; set; }
            public string idnumber { get; set; }
        }
        private string userIDMoodle;
        /// <summary>
        /// Starts as an empty list. EnsureMoodleStudentsLoaded replaces it either with a new empty
        /// list on a standard Moodle connection or with the deserialized server response.
        /// </summary>
        List<MoodleStudentSimple> moodleStudentSimple = new List<MoodleStudentSimple>();
        /// <summary>
        /// One-shot guard for EnsureMoodleStudentsLoaded. It is set before the request is made, so
        /// a request that fails is not retried for the life of this window.
        /// </summary>
        private bool _moodleStudentsLoaded = false;
        private HttpStatusCode httpStatusCode;
        private string _levelFilter;
        private string _sessionFilter;
        private string _locationFilter;

        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label labelLocation;
        private Button ClearButton;
        private ComboBox comboLocation;
        private EnterSensitiveTextBox textFName;
        private EnterSensitiveTextBox textMName;
        private EnterSensitiveTextBox textLName;
        private EnterSensitiveTextBox textSNo;
        private SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private Label label6;
        private ComboBox comboDateOption;
        private Label label7;
        private Label label8;
        private Label label9;
        private ReadOnlyComboBox comboLevel;
        private ComboBox comboSession;
        private ComboBox comboClass;
        private Panel panel1;
        private Label FromDateLabel;
        private AdvancedDateTimePicker ToDatePicker;
        private Label ToDateLabel;
        private AdvancedDateTimePicker FromDatePicker;
        private LanguageEnrolSimple languageEnrolSimple;
        private UIThreadSafeBindingSource lANGUAGEENROLSIMPLEBindingSource1;
        private SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.LANGUAGE_ENROL_SIMPLETableAdapter lANGUAGE_ENROL_SIMPLETableAdapter;
        private UIThreadSafeBindingSource lANGCLASSBindingSource;
        private SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.LANG_CLASSTableAdapter lANG_CLASSTableAdapter;
        private Label label12;
        private ComboBox comboArrived;
        private Label OnDateLabel;
        private Label label5;
        private DataGridViewTextBoxColumn sTUDNOTEXTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn EMP_FullNameColumn;
        private DataGridViewTextBoxColumn EMP_EMAILColumn;
        private FixedDataGridViewCheckBoxColumn aRVDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn FNAME;
        private DataGridViewTextBoxColumn NICKNAME;
        private EnterSensitiveTextBox textNickname;
        private Label labelNickname;
        private DataGridViewTextBoxColumn MNAME;
        private DataGridViewTextBoxColumn LNAME;
        private DataGridViewAutoFilterTextBoxColumn cOURSECODEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cOURSENAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cLASSTYPENODataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cRTNAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn lOCATIONNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn sTDATEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eNDDATEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn sTATUSNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dOBDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn AgeColumn;
        private DataGridViewAutoFilterTextBoxColumn BIRTH_MONTH;
        private DataGridViewAutoFilterTextBoxColumn gENDERDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn cOUNTRYNODataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn aGENTNAMEDataGridViewTextBoxColumn;
        private DataGridViewAutoFilterTextBoxColumn lANGUAGENODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cURATTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn oVRATTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cLASS1NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_1Column;
        private DataGridViewTextBoxColumn cLASS2NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_2Column;
        private DataGridViewTextBoxColumn cLASS3NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_3Column;
        private DataGridViewTextBoxColumn cLASS4NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_4Column;
        private DataGridViewTextBoxColumn cLASS5NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_5Column;
        private DataGridViewTextBoxColumn cLASS6NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_6Column;
        private DataGridViewTextBoxColumn cLASS7NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_7Column;
        private DataGridViewTextBoxColumn cLASS8NAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn TEACHER_8Column;
        private DataGridViewTextBoxColumn aMOUNTDUEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn BALANCEColumn;
        private DataGridViewTextBoxColumn STUDENT_BALANCEColumn;
        private DataGridViewAutoFilterTextBoxColumn vISATYPESDataGridViewTextBoxColumn;
        private FixedDataGridViewCheckBoxColumn AWARDEDColumn;
        private FixedDataGridViewCheckBoxColumn FORM_SIGNEDColumn;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_1;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_2;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_3;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_4;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_5;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_6;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_7;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_8;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_9;
        private DataGridViewAutoFilterTextBoxColumn CUSTOM_10;
        private DataGridViewTextBoxColumn EMAILColumn;
        private DataGridViewTextBoxColumn AGENT_EMAILColumn;
        private DataGridViewTextBoxColumn L_PHColumn;
        private DataGridViewTextBoxColumn L_FAXColumn;
        private DataGridViewTextBoxColumn MOBILEColumn;
        private DataGridViewTextBoxColumn O_PHColumn;
        private DataGridViewTextBoxColumn O_FAXColumn;
        private DataGridViewAutoFilterTextBoxColumn LatestAttendanceLetterLevel;
        private DataGridViewAutoFilterTextBoxColumn LatestAttendanceLetterDesc;
        private DataGridViewTextBoxColumn LatestAttendanceLetterDate;
        private DataGridViewTextBoxColumn GroupFromDate;
        private DataGridViewTextBoxColumn GroupToDate;
        private DataGridViewTextBoxColumn GroupCurrentAttendance;
        private DataGridViewTextBoxColumn GroupOverallAttendance;
        private DataGridViewAutoFilterTextBoxColumn COE_Code;
        private DataGridViewTextBoxColumn FROM_DATE;
        private DataGridViewTextBoxColumn TO_DATE;
        private DataGridViewTextBoxColumn CURRENT_PERCENT;
        private DataGridViewTextBoxColumn OVERALL_PERCENT;
        private DataGridViewAutoFilterTextBoxColumn oSColumn;
        private DataGridViewTextBoxColumn LADDR1Column;
        private DataGridViewTextBoxColumn LADDR2Column;
        private DataGridViewTextBoxColumn LADDR3Column;
        private DataGridViewTextBoxColumn LSUBColumn;
        private DataGridViewTextBoxColumn LSTATEColumn;
        private DataGridViewTextBoxColumn LPCODEColumn;
        private DataGridViewTextBoxColumn OADDR1Column;
        private DataGridViewTextBoxColumn OADDR2Column;
        private DataGridViewTextBoxColumn OADDR3Column;
        private DataGridViewTextBoxColumn OSUBColumn;
        private DataGridViewTextBoxColumn OSTATEColumn;
        private DataGridViewTextBoxColumn OPCODEColumn;
        private DataGridViewCheckBoxColumn MoodleAccess;
        /// <summary>
        /// Its checked state is read by UpdateQuickSearchColumnVisibility. The tooltip set in the
        /// constructor tells the user to search again after changing it.
        /// </summary>
        private CheckBox chkQuickSearch;

        List<MoodleCohort> moodleCohorts = new List<MoodleCohort>();
        /// <summary>
        /// Built when the field is initialised, so the instance already exists before the
        /// constructor body runs InitializePopups.
        /// </summary>
        private readonly LangClassSearchPopup _classPopupContent = new LangClassSearchPopup();
        private List<MoodleClasses> ClassesInMoodle = new List<MoodleClasses>();
        private static int stringLength = 7;
        /// <summary>
        /// There are two QueriesTableAdapter instances from different dataset namespaces, and the
        /// trailing 1 marks the StudentDetail one. Both are wrapped with
        /// ExtendedTableAdapter.NoTimeout when they are constructed.
        /// </summary>
        private readonly SelnoVel.Stars.DataSets.StudentDetailTableAdapters.QueriesTableAdapter _queriesTableAdapter1 =
            ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.StudentDetailTableAdapters.QueriesTableAdapter());
        private readonly SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.QueriesTableAdapter _queriesTableAdapter =
            ExtendedTableAdapter.NoTimeout(new SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters.QueriesTableAdapter());
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Order matters here: designer controls come first, then timeouts, helpers, tooltips,
        /// action items, bindings, popups, configuration-driven column removal, event subscriptions
        /// and the default sort.
        /// </summary>
        public LanguageEnrolmentSearchWindow()
		{
			// Must run first because every later statement reads or changes controls and columns
			// that are created here.
			InitializeComponent();
            // Runs after InitializeComponent so that the table adapters created there are present
            // in this window when NoTimeoutAll is applied.
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);
            _eightSessionsColumnsAdded = true;

            // Each time the window is activated, it registers itself with ErrorContext under these
            // two names.
            Activated += delegate { ErrorContext.SetActiveWindow("Enrolment Search", "LanguageEnrolmentSearchWindow"); };

            // Tooltip for Quick Search checkbox
            var chkQuickSearchTooltip = new ToolTip();
            // The excluded categories listed here match the columns that
            // UpdateQuickSearchColumnVisibility hides when the box is checked.
            chkQuickSearchTooltip.SetToolTip(chkQuickSearch,
                "Quick Search is faster but excludes:\n" +
                "\u2022 Teacher Names\n" +
                "\u2022 Visa Types\n" +
                "\u2022 Balance/Amount Due\n" +
                "\u2022 Group Attendance\n" +
                "\u2022 Attendance Letters\n" +
                "\u2022 COE Attendance\n\n" +
                "Uncheck for full data (slower).\n" +
                "Click Search after changing this option.");

            _prismsContactsTooltip = new ToolTip();
            //Setting the indeterminate values for the checkboxes...
            aRVDDataGridViewTextBoxColumn.IndeterminateValue = DBNull.Value;
            AWARDEDColumn.IndeterminateValue = DBNull.Value;
            FORM_SIGNEDColumn.IndeterminateValue = DBNull.Value;

            // Fixes the top pane of TopSplit at 140 pixels.
            TopSplit.SplitterDistance = 140;

            InitializeActionItems();
            InitializeBindings();
            PopulateClasses();
            SetColumnHeaders();
            InitializePopups();
            
            // Prints the same grid the user sees, using the fixed title below.
            _quickPrinter = new QuickPrinter(dataGrid) {Title = "Standard Enrolment Search Results"};

            // These are data bindings, not one-off assignments, so toggling MultiLocation in the
            // configuration later shows or hides the location filter without reopening the window.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(comboLocation);

            // In a single-location setup the location column is removed from the grid, not just
            // hidden.
            if (!Globals.Configuration.MultiLocation)
                RemoveLocationColumn();

            // Without the fees permission, the three fee columns are taken out of
            // dataGrid.Columns. This is why UpdateQuickSearchColumnVisibility checks Contains
            // before it touches them.
            if (!Globals.HasPermission(Permissions.LangEnrolmentFees))
                RemoveOutstandingFeesColumn();

            // These subscriptions keep the column headers in step with later configuration edits.
            // SetCustomFieldHeaders below supplies the values already in effect when the window
            // opens.
            Globals.Configuration.PropertyChanged += Configuration_PropertyChanged;
            Globals.Configuration.CustomFields.Enrol.PropertyChanged += Enrol_PropertyChanged;
            SetCustomFieldHeaders();

            // Results sort by last name by default.
            lANGUAGEENROLSIMPLEBindingSource1.Sort = "LNAME";

            Disposed += LanguageEnrolmentSearchWindow_Disposed;
            // From here on, adding or removing rows or resetting the bound list recalculates the
            // totals.
            lANGUAGEENROLSIMPLEBindingSource1.ListChanged += lANGUAGEENROLSIMPLEBindingSource1_ListChanged;

            // A command timeout of 0 means no time limit for the select command of this adapter.
            lANGUAGE_ENROL_SIMPLETableAdapter.SetSelectCommandTimeout(0);

        }

        /// <summary>
        /// Loads the student list that the server side holds, at most once per window.
        /// </summary>
        void EnsureMoodleStudentsLoaded()
        {
            // Returns early when there is no token, without setting the flag. A later call made
            // after _token is set will therefore still load the list.
            if (_moodleStudentsLoaded || string.IsNullOrEmpty(_token)) return;
            _moodleStudentsLoaded = true;
            // On a standard Moodle connection no request is made, and the list is simply reset to
            // empty.
            if (Globals.Configuration.IsStandardMoodleConnection)
            {
                moodleStudentSimple = new List<MoodleStudentSimple>();
            }
            else
            {
                // The using block disposes the WebClient whether the request succeeds or throws.
                using (var webClient = new WebClient())
                {
                    // Any exception from the request, the decode or the JSON parse is swallowed.
                    // moodleStudentSimple then keeps its earlier value, which is normally the
                    // empty list it started with, and the loaded flag stays true.
                    try
                    {
                        // The endpoint path is appended directly to _apilink, so _apilink is
                        // expected to have no trailing slash.
                        string weblink = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleStudents.php";
                        var myParameters = new NameValueCollection();
                        myParameters.Add("secret", _token);
                        // UploadValues sends the collection as a form-encoded POST and returns the
                        // raw response body.
                        byte[] responseArray = webClient.UploadValues(weblink, myParameters);
                        string rf = System.Text.Encoding.UTF8.GetString(responseArray, 0, responseArray.Length);
                        // The response body, decoded as UTF-8, is expected to be a JSON array of
                        // objects that carry username and idnumber.
                        moodleStudentSimple = JsonConvert.DeserializeObject<List<MoodleStudentSimple>>(rf);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// This removes the columns instead of hiding them. Later Contains checks then skip these
        /// columns, and the saved-settings restore cannot make them visible again.
        /// </summary>
        private void RemoveOutstandingFeesColumn()
        {
            dataGrid.Columns.Remove(aMOUNTDUEDataGridViewTextBoxColumn);
            dataGrid.Columns.Remove(BALANCEColumn);
            dataGrid.Columns.Remove(STUDENT_BALANCEColumn);
        }

        /// <summary>
        /// When Quick Search is checked, the slower columns are hidden and the PrismsContacts
        /// export is disabled. When it is unchecked, each column's visibility comes back from the
        /// user's saved grid settings.
        /// </summary>
        private void UpdateQuickSearchColumnVisibility()
        {
            if (chkQuickSearch.Checked)
            {
                // Hide slow/API-dependent columns
                if (dataGrid.Columns.Contains(TEACHER_1Column)) TEACHER_1Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_2Column)) TEACHER_2Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_3Column)) TEACHER_3Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_4Column)) TEACHER_4Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_5Column)) TEACHER_5Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_6Column)) TEACHER_6Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_7Column)) TEACHER_7Column.Visible = false;
                if (dataGrid.Columns.Contains(TEACHER_8Column)) TEACHER_8Column.Visible = false;

                // Each fee column may already have been removed for lack of permission, so the
                // Contains guard keeps this from acting on a column that is not in the grid.
                if (dataGrid.Columns.Contains(aMOUNTDUEDataGridViewTextBoxColumn)) aMOUNTDUEDataGridViewTextBoxColumn.Visible = false;
                if (dataGrid.Columns.Contains(BALANCEColumn)) BALANCEColumn.Visible = false;
                if (dataGrid.Columns.Contains(STUDENT_BALANCEColumn)) STUDENT_BALANCEColumn.Visible = false;
                if (dataGrid.Columns.Contains(vISATYPESDataGridViewTextBoxColumn)) vISATYPESDataGridViewTextBoxColumn.Visible = false;
                if (dataGrid.Columns.Contains(LatestAttendanceLetterLevel)) LatestAttendanceLetterLevel.Visible = false;
                if (dataGrid.Columns.Contains(LatestAttendanceLetterDate)) LatestAttendanceLetterDate.Visible = false;
                if (dataGrid.Columns.Contains(GroupFromDate)) GroupFromDate.Visible = false;
                if (dataGrid.Columns.Contains(GroupToDate)) GroupToDate.Visible = false;
                if (dataGrid.Columns.Contains(GroupCurrentAttendance)) GroupCurrentAttendance.Visible = false;
                if (dataGrid.Columns.Contains(GroupOverallAttendance)) GroupOverallAttendance.Visible = false;
                if (dataGrid.Columns.Contains(COE_Code)) COE_Code.Visible = false;
                if (dataGrid.Columns.Contains(CURRENT_PERCENT)) CURRENT_PERCENT.Visible = false;
                if (dataGrid.Columns.Contains(OVERALL_PERCENT)) OVERALL_PERCENT.Visible = false;

                if (dataGrid.Columns.Contains(FROM_DATE)) FROM_DATE.Visible = false;
                if (dataGrid.Columns.Contains(TO_DATE)) TO_DATE.Visible = false;

                // Disable PRISMS Contacts in Export menu (requires full data)
                _exportGroup.DisableItem("PrismsContacts");
                // The item lookup can return null, and the explanatory tooltip is attached only
                // when the item exists.
                var prismsItem = _exportGroup.GetItem("PrismsContacts");
                if (prismsItem != null)
                    _prismsContactsTooltip.SetToolTip(prismsItem, "To use PRISMS Contacts, uncheck Quick Search and search again.");
            }
            else
            {
                // Restore visibility from saved column settings
                var savedSettings = StarsDataGridViewSettings.Default.GetColumnData(
                    StarsDataGridViewIdentifiers.LanguageEnrolSearch);

                // Visibility is taken from the saved settings rather than set to true. For
                // example, if the user had hidden TEACHER_3 before turning Quick Search on, it
                // stays hidden after Quick Search is turned off, while the other teacher columns
                // reappear.
                if (dataGrid.Columns.Contains(TEACHER_1Column)) TEACHER_1Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_1Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_2Column)) TEACHER_2Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_2Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_3Column)) TEACHER_3Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_3Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_4Column)) TEACHER_4Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_4Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_5Column)) TEACHER_5Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_5Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_6Column)) TEACHER_6Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_6Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_7Column)) TEACHER_7Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_7Column.Name);
                if (dataGrid.Columns.Contains(TEACHER_8Column)) TEACHER_8Column.Visible = !IsColumnHiddenInSettings(savedSettings, TEACHER_8Column.Name);

                if (dataGrid.Columns.Contains(aMOUNTDUEDataGridViewTextBoxColumn)) aMOUNTDUEDataGridViewTextBoxColumn.Visible = !IsColumnHiddenInSettings(savedSettings, aMOUNTDUEDataGridViewTextBoxColumn.Name);
                if (dataGrid.Columns.Contains(BALANCEColumn)) BALANCEColumn.Visible = !IsColumnHiddenInSettings(savedSettings, BALANCEColumn.Name);
                if (dataGrid.Columns.Contains(STUDENT_BALANCEColumn)) STUDENT_BALANCEColumn.Visible = !IsColumnHiddenInSettings(savedSettings, STUDENT_BALANCEColumn.Name);
                if (dataGrid.Columns.Contains(vISATYPESDataGridViewTextBoxColumn)) vISATYPESDataGridViewTextBoxColumn.Visible = !IsColumnHiddenInSettings(savedSettings, vISATYPESDataGridViewTextBoxColumn.Name);
                if (dataGrid.Columns.Contains(LatestAttendanceLetterLevel)) LatestAttendanceLetterLevel.Visible = !IsColumnHiddenInSettings(savedSettings, LatestAttendanceLetterLevel.Name);
                if (dataGrid.Columns.Contains(LatestAttendanceLetterDate)) LatestAttendanceLetterDate.Visible = !IsColumnHiddenInSettings(savedSettings, LatestAttendanceLetterDate.Name);
                if (dataGrid.Columns.Contains(GroupFromDate)) GroupFromDate.Visible = !IsColumnHiddenInSettings(savedSettings, GroupFromDate.Name);
                if (dataGrid.Columns.Contains(GroupToDate)) GroupToDate.Visible = !IsColumnHiddenInSettings(savedSettings, GroupToDate.Name);
                if (dataGrid.Columns.Contains(GroupCurrentAttendance)) GroupCurrentAttendance.Visible = !IsColumnHiddenInSettings(savedSettings, GroupCurrentAttendance.Name);
                if (dataGrid.Columns.Contains(GroupOverallAttendance)) GroupOverallAttendance.Visible = !IsColumnHiddenInSettings(savedSettings, GroupOverallAttendance.Name);
                if (dataGrid.Columns.Contains(COE_Code)) COE_Code.Visible = !IsColumnHiddenInSettings(savedSettings, COE_Code.Name);
                if (dataGrid.Columns.Contains(CURRENT_PERCENT)) CURRENT_PERCENT.Visible = !IsColumnHiddenInSettings(savedSettings, CURRENT_PERCENT.Name);
                if (dataGrid.Columns.Contains(OVERALL_PERCENT)) OVERALL_PERCENT.Visible = !IsColumnHiddenInSettings(savedSettings, OVERALL_PERCENT.Name);

                if (dataGrid.Columns.Contains(FROM_DATE)) FROM_DATE.Visible = !IsColumnHiddenInSettings(savedSettings, FROM_DATE.Name);
                if (dataGrid.Columns.Contains(TO_DATE)) TO_DATE.Visible = !IsColumnHiddenInSettings(savedSettings, TO_DATE.Name);

                // This reverses the checked branch: the export item is enabled again and its
                // tooltip text is cleared by passing null.
                _exportGroup.EnableItem("PrismsContacts");
                var prismsItem = _exportGroup.GetItem("PrismsContacts");
                if (prismsItem != null)
                    _prismsContactsTooltip.SetToolTip(prismsItem, null);
            }
        }

        /// <summary>
        /// Totals are recalculated only when rows are added, deleted or the list is reset, for
        /// example after a new search fill. Edits inside an existing row, which raise ItemChanged,
        /// leave the totals alone.
        /// </summary>
        private void lANGUAGEENROLSIMPLEBindingSource1_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded ||
                e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted ||
                e.ListChangedType == System.ComponentModel.ListChangedType.Reset)
            {
                UpdateTotalsInfo();
            }
        }

        /// <summary>
        /// Disposes the two status labels that this window created outside the designer. Either
        /// label may be null if it was never built.
        /// </summary>
        void LanguageEnrolmentSearchWindow_Disposed(object sender, EventArgs e)
        {
            if (_statusEnrolCount != null)
                _statusEnrolCount.Dispose();

            if (_statusSelectionCount != null)
                _statusSelectionCount.Dispose();

        }

        /// <summary>
        /// Copies all ten configured enrolment custom field names into the matching column headers.
        /// The constructor calls this once to set the initial values.
        /// </summary>
        private void SetCustomFieldHeaders()
        {
            CUSTOM_1.HeaderText = Globals.Configuration.CustomFields.Enrol.Field1;
            CUSTOM_2.HeaderText = Globals.Configuration.CustomFields.Enrol.Field2;
            CUSTOM_3.HeaderText = Globals.Configuration.CustomFields.Enrol.Field3;
            CUSTOM_4.HeaderText = Globals.Configuration.CustomFields.Enrol.Field4;
            CUSTOM_5.HeaderText = Globals.Configuration.CustomFields.Enrol.Field5;
            CUSTOM_6.HeaderText = Globals.Configuration.CustomFields.Enrol.Field6;
            CUSTOM_7.HeaderText = Globals.Configuration.CustomFields.Enrol.Field7;
            CUSTOM_8.HeaderText = Globals.Configuration.CustomFields.Enrol.Field8;
            CUSTOM_9.HeaderText = Globals.Configuration.CustomFields.Enrol.Field9;
            CUSTOM_10.HeaderText = Globals.Configuration.CustomFields.Enrol.Field10;
        }

        /// <summary>
        /// Updates only the header whose field changed, matched by property name. For example, a
        /// change to Field3 relabels CUSTOM_3 and leaves the other nine headers as they are.
        /// </summary>
        private void Enrol_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Field1": CUSTOM_1.HeaderText = Globals.Configuration.CustomFields.Enrol.Field1; break;
                case "Field2": CUSTOM_2.HeaderText = Globals.Configuration.CustomFields.Enrol.Field2; break;
                case "Field3": CUSTOM_3.HeaderText = Globals.Configuration.CustomFields.Enrol.Field3; break;
                case "Field4": CUSTOM_4.HeaderText = Globals.Configuration.CustomFields.Enrol.Field4; break;
                case "Field5": CUSTOM_5.HeaderText = Globals.Configuration.CustomFields.Enrol.Field5; break;
                case "Field6": CUSTOM_6.HeaderText = Globals.Configuration.CustomFields.Enrol.Field6; break;
                case "Field7": CUSTOM_7.HeaderText = Globals.Configuration.CustomFields.Enrol.Field7; break;
                case "Field8": CUSTOM_8.HeaderText = Globals.Configuration.CustomFields.Enrol.Field8; break;
                case "Field9": CUSTOM_9.HeaderText = Globals.Configuration.CustomFields.Enrol.Field9; break;
                case "Field10": CUSTOM_10.HeaderText = Globals.Configuration.CustomFields.Enrol.Field10; break;
            }

            // This runs after the switch for every property change, including names that match no
            // case, so the column chooser always reflects the current headers.
            dataGrid.UpdateColumnChooser();
        }
    }
}
