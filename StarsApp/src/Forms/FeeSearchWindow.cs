/*
 * Shows the non-course rows of PRODUCT, each joined with the name and location of its CRSE_TYPE,
 * and opens a row in a FeeDetailsWindow to view or edit it. PopulateData loads the whole list
 * once. Each filter control then rebuilds one filter string and calls SetFilter, so searching
 * happens in memory on the binding source without another query. Saves made in any details window
 * opened from here trigger a reload.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the faculties (CRSE_TYPE), filtered in memory like the course search, and opens the
    /// chosen one in a FeeDetailsWindow.
    /// </summary>
    internal partial class FeeSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        /// <summary>
        /// Starts as an empty table so the grid has a source before the first load succeeds.
        /// </summary>
        private DataTable _fees = new DataTable("PRODUCT");

        private string codeFilter;
        private string nameFilter;
        private string typeFilter;
        private string locationFilter;
        /// <summary>
        /// Inactive rows stay hidden until checkInactive is ticked, because this clause is part of
        /// every filter from the start.
        /// </summary>
        private string activeFilter = "STATUS_NO = 1";
        /// <summary>
        /// Key of the "(All)" entry in comboType. comboType_SelectedIndexChanged treats it as no
        /// type filter.
        /// </summary>
        private const int TypeAllValue = -1;

        public FeeSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            // The combos are bound only after the action items exist, because binding and setting
            // them can raise the change handlers.
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
            comboType.BindKvpList(Util.EnumToList<int>(typeof(ProductType)).AddKvp(TypeAllValue, "(All)"));
            comboType.SelectedValue = TypeAllValue;

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Fee Search Results" };
            PopulateData();

            // The location label and combo show only while the configuration's MultiLocation
            // property is true.
            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.UtilitiesFeesNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // Disabled until dataGrid_SelectionChanged sees exactly one selected row.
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
                    ShowFee(null);
                    break;
                case "ViewModify":
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowFee(dataGrid.SelectedRows[0].Index);
                    break;
                case "Refresh":
                    PopulateData();
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The using block disposes the workbook object once it has been shown.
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
                // Rows load into a new table, and _fees and the binding source are replaced only
                // when TryLoad succeeds, so a failed load keeps the old rows on screen.
                var table = new DataTable("PRODUCT");
                if (_dataLoadHelper.TryLoad(() =>
                {
                    // The LEFT JOIN keeps fees that have no CRSE_TYPE row. Their CRT_NAME and
                    // LOCATION_NO are null, so a location filter hides them.
                    using (var db = new StarsDB(true))
                    using (var cmd = new SearchQuery("SELECT P.PRODUCT_NO, P.CODE, P.NAME, P.TYPE_NO, P.RATE_1, P.RATE_2, P.STATUS_NO, C.CRT_NAME, C.LOCATION_NO FROM PRODUCT P LEFT JOIN CRSE_TYPE C ON C.CRT_NO = P.CRT_NO", "P.CODE")
                        .Where("P.TYPE_NO <> {0}", (int)ProductType.Course).ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Fee List"))
                {
                    _fees = table;
                    pRODUCTBindingSource.DataSource = _fees;
                    // Applies the current filter strings to the new table.
                    SetFilter();
                }
                // The status reset and the warning check run whether or not the load succeeded.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>
        /// A null rowIndex opens an empty details window for a new fee. Otherwise the row's
        /// PRODUCT_NO is read from its bound DataRowView, so the right record is found even when
        /// the grid is filtered or sorted.
        /// </summary>
        private void ShowFee(int? rowIndex)
        {
            int? productNo = null;
            if (rowIndex.HasValue)
                productNo = (int)((DataRowView)dataGrid.Rows[rowIndex.Value].DataBoundItem).Row["PRODUCT_NO"];

            // Reuses a details window that is already open for this product instead of opening a
            // second one.
            var window = productNo.HasValue ? Globals.FindWindow<FeeDetailsWindow>(productNo.Value) : null;
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new FeeDetailsWindow(productNo) { MdiParent = MdiParent };
                    // Each save reloads the whole list.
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
            pRODUCTBindingSource.Filter = Util.AssembleQuery(codeFilter, nameFilter, typeFilter, locationFilter, activeFilter);
        }

        /// <summary>Brackets LIKE wildcards and doubles quotes, as the course search does.</summary>
        private static string EscapeLikeValue(string value)
        {
            // Each of [ ] * % is wrapped in brackets so the filter matches it literally, and a
            // quote is doubled. For example, "50%'s" becomes "50[%]''s".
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
            // Matches the text anywhere in NAME. The code filter below matches only at the start
            // of CODE.
            nameFilter = textName.Text == "" ? "" : "NAME LIKE '%" + EscapeLikeValue(textName.Text) + "%'";
            SetFilter();
        }

        private void textCode_TextChanged(object sender, EventArgs e)
        {
            codeFilter = textCode.Text == "" ? "" : "CODE LIKE '" + EscapeLikeValue(textCode.Text) + "%'";
            SetFilter();
        }

        private void comboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any integer key other than TypeAllValue filters on TYPE_NO. The "(All)" key, or a
            // value that is not an int, clears the clause.
            typeFilter = comboType.SelectedValue is int type && type != TypeAllValue ? "TYPE_NO = " + type : "";
            SetFilter();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an int value adds a location clause. Any other selected value leaves the
            // location unfiltered.
            locationFilter = comboLocation.SelectedValue is int location ? "LOCATION_NO = " + location : "";
            SetFilter();
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            activeFilter = checkInactive.Checked ? "" : "STATUS_NO = 1";
            SetFilter();
        }

        /// <summary>
        /// Each reset raises that control's change handler, which rebuilds its own clause. The
        /// location combo is not touched.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            textCode.Text = "";
            textName.Text = "";
            comboType.SelectedValue = TypeAllValue;
            checkInactive.Checked = false;
        }

        /// <summary>
        /// Enter in a search box opens the selected row, the same as View/Modify.
        /// </summary>
        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ShowFee(dataGrid.SelectedRows[0].Index);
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
            // A negative RowIndex means the column header was double-clicked, so nothing opens.
            if (e.RowIndex >= 0)
                ShowFee(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The type shows as its description, and the location number as its name, as in the user search.
            if (dataGrid.Columns[e.ColumnIndex] == tYPENOColumn && e.Value != null && !(e.Value is DBNull))
            {
                // Convert.ToInt32 accepts any numeric type the reader produced. The null and
                // DBNull check comes first because a null cannot be converted to a ProductType.
                e.Value = ((ProductType)Convert.ToInt32(e.Value)).GetDescription();
                e.FormattingApplied = true;
            }
            else if (dataGrid.Columns[e.ColumnIndex] == lOCATIONNOColumn && e.Value is int location)
            {
                // Null LOCATION_NO values fail the int pattern and are left as they are. A number
                // with no LOCATION row displays as null.
                e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(location)?.LOCATION_NAME;
                e.FormattingApplied = true;
            }
        }
    }
}
