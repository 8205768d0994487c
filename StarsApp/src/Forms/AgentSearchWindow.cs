/*
 * Builds an agent query from the name, code, country and email fields, loads the result into a
 * DataTable bound to the grid, and opens a details window for the chosen row. Toolbar actions, the
 * Search button, Enter in a text box and grid double-clicks all lead to DoSearch or ShowAgent.
 * When a details window opened from here saves, the search runs again, but only if results are
 * already shown. ViewModify is enabled only while exactly one row is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches agents on the server, by name, code, country and email, and opens the chosen one in
    /// an AgentDetailsWindow. Agent 1 (Private / No Agent) has no details window and is not listed.
    /// </summary>
    internal partial class AgentSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public AgentSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            Globals.Configuration.BindCountryComboBox(comboCountry, true, "(All)");
            new StarsConfiguration.ReloadProtector(this).AddControl(comboCountry);

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Agent Search Results" };
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.AgentNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // Starts disabled because no row is selected yet; dataGrid_SelectionChanged enables it
            // once exactly one row is.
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
                    ShowAgent(null);
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "ViewModify":
                    // Checked again here so the action does nothing unless exactly one row is
                    // selected.
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowAgent(dataGrid.SelectedRows[0].Index);
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The using block disposes the workbook once ShowDocument returns.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        /// <summary>
        /// Agent 1 is excluded in every query, and the four criteria are chained onto the base
        /// SELECT; it is static, so no window is needed to build it.
        /// </summary>
        internal static SearchQuery BuildQuery(string name, string code, object countryNo, string email) =>
            new SearchQuery("SELECT A.AGENT_NO, A.CODE, A.AGENT_NAME, A.COUNTRY_NO, A.PHONE, A.EMAIL, A.WWW FROM AGENT A", "A.AGENT_NAME")
                .Where("A.AGENT_NO <> {0}", 1)
                .Like("A.AGENT_NAME", name)
                .Like("A.CODE", code, true)
                .Equal("A.COUNTRY_NO", countryNo)
                .Like("A.EMAIL", email);

        protected void DoSearch()
        {
            var query = BuildQuery(textName.Text, textCode.Text, comboCountry.SelectedValue, textEmail.Text);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("AGENT");
                // The binding source takes the new table only when TryLoad reports success, so a
                // failed load leaves the previous results in the grid.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    // The connection and command are disposed as soon as table.Load has read the
                    // rows, before the table is bound.
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Agent List"))
                    aGENTBindingSource.DataSource = table;
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>A null row index opens a new agent.</summary>
        private void ShowAgent(int? rowIndex)
        {
            int? agentNo = null;
            if (rowIndex.HasValue)
                agentNo = (int)((DataRowView)dataGrid.Rows[rowIndex.Value].DataBoundItem).Row["AGENT_NO"];
            // A new agent (null) always gets a fresh window; an existing agent reuses the open
            // window found by its number.
            var window = agentNo.HasValue ? Globals.FindWindow<AgentDetailsWindow>(agentNo.Value) : null;
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new AgentDetailsWindow(agentNo) { MdiParent = MdiParent };
                    window.ChangesSaved += DetailsWindow_ChangesSaved;
                    window.Show();
                }
            }
            else
            {
                // The handler is attached here too, so saves from a reused window also refresh the
                // list.
                window.ChangesSaved += DetailsWindow_ChangesSaved;
                window.Focus();
            }
        }

        private void DetailsWindow_ChangesSaved(object sender, EventArgs e)
        {
            // A null DataSource means no search has run yet or Clear emptied the results, so a
            // save then does not start a search the user never asked for.
            if (aGENTBindingSource.DataSource != null)
                DoSearch();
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
            aGENTBindingSource.DataSource = null;
            textName.Text = "";
            textCode.Text = "";
            textEmail.Text = "";
            comboCountry.SelectedValue = DBNull.Value;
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
            // A RowIndex of -1 is the column header, so double-clicks there are ignored.
            if (e.RowIndex >= 0)
                ShowAgent(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the country column's int values are replaced, by the country name. A number
            // with no COUNTRY row gives null through ?., which shows an empty cell. Setting
            // FormattingApplied stops the grid from formatting the original int.
            if (dataGrid.Columns[e.ColumnIndex] == cOUNTRYNOColumn && e.Value is int country)
            {
                e.Value = Globals.Configuration.DataTables.COUNTRY.FindByCOUNTRY_NO(country)?.COUNTRY_NAME;
                e.FormattingApplied = true;
            }
        }
    }
}
