/*
 * Loads the role templates that have no DELETE_DATE into a grid and filters them in memory by the
 * typed name. Selecting exactly one row loads that role's permissions into a checkbox tree. Save
 * writes the tree back for the remembered role number. ShowRolePermissions sets _permissions and
 * _roleTemplateNo together, and Save runs only when both are set. The constructor builds the
 * action groups before loading data, because binding the rows can raise SelectionChanged, which
 * reaches ActionsGroup.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Lists the role templates (ROLE_TEMPLATE) that users can be given. Roles have no details
    /// window: the selected role's permissions show as a tree beside the list, and Save writes
    /// them back (UserPermissions.SaveRolePermissions).
    /// </summary>
    internal partial class RoleSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        /// <summary>
        /// Null until a single role is selected and loaded; Save does nothing while it or
        /// _roleTemplateNo is null.
        /// </summary>
        private UserPermissions _permissions;
        private int? _roleTemplateNo;

        public RoleSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Role Search Results" };
            // Must follow InitializeActionItems: binding the data can fire SelectionChanged, and
            // ShowRolePermissions then disables and enables items on ActionsGroup.
            PopulateData();
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // Save stays disabled until ShowRolePermissions has loaded a role's permissions into
            // the tree.
            ActionsGroup.DisableItem("Save");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Both groups share one handler, which tells the buttons apart by item name.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Save":
                    if (_permissions != null && _roleTemplateNo.HasValue)
                        using (new WaitCursorWrapper())
                            _permissions.SaveRolePermissions(_roleTemplateNo.Value);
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
                // A new table is bound only if TryLoad succeeds, so a failed refresh leaves the
                // previous list showing.
                var table = new DataTable("ROLE_TEMPLATE");
                if (_dataLoadHelper.TryLoad(() =>
                {
                    using (var db = new StarsDB(true))
                    using (var cmd = new SearchQuery("SELECT ROLE_TEMPLATE_NO, NAME, DASHBOARD_TYPE FROM ROLE_TEMPLATE", "NAME").Where("DELETE_DATE IS NULL").ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Role List"))
                {
                    rOLEBindingSource.DataSource = table;
                    // Applies the current name text to the newly bound rows, so a refresh keeps
                    // the user's filter.
                    textName_TextChanged(this, EventArgs.Empty);
                }
                Globals.SetStatus("Ready");
                // Runs after the status is reset, so a load warning shows even when TryLoad
                // failed.
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>Loads the selected role's permissions into the tree; with no single selection the tree is emptied.</summary>
        private void ShowRolePermissions()
        {
            treePermissions.Nodes.Clear();
            _permissions = null;
            _roleTemplateNo = null;
            ActionsGroup.DisableItem("Save");
            // With no selected row the tree stays empty and Save stays disabled.
            if (dataGrid.SelectedRows.Count != 1)
                return;

            // Reads the key from the bound DataRow rather than a grid cell, because the grid has
            // no ROLE_TEMPLATE_NO column.
            _roleTemplateNo = (int)((DataRowView)dataGrid.SelectedRows[0].DataBoundItem).Row["ROLE_TEMPLATE_NO"];
            using (new WaitCursorWrapper())
            {
                _permissions = new UserPermissions(null);
                _permissions.LoadFromRoleTemplate(_roleTemplateNo.Value);
                _permissions.PopulateTreeView(treePermissions);
            }
            ActionsGroup.EnableItem("Save");
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            foreach (char ch in textName.Text)
            {
                // Escapes the text for a DataView LIKE filter. The wildcard characters and
                // brackets are wrapped in brackets so they match literally, and a quote is doubled
                // to stay inside the string literal. For example, "50%" gives NAME LIKE '%50[%]%',
                // and a'b gives NAME LIKE '%a''b%'.
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            // Empty text clears the filter, so every loaded role shows.
            rOLEBindingSource.Filter = textName.Text == "" ? "" : "NAME LIKE '%" + sb + "%'";
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which clears the filter.
            textName.Text = "";
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Each selection change reloads the tree and discards any unsaved checkbox edits.
            ShowRolePermissions();
        }
    }
}
