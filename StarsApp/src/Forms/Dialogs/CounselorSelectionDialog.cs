using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Lists the counselors (agent employees) of the given agents to choose who an email merge
    /// goes to. SelectedCounselors holds the ticked ones whose email address is valid.
    /// </summary>
    public partial class CounselorSelectionDialog : Form
    {
        private readonly LanguageEnrolDetail _data = new LanguageEnrolDetail();

        public CounselorSelectionDialog(IEnumerable<int> agentNos)
        {
            InitializeComponent();
            using (var adapter = new AGENT_EMPSTableAdapter { ClearBeforeFill = false }.NoTimeout())
                foreach (var agentNo in agentNos.Distinct())
                    adapter.Fill(_data.AGENT_EMPS, agentNo, null);
            listCounselors.DisplayMember = "Value";
            foreach (var employee in _data.AGENT_EMPS.OrderBy(emp => emp.FullName))
                listCounselors.Items.Add(new KeyValuePair<string, string>(employee.IsEMAILNull() ? "" : employee.EMAIL,
                    employee.FullName + (employee.IsEMAILNull() ? "" : $" <{employee.EMAIL}>")));
        }

        public List<MailAddress> SelectedCounselors { get; } = new List<MailAddress>();

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SelectedCounselors.Clear();
            foreach (KeyValuePair<string, string> counselor in listCounselors.CheckedItems)
            {
                // An empty or malformed address is left out.
                try { SelectedCounselors.Add(new MailAddress(counselor.Key)); }
                catch (FormatException) { }
                catch (ArgumentException) { }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
