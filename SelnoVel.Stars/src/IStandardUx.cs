using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Provides for a standard set of common user interface elements that cannot be changed by other code.
    /// </summary>
    public interface IStandardUx
    {
        /// <summary>
        /// Shows details for one receipt number, with the given window as owner.
        /// </summary>
        DialogResult ShowReceiptDetailsDialog( IWin32Window owner, int receiptNo );

        /// <summary>
        /// Runs the operation while showing the message.
        /// </summary>
        void ShowLongRunningOperationDialog( String message, Action longRunningOperation );
    }
}
