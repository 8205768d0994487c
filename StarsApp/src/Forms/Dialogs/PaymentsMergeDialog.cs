using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks whether an export takes every listed row or only the rows being paid.
    /// </summary>
    public partial class PaymentsMergeDialog : Form
    {
        public PaymentsMergeDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the choice; closing the window counts as AllData.
        /// </summary>
        public new PaymentsMergeResult ShowDialog(IWin32Window owner)
        {
            base.ShowDialog(owner);
            return radioPaymentsOnly.Checked ? PaymentsMergeResult.PaymentsOnly : PaymentsMergeResult.AllData;
        }
    }
}
