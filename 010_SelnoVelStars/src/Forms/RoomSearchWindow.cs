using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the rooms, filtered in memory like the course and user searches. Rooms have no
    /// details window: with the modify permission they are edited in the grid, New adds a row, and
    /// Save writes the changes.
    /// </summary>
    internal partial class RoomSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        private string codeFilter;
        private string locationFilter;
        /// <summary>STATUS 1 is active, to match checkInactive starting unchecked.</summary>
        private string activeFilter = "STATUS = 1";

        public RoomSearchWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
            lOCATIONNOColumn.DataSource = Globals.Configuration.DataTables.LOCATION;
            lOCATIONNOColumn.DisplayMember = "LOCATION_NAME";
            lOCATIONNOColumn.ValueMember = "LOCATION_NO";
            dataGrid.ReadOnly = !Globals.HasPermission(Permissions.UtilitiesRoomsModify);

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Room Search Results" };
            PopulateData();
            SetFilter();

            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.UtilitiesRoomsNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            if (Globals.HasPermission(Permissions.UtilitiesRoomsModify) || Globals.HasPermission(Permissions.UtilitiesRoomsNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);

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
                    NewRoom();
                    break;
                case "Save":
                    SaveChanges();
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

        /// <summary>
        /// The new row takes a negative number until the database assigns one, the first location
        /// (or the filtered one) and active status. The grid becomes editable for it.
        /// </summary>
        private void NewRoom()
        {
            var table = langClasses.ROOM;
            var row = (LangClasses.ROOMRow)table.NewRow();
            row.ROOM_NO = Math.Min(0, table.Count == 0 ? 0 : table.Min(r => r.ROOM_NO)) - 1;
            row.ROOM_CODE = "";
            row.STATUS = 1;
            if (comboLocation.SelectedValue is int location)
                row.LOCATION_NO = location;
            else if (Globals.Configuration.DataTables.LOCATION.Count > 0)
                row.LOCATION_NO = Globals.Configuration.DataTables.LOCATION[0].LOCATION_NO;
            table.Rows.Add(row);
            dataGrid.ReadOnly = false;
        }

        private void SaveChanges()
        {
            dataGrid.EndEdit();
            rOOMBindingSource.EndEdit();
            using (new WaitCursorWrapper())
            {
                if (_dataLoadHelper.TryLoad(() => { rOOMTableAdapter.Update(langClasses.ROOM); }, "Room Changes"))
                    PopulateData();
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void PopulateData()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                _dataLoadHelper.TryLoad(() => rOOMTableAdapter.Fill(langClasses.ROOM), "Room List");
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void SetFilter()
        {
            rOOMBindingSource.Filter = Util.AssembleQuery(codeFilter, locationFilter, activeFilter);
        }

        /// <summary>Brackets LIKE wildcards and doubles quotes, as the course search does.</summary>
        private static string EscapeLikeValue(string value)
        {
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

        private void textCode_TextChanged(object sender, EventArgs e)
        {
            codeFilter = textCode.Text == "" ? "" : "ROOM_CODE LIKE '" + EscapeLikeValue(textCode.Text) + "%'";
            SetFilter();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            locationFilter = comboLocation.SelectedValue is int location ? "LOCATION_NO = " + location : "";
            SetFilter();
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            activeFilter = checkInactive.Checked ? "" : "STATUS = 1";
            SetFilter();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            textCode.Text = "";
            checkInactive.Checked = false;
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
