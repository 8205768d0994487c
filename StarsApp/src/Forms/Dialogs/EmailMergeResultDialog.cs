using System.Windows.Forms;
using SelnoVel.Stars.Email;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Shows how an email merge went: emails sent, failed and not sent, and why each failed one
    /// failed.
    /// </summary>
    public partial class EmailMergeResultDialog : Form
    {
        public EmailMergeResultDialog(EmailMergeResult result)
        {
            InitializeComponent();
            labelSummary.Text = $"{result.SuccessCount} of {result.TotalCount} emails sent, {result.FailedCount} failed"
                + (result.NotSentCount > 0 ? $", {result.NotSentCount} not sent" : "")
                + (result.WasCancelled ? " (cancelled)." : ".");
            dataGrid.DataSource = result.Failures;
        }
    }
}
