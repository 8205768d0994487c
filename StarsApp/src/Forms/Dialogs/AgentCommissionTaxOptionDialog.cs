using System.Data;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asked when an agent commission rate has no tax option yet: 1 adds tax to the commission,
    /// 0 leaves the commission without tax. Takes the commission row of either the offer or the
    /// enrolment DataSet.
    /// </summary>
    public partial class AgentCommissionTaxOptionDialog : Form
    {
        public short SelectedTaxOption => radioIncludeTax.Checked ? (short)1 : (short)0;

        public AgentCommissionTaxOptionDialog(DataRow commissionRow)
        {
            InitializeComponent();
            if (commissionRow.Table.Columns.Contains("NAME"))
                labelMessage.Text = $"The commission rate \"{commissionRow["NAME"]}\" has no tax option set. How should tax be applied to this commission?";
        }
    }
}
