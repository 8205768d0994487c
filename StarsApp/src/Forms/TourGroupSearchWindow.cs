/*
 * Lets a user filter tour groups on the server and open one in a details window. The constructor
 * binds the filter combos, and the search button, Enter in a text box and the Search action all
 * run DoSearch. DoSearch passes the current control values to BuildQuery, loads the result through
 * _dataLoadHelper and binds it to the grid. Selecting exactly one row enables ViewModify; that
 * action or a double-click goes through ShowTourGroup, which reuses a window already open for the
 * same id. CellFormatting turns the stored status and location numbers into readable text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches tour groups on the server, by name, agent, status, location and a tour, course or
    /// accommodation start date range, and opens the chosen one in a TourGroupDetailsWindow.
    /// </summary>
    internal partial class TourGroupSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Prints whatever the grid currently shows, under a fixed title; used by the QuickPrint
        /// action.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;
        /// <summary>
        /// Wraps the search load in DoSearch; after the load, ShowWarningIfNeeded is called on it.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        /// <summary>
        /// Marks the "(All)" entry of comboStatus; when BuildQuery sees this value it adds no
        /// status condition.
        /// </summary>
        private const int StatusAllValue = -1;

        public TourGroupSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            // Gives the location list an "(All)" entry alongside the real locations.
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
            // The status list is every TourGroupStatus value plus the "(All)" sentinel, which is
            // selected so the first search has no status filter.
            comboStatus.BindKvpList(Util.EnumToList<int>(typeof(TourGroupStatus)).AddKvp(StatusAllValue, "(All)"));
            comboStatus.SelectedValue = StatusAllValue;
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(TourSearchDateOption)));
            // Starting on All means BuildQuery adds no date range until the user picks a dated
            // option.
            comboDateOption.SelectedValue = (int)TourSearchDateOption.All;

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Tour Group Search Results" };
            // The location label and combo are shown or hidden by data binding to
            // Globals.Configuration.MultiLocation.
            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            // The New button exists only with the enrolment-modify permission; without it the
            // "New" case in ActionsGroup_ActionItemClick is never raised.
            if (Globals.HasPermission(Permissions.TourGroupEnrolmentModify))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));

            // Both groups share one handler, which tells the items apart by ItemName.
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // Stays disabled until dataGrid_SelectionChanged sees exactly one selected row.
            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // The case labels must match the item names the ActionButtonStyle buttons report.
            switch (e.ItemName)
            {
                case "New":
                    ShowTourGroup(null);
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "ViewModify":
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowTourGroup(dataGrid.SelectedRows[0].Index);
                    break;

                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The workbook is exported from the grid, shown, then disposed when the using
                    // block ends.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        /// <summary>
        /// Static and free of control access, so the filter rules can be checked apart from the
        /// window. The LEFT JOIN keeps tour groups with no matching agent row, whose AGENT_NAME
        /// comes back null.
        /// </summary>
        internal static SearchQuery BuildQuery(string name, string agent, int status, object locationNo, TourSearchDateOption dateOption, DateTime from, DateTime to)
        {
            var query = new SearchQuery("SELECT T.TOUR_GROUP_ID, T.NAME, A.AGENT_NAME, T.ST_DATE, T.END_DATE, T.COURSE_ST_DATE, T.ACCOM_ST_DATE, T.STUDENT_COUNT, T.STATUS, T.LOCATION_NO FROM TOUR_GROUPS T LEFT JOIN AGENT A ON A.AGENT_NO = T.AGENT_NO", "T.ST_DATE, T.NAME")
                .Like("T.NAME", name)
                .Like("A.AGENT_NAME", agent)
                .Equal("T.LOCATION_NO", locationNo);
            // Status 2, for example, adds an equality condition on T.STATUS; -1 adds none.
            if (status != StatusAllValue)
                query.Equal("T.STATUS", status);
            // The option decides which date column gets the from/to range; All, or any other
            // value, adds no date condition, and from and to are then ignored.
            switch (dateOption)
            {
                case TourSearchDateOption.TourStart:
                    query.Between("T.ST_DATE", from, to);
                    break;
                case TourSearchDateOption.CourseStart:
                    query.Between("T.COURSE_ST_DATE", from, to);
                    break;
                case TourSearchDateOption.AccomStart:
                    query.Between("T.ACCOM_ST_DATE", from, to);
                    break;
            }
            return query;
        }

        protected void DoSearch()
        {
            // The casts expect both combos to have a selection, which the constructor and
            // ClearButton_Click set.
            var query = BuildQuery(textName.Text, textAgent.Text, (int)comboStatus.SelectedValue, comboLocation.SelectedValue,
                (TourSearchDateOption)comboDateOption.SelectedValue, FromDatePicker.Value, ToDatePicker.Value);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("TOUR_GROUPS");
                // The grid is rebound only when TryLoad returns true, so a failed load leaves the
                // previous results on screen.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    // The connection and command are disposed as soon as the table has been
                    // filled.
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Tour Group List"))
                    tOURGROUPSBindingSource.DataSource = table;
                // The status text is reset whether or not the load succeeded.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>A null row index opens a new tour group.</summary>
        private void ShowTourGroup(int? rowIndex)
        {
            // The id comes from the DataRowView bound to the row; a null rowIndex leaves it null,
            // meaning a new tour group.
            int? tourGroupId = null;
            if (rowIndex.HasValue)
                tourGroupId = (int)((DataRowView)dataGrid.Rows[rowIndex.Value].DataBoundItem).Row["TOUR_GROUP_ID"];
            // Only an existing tour group is looked up, so each New opens a fresh window, while an
            // open group is focused rather than opened twice.
            var window = tourGroupId.HasValue ? Globals.FindWindow<TourGroupDetailsWindow>(tourGroupId.Value) : null;
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    // The details window opens as a child of the same MDI parent as this window.
                    window = new TourGroupDetailsWindow(tourGroupId) { MdiParent = MdiParent };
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
            // An index of -1 means no item is selected, so SelectedValue holds no option to cast.
            if (comboDateOption.SelectedIndex == -1)
                return;
            // The date pickers and their labels are shown for any option other than All.
            bool dated = (TourSearchDateOption)comboDateOption.SelectedValue != TourSearchDateOption.All;
            labelFromDatePicker.Visible = FromDatePicker.Visible = dated;
            labelToDatePicker.Visible = ToDatePicker.Visible = dated;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Empties the grid and resets name, agent, status and date option; the location and
            // the picker dates keep their values.
            tOURGROUPSBindingSource.DataSource = null;
            textName.Text = "";
            textAgent.Text = "";
            comboStatus.SelectedValue = StatusAllValue;
            comboDateOption.SelectedValue = (int)TourSearchDateOption.All;
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // ViewModify needs exactly one row, since ShowTourGroup opens a single group.
            if (dataGrid.SelectedRows.Count == 1)
                ActionsGroup.EnableItem("ViewModify");
            else
                ActionsGroup.DisableItem("ViewModify");
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which must not open anything.
            if (e.RowIndex >= 0)
                ShowTourGroup(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Numeric status values are shown as the description of the matching TourGroupStatus;
            // null and DBNull cells are left unchanged.
            if (dataGrid.Columns[e.ColumnIndex] == sTATUSColumn && e.Value != null && !(e.Value is DBNull))
            {
                e.Value = ((TourGroupStatus)Convert.ToInt32(e.Value)).GetDescription();
                e.FormattingApplied = true;
            }
            else if (dataGrid.Columns[e.ColumnIndex] == lOCATIONNOColumn && e.Value is int location)
            {
                // A location number missing from the LOCATION table makes the null-conditional
                // yield null, so the cell shows empty.
                e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(location)?.LOCATION_NAME;
                e.FormattingApplied = true;
            }
        }
    }
}
