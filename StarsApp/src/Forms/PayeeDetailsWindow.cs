using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Displays a payee (an agent, an accommodation provider) and its people (employees,
    /// members), with the option to modify them, in the way the faculty details window does:
    /// Modify starts editing, Save writes the payee and then its people, Cancel rolls back. A null
    /// number opens a new payee in edit mode. A subclass gives the layout (with the name, code,
    /// payment type and details controls here), its tables, its own combo boxes and the
    /// permissions.
    /// </summary>
    internal abstract class PayeeDetailsWindow : ActionsWindow
    {
        /// <summary>Null while the window shows a new, unsaved payee; set from the saved row.</summary>
        private int? _number;
        private DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private bool editing = false;

        private readonly string _caption;
        private readonly Type _paymentTypes;
        private readonly Permissions _modifyPermission;
        private readonly Permissions _peopleNewPermission;
        private readonly Permissions _peopleDeletePermission;
        private readonly Permissions _peopleModifyPermission;

        // The subclass's InitializeComponent creates these with the rest of its layout.
        protected TableLayoutPanel detailsLayout;
        protected TextBox textName;
        protected TextBox textCode;
        protected ReadOnlyComboBox comboPaymentType;

        /// <param name="caption">The title before the payee's name ("Agent Details").</param>
        /// <param name="paymentTypes">The enum of the payment types offered.</param>
        protected PayeeDetailsWindow(string caption, Type paymentTypes, Permissions modifyPermission,
                                     Permissions peopleNewPermission, Permissions peopleDeletePermission,
                                     Permissions peopleModifyPermission)
        {
            _caption = caption;
            _paymentTypes = paymentTypes;
            _modifyPermission = modifyPermission;
            _peopleNewPermission = peopleNewPermission;
            _peopleDeletePermission = peopleDeletePermission;
            _peopleModifyPermission = peopleModifyPermission;
        }

        /// <summary>Loads the payee (or starts a new one); the subclass calls it after its InitializeComponent.</summary>
        protected void Open(int? number)
        {
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            Globals.SetStatus("Gathering Data...");
            using (new WaitCursorWrapper())
            {
                _number = number;
                Tag = number;
                BindComboBoxes();
                comboPaymentType.BindKvpList(Util.EnumToList<short>(_paymentTypes, false, false));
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

        /// <summary>The payee's table and its people's.</summary>
        protected abstract DataSet Details { get; }

        /// <summary>The grid of the payee's people.</summary>
        protected abstract DataGridView PeopleGrid { get; }

        /// <summary>The payee row's name and number.</summary>
        protected abstract string PayeeName { get; }
        protected abstract int PayeeNumber { get; }

        /// <summary>Binds the subclass's own lookup combo boxes (before the payment types).</summary>
        protected abstract void BindComboBoxes();

        /// <summary>Fills the payee and its people, each through the loader.</summary>
        protected abstract void Fill(DataLoadHelper loader, int number);

        /// <summary>Adds the row of a new payee.</summary>
        protected abstract void AddPayee();

        /// <summary>Adds a person row with the payee's number (negative until a new payee is saved).</summary>
        protected abstract void AddPerson();

        /// <summary>Ends the edits of the payee's and the people's binding sources.</summary>
        protected abstract void EndBindingEdits();

        /// <summary>Writes the payee, then gives added people its number and writes them.</summary>
        protected abstract void WriteChanges();

        private void SetCaption()
        {
            Text = $@"{_caption} - {(_number != null ? PayeeName : "(New)")}";
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(_modifyPermission))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
        }

        private void Populate()
        {
            if (_number != null)
            {
                Fill(_dataLoadHelper, _number.Value);
                SetReadOnly(true);
            }
            else
            {
                AddPayee();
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
                    AddPerson();
                    break;
                case "Delete":
                    if (PeopleGrid.CurrentRow != null)
                        ((DataRowView)PeopleGrid.CurrentRow.DataBoundItem).Row.Delete();
                    break;
            }
        }

        private void BeginEdit()
        {
            editing = true;
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            if (Globals.HasPermission(_peopleNewPermission))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Add));
            if (Globals.HasPermission(_peopleDeletePermission))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            SetReadOnly(false);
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
            EndBindingEdits();
            if (saveChanges)
            {
                if (HasErrors())
                    return;
                UpdateDataSet();
                if (_number == null)
                {
                    _number = PayeeNumber;
                    Tag = _number;
                    SetCaption();
                }
            }
            else
            {
                Details.RejectChanges();
                if (_number == null)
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
        /// Writes the payee first, so a new payee has its number, then the people with that
        /// number. Nothing is sent, and ChangesSaved is not raised, when nothing changed.
        /// </summary>
        private void UpdateDataSet()
        {
            if (!Details.HasChanges()) return;

            WriteChanges();
            Details.AcceptChanges();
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
            PeopleGrid.ReadOnly = readOnly || !Globals.HasPermission(_peopleModifyPermission);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (editing)
            {
                EndBindingEdits();
                if (Details.HasChanges())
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
                            Details.RejectChanges();
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }
            }
            base.OnClosing(e);
        }

        protected void textName_TextChanged(object sender, EventArgs e)
        {
            CheckSaveButton();
        }

        protected void textCode_TextChanged(object sender, EventArgs e)
        {
            CheckSaveButton();
        }
    }
}
