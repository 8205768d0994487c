using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>What the report windows share when a report run ends.</summary>
    public static class ReportWindowSupport
    {
        /// <summary>
        /// Tells the user the report could not be run and why, then gives the window its buttons
        /// back through <paramref name="enableControls"/> so the report can be run again.
        /// </summary>
        public static void ReportRunFailed(IWin32Window owner, Exception error, Action enableControls)
        {
            Exception cause = error;
            while (cause.InnerException != null && (cause is AggregateException || cause is System.Reflection.TargetInvocationException))
                cause = cause.InnerException;
            MessageBox.Show(owner, "The report could not be run.\n\n" + cause.Message, "Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            enableControls?.Invoke();
        }
    }
}
