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
    internal partial class AgentDetailsWindow : PayeeDetailsWindow
    {
        public AgentDetailsWindow(int? agentNo)
            : base("Agent Details", typeof(AgentPaymentType), Permissions.AgentModify,
                   Permissions.AgentEmployeeNew, Permissions.AgentEmployeeDelete, Permissions.AgentEmployeeModify)
        {
            InitializeComponent();
            Open(agentNo);
        }

        protected override DataSet Details => agentDetail;

        protected override DataGridView PeopleGrid => gridEmployees;

        protected override string PayeeName => agentDetail.AGENT[0].AGENT_NAME;

        protected override int PayeeNumber => agentDetail.AGENT[0].AGENT_NO;

        protected override void BindComboBoxes()
        {
            Globals.Configuration.BindCountryComboBox(comboCountry);
        }

        protected override void Fill(DataLoadHelper loader, int agentNo)
        {
            loader.TryLoad(() => aGENTTableAdapter.Fill(agentDetail.AGENT, agentNo), "Agent Details");
            loader.TryLoad(() => aGENT_EMPSTableAdapter.Fill(agentDetail.AGENT_EMPS, agentNo), "Agent Employees");
        }

        protected override void AddPayee()
        {
            AgentDetail.AGENTRow newRow = agentDetail.AGENT.NewAGENTRow();
            newRow.AGENT_NAME = newRow.CODE = "";
            newRow.PAYMENT_TYPE = (short)AgentPaymentType.Cash;
            agentDetail.AGENT.AddAGENTRow(newRow);
        }

        /// <summary>A new employee row takes the agent's number (negative until a new agent is saved).</summary>
        protected override void AddPerson()
        {
            AgentDetail.AGENT_EMPSRow row = agentDetail.AGENT_EMPS.NewAGENT_EMPSRow();
            row.AGENT_NO = agentDetail.AGENT[0].AGENT_NO;
            row.FIRST_NAME = row.LAST_NAME = "";
            agentDetail.AGENT_EMPS.AddAGENT_EMPSRow(row);
        }

        protected override void EndBindingEdits()
        {
            aGENTBindingSource.EndEdit();
            aGENTEMPSBindingSource.EndEdit();
        }

        /// <summary>Writes the agent first, so a new agent has its number, then the employees with that number.</summary>
        protected override void WriteChanges()
        {
            aGENTTableAdapter.Update(agentDetail.AGENT);
            foreach (AgentDetail.AGENT_EMPSRow employee in agentDetail.AGENT_EMPS.Rows)
                if (employee.RowState == DataRowState.Added)
                    employee.AGENT_NO = agentDetail.AGENT[0].AGENT_NO;
            aGENT_EMPSTableAdapter.Update(agentDetail.AGENT_EMPS);
        }
    }
}
