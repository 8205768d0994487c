/*
 * Searches accommodation placements and opens the student or provider of a chosen result. The
 * constructor binds the status, date and location combos and sets their defaults. DoSearch turns
 * the filter controls into a SearchQuery through the static BuildQuery, loads the rows into a
 * DataTable via DataLoadHelper, and binds that table to the grid. Selection in the grid decides
 * which action buttons are enabled, and RowAt maps a grid row back to its DataRow so ShowStudent
 * and ShowProvider can read keys from it. Both action groups route through one handler that
 * dispatches on item names.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches accommodation placements (HOMESTAY) on the server, by student, provider, placement
    /// status, location and a start, current or finishing date range, and opens the placement's
    /// student or provider.
    /// </summary>
    internal partial class HomestaySearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        /// <summary>
        /// Wraps the database load in DoSearch; its TryLoad result decides whether the grid is
        /// rebound, and ShowWarningIfNeeded is called once the load is over.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Kept as a field so dataGrid_SelectionChanged can enable or disable its row-dependent
        /// items.
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public HomestaySearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
            comboStatus.BindKvpList(Util.EnumToList<int>(typeof(HomestaySearchStatusOption)));
            // Selected values are the enum cast to int, matching the int keys from EnumToList;
            // DoSearch casts them back to the enum.
            comboStatus.SelectedValue = (int)HomestaySearchStatusOption.AllUnplaced;
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(HomestaySearchDateOption)));
            comboDateOption.SelectedValue = (int)HomestaySearchDateOption.Current;

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Accommodation Search Results" };
            // The location label and combo are both bound to MultiLocation, so a single-location
            // setup hides both.
            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.AddItem(new ActionButton("View Provider"));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // No row is selected yet, so the row-dependent items start disabled until
            // dataGrid_SelectionChanged sees exactly one selected row.
            ActionsGroup.DisableItem("ViewModify");
            ActionsGroup.DisableItem("View Provider");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Export items share the same handler, which tells items apart only by name, so
            // QuickPrint and Excel must match the button names.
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
                    // Repeats the single-row check that governs whether the button is enabled, so
                    // a click never reads a row when none or several are selected.
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowStudent(dataGrid.SelectedRows[0].Index);
                    break;
                case "View Provider":
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowProvider(dataGrid.SelectedRows[0].Index);
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The workbook is disposed when the using block ends, right after ShowDocument
                    // returns.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        /// <summary>
        /// Always drops rows that have a DELETE_DATE, then adds one condition per filter. The inner
        /// join to STUDENT means every row has a student, while the left join to FAMILY keeps
        /// placements with no provider and leaves FAMILY_NO and FAMILY_NAME null for them.
        /// </summary>
        internal static SearchQuery BuildQuery(string studentNo, string firstName, string lastName, string provider, HomestaySearchStatusOption status, object locationNo, HomestaySearchDateOption dateOption, DateTime from, DateTime to)
        {
            var query = new SearchQuery("SELECT H.HOMESTAY_NO, H.STUD_NO, H.FAMILY_NO, S.EXT_STN, S.FNAME, S.LNAME, F.FAMILY_NAME, H.FROM_DATE, H.TO_DATE, H.STATUS_NO, H.NOTES FROM HOMESTAY H INNER JOIN STUDENT S ON S.STUD_NO = H.STUD_NO LEFT JOIN FAMILY F ON F.FAMILY_NO = H.FAMILY_NO", "H.FROM_DATE, S.LNAME")
                .Where("H.DELETE_DATE IS NULL")
                .Like("S.EXT_STN", studentNo, true)
                .Like("S.FNAME", firstName)
                .Like("S.LNAME", lastName)
                .Like("F.FAMILY_NAME", provider)
                .Equal("S.LOCATION_NO", locationNo);
            // There is no default branch, so a status value not listed here adds no status
            // condition.
            switch (status)
            {
                case HomestaySearchStatusOption.AllUnplaced:
                    // AllUnplaced is the one option spanning two statuses; {0} and {1} are filled
                    // with the Offer and NotPlaced codes as shorts.
                    query.Where("H.STATUS_NO IN ({0}, {1})", (short)HomestayStatus.Offer, (short)HomestayStatus.NotPlaced);
                    break;
                case HomestaySearchStatusOption.OfferMadeUnplaced:
                    query.Equal("H.STATUS_NO", (short)HomestayStatus.Offer);
                    break;
                case HomestaySearchStatusOption.EnrolUnplaced:
                    query.Equal("H.STATUS_NO", (short)HomestayStatus.NotPlaced);
                    break;
                case HomestaySearchStatusOption.Placed:
                    query.Equal("H.STATUS_NO", (short)HomestayStatus.Placed);
                    break;
                case HomestaySearchStatusOption.Cancelled:
                    query.Equal("H.STATUS_NO", (short)HomestayStatus.Cancelled);
                    break;
            }
            // All has no case, so it adds no date condition; the picker dates are still passed in
            // but ignored, which matches comboDateOption_SelectedIndexChanged hiding them.
            switch (dateOption)
            {
                // Starting and Finishing test a single column against the range: with Finishing, a
                // placement whose TO_DATE falls inside from..to matches whatever its FROM_DATE is.
                // Current instead passes both columns to Overlapping.
                case HomestaySearchDateOption.Starting:
                    query.Between("H.FROM_DATE", from, to);
                    break;
                case HomestaySearchDateOption.Current:
                    query.Overlapping("H.FROM_DATE", "H.TO_DATE", from, to);
                    break;
                case HomestaySearchDateOption.Finishing:
                    query.Between("H.TO_DATE", from, to);
                    break;
            }
            return query;
        }

        protected void DoSearch()
        {
            // The enum casts work because the combos hold the int values set in the constructor.
            var query = BuildQuery(textSNo.Text, textFName.Text, textLName.Text, textFamily.Text, (HomestaySearchStatusOption)comboStatus.SelectedValue, comboLocation.SelectedValue,
                (HomestaySearchDateOption)comboDateOption.SelectedValue, FromDatePicker.Value, ToDatePicker.Value);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // Created outside the lambda so rows loaded inside it can be bound afterwards.
                var table = new DataTable("HOMESTAY");
                if (_dataLoadHelper.TryLoad(() =>
                {
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Accommodation List"))
                    hOMESTAYBindingSource.DataSource = table;
                // Runs whatever the load outcome, replacing the status text set above.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>
        /// Assumes the grid is bound to a DataTable, as DoSearch sets up, so each bound item is a
        /// DataRowView.
        /// </summary>
        private DataRow RowAt(int rowIndex) => ((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;

        private void ShowStudent(int rowIndex)
        {
            // STUD_NO comes through the inner join, so it is never null here.
            int studNo = (int)RowAt(rowIndex)["STUD_NO"];
            // Reuses an open window for the same student and focuses it instead of opening a
            // second one.
            var window = Globals.FindWindow<StudentDetailsWindow>(studNo);
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new StudentDetailsWindow(studNo) { MdiParent = MdiParent };
                    window.Show();
                }
            }
            else
            {
                window.Focus();
            }
        }

        /// <summary>A placement with no provider yet has nothing to open.</summary>
        private void ShowProvider(int rowIndex)
        {
            // The is-int test fails on the DBNull that the left join returns, so the method exits
            // without opening anything.
            if (!(RowAt(rowIndex)["FAMILY_NO"] is int familyNo))
                return;
            var window = Globals.FindWindow<FamilyDetailsWindow>(familyNo);
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new FamilyDetailsWindow(familyNo) { MdiParent = MdiParent };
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
            // SelectedIndex is -1 while nothing is selected, and SelectedValue then could not be
            // cast to the enum.
            if (comboDateOption.SelectedIndex == -1)
                return;
            // Only All hides the date pickers, since BuildQuery adds no date condition for it.
            bool dated = (HomestaySearchDateOption)comboDateOption.SelectedValue != HomestaySearchDateOption.All;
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

        /// <summary>
        /// Resets the text, status and date-option filters to their constructor defaults but leaves
        /// the location and the picker dates as they are. Setting DataSource to null empties the
        /// grid.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            hOMESTAYBindingSource.DataSource = null;
            textSNo.Text = "";
            textFName.Text = "";
            textFamily.Text = "";
            comboStatus.SelectedValue = (int)HomestaySearchStatusOption.AllUnplaced;
            textLName.Text = "";
            comboDateOption.SelectedValue = (int)HomestaySearchDateOption.Current;
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
            {
                ActionsGroup.EnableItem("ViewModify");
                ActionsGroup.EnableItem("View Provider");
            }
            else
            {
                ActionsGroup.DisableItem("ViewModify");
                ActionsGroup.DisableItem("View Provider");
            }
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which has no row to open.
            if (e.RowIndex >= 0)
                ShowStudent(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Replaces the numeric STATUS_NO with the HomestayStatus description; null and DBNull
            // values keep the default formatting.
            if (dataGrid.Columns[e.ColumnIndex] == sTATUSNOColumn && e.Value != null && !(e.Value is DBNull))
            {
                e.Value = ((HomestayStatus)Convert.ToInt16(e.Value)).GetDescription();
                // Tells the grid the value is already formatted, so it does not apply the column's
                // own format to the text.
                e.FormattingApplied = true;
            }
        }
    }
}
