/*
 * Shows the course list in a filterable grid. The constructor fills the COURSE table of an
 * in-memory data set once through a table adapter. After that, each filter control's change
 * handler rewrites its own clause field and calls SetFilter, which sets the combined clauses as
 * the binding source's Filter, so the grid narrows without reloading. Picking a location also
 * refills the faculty table behind the faculty combo box. Buttons and double-clicks open
 * CourseDetailsWindow for a new, copied or existing course, and a save there reloads the list.
 * CellFormatting turns stored numbers into display text for location, length and cost.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Uses ActionItemsLayout, TopSplit, MainSplit, CloseButton and StatusBar, which are not
    /// declared here and so come from its base classes.
    /// </summary>
    internal class CourseSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Built in the constructor after InitializeComponent, so it wraps the grid that already
        /// exists, and it prints whatever rows the current filter leaves visible.
        /// </summary>
        private QuickPrinter _quickPrinter;

        /// <summary>
        /// Both groups send clicks to ActionsGroup_ActionItemClick, which tells items apart only by
        /// name, so no item name may appear in both groups.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        /// <summary>
        /// Created with this window in the constructor and used only by PopulateData, which must
        /// not run before it is assigned.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper; 

        /// <summary>
        /// Each of these four holds one DataView filter clause or an empty string. None is set at
        /// declaration, so any that no handler has set by the constructor's SetFilter call is still
        /// null then.
        /// </summary>
        private string nameFilter;
        private string codeFilter;
        private string locationFilter;
        private string facultyFilter;

        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private Label label2;
        private Label labelLocation;
        private Button ClearButton;
        private ComboBox comboLocation;
        private EnterSensitiveTextBox textName;
        private SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private EnterSensitiveTextBox textCode;
        private Label label3;
        private ComboBox comboFaculty;
        /// <summary>
        /// Holds both the COURSE table shown in the grid and the CRSE_TYPE table behind the faculty
        /// combo box. EnforceConstraints is off in InitializeComponent.
        /// </summary>
        private DataSets.CourseSimple courseSimple;
        /// <summary>
        /// The grid's data source, bound to the COURSE table. SetFilter writes its Filter, so
        /// filtering changes only which loaded rows are visible.
        /// </summary>
        private UIThreadSafeBindingSource cOURSEBindingSource;
        private DataSets.CourseSimpleTableAdapters.COURSETableAdapter cOURSETableAdapter;
        private CheckBox checkInactive;
        /// <summary>
        /// Bound to CRSE_TYPE and used as comboFaculty's DataSource. Its rows change each time a
        /// location is chosen.
        /// </summary>
        private UIThreadSafeBindingSource FacultyBindingSource;
        /// <summary>
        /// Only comboLocation_SelectedValueChanged fills this adapter's table, so the faculty list
        /// holds no rows until a location has been selected.
        /// </summary>
        private DataSets.CourseSimpleTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private DataGridViewTextBoxColumn cODEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cOURSENAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dISPLAYNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cOURSELENDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn hRSWEEKDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn MODULE_MINUTESColumn;
        private DataGridViewTextBoxColumn cOURSECOSTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cOURSECOSTOTHERDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lOCATIONNODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cRTNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cRICOSCODEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cRICOSNAMEDataGridViewTextBoxColumn;
        /// <summary>
        /// Maps STATUS_NO to the Active check box: "1" shows checked and "2" unchecked.
        /// </summary>
        private FixedDataGridViewCheckBoxColumn sTATUSDataGridViewTextBoxColumn;

        /// <summary>
        /// Starts out showing only active courses, to match checkInactive being unchecked.
        /// </summary>
        private string activeFilter = "STATUS_NO = 1";

        /// <summary>
        /// Owns both binding sources, which are created with it in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CourseSearchWindow()
        {
            // We do this this way instead of the filterwindow like we do in the clientsearch, because we want the datagrid itself 
            // to be responsive to the criteria and selection extremely quickly, and all processing to occur within the client itself, not the server.

            InitializeComponent();

            // Table adapters run without a command timeout, so a large course list can finish
            // loading.
            ExtendedTableAdapter.NoTimeoutAll(this);
            // Must come before PopulateData below, which calls through this helper.
            _dataLoadHelper = new DataLoadHelper(this);

            // Have to do these before we set values, or the value will be erased.
            InitializeActionItems();
            InitializeConfigBindings();
            // Sets the faculty combo's members after InitializeConfigBindings, so any faculty
            // table filled by an early location selection is already there to bind.
            BindComboBoxes();

            _quickPrinter = new QuickPrinter(dataGrid);
            _quickPrinter.Title = "Course Search Results";

            // Loads the rows before SetFilter, but the order does not matter for the result,
            // because the binding source keeps its Filter across refills.
            PopulateData();
            // Applies the starting activeFilter, so only active courses show before checkInactive
            // is ever touched.
            SetFilter();

            // Location controls show only when the configuration has more than one location.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so SelectedValue is a CRT_NO,
        /// which comboFaculty_SelectedValueChanged places into "CRT_NO = n".
        /// </summary>
        private void BindComboBoxes()
        {
            comboFaculty.DisplayMember = "CRT_NAME";
            comboFaculty.ValueMember = "CRT_NO";
            comboFaculty.DataSource = FacultyBindingSource;
        }

        /// <summary>
        /// Any location selected by this binding reaches comboLocation_SelectedValueChanged, which
        /// sets locationFilter and fills the faculty table before the course list is loaded.
        /// </summary>
        private void InitializeConfigBindings()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);
            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            // The protector is created with this window and given comboLocation.
            reloadProtector.AddControl(comboLocation);
        }

        /// <summary>
        /// New and Copy Course are added only with the course-creation permission. View/Modify
        /// starts disabled and is enabled only while exactly one row is selected.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.UtilitiesCoursesNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            if (Globals.HasPermission(Permissions.UtilitiesCoursesNew))
                ActionsGroup.AddItem(new ActionButton("Copy Course"));
            // ActionsGroup is added to the layout before ExportGroup, so the export buttons follow
            // the action buttons.
            ActionItemsLayout.Controls.Add(ActionsGroup);

            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Shares the actions handler. QuickPrint and Excel are matched there by name like the
            // other items.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Names for style-based buttons match the case labels here, and "Copy Course" matches
            // its button text. A name with no case does nothing.
            switch (e.ItemName)
            {
                case "ViewModify":
                    if (dataGrid.SelectedRows.Count == 1)
                    {
                        ModifyCourse(dataGrid.SelectedRows[0].Index);
                    }
                    break;
                case "New":
                    NewCourse();
                    break;
                case "Refresh":
                    PopulateData();
                    break;
                case "Copy Course":
                    // Copy Course is never disabled on selection, unlike ViewModify, so this count
                    // check is the only guard against copying with no row selected.
                    if (dataGrid.SelectedRows.Count == 1)
                    {
                        CopyCourse(dataGrid.SelectedRows[0].Index);
                    }
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The workbook is disposed once it has been shown.
                    using (var spreadsheet = ExcelDocument.NewWorkbook())
                    {
                        // Exports the grid as shown, so rows hidden by the current filter are left
                        // out.
                        spreadsheet.ExportData(dataGrid);
                        spreadsheet.ShowDocument();
                    }
                    break;
            }
        }

        /// <summary>
        /// Also fires when PopulateData refills the table and when CopyCourse clears the selection,
        /// so the ViewModify state follows those changes too.
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The grid has MultiSelect off, so the count is either 0 or 1.
            if (dataGrid.SelectedRows.Count == 1)
            {
                ActionsGroup.EnableItem("ViewModify");
            }
            else
            {
                ActionsGroup.DisableItem("ViewModify");
            }
        }

        /// <summary>
        /// With ClearBeforeFill set, each refresh replaces the table contents. The existing filter
        /// stays on the binding source.
        /// </summary>
        protected void PopulateData()
        {
            using (new WaitCursorWrapper())
            {
                // This status text stays up for the whole fill, and "Ready" replaces it afterwards
                // whether or not the load succeeded.
                Globals.SetStatus("Gathering Data...");


                // The label "Course List" is passed with the fill to TryLoad, and the warning
                // check runs after the fill.
                _dataLoadHelper.TryLoad(() => cOURSETableAdapter.Fill(courseSimple.COURSE), "Course List");


                Globals.SetStatus("Ready");
                // Runs after the status is reset, so any warning comes up with the status bar
                // already showing "Ready".
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>
        /// Location is left as it is. Each change here goes through its own handler and reapplies
        /// the filter.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Setting an already empty box to "" raises no TextChanged, so only boxes that held
            // text rebuild their clause.
            textName.Text = "";
            textCode.Text = "";
            checkInactive.Checked = false;
            comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// A row index of -1 is the header row, which has no course.
        /// </summary>
        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                ModifyCourse(e.RowIndex);
        }

        /// <summary>
        /// Copies the course on the server, reloads the list, then selects and scrolls to the new
        /// row. The match is on the course number returned by the copy.
        /// </summary>
        private void CopyCourse(int rowIndex)
        {
            if (rowIndex < 0)
                return;

            // Goes from grid row to DataRowView to the typed COURSERow. This works because the
            // grid is bound to the COURSE table through cOURSEBindingSource.
            var course = (DataSets.CourseSimple.COURSERow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;

            int newNo;
            using (var qta = new DataSets.CourseSimpleTableAdapters.QueriesTableAdapter().NoTimeout())
            {
                // Runs the copy on the server with the current user's number and gets back the new
                // course's COURSE_NO.
                newNo = qta.P_COPY_COURSE(course.COURSE_NO, Globals.CurrentUser.UserNo);
            }

            // Reloading clears and refills the table, so the row lookup has to come after it.
            PopulateData();
            // Clearing first means that if the new course is hidden by the current filter, for
            // example by another location or an inactive status, the loop below finds no row and
            // nothing stays selected.
            dataGrid.ClearSelection();
            // dataGrid.Rows holds only the rows the filter lets through, so this search never
            // looks at hidden courses.
            foreach (DataGridViewRow row in dataGrid.Rows)
            {
                if (((DataSets.CourseSimple.COURSERow)((DataRowView) row.DataBoundItem).Row).COURSE_NO == newNo)
                {
                    row.Selected = true;
                    // Scrolls the grid so the new row is centered in view.
                    dataGrid.CenterRow(row.Index);
                    break;
                }
            }
        }

        /// <summary>
        /// Reuses a details window that is already open for the course. Otherwise it opens a new
        /// window in the same MDI parent. A save in either case reloads this list.
        /// </summary>
        private void ModifyCourse(int rowIndex)
        {
            if (rowIndex < 0)
                return;

            // Uses the same cast chain as CopyCourse, so the row must come from the COURSE table.
            int courseNo = ((DataSets.CourseSimple.COURSERow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row).COURSE_NO;

            // Looks up a window already open for this course number. If none is found, a new one
            // is created below.
            CourseDetailsWindow courseDetailsWindow = Globals.FindWindow<CourseDetailsWindow>(courseNo);
            if (courseDetailsWindow == null)
            {
                using (new WaitCursorWrapper())
                {
                    // Takes this window's MdiParent, so the details window opens beside this
                    // search window.
                    courseDetailsWindow = new CourseDetailsWindow(courseNo) {MdiParent = MdiParent};
                    courseDetailsWindow.ChangesSaved += cdw_ChangesSaved;
                    courseDetailsWindow.Show();
                }

            }
            else
            {
                courseDetailsWindow.ChangesSaved += cdw_ChangesSaved;
                courseDetailsWindow.Focus();
            }
        }

        private void NewCourse()
        {
            using (new WaitCursorWrapper())
            {
                // No course number = new course
                var courseDetailsWindow = new CourseDetailsWindow(null) {MdiParent = MdiParent};
                courseDetailsWindow.ChangesSaved += cdw_ChangesSaved;
                courseDetailsWindow.Show();
            }
        }

        /// <summary>
        /// Handles saves from new, copied and existing course windows alike. Each save reloads the
        /// whole list, and the current filter stays applied.
        /// </summary>
        private void cdw_ChangesSaved(object sender, EventArgs e)
        {
            PopulateData();
        }

        private void SetFilter()
        {
            // The five parts are combined into one filter on the bound view. All filtering happens
            // in memory on the loaded rows, with no server round trip.
            cOURSEBindingSource.Filter = Util.AssembleQuery(new[] {nameFilter, codeFilter, locationFilter, activeFilter, facultyFilter});
        }

        /// <summary>
        /// Escapes text for a DataView LIKE filter. Wildcards and brackets are wrapped in brackets
        /// so they match literally, and single quotes are doubled so the value cannot end the
        /// quoted literal. For example, "50%" becomes "50[%]" and "O'Brien" becomes "O''Brien".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // The length is only a starting capacity. Escaped text can be longer, for example
            // "a*b" becomes "a[*]b".
            var builder = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        // A ']' is wrapped the same way, so "x]" becomes "x[]]".
                        builder.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        builder.Append("''");
                        break;
                    default:
                        builder.Append(ch);
                        break;
                }
            }
            return builder.ToString();
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            // Name matches anywhere in the text ('%' on both sides). Typing "eng" builds NAME LIKE
            // '%eng%'.
            nameFilter = (textName.Text == "") ? "" : "NAME LIKE '%" + EscapeLikeValue(textName.Text) + "%'";
            // Every keystroke rebuilds the filter at once. The rows are already in memory, so no
            // reload is needed.
            SetFilter();
        }

        private void textCode_TextChanged(object sender, EventArgs e)
        {
            // Code matches only as a prefix. Typing "AB" builds CODE LIKE 'AB%', which finds
            // "AB12" but not "XAB".
            codeFilter = (textCode.Text == "") ? "" : "CODE LIKE '" + EscapeLikeValue(textCode.Text) + "%'";
            SetFilter();
        }

        private void comboLocation_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null selection removes the location clause and leaves the faculty table and the
            // faculty choice as they were.
            if (comboLocation.SelectedValue == null)
            {
                locationFilter = "";
            }
            else
            {
                // A new location reloads the faculty list for that location and resets the faculty
                // choice. An earlier faculty filter could point at a faculty the new location does
                // not have. The cast needs the selected value to be an int.
                locationFilter = "LOCATION_NO = " + comboLocation.SelectedValue;
                cRSE_TYPETableAdapter.FillByLocationWithNull(courseSimple.CRSE_TYPE, (int) comboLocation.SelectedValue);
                // Resetting the faculty runs comboFaculty_SelectedValueChanged, which calls
                // SetFilter itself before the SetFilter call below.
                comboFaculty.SelectedValue = DBNull.Value;
            }
            SetFilter();
        }

        private void comboFaculty_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both null and DBNull count as "no faculty", so the reset to DBNull in
            // ClearButton_Click and comboLocation_SelectedValueChanged drops the faculty filter.
            facultyFilter = comboFaculty.SelectedValue == null || comboFaculty.SelectedValue == DBNull.Value ? "" : $"CRT_NO = {comboFaculty.SelectedValue}";
            SetFilter();
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked hides inactive courses. This matches the starting value of activeFilter,
            // so the box and the filter agree before the first click.
            activeFilter = checkInactive.Checked ? "" : "STATUS_NO = 1";
            SetFilter();
        }

        /// <summary>
        /// Works only on display values. The underlying row data stays numeric, so sorting and
        /// filtering keep using the raw numbers.
        /// </summary>
        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Matches on the column's Name, which InitializeComponent sets to the same text as the
            // field name, so nameof works only while the two stay the same.
            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case nameof(lOCATIONNODataGridViewTextBoxColumn):
                    // Shows the location name instead of its number. The number has to exist in
                    // the configured LOCATION table.
                    e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO((int) e.Value).LOCATION_NAME;
                    // Tells the grid that e.Value is already the final text, so it applies no
                    // format of its own.
                    e.FormattingApplied = true;
                    break;
                case nameof(cOURSELENDataGridViewTextBoxColumn):
                    // Reads the whole row because the length text also uses CRT_TYPE, WEEK_FLAG
                    // and MODULE_COUNT, not only this cell's COURSE_LEN.
                    var currentCourse =
                        (DataSets.CourseSimple.COURSERow)((DataRowView)((DataGridView)sender).Rows[e.RowIndex].DataBoundItem).Row;

                    // The length text depends on both the faculty type and the study option. A
                    // COURSE_LEN or MODULE_COUNT of 0 means unlimited.
                    FacultyType facultyType = (FacultyType)currentCourse.CRT_TYPE;
                    CourseStudyOption courseOption = (CourseStudyOption)currentCourse.WEEK_FLAG;

                    switch (facultyType)
                    {
                        case FacultyType.Language:
                        case FacultyType.TourGroup:
                            if (courseOption == CourseStudyOption.Weekly)
                                e.Value = "Weekly";
                            else
                            {
                                // e.Value still holds the raw COURSE_LEN here, so 3 with the "
                                // week" suffix becomes "3" followed by the suffix text.
                                e.Value = e.Value + currentCourse.COURSE_LEN.SmartPlural(" week");
                            }
                            break;
                        case FacultyType.ModuleLessons:
                            // This inner switch has no default, so an unlisted option leaves the
                            // raw number in e.Value, and FormattingApplied is still set below.
                            switch (courseOption)
                            {
                                case CourseStudyOption.Weekly:
                                    e.Value = "Variable";
                                    break;
                                case CourseStudyOption.FixedLength:
                                    if (currentCourse.COURSE_LEN == 0)
                                        e.Value = "Unlimited Weeks";
                                    else
                                        e.Value = currentCourse.COURSE_LEN + currentCourse.COURSE_LEN.SmartPlural(" week");
                                    break;
                                case CourseStudyOption.FixedModules:
                                    if (currentCourse.MODULE_COUNT == 0)
                                        e.Value = "Unlimited Lessons";
                                    else
                                        e.Value = currentCourse.MODULE_COUNT + currentCourse.MODULE_COUNT.SmartPlural(" lesson");
                                    break;
                                // Combines both limits. For example, 0 weeks with 10 lessons gives
                                // "Unl weeks, " then the lesson count, and 12 weeks with 0 lessons
                                // gives the week count then ", Unl lessons".
                                case CourseStudyOption.FixedModulesAndLength:
                                    if (currentCourse.COURSE_LEN == 0)
                                        e.Value = "Unl weeks, " + currentCourse.MODULE_COUNT + currentCourse.MODULE_COUNT.SmartPlural(" lesson");
                                    else if (currentCourse.MODULE_COUNT == 0)
                                        e.Value = currentCourse.COURSE_LEN + currentCourse.COURSE_LEN.SmartPlural(" week") + ", Unl lessons";
                                    else
                                        e.Value = currentCourse.COURSE_LEN + currentCourse.COURSE_LEN.SmartPlural(" week") + ", " +
                                                  currentCourse.MODULE_COUNT + currentCourse.MODULE_COUNT.SmartPlural(" lesson");
                                    break;
                            }
                            break;
                        default:
                            // Only the Language, TourGroup and ModuleLessons faculty types have a
                            // length format. Any other type stops formatting with an exception.
                            throw new ArgumentOutOfRangeException();
                    }
                    e.FormattingApplied = true;
                    break;
                case nameof(cOURSECOSTDataGridViewTextBoxColumn):
                case nameof(cOURSECOSTOTHERDataGridViewTextBoxColumn):
                    // Replaces the "C" cell style format for both cost columns with the unrounded
                    // currency text. An empty cost is left to the cell style's null value.
                    if (e.Value == null || e.Value == DBNull.Value)
                        break;
                    // The cast needs RATE_1 and RATE_2 to hold decimal values. Any other type
                    // throws here.
                    e.Value = ((Decimal) e.Value).ToUnroundedCurrencyString();
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Enter in the code or name box opens the selected course, the same as View/Modify.
        /// </summary>
        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ModifyCourse(dataGrid.SelectedRows[0].Index);
        }

        /// <summary>
        /// Disposing the container also disposes both binding sources created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the filter panel in the upper pane of DataGridSplitter and the grid in the lower
        /// one, then wires every handler in this class. Layout and data-source initialization are
        /// suspended for the whole setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle costCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle altCostCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CourseSearchWindow));
            this.DataGridSplitter = new SplitContainer();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.labelLocation = new Label();
            this.comboLocation = new ComboBox();
            this.ClearButton = new Button();
            this.textCode = new EnterSensitiveTextBox();
            this.textName = new EnterSensitiveTextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.comboFaculty = new ComboBox();
            this.checkInactive = new CheckBox();
            this.dataGrid = new StarsDataGridView();
            this.cODEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cOURSENAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dISPLAYNAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cOURSELENDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.hRSWEEKDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.MODULE_MINUTESColumn = new DataGridViewTextBoxColumn();
            this.cOURSECOSTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lOCATIONNODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cRTNAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cRICOSCODEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cRICOSNAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sTATUSDataGridViewTextBoxColumn = new FixedDataGridViewCheckBoxColumn();
            this.cOURSEBindingSource = new UIThreadSafeBindingSource(this.components);
            this.courseSimple = new DataSets.CourseSimple();
            this.cOURSETableAdapter = new DataSets.CourseSimpleTableAdapters.COURSETableAdapter();
            this.FacultyBindingSource = new UIThreadSafeBindingSource(this.components);
            this.cRSE_TYPETableAdapter = new DataSets.CourseSimpleTableAdapters.CRSE_TYPETableAdapter();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOURSEBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.courseSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FacultyBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new Padding(5);
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(923, 424);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(923, 457);
            this.MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(823, 0);
            this.CloseButton.Margin = new Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(823, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = Orientation.Horizontal;
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(796, 424);
            this.DataGridSplitter.SplitterDistance = 89;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 5;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.labelLocation, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.comboLocation, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.textCode, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.textName, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboFaculty, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.checkInactive, 2, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(796, 89);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // labelLocation
            // 
            this.labelLocation.Anchor = AnchorStyles.Left;
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(4, 65);
            this.labelLocation.Margin = new Padding(4, 0, 4, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(62, 17);
            this.labelLocation.TabIndex = 0;
            this.labelLocation.Text = "Location";
            // 
            // comboLocation
            // 
            this.comboLocation.Anchor = AnchorStyles.Left;
            this.comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboLocation.FormattingEnabled = true;
            this.comboLocation.Location = new System.Drawing.Point(108, 62);
            this.comboLocation.Margin = new Padding(4);
            this.comboLocation.Name = "comboLocation";
            this.comboLocation.Size = new System.Drawing.Size(160, 24);
            this.comboLocation.TabIndex = 2;
            this.comboLocation.SelectedValueChanged += new EventHandler(this.comboLocation_SelectedValueChanged);
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(704, 15);
            this.ClearButton.Margin = new Padding(7, 6, 7, 6);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(85, 28);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new EventHandler(this.ClearButton_Click);
            // 
            // textCode
            // 
            this.textCode.Anchor = AnchorStyles.Left;
            this.textCode.Location = new System.Drawing.Point(108, 4);
            this.textCode.Margin = new Padding(4);
            this.textCode.Name = "textCode";
            this.textCode.Size = new System.Drawing.Size(160, 22);
            this.textCode.TabIndex = 0;
            this.textCode.EnterPressed += new EventHandler(this.anEnterSensitiveText_EnterPressed);
            this.textCode.TextChanged += new EventHandler(this.textCode_TextChanged);
            // 
            // textName
            // 
            this.textName.Anchor = AnchorStyles.Left;
            this.textName.Location = new System.Drawing.Point(108, 33);
            this.textName.Margin = new Padding(4);
            this.textName.Name = "textName";
            this.textName.Size = new System.Drawing.Size(160, 22);
            this.textName.TabIndex = 1;
            this.textName.EnterPressed += new EventHandler(this.anEnterSensitiveText_EnterPressed);
            this.textName.TextChanged += new EventHandler(this.textName_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 35);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Code";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(295, 6);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "Faculty";
            // 
            // comboFaculty
            // 
            this.comboFaculty.Anchor = AnchorStyles.Left;
            this.comboFaculty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboFaculty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboFaculty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFaculty.FormattingEnabled = true;
            this.comboFaculty.Location = new System.Drawing.Point(399, 4);
            this.comboFaculty.Margin = new Padding(4);
            this.comboFaculty.Name = "comboFaculty";
            this.comboFaculty.Size = new System.Drawing.Size(160, 24);
            this.comboFaculty.TabIndex = 2;
            this.comboFaculty.SelectedValueChanged += new EventHandler(this.comboFaculty_SelectedValueChanged);
            // 
            // checkInactive
            // 
            this.checkInactive.Anchor = AnchorStyles.Left;
            this.checkInactive.AutoSize = true;
            this.checkInactive.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tableLayoutPanel4.SetColumnSpan(this.checkInactive, 2);
            this.checkInactive.Location = new System.Drawing.Point(295, 33);
            this.checkInactive.Margin = new Padding(4);
            this.checkInactive.Name = "checkInactive";
            this.checkInactive.Size = new System.Drawing.Size(116, 21);
            this.checkInactive.TabIndex = 3;
            this.checkInactive.Text = "Show Inactive";
            this.checkInactive.UseVisualStyleBackColor = true;
            this.checkInactive.CheckedChanged += new EventHandler(this.checkInactive_CheckedChanged);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
                this.cODEDataGridViewTextBoxColumn,
                this.cOURSENAMEDataGridViewTextBoxColumn,
                this.dISPLAYNAMEDataGridViewTextBoxColumn,
                this.cOURSELENDataGridViewTextBoxColumn,
                this.hRSWEEKDataGridViewTextBoxColumn,
                this.MODULE_MINUTESColumn,
                this.cOURSECOSTDataGridViewTextBoxColumn,
                this.cOURSECOSTOTHERDataGridViewTextBoxColumn,
                this.lOCATIONNODataGridViewTextBoxColumn,
                this.cRTNAMEDataGridViewTextBoxColumn,
                this.cRICOSCODEDataGridViewTextBoxColumn,
                this.cRICOSNAMEDataGridViewTextBoxColumn,
                this.sTATUSDataGridViewTextBoxColumn});
            this.dataGrid.DataSource = this.cOURSEBindingSource;
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.Identifier = StarsDataGridViewIdentifiers.CourseSearch;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new Padding(4);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 18;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(796, 330);
            this.dataGrid.TabIndex = 3;
            this.dataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.SelectionChanged += new EventHandler(this.dataGrid_SelectionChanged);
            // 
            // cODEDataGridViewTextBoxColumn
            // 
            this.cODEDataGridViewTextBoxColumn.DataPropertyName = "CODE";
            this.cODEDataGridViewTextBoxColumn.FillWeight = 99.84113F;
            this.cODEDataGridViewTextBoxColumn.HeaderText = "Code";
            this.cODEDataGridViewTextBoxColumn.Name = "cODEDataGridViewTextBoxColumn";
            this.cODEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOURSENAMEDataGridViewTextBoxColumn
            // 
            this.cOURSENAMEDataGridViewTextBoxColumn.DataPropertyName = "NAME";
            this.cOURSENAMEDataGridViewTextBoxColumn.FillWeight = 99.77289F;
            this.cOURSENAMEDataGridViewTextBoxColumn.HeaderText = "Name";
            this.cOURSENAMEDataGridViewTextBoxColumn.Name = "cOURSENAMEDataGridViewTextBoxColumn";
            this.cOURSENAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dISPLAYNAMEDataGridViewTextBoxColumn
            // 
            this.dISPLAYNAMEDataGridViewTextBoxColumn.DataPropertyName = "DISPLAY_NAME";
            this.dISPLAYNAMEDataGridViewTextBoxColumn.FillWeight = 100.5977F;
            this.dISPLAYNAMEDataGridViewTextBoxColumn.HeaderText = "Display Name";
            this.dISPLAYNAMEDataGridViewTextBoxColumn.Name = "dISPLAYNAMEDataGridViewTextBoxColumn";
            this.dISPLAYNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOURSELENDataGridViewTextBoxColumn
            // 
            this.cOURSELENDataGridViewTextBoxColumn.DataPropertyName = "COURSE_LEN";
            this.cOURSELENDataGridViewTextBoxColumn.FillWeight = 99.69851F;
            this.cOURSELENDataGridViewTextBoxColumn.HeaderText = "Length";
            this.cOURSELENDataGridViewTextBoxColumn.Name = "cOURSELENDataGridViewTextBoxColumn";
            this.cOURSELENDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // hRSWEEKDataGridViewTextBoxColumn
            // 
            this.hRSWEEKDataGridViewTextBoxColumn.DataPropertyName = "HRS_WEEK";
            this.hRSWEEKDataGridViewTextBoxColumn.FillWeight = 101.4302F;
            this.hRSWEEKDataGridViewTextBoxColumn.HeaderText = "Hrs/Week";
            this.hRSWEEKDataGridViewTextBoxColumn.Name = "hRSWEEKDataGridViewTextBoxColumn";
            this.hRSWEEKDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // MODULE_MINUTESColumn
            // 
            this.MODULE_MINUTESColumn.DataPropertyName = "MODULE_MINUTES";
            this.MODULE_MINUTESColumn.HeaderText = "Lesson Duration (mins)";
            this.MODULE_MINUTESColumn.Name = "MODULE_MINUTESColumn";
            this.MODULE_MINUTESColumn.ReadOnly = true;
            // 
            // cOURSECOSTDataGridViewTextBoxColumn
            // 
            this.cOURSECOSTDataGridViewTextBoxColumn.DataPropertyName = "RATE_1";
            costCellStyle.Format = "C";
            this.cOURSECOSTDataGridViewTextBoxColumn.DefaultCellStyle = costCellStyle;
            this.cOURSECOSTDataGridViewTextBoxColumn.FillWeight = 90.70282F;
            this.cOURSECOSTDataGridViewTextBoxColumn.HeaderText = "Cost";
            this.cOURSECOSTDataGridViewTextBoxColumn.Name = "cOURSECOSTDataGridViewTextBoxColumn";
            this.cOURSECOSTDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOURSECOSTOTHERDataGridViewTextBoxColumn
            // 
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn.DataPropertyName = "RATE_2";
            altCostCellStyle.Format = "C";
            altCostCellStyle.NullValue = null;
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn.DefaultCellStyle = altCostCellStyle;
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn.FillWeight = 100.5977F;
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn.HeaderText = "Alt. Cost";
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn.Name = "cOURSECOSTOTHERDataGridViewTextBoxColumn";
            this.cOURSECOSTOTHERDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lOCATIONNODataGridViewTextBoxColumn
            // 
            this.lOCATIONNODataGridViewTextBoxColumn.DataPropertyName = "LOCATION_NO";
            this.lOCATIONNODataGridViewTextBoxColumn.FillWeight = 102.4011F;
            this.lOCATIONNODataGridViewTextBoxColumn.HeaderText = "Location";
            this.lOCATIONNODataGridViewTextBoxColumn.Name = "lOCATIONNODataGridViewTextBoxColumn";
            this.lOCATIONNODataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cRTNAMEDataGridViewTextBoxColumn
            // 
            this.cRTNAMEDataGridViewTextBoxColumn.DataPropertyName = "CRT_NAME";
            this.cRTNAMEDataGridViewTextBoxColumn.FillWeight = 100.7634F;
            this.cRTNAMEDataGridViewTextBoxColumn.HeaderText = "Faculty";
            this.cRTNAMEDataGridViewTextBoxColumn.Name = "cRTNAMEDataGridViewTextBoxColumn";
            this.cRTNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cRICOSCODEDataGridViewTextBoxColumn
            // 
            this.cRICOSCODEDataGridViewTextBoxColumn.DataPropertyName = "CRICOS_CODE";
            this.cRICOSCODEDataGridViewTextBoxColumn.FillWeight = 100.7787F;
            this.cRICOSCODEDataGridViewTextBoxColumn.HeaderText = "CRICOS Code";
            this.cRICOSCODEDataGridViewTextBoxColumn.Name = "cRICOSCODEDataGridViewTextBoxColumn";
            this.cRICOSCODEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cRICOSNAMEDataGridViewTextBoxColumn
            // 
            this.cRICOSNAMEDataGridViewTextBoxColumn.DataPropertyName = "CRICOS_NAME";
            this.cRICOSNAMEDataGridViewTextBoxColumn.FillWeight = 100.7953F;
            this.cRICOSNAMEDataGridViewTextBoxColumn.HeaderText = "CRICOS Name";
            this.cRICOSNAMEDataGridViewTextBoxColumn.Name = "cRICOSNAMEDataGridViewTextBoxColumn";
            this.cRICOSNAMEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sTATUSDataGridViewTextBoxColumn
            // 
            this.sTATUSDataGridViewTextBoxColumn.DataPropertyName = "STATUS_NO";
            this.sTATUSDataGridViewTextBoxColumn.FalseValue = "2";
            this.sTATUSDataGridViewTextBoxColumn.FillWeight = 102.6207F;
            this.sTATUSDataGridViewTextBoxColumn.HeaderText = "Active";
            this.sTATUSDataGridViewTextBoxColumn.Name = "sTATUSDataGridViewTextBoxColumn";
            this.sTATUSDataGridViewTextBoxColumn.ReadOnly = true;
            this.sTATUSDataGridViewTextBoxColumn.Resizable = DataGridViewTriState.True;
            this.sTATUSDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            this.sTATUSDataGridViewTextBoxColumn.TrueValue = "1";
            // 
            // cOURSEBindingSource
            // 
            this.cOURSEBindingSource.DataMember = "COURSE";
            this.cOURSEBindingSource.DataSource = this.courseSimple;
            // 
            // courseSimple
            // 
            this.courseSimple.DataSetName = "CourseSimple";
            this.courseSimple.EnforceConstraints = false;
            this.courseSimple.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // cOURSETableAdapter
            // 
            this.cOURSETableAdapter.ClearBeforeFill = true;
            // 
            // FacultyBindingSource
            // 
            this.FacultyBindingSource.DataMember = "CRSE_TYPE";
            this.FacultyBindingSource.DataSource = this.courseSimple;
            // 
            // cRSE_TYPETableAdapter
            // 
            this.cRSE_TYPETableAdapter.ClearBeforeFill = true;
            // 
            // CourseSearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(923, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(5);
            this.MinimumSize = new System.Drawing.Size(861, 248);
            this.Name = "CourseSearchWindow";
            this.Text = "Course Search";
            this.TopSplit.Panel2.ResumeLayout(false);
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOURSEBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.courseSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FacultyBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
