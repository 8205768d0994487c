/*
 * Searches receipts by turning the filter controls into a SearchQuery, loading the matching rows
 * into a fresh DataTable and binding it to the grid. A search can start from the Search action,
 * the Search button or Enter in any of the three text boxes, and each path ends in DoSearch. The
 * View action opens a ReceiptInfoDialog for the selected row and is enabled only while exactly one
 * row is selected. Bank numbers are shown as bank names while the grid formats its cells.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches receipts on the server, by receipt number, reference, bank, who entered them and
    /// receipt or reference date range, and shows the chosen one in a ReceiptInfoDialog.
    /// </summary>
    internal partial class ReceiptSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Prints the grid as it stands, so the preview holds whatever the last search loaded.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public ReceiptSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(ReceiptSearchDateOption)));
            // Setting the default fires comboDateOption_SelectedIndexChanged, which shows the date
            // pickers for a dated search.
            comboDateOption.SelectedValue = (int)ReceiptSearchDateOption.ReceiptDate;
            Globals.Configuration.BindBankComboBox(comboBank, true, "(All)");
            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Receipt Search Results" };
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.View));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // Starts disabled because the grid is empty until a search runs;
            // dataGrid_SelectionChanged turns it on and off after that.
            ActionsGroup.DisableItem("View");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Both groups share one handler, which dispatches on the item name.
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
                    // Needs exactly one selected row, the same rule dataGrid_SelectionChanged uses
                    // to enable View.
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowReceipt(dataGrid.SelectedRows[0].Index);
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

        /// <summary>
        /// Builds the query from plain values and touches no control state, so it can be called
        /// without the window. The AMOUNT column sums the receipt's items in a subquery, and SQL
        /// SUM over no rows gives NULL.
        /// </summary>
        internal static SearchQuery BuildQuery(string receiptNo, string reference, object bankNo, string init, ReceiptSearchDateOption dateOption, DateTime from, DateTime to)
        {
            var query = new SearchQuery("SELECT R.RECEIPT_NO, R.RECEIPT_DATE, R.REFERENCE_DATE, R.REFERENCE_ID, R.BANK_NO, R.INIT, " +
                "(SELECT SUM(RI.AMOUNT) FROM RECEIPT_ITEM RI WHERE RI.RECEIPT_NO = R.RECEIPT_NO) AS AMOUNT FROM RECEIPT R", "R.RECEIPT_NO");
            // Adds a receipt-number filter only when the text parses as an int: "123" filters,
            // while "" or "12a" adds no such filter.
            if (int.TryParse(receiptNo, out int number))
                query.Equal("R.RECEIPT_NO", number);
            query.Like("R.REFERENCE_ID", reference)
                .Equal("R.BANK_NO", bankNo)
                .Like("R.INIT", init, true);
            // ReceiptSearchDateOption.All matches no case, so from and to are ignored and no date
            // filter is added.
            switch (dateOption)
            {
                case ReceiptSearchDateOption.ReceiptDate:
                    query.Between("R.RECEIPT_DATE", from, to);
                    break;
                case ReceiptSearchDateOption.ReferenceDate:
                    query.Between("R.REFERENCE_DATE", from, to);
                    break;
            }
            return query;
        }

        protected void DoSearch()
        {
            // The cast assumes a date option is selected; the constructor and ClearButton_Click
            // both set one.
            var query = BuildQuery(textReceiptNo.Text, textReference.Text, comboBank.SelectedValue, textInit.Text,
                (ReceiptSearchDateOption)comboDateOption.SelectedValue, FromDatePicker.Value, ToDatePicker.Value);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("RECEIPT");
                // The table is bound only when the load succeeds, so a failed load leaves the
                // previous results in the grid. The status reset and the warning still run either
                // way.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    // The connection and command are disposed once Load has read every row.
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Receipt List"))
                    rECEIPTBindingSource.DataSource = table;
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void ShowReceipt(int rowIndex)
        {
            // Reads the number from the bound row rather than from a cell, so it still works when
            // the user has reordered or sorted the columns.
            int receiptNo = (int)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row["RECEIPT_NO"];
            using (var dialog = new Dialogs.ReceiptInfoDialog(receiptNo))
                dialog.ShowDialog(this);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bank number shows as the bank's name from the bank list.
            if (dataGrid.Columns[e.ColumnIndex] == bANKNOColumn && e.Value is int bankNo)
            {
                // If the bank number is not in the bank list, ?. yields null and the cell shows
                // empty; FormattingApplied stops the grid formatting the value again.
                e.Value = Globals.Configuration.DataTables.BANK_ACCOUNT.FindByBANK_NO(bankNo)?.BANK_NAME;
                e.FormattingApplied = true;
            }
        }

        private void comboDateOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while the list has no selection, and SelectedValue would not cast
            // then.
            if (comboDateOption.SelectedIndex == -1)
                return;
            bool dated = (ReceiptSearchDateOption)comboDateOption.SelectedValue != ReceiptSearchDateOption.All;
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
            rECEIPTBindingSource.DataSource = null;
            textReceiptNo.Text = "";
            textReference.Text = "";
            textInit.Text = "";
            comboBank.SelectedValue = DBNull.Value;
            // Resetting the option also shows the date pickers again through its changed handler,
            // but their values are kept.
            comboDateOption.SelectedValue = (int)ReceiptSearchDateOption.ReceiptDate;
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so this switches between zero and one selected rows.
            if (dataGrid.SelectedRows.Count == 1)
                ActionsGroup.EnableItem("View");
            else
                ActionsGroup.DisableItem("View");
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, so double-clicking the header opens nothing.
            if (e.RowIndex >= 0)
                ShowReceipt(e.RowIndex);
        }
    }
}
