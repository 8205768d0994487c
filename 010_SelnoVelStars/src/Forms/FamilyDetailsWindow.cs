using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Displays an accommodation provider (family) and its members, with the option to modify
    /// them, in the way the faculty details window does: Modify starts editing, Save writes the
    /// provider and then its members, Cancel rolls back. A null number opens a new provider.
    /// </summary>
    internal partial class FamilyDetailsWindow : ActionsWindow
    {
        /// <summary>Null while the window shows a new, unsaved provider; set from the saved row.</summary>
        private int? _familyNo;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private bool editing = false;

        public FamilyDetailsWindow(int? familyNo)
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            Globals.SetStatus("Gathering Data...");
            using (new WaitCursorWrapper())
            {
                _familyNo = familyNo;
                Tag = familyNo;
                Globals.Configuration.BindLocationComboBox(comboLocation, false, null, true);
                comboPaymentType.BindKvpList(Util.EnumToList<short>(typeof(FamilyPaymentType), false, false));
                InitializeActionItems();
                Populate();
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
            Text = $@"Accommodation Provider Details - {(_familyNo != null ? familyDetail.FAMILY[0].FAMILY_NAME : "(New)")}";
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.AccomProviderModify))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
        }

        private void Populate()
        {
            if (_familyNo != null)
            {
                _dataLoadHelper.TryLoad(() => fAMILYTableAdapter.Fill(familyDetail.FAMILY, _familyNo.Value), "Accommodation Provider Details");
                _dataLoadHelper.TryLoad(() => fAMILY_MEMBERSTableAdapter.Fill(familyDetail.FAMILY_MEMBERS, _familyNo.Value), "Accommodation Provider Members");
                SetReadOnly(true);
            }
            else
            {
                FamilyDetail.FAMILYRow newRow = familyDetail.FAMILY.NewFAMILYRow();
                newRow.FAMILY_NAME = newRow.PROVIDER_CODE = "";
                newRow.PAYMENT_TYPE = (short)FamilyPaymentType.Cash;
                if (!Globals.Configuration.MultiLocation)
                    newRow.LOCATION_NO = Globals.Configuration.DataTables.LOCATION[0].LOCATION_NO;
                familyDetail.FAMILY.AddFAMILYRow(newRow);
                BeginEdit();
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
                case "Add":
                    AddMember();
                    break;
                case "Delete":
                    if (gridMembers.CurrentRow != null)
                        ((DataRowView)gridMembers.CurrentRow.DataBoundItem).Row.Delete();
                    break;
            }
        }

        private void BeginEdit()
        {
            editing = true;
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            if (Globals.HasPermission(Permissions.AccomProviderMemberNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Add));
            if (Globals.HasPermission(Permissions.AccomProviderMemberDelete))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            SetReadOnly(false);
        }

        /// <summary>A new member row takes the provider's number (negative until a new provider is saved).</summary>
        private void AddMember()
        {
            FamilyDetail.FAMILY_MEMBERSRow row = familyDetail.FAMILY_MEMBERS.NewFAMILY_MEMBERSRow();
            row.FAMILY_NO = familyDetail.FAMILY[0].FAMILY_NO;
            row.NAME = "";
            familyDetail.FAMILY_MEMBERS.AddFAMILY_MEMBERSRow(row);
        }

        private bool HasErrors()
        {
            return textName.Text == "" || textCode.Text == "";
        }

        private void CheckSaveButton()
        {
            if (!editing) return;
            if (HasErrors())
                ActionsGroup.DisableItem("Save");
            else
                ActionsGroup.EnableItem("Save");
        }

        private void EndEdit(bool saveChanges)
        {
            Validate();
            fAMILYBindingSource.EndEdit();
            fAMILYMEMBERSBindingSource.EndEdit();
            if (saveChanges)
            {
                if (HasErrors())
                    return;
                UpdateDataSet();
                if (_familyNo == null)
                {
                    _familyNo = familyDetail.FAMILY[0].FAMILY_NO;
                    Tag = _familyNo;
                    SetCaption();
                }
            }
            else
            {
                familyDetail.RejectChanges();
                if (_familyNo == null)
                {
                    editing = false;
                    Close();
                    return;
                }
            }

            SetReadOnly(true);
            editing = false;
            ActionsGroup.RemoveItem("Cancel");
            ActionsGroup.RemoveItem("Save");
            ActionsGroup.RemoveItem("Add");
            ActionsGroup.RemoveItem("Delete");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
        }

        /// <summary>
        /// Writes the provider first, so a new provider has its number, then the members with that
        /// number. Nothing is sent, and ChangesSaved is not raised, when nothing changed.
        /// </summary>
        private void UpdateDataSet()
        {
            if (!familyDetail.HasChanges()) return;

            fAMILYTableAdapter.Update(familyDetail.FAMILY);
            foreach (FamilyDetail.FAMILY_MEMBERSRow member in familyDetail.FAMILY_MEMBERS.Rows)
                if (member.RowState == DataRowState.Added)
                    member.FAMILY_NO = familyDetail.FAMILY[0].FAMILY_NO;
            fAMILY_MEMBERSTableAdapter.Update(familyDetail.FAMILY_MEMBERS);
            familyDetail.AcceptChanges();
            OnChangesSaved();
        }

        private void SetReadOnly(bool readOnly)
        {
            foreach (Control control in detailsLayout.Controls)
            {
                if (control is TextBox textBox)
                    textBox.ReadOnly = readOnly;
                else if (control is ReadOnlyComboBox comboBox)
                    comboBox.ReadOnly = readOnly;
            }
            gridMembers.ReadOnly = readOnly || !Globals.HasPermission(Permissions.AccomProviderMemberModify);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (editing)
            {
                fAMILYBindingSource.EndEdit();
                fAMILYMEMBERSBindingSource.EndEdit();
                if (familyDetail.HasChanges())
                {
                    DialogResult answer = MessageBox.Show(this, "Your changes haven't been saved yet. Keep them?",
                        "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (answer)
                    {
                        case DialogResult.Yes:
                            if (HasErrors())
                            {
                                e.Cancel = true;
                                return;
                            }
                            UpdateDataSet();
                            break;
                        case DialogResult.No:
                            familyDetail.RejectChanges();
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
