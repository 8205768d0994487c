using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Displays an agent and its employees, with the option to modify them, in the way the
    /// faculty details window does: Modify starts editing, Save writes the agent and then its
    /// employees, Cancel rolls back. A null agent number opens a new agent in edit mode.
    /// </summary>
    internal partial class AgentDetailsWindow : ActionsWindow
    {
        /// <summary>Null while the window shows a new, unsaved agent; set from the saved row.</summary>
        private int? _agentNo;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private bool editing = false;

        public AgentDetailsWindow(int? agentNo)
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            Globals.SetStatus("Gathering Data...");
            using (new WaitCursorWrapper())
            {
                _agentNo = agentNo;
                Tag = agentNo;
                Globals.Configuration.BindCountryComboBox(comboCountry);
                comboPaymentType.BindKvpList(Util.EnumToList<short>(typeof(AgentPaymentType), false, false));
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
            Text = $@"Agent Details - {(_agentNo != null ? agentDetail.AGENT[0].AGENT_NAME : "(New)")}";
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.AgentModify))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
        }

        private void Populate()
        {
            if (_agentNo != null)
            {
                _dataLoadHelper.TryLoad(() => aGENTTableAdapter.Fill(agentDetail.AGENT, _agentNo.Value), "Agent Details");
                _dataLoadHelper.TryLoad(() => aGENT_EMPSTableAdapter.Fill(agentDetail.AGENT_EMPS, _agentNo.Value), "Agent Employees");
                SetReadOnly(true);
            }
            else
            {
                AgentDetail.AGENTRow newRow = agentDetail.AGENT.NewAGENTRow();
                newRow.AGENT_NAME = newRow.CODE = "";
                newRow.PAYMENT_TYPE = (short)AgentPaymentType.Cash;
                agentDetail.AGENT.AddAGENTRow(newRow);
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
                    AddEmployee();
                    break;
                case "Delete":
                    if (gridEmployees.CurrentRow != null)
                        ((DataRowView)gridEmployees.CurrentRow.DataBoundItem).Row.Delete();
                    break;
            }
        }

        private void BeginEdit()
        {
            editing = true;
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            if (Globals.HasPermission(Permissions.AgentEmployeeNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Add));
            if (Globals.HasPermission(Permissions.AgentEmployeeDelete))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            SetReadOnly(false);
        }

        /// <summary>A new employee row takes the agent's number (negative until a new agent is saved).</summary>
        private void AddEmployee()
        {
            AgentDetail.AGENT_EMPSRow row = agentDetail.AGENT_EMPS.NewAGENT_EMPSRow();
            row.AGENT_NO = agentDetail.AGENT[0].AGENT_NO;
            row.FIRST_NAME = row.LAST_NAME = "";
            agentDetail.AGENT_EMPS.AddAGENT_EMPSRow(row);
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
            aGENTBindingSource.EndEdit();
            aGENTEMPSBindingSource.EndEdit();
            if (saveChanges)
            {
                if (HasErrors())
                    return;
                UpdateDataSet();
                if (_agentNo == null)
                {
                    _agentNo = agentDetail.AGENT[0].AGENT_NO;
                    Tag = _agentNo;
                    SetCaption();
                }
            }
            else
            {
                agentDetail.RejectChanges();
                if (_agentNo == null)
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
        /// Writes the agent first, so a new agent has its number, then the employees with that
        /// number. Nothing is sent, and ChangesSaved is not raised, when nothing changed.
        /// </summary>
        private void UpdateDataSet()
        {
            if (!agentDetail.HasChanges()) return;

            aGENTTableAdapter.Update(agentDetail.AGENT);
            foreach (AgentDetail.AGENT_EMPSRow employee in agentDetail.AGENT_EMPS.Rows)
                if (employee.RowState == DataRowState.Added)
                    employee.AGENT_NO = agentDetail.AGENT[0].AGENT_NO;
            aGENT_EMPSTableAdapter.Update(agentDetail.AGENT_EMPS);
            agentDetail.AcceptChanges();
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
            gridEmployees.ReadOnly = readOnly || !Globals.HasPermission(Permissions.AgentEmployeeModify);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (editing)
            {
                aGENTBindingSource.EndEdit();
                aGENTEMPSBindingSource.EndEdit();
                if (agentDetail.HasChanges())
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
                            agentDetail.RejectChanges();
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
