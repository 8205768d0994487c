using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Lists the Word templates of one template type, those of the user's location and those of
    /// no location, to choose the one a merge uses.
    /// </summary>
    public partial class TemplateChooser : Form
    {
        public TemplateChooser(short templateType)
        {
            InitializeComponent();
            var locationNo = Globals.CurrentUser.LocationNo;
            listTemplates.DisplayMember = "TEMPLATE_NAME";
            listTemplates.DataSource = Globals.Configuration.DataTables.TEMPLATES
                .Where(t => t.TEMPLATE_TYPE == templateType)
                .Where(t => t.IsLOCATION_NONull() || locationNo == null || t.LOCATION_NO == locationNo)
                .OrderBy(t => t.TEMPLATE_NAME)
                .ToList();
        }

        public SystemConfiguration.TEMPLATESRow SelectedTemplate => listTemplates.SelectedItem as SystemConfiguration.TEMPLATESRow;

        private void listTemplates_DoubleClick(object sender, EventArgs e)
        {
            if (SelectedTemplate != null) DialogResult = DialogResult.OK;
        }
    }
}
