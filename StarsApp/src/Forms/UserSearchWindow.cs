/*
 * Shows a searchable grid of users, loaded whole into a local data set and narrowed on the client
 * by a row filter built from the search boxes, the location combo box and the inactive check box.
 * Each filter control's handler rebuilds its own expression fragment and then calls SetFilter,
 * which joins all the fragments into the binding source's filter. Grid selection decides which
 * action items are enabled, and the action handler sends the current row to the modify, logout or
 * export paths. Saves in a details window and changes to the multi-location setting feed back into
 * the grid by reloading it or by removing and restoring the location column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.CometUI.Users.ViewModels;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class UserSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private ActionItemsGroup _actionsGroup;
        /// <summary>
        /// Starts as "STATUS = 0", so inactive users stay hidden until the check box is ticked. In
        /// the grid, a STATUS of 0 shows as a checked Active box.
        /// </summary>
        private string _activeFilter = "STATUS = 0";
        private ActionItemsGroup _exportGroup;
        private ActionItemsGroup _operationsGroup;
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// The name and location fragments start as null, so they only take part in the filter once
        /// their handlers have run.
        /// </summary>
        private string _unameFilter;
        private string _fnameFilter;
        private string _lnameFilter;
        private string _locationFilter;
        /// <summary>
        /// Being static, the token is read once, when the type is first used. If it is null or
        /// empty, the token-dependent action item is disabled.
        /// </summary>
        private static string _token = Globals.Configuration.__MoodleAccessToken;

        public UserSearchWindow()
        {
            InitializeComponent();
            // Order matters below. The load helper and the action groups must exist before
            // PopulateData fills the grid, because filling can raise SelectionChanged, and that
            // handler uses _actionsGroup.
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            InitializeConfigBindings();
            
            _quickPrinter = new QuickPrinter(dataGrid) {Title = "User Search Results"};
            PopulateData();

            // Applies the default active-only filter, since the fragments are only otherwise
            // applied when a filter control changes.
            SetFilter();

            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            if (!Globals.Configuration.MultiLocation)
                RemoveLocationColumn();
            // The window subscribes to the global configuration, so the location column follows
            // later changes to the multi-location setting while the window is open.
            Globals.Configuration.PropertyChanged += Configuration_PropertyChanged;
        }

        private void Configuration_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(StarsConfiguration.MultiLocation))
            {
                if (Globals.Configuration.MultiLocation)
                    RestoreLocationColumn();
                else
                    RemoveLocationColumn();
            }
        }

        private void RestoreLocationColumn()
        {
            // Columns.Add appends, so a restored location column comes back as the last column,
            // not in its designer position.
            dataGrid.Columns.Add(lOCATIONNODataGridViewTextBoxColumn);
        }

        private void RemoveLocationColumn()
        {
            dataGrid.Columns.Remove(lOCATIONNODataGridViewTextBoxColumn);
        }

        private void InitializeConfigBindings()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            var protector = new StarsConfiguration.ReloadProtector(this);
            protector.AddControl(comboLocation);
        }

        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Actions");
            // New is added only with the create permission. Modify and Logout User start disabled
            // until dataGrid_SelectionChanged finds exactly one selected row.
            if (Globals.HasPermission(Permissions.UtilitiesUsersNew))
                _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            _actionsGroup.AddItem(new ActionButton("Add to Moodle"));

            ActionItemsLayout.Controls.Add(_actionsGroup);
            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            _actionsGroup.DisableItem("Modify");
            _operationsGroup = new ActionItemsGroup("Operations");
            if (Globals.HasPermission(Permissions.UtilitiesUsersLogout))
                _operationsGroup.AddItem(new ActionButton("Logout User"));
            ActionItemsLayout.Controls.Add(_operationsGroup);
            _operationsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            _operationsGroup.DisableItem("Logout User");
            _exportGroup = new ActionItemsGroup("Export");
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            _exportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(_exportGroup);

            if (string.IsNullOrEmpty(_token))
            {
                _actionsGroup.DisableItem("Add to Moodle");
                
            }

        }


        bool CheckExistance(int RowId)
        {
            return false;
        }

        void AddTeacherToMoodle(int RowId)
        {
            try
            {
                // Turns the grid row back into its typed data row, so the user number comes from
                // the bound data and not from the cell text.
                UserSimple.USERSRow row = (UserSimple.USERSRow)((DataRowView)dataGrid.Rows[RowId].DataBoundItem).Row;
                var toMoodle = new UserToMoodle(row.USER_NO);
                toMoodle.ShowDialog();
            }
            catch
            {

            }
        }

        /// <summary>
        /// All three action groups share this handler, so it works out which button was clicked
        /// from the item name alone.
        /// </summary>
        private async void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Modify":
                    if (dataGrid.CurrentRow == null)
                        return;
                    ModifyUser(dataGrid.CurrentRow.Index);
                    break;
                case "Add to Moodle":
                    if (dataGrid.CurrentRow == null)
                        return;
                    if (!CheckExistance(dataGrid.CurrentRow.Index))
                    {
                        AddTeacherToMoodle(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "New":
                    await NewUser();
                    break;
                case "Refresh":
                    PopulateData();
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;

                case "Excel":
                    // Exports the grid as it is shown, with only the filtered rows. The workbook
                    // is disposed once the document has been shown.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
                case "Logout User":
                    if (dataGrid.CurrentRow != null)
                        LogoutUser(dataGrid.CurrentRow.Index);
                    break;
                default:
                    break;
            }
        }

        private void LogoutUser(int rowIndex)
        {
            var row = (UserSimple.USERSRow)((DataRowView) dataGrid.Rows[rowIndex].DataBoundItem).Row;

            // Asks the database whether the user is logged in, rather than trusting the row's
            // LOGGED_IN flag, which can be out of date.
            bool isLoggedIn = queriesTableAdapter.IsUserLoggedIn(row.USER_NO);
            if (isLoggedIn)
            {
                queriesTableAdapter.LogoutUser(row.USER_NO);
                PopulateData();
            }
            else
            {
                MessageBox.Show(this, "Can't log out someone who's not even here! This user isn't currently logged in.", "Ghost Hunt! 👻",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // When the database says the user is logged out but the cached row still shows 1,
                // the grid is reloaded so that the Logged In column matches the database.
                if (row.LOGGED_IN == 1) // The flags haven't caught up yet.
                {
                    PopulateData();
                }
            }
        }

        private void ModifyUser(int rowIndex)
        {
            // Guards against a negative row index, which can come from header or Enter paths.
            if (rowIndex < 0)
                return;
            int userNo = ((UserSimple.USERSRow) ((DataRowView) dataGrid.Rows[rowIndex].DataBoundItem).Row).USER_NO;
            // Reuses an open details window for the same user number instead of opening a second
            // one. Either way, ChangesSaved is hooked up so that saving reloads this grid.
            var udw = Globals.FindWindow<UserDetailsWindow>(userNo);
            if (udw == null)
            {
                udw = new UserDetailsWindow(userNo) {MdiParent = MdiParent};
                udw.ChangesSaved += udw_ChangesSaved;
                udw.Show();
            }
            else
            {
                udw.ChangesSaved += udw_ChangesSaved;
                udw.Focus();
            }
        }

        private async Task NewUser()
        {
            CreateUserDialogViewModel viewModel = new CreateUserDialogViewModel
            {
                DialogTitle = "Create User"
            };

            WindowsFormsInteropUsersWindowController controller = new WindowsFormsInteropUsersWindowController(this);
            bool? result = controller.ShowCreateUserDialog(viewModel);
            // A nullable result of false or null, meaning the dialog was cancelled or dismissed,
            // leaves the method without creating anything.
            if (result == true)
            {
                using (new WaitCursorWrapper())
                {
                    using (var db = new StarsDB(true))
                    {
                        // First checks whether any USERS row already has the email, and stops
                        // before calling the API if one does.
                        using (var cmd = db.NewCommand("select 1 from USERS where Email = @email"))
                        {
                            cmd.Parameters.AddWithValue("email", viewModel.Email);
                            if (await cmd.ExecuteScalarAsync() != null)
                            {
                                MessageBox.Show(this, "This email is already in the system! Look for them in the user list instead.", "Already Here! 👋",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                    }
                    var client = Globals.GetApiClient();
                    // A missing API client throws, so nothing is created and no window opens.
                    if (client == null) throw new InvalidOperationException("Unable to get API client");

                    bool success =
                        await client.CreateUserAsync(viewModel.Email, viewModel.FirstName, viewModel.LastName);
                    if (!success)
                    {
                        MessageBox.Show(this, "Something went sideways creating that user! This email might already be registered in the Stars system. Give it another shot, or contact support if the problem persists.", "User Creation Hiccup! 🙈",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    int userNo;
                    using (var db = new StarsDB(true))
                    {
                        // The new user's number is read back by email after the API call succeeds.
                        // The cast to int assumes the API has inserted the row by now.
                        using (var cmd = db.NewCommand("select USER_NO from USERS where Email = @email"))
                        {
                            cmd.Parameters.AddWithValue("email", viewModel.Email);
                            userNo = (int) await cmd.ExecuteScalarAsync();
                        }
                    }

                    UserDetailsWindow udw = new UserDetailsWindow(userNo) {MdiParent = MdiParent};
                    udw.ChangesSaved += udw_ChangesSaved;
                    udw.Show();
                }

                MessageBox.Show("New user created with password: Changeme2@");
            }
        }

        private void udw_ChangesSaved(object sender, EventArgs e)
        {
            PopulateData();
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // The Modify and Logout User actions need exactly one selected row. Either one is
            // enabled when the user holds the matching permission or the selected row is the
            // current user's own.
            if (dataGrid.SelectedRows.Count == 1)
            {
                var row = (UserSimple.USERSRow)((DataRowView) (dataGrid.SelectedRows[0].DataBoundItem)).Row;

                if (Globals.HasPermission(Permissions.UtilitiesUsersModify) || row.USER_NO == Globals.CurrentUser.UserNo)
                    _actionsGroup.EnableItem("Modify");
                else
                    _actionsGroup.DisableItem("Modify");

                if (Globals.HasPermission(Permissions.UtilitiesUsersLogout) || row.USER_NO == Globals.CurrentUser.UserNo)
                    _operationsGroup.EnableItem("Logout User");
                else
                    _operationsGroup.DisableItem("Logout User");
            }
            else
            {
                _actionsGroup.DisableItem("Modify");
                _operationsGroup.DisableItem("Logout User");
            }
        }

        private void PopulateData()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // The table adapter clears the table before filling it, so each reload replaces
                // the rows rather than adding to them. The binding source keeps its filter, so the
                // current search still applies to the new data.
                _dataLoadHelper.TryLoad(() => uSERSTableAdapter.Fill(userSimple.USERS), "User List", 0);
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Setting these properties raises the TextChanged and CheckedChanged handlers, which
            // rebuild the fragments and the filter. The location combo box is left as it is.
            textFName.Text = "";
            textUName.Text = "";
            textLName.Text = "";
            checkInactive.Checked = false;
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                ModifyUser(e.RowIndex);
        }

        private void SetFilter()
        {
            // Util.AssembleQuery receives all five fragments, including ones that are null or
            // empty, and its result becomes the DataView row filter.
            uSERSBindingSource.Filter = Util.AssembleQuery(_unameFilter, _fnameFilter, _lnameFilter, _locationFilter, _activeFilter);
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE expression. Wildcard and bracket characters are
        /// wrapped in brackets, and single quotes are doubled. For example, O'Br*n becomes
        /// O''Br[*]n.
        /// </summary>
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

        private void textFName_TextChanged(object sender, EventArgs e)
        {
            // First and last names use a contains match, with a wildcard at both ends, while the
            // username box uses a prefix match. An empty box clears its fragment.
            _fnameFilter = textFName.Text == "" ? "" : "FNAME LIKE '%" + EscapeLikeValue(textFName.Text) + "%'";
            SetFilter();
        }

        private void textLName_TextChanged(object sender, EventArgs e)
        {
            _lnameFilter = textLName.Text == "" ? "" : "LNAME LIKE '%" + EscapeLikeValue(textLName.Text) + "%'";
            SetFilter();
        }

        private void textUName_TextChanged(object sender, EventArgs e)
        {
            _unameFilter = textUName.Text == "" ? "" : "USER_NAME LIKE '" + EscapeLikeValue(textUName.Text) + "%'";
            SetFilter();
        }

        private void comboLocation_SelectedValueChanged(object sender, EventArgs e)
        {
            // A selection whose value is null or DBNull clears the location filter, so every
            // location is shown.
            if (comboLocation.SelectedValue == null || comboLocation.SelectedValue is DBNull)
                _locationFilter = "";
            else
                _locationFilter = "LOCATION_NO = " + (int) comboLocation.SelectedValue;
            SetFilter();
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The column is matched by its name rather than its index, so this still works when
            // the user reorders columns or the location column is removed and appended again.
            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "lOCATIONNODataGridViewTextBoxColumn":
                    // Replaces the stored location number with its name from the configuration's
                    // LOCATION table. A DBNull value is shown as "(Unknown)".
                    e.Value = (e.Value is DBNull) ? "(Unknown)" : Globals.Configuration.DataTables.LOCATION.FindByLOCATION_NO((int)e.Value).LOCATION_NAME;
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// All three text boxes share this handler, so pressing Enter in any of them opens the
        /// selected row, as a double-click would.
        /// </summary>
        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ModifyUser(dataGrid.SelectedRows[0].Index);
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the box clears the status fragment, so active and inactive users are both
            // shown.
            _activeFilter = checkInactive.Checked ? "" : "STATUS = 0";
            SetFilter();
        }
    }
}
