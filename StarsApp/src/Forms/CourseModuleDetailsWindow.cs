/*
 * Shows one course module row in a bound details grid and switches it between a read-only view and
 * edit mode. The constructor fills the lookup combos and builds the action buttons, then loads the
 * row by id or adds a blank row for a new module. SetCaption and EndEdit read that row as index 0
 * of the COURSE_MODULES table. BeginEdit and EndEdit swap the Modify, Save and Cancel buttons, and
 * Save writes through the table adapter, accepts the changes and raises ChangesSaved. The editing
 * flag limits the Save button check and the closing prompt to edit mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Avetmiss;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Displays a course module with its AVETMISS unit details, with the option to modify it, in
    /// the way the faculty details window does: Modify starts editing, Save writes the module,
    /// Cancel rolls back. A null id opens a new module in edit mode.
    /// </summary>
    internal partial class CourseModuleDetailsWindow : ActionsWindow
    {
        /// <summary>Null while the window shows a new, unsaved module; set from the saved row.</summary>
        private int? _courseModuleId;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private bool editing = false;

        public CourseModuleDetailsWindow(int? courseModuleId)
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            Globals.SetStatus("Gathering Data...");
            using (new WaitCursorWrapper())
            {
                _courseModuleId = courseModuleId;
                Tag = courseModuleId;
                // The lookup lists are bound before Populate loads the row, so the SelectedValue
                // bindings on both combos have items to match.
                comboFieldOfEducation.BindKvpList(Util.EnumToList<int>(typeof(ModuleUnitOfCompetencyFieldOfEducation), false, false));
                comboDeliveryMode.BindKvpList(Util.EnumToList<short>(typeof(DeliveryMode), false, false));
                // This must run before Populate, because the new-module path calls BeginEdit and
                // DisableItem on ActionsGroup.
                InitializeActionItems();
                Populate();
                // Runs after Populate because, for an existing module, the caption reads the
                // loaded row.
                SetCaption();
                Globals.SetStatus("Ready");
            }
        }

        public event EventHandler ChangesSaved;

        protected virtual void OnChangesSaved()
        {
            ChangesSaved?.Invoke(this, EventArgs.Empty);
        }

        private void SetCaption()
        {
            Text = $@"Module Details - {(_courseModuleId != null ? courseModuleSimple.COURSE_MODULES[0].NAME : "(New)")}";
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            // Without this permission no Modify button is added, so an existing module stays
            // read-only. A new module still enters edit mode through Populate.
            if (Globals.HasPermission(Permissions.UtilitiesModulesModify))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
        }

        private void Populate()
        {
            if (_courseModuleId != null)
            {
                _dataLoadHelper.TryLoad(() => cOURSE_MODULESTableAdapter.FillByCourseModuleId(courseModuleSimple.COURSE_MODULES, _courseModuleId.Value), "Module Details");
                SetReadOnly(true);
            }
            else
            {
                CourseModuleSimple.COURSE_MODULESRow newRow = courseModuleSimple.COURSE_MODULES.NewCOURSE_MODULESRow();
                // Blank name and code make HasErrors true, which is why Save is disabled just
                // below.
                newRow.NAME = newRow.CODE = "";
                newRow.HOURS = 0;
                newRow.AVETMISS_VET_FLAG = false;
                courseModuleSimple.COURSE_MODULES.AddCOURSE_MODULESRow(newRow);
                BeginEdit();
                // BeginEdit adds Save enabled, so it is turned off here until both required fields
                // have text.
                ActionsGroup.DisableItem("Save");
            }
            _dataLoadHelper.ShowWarningIfNeeded();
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

        private void BeginEdit()
        {
            editing = true;
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            SetReadOnly(false);
        }

        private bool HasErrors()
        {
            // Only name and code are required, and they are checked from the control text rather
            // than from the row.
            return textName.Text == "" || textCode.Text == "";
        }

        private void CheckSaveButton()
        {
            // Outside edit mode there is no Save button, so text changes from loading or binding
            // are ignored.
            if (!editing) return;
            if (HasErrors())
                ActionsGroup.DisableItem("Save");
            else
                ActionsGroup.EnableItem("Save");
        }

        private void EndEdit(bool saveChanges)
        {
            // Validate and the binding source's EndEdit push the value of the field being edited
            // into the row. Without them, that last change would be missed by the checks and the
            // save.
            Validate();
            cOURSEMODULESBindingSource.EndEdit();
            if (saveChanges)
            {
                // With an empty name or code the window stays in edit mode and nothing is written.
                if (HasErrors())
                    return;
                UpdateDataSet();
                if (_courseModuleId == null)
                {
                    // The id is read back from the saved row, so from now on the window behaves
                    // like one opened for an existing module.
                    _courseModuleId = courseModuleSimple.COURSE_MODULES[0].COURSE_MODULE_ID;
                    Tag = _courseModuleId;
                    SetCaption();
                }
            }
            else
            {
                // For a new module the row was added and never accepted, so rejecting removes it
                // and the window closes instead of showing an empty row.
                courseModuleSimple.RejectChanges();
                if (_courseModuleId == null)
                {
                    // The flag is cleared before Close so that OnClosing does not prompt about
                    // unsaved changes.
                    editing = false;
                    Close();
                    return;
                }
            }

            SetReadOnly(true);
            editing = false;
            ActionsGroup.RemoveItem("Cancel");
            ActionsGroup.RemoveItem("Save");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
        }

        private void UpdateDataSet()
        {
            // If nothing changed, there is no database call and no ChangesSaved event.
            if (!courseModuleSimple.HasChanges()) return;

            cOURSE_MODULESTableAdapter.Update(courseModuleSimple.COURSE_MODULES);
            courseModuleSimple.AcceptChanges();
            OnChangesSaved();
        }

        private void SetReadOnly(bool readOnly)
        {
            // Only TextBox and ReadOnlyComboBox children are toggled in this loop. The numeric box
            // and the check box are handled after it, and the check box is disabled instead.
            foreach (Control control in detailsLayout.Controls)
            {
                if (control is TextBox textBox)
                    textBox.ReadOnly = readOnly;
                else if (control is ReadOnlyComboBox comboBox)
                    comboBox.ReadOnly = readOnly;
            }
            numericHours.ReadOnly = readOnly;
            checkVetFlag.Enabled = !readOnly;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (editing)
            {
                // The pending field value is committed first so that HasChanges also sees it.
                cOURSEMODULESBindingSource.EndEdit();
                    if (courseModuleSimple.HasChanges())
                {
                    DialogResult answer = MessageBox.Show(this, "Your changes haven't been saved yet. Keep them?",
                        "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (answer)
                    {
                        case DialogResult.Yes:
                            // Answering Yes while name or code is empty keeps the window open, so
                            // the user can fill them in.
                            if (HasErrors())
                            {
                                e.Cancel = true;
                                return;
                            }
                            UpdateDataSet();
                            break;
                        case DialogResult.No:
                            // No discards the edits, and the window goes on closing.
                            courseModuleSimple.RejectChanges();
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }
            }
            base.OnClosing(e);
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            CheckSaveButton();
        }

        private void textCode_TextChanged(object sender, EventArgs e)
        {
            CheckSaveButton();
        }
    }
}
