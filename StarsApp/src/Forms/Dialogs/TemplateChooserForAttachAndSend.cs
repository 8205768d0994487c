using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Chooses the Word templates to merge, attach and send, and whether the email goes to the
    /// student, the agent or both. A recipient the caller disables (no valid address) cannot be
    /// ticked.
    /// </summary>
    public partial class TemplateChooserForAttachAndSend : Form
    {
        public TemplateChooserForAttachAndSend(short templateType)
        {
            InitializeComponent();
            var locationNo = Globals.CurrentUser.LocationNo;
            listTemplates.DisplayMember = "TEMPLATE_NAME";
            foreach (var template in Globals.Configuration.DataTables.TEMPLATES
                         .Where(t => t.TEMPLATE_TYPE == templateType)
                         .Where(t => t.IsLOCATION_NONull() || locationNo == null || t.LOCATION_NO == locationNo)
                         .OrderBy(t => t.TEMPLATE_NAME))
                listTemplates.Items.Add(template);
        }

        public IEnumerable<SystemConfiguration.TEMPLATESRow> SelectedTemplates => listTemplates.CheckedItems.Cast<SystemConfiguration.TEMPLATESRow>().ToList();

        public bool StudentRecipientEnabled
        {
            get => checkStudent.Enabled;
            set { checkStudent.Enabled = value; checkStudent.Checked = value; }
        }

        public bool AgentRecipientEnabled
        {
            get => checkAgent.Enabled;
            set { checkAgent.Enabled = value; if (!value) checkAgent.Checked = false; }
        }

        public bool StudentRecipientSelected => checkStudent.Enabled && checkStudent.Checked;
        public bool AgentRecipientSelected => checkAgent.Enabled && checkAgent.Checked;
    }
}
