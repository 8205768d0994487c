using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the rows of one LangClasses table the classes use (the rooms, the teachers), filtered
    /// in memory like the course and user searches. They have no details window: with the modify
    /// permission they are edited in the grid, New adds a row, and Save writes the changes. A
    /// subclass gives the table, its own columns (its code first), its status column, the
    /// permissions, its adapter and its new row.
    /// </summary>
    internal abstract partial class ClassResourceSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        private readonly string _noun;
        private readonly string _tableName;
        private readonly Permissions _modifyPermission;
        private readonly Permissions _newPermission;
        private readonly StarsDataGridViewIdentifiers _identifier;
        private readonly DataGridViewTextBoxColumn[] _tableColumns;
        private readonly FixedDataGridViewCheckBoxColumn _statusColumn;

        private string codeFilter;
        private string locationFilter;
        /// <summary>Status 1 is active, to match checkInactive starting unchecked.</summary>
        private string activeFilter;

        /// <param name="noun">What a row is ("Room"), for the title, the print title and the load messages.</param>
        /// <param name="tableName">The LangClasses table listed.</param>
        /// <param name="statusColumn">The Active column on the table's status.</param>
        /// <param name="tableColumns">The table's columns before Location, its code first.</param>
        protected ClassResourceSearchWindow(string noun, string tableName,
                                            Permissions modifyPermission, Permissions newPermission,
                                            StarsDataGridViewIdentifiers identifier,
                                            FixedDataGridViewCheckBoxColumn statusColumn,
                                            params DataGridViewTextBoxColumn[] tableColumns)
        {
            _noun = noun;
            _tableName = tableName;
            _modifyPermission = modifyPermission;
            _newPermission = newPermission;
            _identifier = identifier;
            _tableColumns = tableColumns;
            _statusColumn = statusColumn;
            activeFilter = ActiveFilter;
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);
            lOCATIONNOColumn.DataSource = Globals.Configuration.DataTables.LOCATION;
            lOCATIONNOColumn.DisplayMember = "LOCATION_NAME";
            lOCATIONNOColumn.ValueMember = "LOCATION_NO";
            dataGrid.ReadOnly = !Globals.HasPermission(_modifyPermission);

            _quickPrinter = new QuickPrinter(dataGrid) { Title = _noun + " Search Results" };
            PopulateData();
            SetFilter();

            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(_newPermission))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            if (Globals.HasPermission(_modifyPermission) || Globals.HasPermission(_newPermission))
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
                    NewResource();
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

        /// <summary>The table's column for the Active check box: status 1 is active, 2 inactive.</summary>
        protected static FixedDataGridViewCheckBoxColumn StatusColumn(string name, string dataPropertyName, object trueValue, object falseValue) =>
            new FixedDataGridViewCheckBoxColumn
            {
                DataPropertyName = dataPropertyName,
                HeaderText = "Active",
                Name = name,
                ReadOnly = false,
                TrueValue = trueValue,
                FalseValue = falseValue
            };

        /// <summary>An editable text column of the table.</summary>
        protected static DataGridViewTextBoxColumn TableColumn(string name, string dataPropertyName, string headerText) =>
            new DataGridViewTextBoxColumn
            {
                DataPropertyName = dataPropertyName,
                HeaderText = headerText,
                Name = name,
                ReadOnly = false
            };

        private string ActiveFilter => _statusColumn.DataPropertyName + " = 1";

        /// <summary>
        /// A new row of the table, not yet added: a negative number until the database assigns
        /// one, an empty code and active status.
        /// </summary>
        protected abstract DataRow NewRow();

        /// <summary>Fills the table from the database.</summary>
        protected abstract void FillTable();

        /// <summary>Writes the table's changes to the database.</summary>
        protected abstract void UpdateTable();

        /// <summary>
        /// The new row takes a negative number until the database assigns one, the first location
        /// (or the filtered one) and active status. The grid becomes editable for it.
        /// </summary>
        private void NewResource()
        {
            var row = NewRow();
            if (comboLocation.SelectedValue is int location)
                row["LOCATION_NO"] = location;
            else if (Globals.Configuration.DataTables.LOCATION.Count > 0)
                row["LOCATION_NO"] = Globals.Configuration.DataTables.LOCATION[0].LOCATION_NO;
            row.Table.Rows.Add(row);
            dataGrid.ReadOnly = false;
        }

        private void SaveChanges()
        {
            dataGrid.EndEdit();
            bindingSource.EndEdit();
            using (new WaitCursorWrapper())
            {
                if (_dataLoadHelper.TryLoad(() => { UpdateTable(); }, _noun + " Changes"))
                    PopulateData();
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void PopulateData()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                _dataLoadHelper.TryLoad(() => FillTable(), _noun + " List");
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void SetFilter()
        {
            bindingSource.Filter = Util.AssembleQuery(codeFilter, locationFilter, activeFilter);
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
            codeFilter = textCode.Text == "" ? "" : _tableColumns[0].DataPropertyName + " LIKE '" + EscapeLikeValue(textCode.Text) + "%'";
            SetFilter();
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            locationFilter = comboLocation.SelectedValue is int location ? "LOCATION_NO = " + location : "";
            SetFilter();
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            activeFilter = checkInactive.Checked ? "" : ActiveFilter;
            SetFilter();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            textCode.Text = "";
            checkInactive.Checked = false;
        }
    }
}
