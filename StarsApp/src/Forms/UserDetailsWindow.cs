/*
 * Shows one user's record, permission tree and assigned locations, and lets an allowed user edit
 * and save them. The constructor fills the USERS row through the table adapter, builds a
 * UserPermissions object for the same user number, loads assigned locations when multi-location is
 * on, and loads role templates. Modify sets _editing and unlocks the controls. Save writes the
 * dataset, then permissions, then location rows inside a LongRunningOperationDialog, and Cancel
 * rejects and reloads all three. Between those calls, userDetail.HasChanges, _permissionsDirty and
 * _locationsDirty record what is unsaved, and OnClosing reads them to decide whether to prompt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI;
using SelnoVel.Stars.CometUI.Users.Models;
using SelnoVel.Stars.CometUI.Users.ViewModels;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using SelnoVel.Stars.DataSets.UserDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    internal class UserDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// User number passed to the constructor; it keys the adapter fill, the permission object
        /// and every USER_LOCATION query and write.
        /// </summary>
        private readonly int _userNo;
        /// <summary>
        /// True only between BeginEdit and EndEdit; most change handlers return or cancel while it
        /// is false.
        /// </summary>
        private bool _editing;
        /// <summary>
        /// Holds the permission state shown in PermissionsTree; tree, role and copy actions change
        /// it in memory, and only SavePermissions writes it.
        /// </summary>
        private UserPermissions _permissions;
        /// <summary>
        /// Set by tree checks, role templates and copy-from; cleared after a save or cancel; read
        /// by OnClosing to decide whether to prompt.
        /// </summary>
        private bool _permissionsDirty;
        /// <summary>
        /// When true, both save paths call ClearAllPermissions before SavePermissions.
        /// </summary>
        private bool _roleWasApplied;

        // Multi-location support
        private bool _loadingLocations;
        /// <summary>
        /// Set when the checked locations change during editing; SaveAssignedLocations returns
        /// without touching the database while it is false.
        /// </summary>
        private bool _locationsDirty;
        /// <summary>
        /// Role templates plus a placeholder row at index 0, used as comboRole's data source.
        /// </summary>
        private DataTable _roleTemplates;

        /// <summary>
        /// Runs loads through TryLoad under a label and reports failures through
        /// ShowWarningIfNeeded.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup _actionsGroup;
        private ActionItemsGroup _permissionsGroup;
        private TabControl tabControl1;
        private TabPage DetailsPage;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel6;
        private TextBox textBox18;
        private Label label25;
        private ErrorProvider errorProvider;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label10;
        private Label label13;
        private Label label14;
        private TextBox textInit;
        private Label labelLocation;
        private ValuedCheckBox checkActive;
        private ReadOnlyComboBox comboLocation;
        private Label label2;
        private TextBox textLName;
        private Label label1;
        private TextBox textFName;
        private ValuedCheckBox checkRestrictLocation;
        private Label label5;
        private TextBox textUserName;
        private UIThreadSafeBindingSource uSERSBindingSource;
        /// <summary>
        /// Typed dataset whose USERS table holds the single edited row; code reads it as USERS[0].
        /// </summary>
        private UserDetail userDetail;
        private USERSTableAdapter uSERSTableAdapter;
        private TabPage PermissionsPage;
        private TreeView PermissionsTree;
        private ValuedCheckBox checkDefaultAll;
        private Button button1;
        private Label labelRole;
        private ComboBox comboRole;
        private Panel panelPermissionsTop;
        private Label labelAssignedLocations;
        /// <summary>
        /// Each item is a LocationItem, so the save code casts items back to read LocationNo.
        /// </summary>
        private CheckedListBox checkedListLocations;
        private IContainer components = null;

        /// <summary>
        /// The order matters: Populate must fill USERS before LoadRoleTemplates and SetCaption read
        /// USERS[0]. Role templates load while _editing is still false, so selecting an entry in
        /// comboRole there does not apply a template.
        /// </summary>
        public UserDetailsWindow(int userNo)
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            Globals.SetStatus("Gathering Data...");

            using (new WaitCursorWrapper())
            {
                _userNo = userNo;
                Tag = userNo;

                InitializeActionItems();
                Populate();
                _dataLoadHelper.TryLoad(() => LoadRoleTemplates(), "Role Templates");
                SetCaption();
                InitializeBindings();
                SetPermissions();

                // Bind multi-location controls to MultiLocation flag
                labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                // Each binding ties a control's Visible to the configuration's MultiLocation
                // value, so the location controls appear only when multi-location is on.
                comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                checkRestrictLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                checkDefaultAll.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                labelAssignedLocations.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                checkedListLocations.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Without UtilitiesUsersModify the Permissions tab is hidden, even for users who may still
        /// edit their own details.
        /// </summary>
        private void SetPermissions()
        {
            if (!Globals.HasPermission(Permissions.UtilitiesUsersModify))
                tabControl1.HideTabPage(PermissionsPage);
        }

        private void InitializeBindings()
        {
            // addNull is false, so the combo has no empty entry; HasErrors still treats
            // SelectedIndex -1 as an error.
            Globals.Configuration.BindLocationComboBox(comboLocation, addNull: false);
            var helper = new StarsConfiguration.BindingHelper(this);
            helper.AddControlRange(comboLocation);
        }
        /// <summary>
        /// Raised only by UpdateDataSet, and only when the USERS row itself had changes; a save
        /// that changes only permissions or locations does not raise it.
        /// </summary>
        public event EventHandler ChangesSaved;

        protected virtual void OnChangesSaved()
        {
            ChangesSaved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Uses the Email value whenever either name part is null or empty. For example, FNAME
        /// "Ana" with an empty LNAME gives "User Details - " followed by the email rather than
        /// "Ana".
        /// </summary>
        private void SetCaption()
        {
            var user = userDetail.USERS[0];
            var name = string.IsNullOrEmpty(user.FNAME) || string.IsNullOrEmpty(user.LNAME) ?
                user.Email : $"{user.FNAME} {user.LNAME}";
            Text = $@"User Details - {name}";
        }

        /// <summary>
        /// Modify is offered to the user viewing their own record or to anyone with
        /// UtilitiesUsersModify. The Permissions group starts hidden, and SetReadOnly(false) shows
        /// it. Copy From is added only with that permission.
        /// </summary>
        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Actions");

            if (_userNo == Globals.CurrentUser.UserNo || Globals.HasPermission(Permissions.UtilitiesUsersModify))
                _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            ActionItemsLayout.Controls.Add(_actionsGroup);

            _permissionsGroup = new ActionItemsGroup("Permissions")
            {
                Visible = false
            };

            if (Globals.HasPermission(Permissions.UtilitiesUsersModify))
                _permissionsGroup.AddItem(new ActionButton("CopyFrom", "Copy From..."));

            ActionItemsLayout.Controls.Add(_permissionsGroup);

            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            _permissionsGroup.ActionItemClick += PermissionsGroupOnActionItemClick;
        }

        /// <summary>
        /// Copy From is checked again for edit mode and permission when clicked, because the button
        /// could be clicked outside edit mode.
        /// </summary>
        private async void PermissionsGroupOnActionItemClick(object sender, ActionItemClickArgs actionItemClickArgs)
        {
            switch (actionItemClickArgs.ItemName)
            {
                case "CopyFrom":
                    if (!_editing)
                        return;

                    if (!Globals.HasPermission(Permissions.UtilitiesUsersModify))
                        return;

                    await DoCopyPermissionsFrom();
                    break;
                default:
                    break;
            }
        }       

        /// <summary>
        /// The permission tree is filled after the user row, and _permissionsDirty is reset
        /// afterwards, so a freshly loaded tree counts as unchanged.
        /// </summary>
        private void Populate()
        {
            // Run synchronously with error handling — if User Details fails to load, warn the user
            _dataLoadHelper.TryLoad(() => uSERSTableAdapter.Fill(userDetail.USERS, _userNo), "User Details");

            _permissions = new UserPermissions(_userNo);
            _permissions.PopulateTreeView(PermissionsTree);
            _permissionsDirty = false;

            // Load assigned locations
            if (Globals.Configuration.MultiLocation)
                LoadAssignedLocations();

            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// Loads non-deleted templates by name and inserts a placeholder with value -1 at index 0.
        /// comboRole_SelectedIndexChanged skips index 0, so the placeholder never applies a
        /// template.
        /// </summary>
        private void LoadRoleTemplates()
        {
            _roleTemplates = new DataTable();
            using (var db = new StarsDB(true))
            using (var cmd = db.NewCommand("SELECT ROLE_TEMPLATE_NO, NAME FROM ROLE_TEMPLATE WHERE DELETE_DATE IS NULL ORDER BY NAME"))
            {
                _roleTemplates.Load(cmd.ExecuteReader());
            }

            // Add a placeholder entry at the top
            var noneRow = _roleTemplates.NewRow();
            noneRow["ROLE_TEMPLATE_NO"] = -1;
            noneRow["NAME"] = "(Select a role to apply...)";
            _roleTemplates.Rows.InsertAt(noneRow, 0);

            comboRole.DisplayMember = "NAME";
            comboRole.ValueMember = "ROLE_TEMPLATE_NO";
            comboRole.DataSource = _roleTemplates;
            comboRole.SelectedIndex = 0;

            // Try to match the user's current role template
            if (userDetail.USERS.Count > 0 && !userDetail.USERS[0].IsROLE_TEMPLATE_NONull() && comboRole.Items.Count > 0)
            {
                comboRole.SelectedValue = userDetail.USERS[0].ROLE_TEMPLATE_NO;
            }
        }

        /// <summary>
        /// Rebuilds the list from every configured location, checking those found in USER_LOCATION
        /// for this user, and ends with _locationsDirty false.
        /// </summary>
        private void LoadAssignedLocations()
        {
            checkedListLocations.Items.Clear();

            var allLocations = Globals.Configuration.DataTables.LOCATION;
            var assigned = new HashSet<int>();

            try
            {
                using (var db = new StarsDB(true))
                using (var cmd = db.NewCommand("SELECT LOCATION_NO FROM USER_LOCATION WHERE USER_NO = @UserNo"))
                {
                    cmd.Parameters.AddWithValue("@UserNo", _userNo);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                            assigned.Add(reader.GetInt32(0));
                    }
                }
            }
            catch (SqlException ex) when (ex.Message.Contains("Invalid object name"))
            {
                // USER_LOCATION table doesn't exist yet - user has no assigned locations
            }

            // While this is true, checkedListLocations_ItemCheck returns at once. Adding checked
            // items is therefore neither reverted by its read-only branch nor counted as a change.
            _loadingLocations = true;
            foreach (var loc in allLocations)
            {
                bool isChecked = assigned.Contains(loc.LOCATION_NO);
                checkedListLocations.Items.Add(new LocationItem(loc.LOCATION_NO, loc.LOCATION_NAME), isChecked);
            }
            _loadingLocations = false;
            _locationsDirty = false;
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Modify":
                    BeginEdit();
                    break;
                case "Save":
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
            }
        }

        /// <summary>
        /// Swaps Modify for Save and Cancel and unlocks the controls; Save's enabled state is then
        /// driven by CheckSaveButton.
        /// </summary>
        private void BeginEdit()
        {
            _editing = true;

            _actionsGroup.RemoveItem("Modify");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));

            SetReadOnly(false);
        }

        /// <summary>
        /// Enables Save only when HasErrors finds every required field filled.
        /// </summary>
        private void CheckSaveButton()
        {
            if (!_editing)
                return; // This is to stop the Save button from showing before the edit mode is activated.

            if (HasErrors())
                _actionsGroup.DisableItem("Save");
            else
                _actionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// Initials, first name, last name and a selected location are required; Email is not
        /// checked.
        /// </summary>
        private bool HasErrors()
        {
            return textInit.Text == "" || textFName.Text == "" || textLName.Text == "" || comboLocation.SelectedIndex == -1;
        }

        /// <summary>
        /// Handles both Save and Cancel and leaves the form read-only with Modify restored. The
        /// only exception is the early return on the location-flag conflict, which keeps edit mode.
        /// </summary>
        private void EndEdit(bool saveChanges)
        {
            var currentRow = uSERSBindingSource.CurrencyManager.CurrentOrDefault() as DataRowView;
            if (saveChanges)
            {
                // Default To All together with Restrict Location equal to 1 is refused. Nothing is
                // written, and the user stays in edit mode to choose one.
                if (userDetail.USERS[0].DEFAULT_ALL_LOCATION && userDetail.USERS[0].RESTRICT_LOCATION == 1)
                {
                    MessageBox.Show(this, @"Can't have it both ways! 'Default to All' and 'Restrict Location' are mutually exclusive - pick one to keep.", @"One or the Other! 🎯",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Commits pending bound edits into the row so UpdateDataSet sees them.
                currentRow?.EndEdit();

                // Snapshot location data before background task (checkedListLocations is a UI control)
                List<int> locationNosToSave = new List<int>();
                // The list is filled only when locations changed. When they did not, the empty
                // list is harmless, because SaveAssignedLocations(list) returns early on
                // _locationsDirty false instead of deleting every assignment.
                if (_locationsDirty)
                {
                    for (int i = 0; i < checkedListLocations.Items.Count; i++)
                    {
                        if (checkedListLocations.GetItemChecked(i))
                            locationNosToSave.Add(((LocationItem)checkedListLocations.Items[i]).LocationNo);
                    }
                }

                // The steps run in this order: user row, then permissions (cleared first if a role
                // was applied), then locations. The location list was copied beforehand so the
                // operation does not read the control.
                using (var dialog = new LongRunningOperationDialog("Saving...", () =>
                {
                    UpdateDataSet();
                    if (_roleWasApplied)
                        _permissions.ClearAllPermissions();
                    _permissions.SavePermissions();
                    SaveAssignedLocations(locationNosToSave);
                }))
                {
                    dialog.CancelLinkVisible = false;
                    dialog.ShowDialog(this);
                }

                // When users edit their own record, permissions are reloaded at once. Location
                // settings are compared with the session values, converting RESTRICT_LOCATION to a
                // bool; for example, 1 against a session RestrictLocation of false triggers the
                // logout notice.
                if (userDetail.USERS[0].USER_NO == Globals.CurrentUser.UserNo)
                {
                    Globals.ReloadPermissions();
                    if (userDetail.USERS[0].DEFAULT_ALL_LOCATION != Globals.CurrentUser.DefaultAllLocation ||
                        (userDetail.USERS[0].RESTRICT_LOCATION == 1) != Globals.CurrentUser.RestrictLocation ||
                        userDetail.USERS[0].LOCATION_NO != Globals.CurrentUser.LocationNo)
                    {
                        MessageBox.Show(this, @"Got it! A few of those tweaks need a logout/login to take effect. No rush though!", @"Next Time Around! 🎠",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                // _locationsDirty is not reset here; SaveAssignedLocations clears it after a
                // successful commit.
                _permissionsDirty = false;
                _roleWasApplied = false;
                SetCaption();
            }
            else
            {
                // Cancel rejects dataset changes, reloads permissions and rebuilds the tree, and
                // reloads locations, which also resets _locationsDirty.
                currentRow?.EndEdit();
                RollbackDataSet();
                _permissions.LoadPermissions();
                _permissions.PopulateTreeView(PermissionsTree);
                _permissionsDirty = false;
                _roleWasApplied = false;

                if (Globals.Configuration.MultiLocation)
                    LoadAssignedLocations();
            }

            SetReadOnly(true);

            _editing = false;
            _actionsGroup.RemoveItem("Cancel");
            _actionsGroup.RemoveItem("Save");
            _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
        }

        /// <summary>
        /// Overload used by OnClosing; it reads the checked items straight from the control and
        /// passes them to the list overload.
        /// </summary>
        private void SaveAssignedLocations()
        {
            if (!_locationsDirty)
                return;

            var locationNos = new List<int>();
            for (int i = 0; i < checkedListLocations.Items.Count; i++)
            {
                if (checkedListLocations.GetItemChecked(i))
                    locationNos.Add(((LocationItem)checkedListLocations.Items[i]).LocationNo);
            }

            SaveAssignedLocations(locationNos);
        }

        /// <summary>
        /// Replaces all of the user's location rows in one transaction: delete them all, then
        /// insert one row per number. On any failure it rolls back, rethrows and leaves
        /// _locationsDirty true. A dirty but empty list leaves the user with no rows.
        /// </summary>
        private void SaveAssignedLocations(List<int> locationNos)
        {
            if (!_locationsDirty)
                return;

            using (var db = new StarsDB(true))
            {
                db.BeginTransaction();
                try
                {
                    // Delete existing assignments for this user
                    using (var cmd = db.NewCommand("DELETE FROM USER_LOCATION WHERE USER_NO = @UserNo"))
                    {
                        cmd.Parameters.AddWithValue("@UserNo", _userNo);
                        cmd.ExecuteNonQuery();
                    }

                    // Insert checked locations
                    foreach (int locationNo in locationNos)
                    {
                        using (var cmd = db.NewCommand("INSERT INTO USER_LOCATION (USER_NO, LOCATION_NO) VALUES (@UserNo, @LocationNo)"))
                        {
                            cmd.Parameters.AddWithValue("@UserNo", _userNo);
                            cmd.Parameters.AddWithValue("@LocationNo", locationNo);
                            cmd.ExecuteNonQuery();
                        }
                    }

                    db.Transaction.Commit();
                }
                catch
                {
                    db.Transaction.Rollback();
                    throw;
                }
            }

            _locationsDirty = false;
        }

        private void RollbackDataSet()
        {
            userDetail.RejectChanges();
        }

        /// <summary>
        /// Writes only when the dataset has changes. AcceptChanges then marks them as saved, so a
        /// later RollbackDataSet cannot undo the save.
        /// </summary>
        private void UpdateDataSet()
        {
            if (userDetail.HasChanges())
            {
                uSERSTableAdapter.Update(userDetail);
                userDetail.AcceptChanges();
                OnChangesSaved();
            }
        }

        /// <summary>
        /// Runs before the check state changes, so setting e.NewValue decides the result. Outside
        /// edit mode the change is reverted; during loading it is ignored.
        /// </summary>
        private void checkedListLocations_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_loadingLocations)
                return;

            if (!_editing)
            {
                // Cancel changes when not in edit mode
                e.NewValue = e.CurrentValue;
                return;
            }

            // Unchecking the user's primary location is refused. For example, with LOCATION_NO 3,
            // unchecking item 3 shows the notice and keeps it checked. The primary location is
            // read from the row, which the location combo is bound to.
            if (e.NewValue == CheckState.Unchecked)
            {
                var locationItem = (LocationItem)checkedListLocations.Items[e.Index];
                var primaryLocNo = userDetail.USERS[0].IsLOCATION_NONull() ? (int?)null : userDetail.USERS[0].LOCATION_NO;
                if (primaryLocNo.HasValue && locationItem.LocationNo == primaryLocNo.Value)
                {
                    MessageBox.Show(this,
                        "The primary location cannot be removed from assigned locations. Change the primary location first.",
                        "Primary Location Required", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.NewValue = CheckState.Checked;
                    return;
                }
            }

            // Any other accepted check or uncheck marks locations for saving.
            _locationsDirty = true;
        }

        /// <summary>
        /// Default To All is enabled here whatever Restrict Location holds; only
        /// checkRestrictLocation_CheckedChanged narrows that, and EndEdit refuses the two together.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            textInit.ReadOnly = readOnly;
            textFName.ReadOnly = readOnly;
            textLName.ReadOnly = readOnly;
            comboLocation.ReadOnly = readOnly;
            checkActive.Enabled = !readOnly;
            checkRestrictLocation.Enabled = !readOnly;
            checkDefaultAll.Enabled = !readOnly;
            PermissionsTree.HotTracking = !readOnly; // I know this looks counter intuitive but true means that it will be clickable when not read only
            comboRole.Enabled = !readOnly;
            checkedListLocations.Enabled = !readOnly;
            // The Permissions action group, and so Copy From, is shown only in edit mode.
            _permissionsGroup.Visible = !readOnly;
        }

        /// <summary>
        /// Only edit mode prompts. Validation runs and the bound row edit is committed first, so
        /// HasErrors and HasChanges see current values. If HasErrors finds a problem, Yes rejects
        /// the row changes and closes and No keeps the form open. Otherwise, when anything is
        /// unsaved, Yes saves, No rejects the row changes and Cancel keeps the form open.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_editing)
            {
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                ((DataRowView)uSERSBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();

                if (HasErrors())
                {
                    var response = MessageBox.Show(this, @"Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?", @"Houston, We Have Problems! 🚀",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    switch (response)
                    {
                        case DialogResult.Yes:
                            RollbackDataSet();
                            break;
                        case DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                    // Set to Yes to discard errors 'n' changes, No to abort closing & simply return
                }
                else if (userDetail.HasChanges() || _permissionsDirty || _locationsDirty)
                {
                    var response = MessageBox.Show(this, @"Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?", @"Unsaved Goodies! 🎁",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (response)
                    {
                        case DialogResult.Yes:
                            // Saves in the same order as EndEdit, but directly rather than through
                            // the progress dialog.
                            UpdateDataSet();
                            if (_roleWasApplied)
                                _permissions.ClearAllPermissions();
                            _permissions.SavePermissions();
                            SaveAssignedLocations();
                            if (userDetail.USERS[0].USER_NO == Globals.CurrentUser.UserNo)
                            {
                                Globals.ReloadPermissions();
                            }
                            break;
                        case DialogResult.No:
                            // Only the dataset is rolled back; pending permission and location
                            // changes are simply not written.
                            RollbackDataSet();
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }
            }

            // Reached unless a Cancel or No answer returned early with e.Cancel set.
            base.OnClosing(e);
        }

        /// <summary>
        /// Each required text box follows the same pattern: Validating sets an error message when
        /// it is empty, and TextChanged clears the message when it has text and rechecks Save.
        /// </summary>
        private void textInit_Validating(object sender, CancelEventArgs e)
        {
            if (textInit.Text == "")
                errorProvider.SetError(textInit, @"Please enter initials");
        }

        /// <summary>
        /// Clears the initials error once text is present and refreshes the Save button.
        /// </summary>
        private void textInit_TextChanged(object sender, EventArgs e)
        {
            if (textInit.Text != "")
                errorProvider.SetError(textInit, "");
            CheckSaveButton();
        }

        /// <summary>
        /// Flags an empty first name when the box loses focus.
        /// </summary>
        private void textFName_Validating(object sender, CancelEventArgs e)
        {
            if (textFName.Text == "")
                errorProvider.SetError(textFName, @"Please enter a first name");
        }

        /// <summary>
        /// Clears the first-name error once text is present and refreshes the Save button.
        /// </summary>
        private void textFName_TextChanged(object sender, EventArgs e)
        {
            if (textFName.Text != "")
                errorProvider.SetError(textFName, "");
            CheckSaveButton();
        }

        /// <summary>
        /// Flags an empty last name when the box loses focus.
        /// </summary>
        private void textLName_Validating(object sender, CancelEventArgs e)
        {
            if (textLName.Text == "")
                errorProvider.SetError(textLName, @"Please enter a last name");
        }

        /// <summary>
        /// Clears the last-name error once text is present and refreshes the Save button.
        /// </summary>
        private void textLName_TextChanged(object sender, EventArgs e)
        {
            if (textLName.Text != "")
                errorProvider.SetError(textLName, "");
            CheckSaveButton();
        }

        /// <summary>
        /// Flags a missing location selection when the combo loses focus.
        /// </summary>
        private void comboLocation_Validating(object sender, CancelEventArgs e)
        {
            if (comboLocation.SelectedIndex == -1)
                errorProvider.SetError(comboLocation, @"Please select a location");
        }

        /// <summary>
        /// Besides clearing the error, a new primary location is checked in the assigned list
        /// during multi-location editing. The push is one way: the previous primary location stays
        /// checked.
        /// </summary>
        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboLocation.SelectedIndex != -1)
                errorProvider.SetError(comboLocation, "");
            CheckSaveButton();

            // Auto-check primary location in assigned locations (one-way push)
            if (_editing && Globals.Configuration.MultiLocation
                && comboLocation.SelectedValue != null
                && !(comboLocation.SelectedValue is DBNull))
            {
                // The null and DBNull tests above make this cast safe; the combo's values are
                // LOCATION_NO numbers.
                var primaryLocNo = (int)comboLocation.SelectedValue;
                for (int i = 0; i < checkedListLocations.Items.Count; i++)
                {
                    var item = (LocationItem)checkedListLocations.Items[i];
                    if (item.LocationNo == primaryLocNo && !checkedListLocations.GetItemChecked(i))
                    {
                        // This raises ItemCheck, which accepts the check because editing is on and
                        // the state is not Unchecked.
                        checkedListLocations.SetItemChecked(i, true);
                        _locationsDirty = true;
                    }
                }
            }
        }

        /// <summary>
        /// Blocks check changes in the tree outside edit mode.
        /// </summary>
        private void PermissionsTree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (!_editing)
                e.Cancel = true;
        }

        /// <summary>
        /// Setting a child's Checked raises AfterCheck for that child, so the state cascades
        /// through every descendant, not only direct children.
        /// </summary>
        private void PermissionsTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode node in e.Node.Nodes)
                node.Checked = e.Node.Checked;

            _permissionsDirty = true;
        }

        /// <summary>
        /// Only in edit mode, checking Restrict Location disables Default To All and clears it on
        /// the row. Unchecking re-enables the box but does not restore the old value.
        /// </summary>
        private void checkRestrictLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (!_editing)
                return;

            checkDefaultAll.Enabled = !checkRestrictLocation.Checked;

            if (checkRestrictLocation.Checked)
                userDetail.USERS[0].DEFAULT_ALL_LOCATION = false;
        }

        /// <summary>
        /// Passes the chosen user number to _permissions.CopyPermissionsFrom and rebuilds the tree;
        /// nothing is written until Save. _roleWasApplied is left unchanged.
        /// </summary>
        private void CopyPermissionsFrom(int userNo)
        {
            using (new WaitCursorWrapper())
            {
                _permissions.CopyPermissionsFrom(userNo);
                _permissionsDirty = true;
                _permissions.PopulateTreeView(PermissionsTree);
            }
        }

        /// <summary>
        /// Applies a template only in edit mode and only after the user confirms. Answering No
        /// resets the combo to the placeholder, which re-enters this handler and stops at the index
        /// check.
        /// </summary>
        private void comboRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_editing) return;
            if (comboRole.SelectedIndex <= 0) return; // skip "(Select a role...)" placeholder

            var selectedValue = comboRole.SelectedValue;
            if (selectedValue == null || selectedValue == DBNull.Value) return;

            var roleWas = comboRole.Text;
            var result = MessageBox.Show(this,
                "This will replace the current permissions with the '" + roleWas + "' role template. Continue?",
                "Apply Role Template", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result != DialogResult.Yes)
            {
                comboRole.SelectedIndex = 0;
                return;
            }

            // The template number is also written to ROLE_TEMPLATE_NO after the try block, whether
            // or not applying the template succeeded.
            int templateNo = (int)selectedValue;

            using (new WaitCursorWrapper())
            {
                try
                {
                    // A non-null result is copied to the row's DASHBOARD_TYPE; null leaves the
                    // dashboard unchanged.
                    string dashboardType = _permissions.ApplyRoleTemplate(templateNo);
                    _permissionsDirty = true;
                    _roleWasApplied = true;
                    _permissions.PopulateTreeView(PermissionsTree);

                    if (dashboardType != null)
                    {
                        userDetail.USERS[0].DASHBOARD_TYPE = dashboardType;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Could not apply the role template. The database may not have the required tables yet.\n\n" + ex.Message,
                        "Role Template Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Bind the USERS dataset column so the dropdown persists even if no permissions changed
            userDetail.USERS[0].ROLE_TEMPLATE_NO = templateNo;
        }

        /// <summary>
        /// Asks the API client to reset the password for the Email shown in textUserName. A false
        /// result or an exception shows a warning and returns before the success message.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            var apiClient = Globals.GetApiClient();
            try
            {
                if (!await apiClient.ResetPasswordAsync(textUserName.Text))
                {
                    MessageBox.Show(this, "The password could not be reset.", "Reset Password",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "The password could not be reset.\n\n" + ex.Message, "Reset Password",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MessageBox.Show("Password was reset to: <default-password>");
        }

        /// <summary>
        /// Lists users with STATUS 0, the value checkActive treats as active, including the user
        /// being edited. Null name or email columns become null fields. Permissions are copied only
        /// when the dialog returns true and a user is selected.
        /// </summary>
        private async Task DoCopyPermissionsFrom()
        {
            var users = new List<UserModel>();

            using (new WaitCursorWrapper())
            using (var db = new StarsDB(true))
            using (var cmd = db.NewCommand("select USER_NO, FNAME, LNAME, INIT, Email from USERS where STATUS = 0"))
            using (var reader = await cmd.ExecuteReaderAsync())
            {
                while (await reader.ReadAsync())
                {
                    users.Add(new UserModel
                    {
                        USER_NO = reader.GetInt32(0),
                        FirstName = reader.IsDBNull(1) ? null : reader.GetString(1),
                        LastName = reader.IsDBNull(2) ? null : reader.GetString(2),
                        Initials = reader.IsDBNull(3) ? null : reader.GetString(3),
                        Email = reader.IsDBNull(4) ? null : reader.GetString(4)
                    });
                }
            }

            var viewModel = new ChooseUserDialogViewModel(users)
            {
                DialogTitle = "Copy Permissions From...",
                Instructions = "Choose a user to copy permissions from.",
            };
            var controller = new WindowsFormsInteropUsersWindowController(this);

            var result = controller.ShowChooseUserDialog(viewModel);
            if (result == true && viewModel.SelectedUser != null)
                CopyPermissionsFrom(viewModel.SelectedUser.USER_NO);
        }

        /// <summary>
        /// Disposes designer components, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The text boxes bind to the USERS columns Email, INIT, FNAME and LNAME.
        /// checkActive maps STATUS "0" to checked and "1" to unchecked, and checkRestrictLocation
        /// maps "1" and "0". Editable controls start read-only or disabled until
        /// SetReadOnly(false).
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(UserDetailsWindow));
            tabControl1 = new TabControl();
            DetailsPage = new TabPage();
            button1 = new Button();
            label2 = new Label();
            textLName = new TextBox();
            uSERSBindingSource = new UIThreadSafeBindingSource(components);
            userDetail = new UserDetail();
            label5 = new Label();
            label1 = new Label();
            textUserName = new TextBox();
            textFName = new TextBox();
            label14 = new Label();
            textInit = new TextBox();
            labelLocation = new Label();
            checkDefaultAll = new ValuedCheckBox();
            checkRestrictLocation = new ValuedCheckBox();
            checkActive = new ValuedCheckBox();
            comboLocation = new ReadOnlyComboBox();
            PermissionsPage = new TabPage();
            PermissionsTree = new TreeView();
            labelRole = new Label();
            comboRole = new ComboBox();
            panelPermissionsTop = new Panel();
            labelAssignedLocations = new Label();
            checkedListLocations = new CheckedListBox();
            groupBox1 = new GroupBox();
            tableLayoutPanel6 = new TableLayoutPanel();
            textBox18 = new TextBox();
            label25 = new Label();
            errorProvider = new ErrorProvider(components);
            groupBox2 = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            label10 = new Label();
            label13 = new Label();
            uSERSTableAdapter = new USERSTableAdapter();
            ((ISupportInitialize)TopSplit).BeginInit();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            ((ISupportInitialize)MainSplit).BeginInit();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            tabControl1.SuspendLayout();
            DetailsPage.SuspendLayout();
            ((ISupportInitialize)uSERSBindingSource).BeginInit();
            ((ISupportInitialize)userDetail).BeginInit();
            PermissionsPage.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Margin = new Padding(5);
            TopSplit.Panel2.Controls.Add(tabControl1);
            TopSplit.Size = new Size(716, 381);
            TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            MainSplit.Margin = new Padding(5);
            MainSplit.Size = new Size(716, 414);
            MainSplit.SplitterDistance = 381;
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(616, 0);
            CloseButton.Margin = new Padding(9, 7, 9, 7);
            CloseButton.Size = new Size(100, 32);
            // 
            // StatusBar
            // 
            StatusBar.Margin = new Padding(7, 6, 7, 6);
            StatusBar.Size = new Size(616, 32);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(DetailsPage);
            tabControl1.Controls.Add(PermissionsPage);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.HotTrack = true;
            tabControl1.ItemSize = new Size(72, 18);
            tabControl1.Location = new Point(0, 0);
            tabControl1.Margin = new Padding(4);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(589, 381);
            tabControl1.TabIndex = 0;
            // 
            // DetailsPage
            // 
            DetailsPage.Controls.Add(button1);
            DetailsPage.Controls.Add(label2);
            DetailsPage.Controls.Add(textLName);
            DetailsPage.Controls.Add(label5);
            DetailsPage.Controls.Add(label1);
            DetailsPage.Controls.Add(textUserName);
            DetailsPage.Controls.Add(textFName);
            DetailsPage.Controls.Add(label14);
            DetailsPage.Controls.Add(textInit);
            DetailsPage.Controls.Add(labelLocation);
            DetailsPage.Controls.Add(checkDefaultAll);
            DetailsPage.Controls.Add(checkRestrictLocation);
            DetailsPage.Controls.Add(checkActive);
            DetailsPage.Controls.Add(comboLocation);
            DetailsPage.Controls.Add(labelAssignedLocations);
            DetailsPage.Controls.Add(checkedListLocations);
            DetailsPage.Location = new Point(4, 22);
            DetailsPage.Margin = new Padding(4);
            DetailsPage.Name = "DetailsPage";
            DetailsPage.Padding = new Padding(4);
            DetailsPage.Size = new Size(581, 355);
            DetailsPage.TabIndex = 0;
            DetailsPage.Text = "Details";
            DetailsPage.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            button1.Location = new Point(131, 51);
            button1.Name = "button1";
            button1.Size = new Size(134, 23);
            button1.TabIndex = 8;
            button1.Text = "Reset Password";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(45, 178);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(72, 16);
            label2.TabIndex = 5;
            label2.Text = "Last Name";
            label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // textLName
            // 
            textLName.DataBindings.Add(new Binding("Text", uSERSBindingSource, "LNAME", true));
            textLName.Location = new Point(131, 176);
            textLName.Margin = new Padding(4);
            textLName.MaxLength = 100;
            textLName.Name = "textLName";
            textLName.ReadOnly = true;
            textLName.Size = new Size(351, 22);
            textLName.TabIndex = 2;
            textLName.TextChanged += textLName_TextChanged;
            textLName.Validating += textLName_Validating;
            // 
            // uSERSBindingSource
            // 
            uSERSBindingSource.DataMember = "USERS";
            uSERSBindingSource.DataSource = userDetail;
            // 
            // userDetail
            // 
            userDetail.DataSetName = "UserDetail";
            userDetail.EnforceConstraints = false;
            userDetail.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(79, 26);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(41, 16);
            label5.TabIndex = 5;
            label5.Text = "Email";
            label5.TextAlign = ContentAlignment.TopCenter;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(47, 144);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(72, 16);
            label1.TabIndex = 5;
            label1.Text = "First Name";
            label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // textUserName
            // 
            textUserName.DataBindings.Add(new Binding("Text", uSERSBindingSource, "Email", true));
            textUserName.Location = new Point(131, 21);
            textUserName.Margin = new Padding(4);
            textUserName.MaxLength = 100;
            textUserName.Name = "textUserName";
            textUserName.ReadOnly = true;
            textUserName.Size = new Size(351, 22);
            textUserName.TabIndex = 6;
            // 
            // textFName
            // 
            textFName.DataBindings.Add(new Binding("Text", uSERSBindingSource, "FNAME", true));
            textFName.Location = new Point(131, 140);
            textFName.Margin = new Padding(4);
            textFName.MaxLength = 100;
            textFName.Name = "textFName";
            textFName.ReadOnly = true;
            textFName.Size = new Size(351, 22);
            textFName.TabIndex = 1;
            textFName.TextChanged += textFName_TextChanged;
            textFName.Validating += textFName_Validating;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(75, 110);
            label14.Margin = new Padding(4, 0, 4, 0);
            label14.Name = "label14";
            label14.Size = new Size(44, 16);
            label14.TabIndex = 5;
            label14.Text = "Initials";
            label14.TextAlign = ContentAlignment.TopCenter;
            // 
            // textInit
            // 
            textInit.DataBindings.Add(new Binding("Text", uSERSBindingSource, "INIT", true));
            textInit.Location = new Point(131, 105);
            textInit.Margin = new Padding(4);
            textInit.MaxLength = 3;
            textInit.Name = "textInit";
            textInit.ReadOnly = true;
            textInit.Size = new Size(107, 22);
            textInit.TabIndex = 0;
            textInit.TextChanged += textInit_TextChanged;
            textInit.Validating += textInit_Validating;
            // 
            // labelLocation
            // 
            labelLocation.AutoSize = true;
            labelLocation.Location = new Point(59, 217);
            labelLocation.Margin = new Padding(4, 0, 4, 0);
            labelLocation.Name = "labelLocation";
            labelLocation.Size = new Size(58, 16);
            labelLocation.TabIndex = 6;
            labelLocation.Text = "Location";
            labelLocation.TextAlign = ContentAlignment.TopCenter;
            // 
            // checkDefaultAll
            // 
            checkDefaultAll.AutoSize = true;
            checkDefaultAll.DataBindings.Add(new Binding("Value", uSERSBindingSource, "DEFAULT_ALL_LOCATION", true));
            checkDefaultAll.Enabled = false;
            checkDefaultAll.Location = new Point(156, 245);
            checkDefaultAll.Margin = new Padding(4);
            checkDefaultAll.Name = "checkDefaultAll";
            checkDefaultAll.Size = new Size(109, 20);
            checkDefaultAll.TabIndex = 4;
            checkDefaultAll.Text = "Default To All";
            checkDefaultAll.UseVisualStyleBackColor = true;
            checkDefaultAll.Value = null;
            // 
            // checkRestrictLocation
            // 
            checkRestrictLocation.AutoSize = true;
            checkRestrictLocation.DataBindings.Add(new Binding("Value", uSERSBindingSource, "RESTRICT_LOCATION", true));
            checkRestrictLocation.Enabled = false;
            checkRestrictLocation.FalseValue = "0";
            checkRestrictLocation.Location = new Point(156, 270);
            checkRestrictLocation.Margin = new Padding(4);
            checkRestrictLocation.Name = "checkRestrictLocation";
            checkRestrictLocation.Size = new Size(74, 20);
            checkRestrictLocation.TabIndex = 4;
            checkRestrictLocation.Text = "Enable";
            checkRestrictLocation.TrueValue = "1";
            checkRestrictLocation.UseVisualStyleBackColor = true;
            checkRestrictLocation.Value = "0";
            checkRestrictLocation.CheckedChanged += checkRestrictLocation_CheckedChanged;
            // 
            // checkActive
            // 
            checkActive.AutoSize = true;
            checkActive.Checked = true;
            checkActive.CheckState = CheckState.Checked;
            checkActive.DataBindings.Add(new Binding("Value", uSERSBindingSource, "STATUS", true));
            checkActive.Enabled = false;
            checkActive.FalseValue = "1";
            checkActive.Location = new Point(408, 108);
            checkActive.Margin = new Padding(4);
            checkActive.Name = "checkActive";
            checkActive.Size = new Size(66, 20);
            checkActive.TabIndex = 7;
            checkActive.Text = "Active";
            checkActive.TrueValue = "0";
            checkActive.UseVisualStyleBackColor = true;
            checkActive.Value = "0";
            // 
            // comboLocation
            // 
            comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboLocation.DataBindings.Add(new Binding("SelectedValue", uSERSBindingSource, "LOCATION_NO", true));
            comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLocation.FormattingEnabled = true;
            comboLocation.Location = new Point(131, 210);
            comboLocation.Margin = new Padding(4);
            comboLocation.Name = "comboLocation";
            comboLocation.ReadOnly = true;
            comboLocation.Size = new Size(255, 24);
            comboLocation.TabIndex = 3;
            comboLocation.SelectedIndexChanged += comboLocation_SelectedIndexChanged;
            comboLocation.Validating += comboLocation_Validating;
            // 
            // PermissionsPage
            // 
            PermissionsPage.Controls.Add(PermissionsTree);
            PermissionsPage.Controls.Add(panelPermissionsTop);
            PermissionsPage.Location = new Point(4, 22);
            PermissionsPage.Margin = new Padding(4);
            PermissionsPage.Name = "PermissionsPage";
            PermissionsPage.Size = new Size(581, 355);
            PermissionsPage.TabIndex = 1;
            PermissionsPage.Text = "Permissions";
            PermissionsPage.UseVisualStyleBackColor = true;
            // 
            // PermissionsTree
            // 
            PermissionsTree.CheckBoxes = true;
            PermissionsTree.Dock = DockStyle.Fill;
            PermissionsTree.Location = new Point(0, 0);
            PermissionsTree.Margin = new Padding(4);
            PermissionsTree.Name = "PermissionsTree";
            PermissionsTree.Size = new Size(581, 355);
            PermissionsTree.TabIndex = 0;
            PermissionsTree.BeforeCheck += PermissionsTree_BeforeCheck;
            PermissionsTree.AfterCheck += PermissionsTree_AfterCheck;
            // 
            // panelPermissionsTop
            // 
            panelPermissionsTop.Controls.Add(labelRole);
            panelPermissionsTop.Controls.Add(comboRole);
            panelPermissionsTop.Dock = DockStyle.Top;
            panelPermissionsTop.Height = 36;
            panelPermissionsTop.Name = "panelPermissionsTop";
            // 
            // labelRole
            // 
            labelRole.AutoSize = true;
            labelRole.Location = new Point(8, 10);
            labelRole.Name = "labelRole";
            labelRole.Size = new Size(80, 16);
            labelRole.Text = "Apply Role:";
            // 
            // comboRole
            // 
            comboRole.DropDownStyle = ComboBoxStyle.DropDownList;
            comboRole.Enabled = false;
            comboRole.Location = new Point(95, 6);
            comboRole.Name = "comboRole";
            comboRole.Size = new Size(250, 24);
            comboRole.TabIndex = 1;
            comboRole.SelectedIndexChanged += comboRole_SelectedIndexChanged;
            // 
            // labelAssignedLocations
            // 
            labelAssignedLocations.AutoSize = true;
            labelAssignedLocations.Location = new Point(14, 295);
            labelAssignedLocations.Margin = new Padding(4, 0, 4, 0);
            labelAssignedLocations.Name = "labelAssignedLocations";
            labelAssignedLocations.Size = new Size(103, 16);
            labelAssignedLocations.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            labelAssignedLocations.Text = "Assigned Locations";
            // 
            // checkedListLocations
            // 
            checkedListLocations.CheckOnClick = true;
            checkedListLocations.Enabled = false;
            checkedListLocations.FormattingEnabled = true;
            checkedListLocations.Location = new Point(131, 295);
            checkedListLocations.Name = "checkedListLocations";
            checkedListLocations.Size = new Size(351, 140);
            checkedListLocations.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkedListLocations.TabIndex = 9;
            checkedListLocations.ItemCheck += checkedListLocations_ItemCheck;
            // 
            // groupBox1
            // 
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(200, 100);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel6
            // 
            tableLayoutPanel6.ColumnCount = 7;
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.41085F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.8876F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.8876F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44.18605F));
            tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11.62791F));
            tableLayoutPanel6.Controls.Add(textBox18, 1, 0);
            tableLayoutPanel6.Location = new Point(0, 0);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            tableLayoutPanel6.RowCount = 1;
            tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel6.Size = new Size(200, 100);
            tableLayoutPanel6.TabIndex = 0;
            // 
            // textBox18
            // 
            textBox18.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel6.SetColumnSpan(textBox18, 3);
            textBox18.Location = new Point(65, 39);
            textBox18.Name = "textBox18";
            textBox18.Size = new Size(15, 22);
            textBox18.TabIndex = 1;
            // 
            // label25
            // 
            label25.Anchor = AnchorStyles.Right;
            label25.AutoSize = true;
            label25.Location = new Point(311, 0);
            label25.Name = "label25";
            label25.Size = new Size(38, 12);
            label25.TabIndex = 0;
            label25.Text = "Phone";
            label25.TextAlign = ContentAlignment.TopCenter;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // groupBox2
            // 
            groupBox2.Location = new Point(0, 0);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(200, 100);
            groupBox2.TabIndex = 0;
            groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 7;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 89F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.33029F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.16286F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.34399F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.16286F));
            tableLayoutPanel2.Controls.Add(label10, 0, 0);
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(200, 100);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // label10
            // 
            label10.Anchor = AnchorStyles.Right;
            label10.AutoSize = true;
            label10.Location = new Point(46, 42);
            label10.Name = "label10";
            label10.Size = new Size(40, 16);
            label10.TabIndex = 0;
            label10.Text = "Code";
            label10.TextAlign = ContentAlignment.TopCenter;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Right;
            label13.AutoSize = true;
            label13.Location = new Point(51, 0);
            label13.Name = "label13";
            label13.Size = new Size(35, 1);
            label13.TabIndex = 0;
            label13.Text = "Name";
            label13.TextAlign = ContentAlignment.TopCenter;
            // 
            // uSERSTableAdapter
            // 
            uSERSTableAdapter.ClearBeforeFill = true;
            // 
            // UserDetailsWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            ClientSize = new Size(716, 414);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5);
            MinimumSize = new Size(721, 437);
            Name = "UserDetailsWindow";
            Text = "User Details";
            TopSplit.Panel2.ResumeLayout(false);
            ((ISupportInitialize)TopSplit).EndInit();
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.Panel2.ResumeLayout(false);
            ((ISupportInitialize)MainSplit).EndInit();
            MainSplit.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            DetailsPage.ResumeLayout(false);
            DetailsPage.PerformLayout();
            ((ISupportInitialize)uSERSBindingSource).EndInit();
            ((ISupportInitialize)userDetail).EndInit();
            PermissionsPage.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            tableLayoutPanel6.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Pairs a location number with its name; the list box displays ToString, so users see the
        /// name while saving reads LocationNo.
        /// </summary>
        private class LocationItem
        {
            public int LocationNo { get; }
            public string LocationName { get; }

            public LocationItem(int locationNo, string locationName)
            {
                LocationNo = locationNo;
                LocationName = locationName;
            }

            public override string ToString() => LocationName;
        }
    }
}
