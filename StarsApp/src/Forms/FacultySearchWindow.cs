/*
 * Shows the CRSE_TYPE rows in a read-only grid, narrows them in memory by name, location and
 * active status, and opens a FacultyDetailsWindow for a new or chosen row. PopulateData loads the
 * whole table and binds it to the binding source. Each of the three filter fields holds one
 * clause, and SetFilter joins them into the binding source's Filter, so a reload keeps whatever
 * filter is current. Action and export buttons share one click handler. A save in any details
 * window this form opened or refocused triggers a reload.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the faculties (CRSE_TYPE), filtered in memory like the course search, and opens the
    /// chosen one in a FacultyDetailsWindow.
    /// </summary>
    internal partial class FacultySearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        /// <summary>
        /// Starts as an empty table so the field is never null before the first load; PopulateData
        /// replaces it only when a load succeeds.
        /// </summary>
        private DataTable _faculties = new DataTable("CRSE_TYPE");

        private string nameFilter;
        private string locationFilter;
        /// <summary>
        /// Matches the unchecked Show Inactive box, so at first only rows whose STATUS is 1 (the
        /// grid's TrueValue) are listed.
        /// </summary>
        private string activeFilter = "STATUS = 1";

        public FacultySearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);

            // Must run before PopulateData, because binding and filtering can raise
            // dataGrid_SelectionChanged, which uses ActionsGroup.
            InitializeActionItems();
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Faculty Search Results" };
            PopulateData();

            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.UtilitiesFacultiesNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // Starts disabled; dataGrid_SelectionChanged enables it only while exactly one row is
            // selected.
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
                case "New":
                    // A null row index opens the details window for a new faculty.
                    ShowFaculty(null);
                    break;
                case "ViewModify":
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowFaculty(dataGrid.SelectedRows[0].Index);
                    break;
                case "Refresh":
                    PopulateData();
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        private void PopulateData()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("CRSE_TYPE");
                // The query fills a fresh local table, so a failed load leaves the previous rows
                // and filter on screen.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    using (var db = new StarsDB(true))
                    using (var cmd = new SearchQuery("SELECT CRT_NO, CRT_NAME, CRT_TYPE, LOCATION_NO, STATUS FROM CRSE_TYPE", "CRT_NAME").ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Faculty List"))
                {
                    _faculties = table;
                    cRSETYPEBindingSource.DataSource = _faculties;
                    // The filter is reapplied because the binding source now has a new data
                    // source.
                    SetFilter();
                }
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void ShowFaculty(int? rowIndex)
        {
            int? facultyNo = null;
            if (rowIndex.HasValue)
                facultyNo = (int)((DataRowView)dataGrid.Rows[rowIndex.Value].DataBoundItem).Row["CRT_NO"];

            // An open window for the same faculty number is reused; a new faculty always gets a
            // new window.
            var window = facultyNo.HasValue ? Globals.FindWindow<FacultyDetailsWindow>(facultyNo.Value) : null;
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new FacultyDetailsWindow(facultyNo) { MdiParent = MdiParent };
                    window.ChangesSaved += DetailsWindow_ChangesSaved;
                    window.Show();
                }
            }
            else
            {
                window.ChangesSaved += DetailsWindow_ChangesSaved;
                window.Focus();
            }
        }

        private void DetailsWindow_ChangesSaved(object sender, EventArgs e)
        {
            PopulateData();
        }

        private void SetFilter()
        {
            // Keeping the clauses in separate fields lets one control change its clause while the
            // others stay as they are.
            cRSETYPEBindingSource.Filter = Util.AssembleQuery(nameFilter, locationFilter, activeFilter);
        }

        /// <summary>Brackets LIKE wildcards and doubles quotes, as the course search does.</summary>
        private static string EscapeLikeValue(string value)
        {
            // Bracketing makes DataView LIKE treat [, ], * and % as literal characters, and
            // doubling the quote keeps it inside the quoted literal; "50%'s" becomes "50[%]''s".
            var sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            // Typing "Art" gives CRT_NAME LIKE '%Art%', which matches "Art" anywhere in the name;
            // empty text clears the clause.
            nameFilter = textName.Text == "" ? "" : "CRT_NAME LIKE '%" + EscapeLikeValue(textName.Text) + "%'";
            SetFilter();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Location 3 gives "LOCATION_NO = 3"; a selected value that is not an int clears the
            // clause.
            locationFilter = comboLocation.SelectedValue is int location ? "LOCATION_NO = " + location : "";
            SetFilter();
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the status clause is dropped, so rows of every status are listed.
            activeFilter = checkInactive.Checked ? "" : "STATUS = 1";
            SetFilter();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Both assignments refilter through their change handlers; the location choice is left
            // as it is.
            textName.Text = "";
            checkInactive.Checked = false;
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ShowFaculty(dataGrid.SelectedRows[0].Index);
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
            // A RowIndex of -1 is the column header, which is ignored.
            if (e.RowIndex >= 0)
                ShowFaculty(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The location number shows as its name, as in the user search.
            if (dataGrid.Columns[e.ColumnIndex] == lOCATIONNOColumn && e.Value is int location)
            {
                // An unknown location number gives null, so the cell shows blank;
                // FormattingApplied stops the grid from converting the value further.
                e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(location)?.LOCATION_NAME;
                e.FormattingApplied = true;
            }
        }
    }
}
