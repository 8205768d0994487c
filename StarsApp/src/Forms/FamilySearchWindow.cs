/*
 * Searches accommodation providers by building a filtered query from the name, first-names, suburb
 * and location inputs, loading the rows into a DataTable through DataLoadHelper and binding it to
 * the grid. The search actions and the search event handlers all call DoSearch. New, ViewModify
 * and double-click call ShowFamily, which brings forward an already open details window for the
 * same provider number or opens a new one. A save in a details window reruns the search only while
 * results are bound, so a cleared grid stays empty.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches accommodation providers (FAMILY) on the server, by name, suburb and location, and
    /// opens the chosen one in a FamilyDetailsWindow.
    /// </summary>
    internal partial class FamilySearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public FamilySearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();

            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Accommodation Provider Search Results" };
            // Both location controls follow the configuration's MultiLocation property, so they
            // are hidden whenever it is false.
            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            // Without this permission no New button exists, so the "New" case in the click handler
            // can never be reached.
            if (Globals.HasPermission(Permissions.AccomProviderNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // ViewModify stays disabled until dataGrid_SelectionChanged sees exactly one selected
            // row.
            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // The export group shares the actions handler, whose switch on item name serves both
            // groups.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "New":
                    ShowFamily(null);
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "ViewModify":
                    // The selection is checked again here because the grid can change between
                    // enabling the button and clicking it.
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowFamily(dataGrid.SelectedRows[0].Index);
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
        /// Each filter is chained onto the base SELECT, and the method is internal static so it can
        /// build a query without a window instance.
        /// </summary>
        internal static SearchQuery BuildQuery(string name, string firstNames, string suburb, object locationNo) =>
            new SearchQuery("SELECT F.FAMILY_NO, F.FAMILY_NAME, F.FIRST_NAMES, F.SUBURB, F.PHONE, F.EMAIL, F.LOCATION_NO FROM FAMILY F", "F.FAMILY_NAME")
                .Like("F.FAMILY_NAME", name, true)
                .Like("F.FIRST_NAMES", firstNames)
                .Like("F.SUBURB", suburb, true)
                .Equal("F.LOCATION_NO", locationNo);

        protected void DoSearch()
        {
            var query = BuildQuery(textName.Text, textFirstNames.Text, textSuburb.Text, comboLocation.SelectedValue);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                var table = new DataTable("FAMILY");
                // The new table is bound only when TryLoad reports success, so after a failed load
                // the grid keeps its previous results.
                if (_dataLoadHelper.TryLoad(() =>
                {
                    // The connection and command are disposed only after table.Load has read every
                    // row from the reader.
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Accommodation Provider List"))
                    fAMILYBindingSource.DataSource = table;
                // The status reset and any warning run whether the load succeeded or failed.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>A null row index opens a new provider.</summary>
        private void ShowFamily(int? rowIndex)
        {
            int? familyNo = null;
            if (rowIndex.HasValue)
                familyNo = (int)((DataRowView)dataGrid.Rows[rowIndex.Value].DataBoundItem).Row["FAMILY_NO"];
            // A null number means a new provider, which never reuses an open window.
            var window = familyNo.HasValue ? Globals.FindWindow<FamilyDetailsWindow>(familyNo.Value) : null;
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new FamilyDetailsWindow(familyNo) { MdiParent = MdiParent };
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
            // After Clear the DataSource is null, so saves from details windows no longer refill
            // the grid.
            if (fAMILYBindingSource.DataSource != null)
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
            // Clearing does not reset the location combo, so the next search keeps the chosen
            // location.
            fAMILYBindingSource.DataSource = null;
            textName.Text = "";
            textFirstNames.Text = "";
            textSuburb.Text = "";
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
            // A row index of -1 is the column header, which holds no provider.
            if (e.RowIndex >= 0)
                ShowFamily(e.RowIndex);
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The stored location number is replaced by its name; for example, LOCATION_NO 3 shows
            // the LOCATION_NAME of row 3, and a number with no match shows an empty cell.
            if (dataGrid.Columns[e.ColumnIndex] == lOCATIONNOColumn && e.Value is int location)
            {
                e.Value = Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO(location)?.LOCATION_NAME;
                e.FormattingApplied = true;
            }
        }
    }
}
