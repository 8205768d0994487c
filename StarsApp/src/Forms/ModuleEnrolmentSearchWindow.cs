/*
 * Searches module enrolments by student number, names, location and a date option, shows the rows
 * in the grid, and opens the chosen enrolment in a ModuleEnrolmentDetailsWindow. The Search
 * action, the Search button and Enter in a text box all call DoSearch. DoSearch builds a
 * SearchQuery with the static BuildQuery and loads the rows through the DataLoadHelper into the
 * grid's binding source. ViewModify is enabled only while exactly one row is selected, and
 * double-clicking a data row opens it as well. Quick print and Excel export both work from the
 * grid as it is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches module enrolments on the server, by student, location and a start, current or
    /// finishing date range as the language enrolment search does, and opens the chosen one in a
    /// ModuleEnrolmentDetailsWindow.
    /// </summary>
    internal partial class ModuleEnrolmentSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Bound to dataGrid once in the constructor, so a print preview always shows the current
        /// results.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public ModuleEnrolmentSearchWindow()
        {
            InitializeComponent();
            // Created before any action can be clicked, since every search and its warning go
            // through it.
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
            // The list values are the enum's ints, so SelectedValue is set as an int here and cast
            // back to the enum in DoSearch.
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(ModuleEnrolmentSearchDateOption)));
            comboDateOption.SelectedValue = (int)ModuleEnrolmentSearchDateOption.Current;

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Module Enrolment Search Results" };
            // The label and the combo share one binding, so both are hidden together when the
            // configuration has a single location.
            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        /// <summary>
        /// Both groups send their clicks to the same handler, which switches on the item name.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // No row is selected yet; dataGrid_SelectionChanged enables this once exactly one row
            // is selected.
            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Search":
                    DoSearch();
                    break;
                case "ViewModify":
                    // Repeats the enable rule, so a click with no row or several rows selected
                    // does nothing.
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowEnrolment(dataGrid.SelectedRows[0].Index);
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The using disposes the workbook after ShowDocument returns.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        /// <summary>
        /// Static and free of controls, so it builds the query from plain values; rows are ordered
        /// by LNAME, then FNAME.
        /// </summary>
        internal static SearchQuery BuildQuery(string studentNo, string firstName, string middleName, string lastName, object locationNo, ModuleEnrolmentSearchDateOption dateOption, DateTime from, DateTime to)
        {
            var query = new SearchQuery("SELECT ENROL_NO, STUD_NO, STUD_NO_TEXT, FNAME, MNAME, LNAME, COURSE_NAME, CRT_NAME, LOCATION_NO, ST_DATE, END_DATE, STATUS_NO, AGENT_NAME, EMAIL FROM MODULE_ENROL_SIMPLE", "LNAME, FNAME")
                .Like("STUD_NO_TEXT", studentNo, true)
                .Like("FNAME", firstName)
                .Like("MNAME", middleName)
                .Like("LNAME", lastName)
                .Equal("LOCATION_NO", locationNo);
            // For Starting, only ST_DATE must fall in the range, and for Finishing only END_DATE.
            // Current hands both columns and the range to Overlapping. All matches no case, so no
            // date condition is added.
            switch (dateOption)
            {
                case ModuleEnrolmentSearchDateOption.Starting:
                    query.Between("ST_DATE", from, to);
                    break;
                case ModuleEnrolmentSearchDateOption.Current:
                    query.Overlapping("ST_DATE", "END_DATE", from, to);
                    break;
                case ModuleEnrolmentSearchDateOption.Finishing:
                    query.Between("END_DATE", from, to);
                    break;
            }
            return query;
        }

        protected void DoSearch()
        {
            // The date option cast works only while a value is selected; the picker values are
            // passed even when the pickers are hidden, and BuildQuery then ignores them.
            var query = BuildQuery(textSNo.Text, textFName.Text, textMName.Text, textLName.Text, comboLocation.SelectedValue,
                (ModuleEnrolmentSearchDateOption)comboDateOption.SelectedValue, FromDatePicker.Value, ToDatePicker.Value);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("MODULE_ENROL_SIMPLE");
                // The binding source takes the new table only when TryLoad returns true, so a
                // failed load leaves the previous results in the grid.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    // The connection and command are disposed once table.Load has read every row.
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Module Enrolment List"))
                    mODULEENROLBindingSource.DataSource = table;
                // The status is reset before any load warning is shown, while the wait cursor is
                // still up.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void ShowEnrolment(int rowIndex)
        {
            // Reads ENROL_NO from the grid row's bound DataRowView, so it works on the row as
            // bound even when the grid is sorted.
            int enrolNo = (int)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row["ENROL_NO"];
            // An open details window for the same enrolment is focused, so no second window opens
            // for it.
            var window = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(enrolNo);
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    // Opens inside the same MDI parent as this search window.
                    window = new ModuleEnrolmentDetailsWindow(enrolNo) { MdiParent = MdiParent };
                    window.Show();
                }
            }
            else
            {
                window.Focus();
            }
        }

        private void comboDateOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the list is being bound; SelectedValue cannot be cast to
            // the enum then.
            if (comboDateOption.SelectedIndex == -1)
                return;
            // The pickers are hidden only for All, the one option that adds no date condition.
            bool dated = (ModuleEnrolmentSearchDateOption)comboDateOption.SelectedValue != ModuleEnrolmentSearchDateOption.All;
            labelFromDatePicker.Visible = FromDatePicker.Visible = dated;
            labelToDatePicker.Visible = ToDatePicker.Visible = dated;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Shared by the text boxes that raise EnterPressed, so Enter in any of them runs the
        /// search.
        /// </summary>
        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Clears the results and the text fields; the location is kept, and resetting the date
            // option to Current shows the pickers again through
            // comboDateOption_SelectedIndexChanged.
            mODULEENROLBindingSource.DataSource = null;
            textSNo.Text = "";
            textFName.Text = "";
            textMName.Text = "";
            textLName.Text = "";
            comboDateOption.SelectedValue = (int)ModuleEnrolmentSearchDateOption.Current;
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ActionsGroup.EnableItem("ViewModify");
            else
                ActionsGroup.DisableItem("ViewModify");
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which opens nothing.
            if (e.RowIndex >= 0)
                ShowEnrolment(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Location numbers are shown as their names. A number with no LOCATION row shows an
            // empty cell through the null-conditional, and values that are not ints are left to
            // the default formatting.
            if (dataGrid.Columns[e.ColumnIndex] == lOCATIONNOColumn && e.Value is int location)
            {
                e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(location)?.LOCATION_NAME;
                e.FormattingApplied = true;
            }
        }
    }
}
