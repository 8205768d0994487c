using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks for the name of a copied drawdown rule set; OK needs a name that is not blank.
    /// </summary>
    public partial class CustomizeDrawdownRuleSetNameDialog : Form
    {
        public string NewRulesSetName => textName.Text.Trim();

        public CustomizeDrawdownRuleSetNameDialog(string name)
        {
            InitializeComponent();
            textName.Text = name;
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = NewRulesSetName.Length > 0;
        }
    }
}
