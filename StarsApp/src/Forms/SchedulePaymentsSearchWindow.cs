/*
 * Builds a parameterised SCHEDULE query from the type combo and the two date pickers, runs it
 * through DataLoadHelper and binds the resulting table to the grid through the binding source. The
 * grid's selection decides whether View is enabled, and View or a double-click opens the row's
 * schedule, focusing a window already open for the same number. All action buttons, in both
 * groups, go through one click handler that switches on the item name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums.Financial;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches the payment schedules on the server, by type and creation date, and opens the
    /// chosen one in a PaymentScheduleViewWindow; New opens the agent commission or accommodation
    /// payment scheduling windows.
    /// </summary>
    internal partial class SchedulePaymentsSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        /// <summary>
        /// Value of the "(All)" entry in the type combo; BuildQuery adds no type condition when it
        /// receives it.
        /// </summary>
        private const int TypeAllValue = -1;

        public SchedulePaymentsSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            // The "(All)" pair is appended after the enum entries, and selecting it on the next
            // line makes the window start unfiltered by type.
            comboType.BindKvpList(Util.EnumToList<int>(typeof(PaymentScheduleType)).AddKvp(TypeAllValue, "(All)"));
            comboType.SelectedValue = TypeAllValue;
            // Between widens the range to whole days, so From 3 Mar and To 3 Apr match everything
            // created on 3 Apr as well.
            FromDatePicker.Value = DateTime.Today.AddMonths(-1);
            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Scheduled Payments Search Results" };
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.View));
            if (Globals.HasPermission(Permissions.FinancialPaymentsNewAgentCommission))
                ActionsGroup.AddItem(new ActionButton("New Agent Commission"));
            if (Globals.HasPermission(Permissions.FinancialPaymentsNewAccom))
                ActionsGroup.AddItem(new ActionButton("New Accommodation"));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // View stays disabled until dataGrid_SelectionChanged sees exactly one selected row.
            ActionsGroup.DisableItem("View");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // The Export group shares the handler; its item names differ from the Actions ones, so
            // one switch serves both groups.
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
                case "View":
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowSchedule(dataGrid.SelectedRows[0].Index);
                    break;
                case "New Agent Commission":
                    new NewPaymentScheduleAgentWindow { MdiParent = MdiParent }.Show();
                    break;
                case "New Accommodation":
                    new NewPaymentScheduleAccommodationWindow { MdiParent = MdiParent }.Show();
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

        internal static SearchQuery BuildQuery(int type, DateTime from, DateTime to)
        {
            var query = new SearchQuery("SELECT SCHEDULE_NO, SCHEDULE_TYPE_NO, CREATE_DATE, USER_NO FROM SCHEDULE", "SCHEDULE_NO DESC")
                .Between("CREATE_DATE", from, to);
            if (type != TypeAllValue)
                query.Equal("SCHEDULE_TYPE_NO", type);
            return query;
        }

        protected void DoSearch()
        {
            var query = BuildQuery((int)comboType.SelectedValue, FromDatePicker.Value, ToDatePicker.Value);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("SCHEDULE");
                // The new table replaces the grid's data only when TryLoad returns true, so a
                // failed load leaves the previous results showing; the status is reset to Ready
                // and the helper's warning shown either way.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Schedule List"))
                    sCHEDULEBindingSource.DataSource = table;
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void ShowSchedule(int rowIndex)
        {
            // Values come from the bound DataRow rather than from the cells, so the type is read
            // as its stored number, not the description dataGrid_CellFormatting displays.
            DataRow row = ((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
            // A direct unboxing cast: it requires SCHEDULE_NO to be loaded as an int, whereas the
            // type column goes through Convert.ToInt32.
            int scheduleNo = (int)row["SCHEDULE_NO"];
            // Looking the window up by schedule number keeps each schedule in a single window.
            var window = Globals.FindWindow<PaymentScheduleViewWindow>(scheduleNo);
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new PaymentScheduleViewWindow(scheduleNo, (PaymentScheduleType)Convert.ToInt32(row["SCHEDULE_TYPE_NO"])) { MdiParent = MdiParent };
                    window.Show();
                }
            }
            else
            {
                window.Focus();
            }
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
            sCHEDULEBindingSource.DataSource = null;
            // The date pickers keep their values; only the results and the type filter are reset.
            comboType.SelectedValue = TypeAllValue;
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ActionsGroup.EnableItem("View");
            else
                ActionsGroup.DisableItem("View");
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header row, so double-clicking a header opens nothing.
            if (e.RowIndex >= 0)
                ShowSchedule(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGrid.Columns[e.ColumnIndex] == sCHEDULETYPENOColumn && e.Value != null && !(e.Value is DBNull))
            {
                // Only the displayed text changes; the underlying DataTable keeps the numeric
                // code, and null or DBNull cells are left unformatted.
                e.Value = ((PaymentScheduleType)Convert.ToInt32(e.Value)).GetDescription();
                e.FormattingApplied = true;
            }
        }
    }
}
