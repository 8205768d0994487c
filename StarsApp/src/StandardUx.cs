/*
 * Opens the app's modal dialogs and disposes each one when it closes. The receipt dialog uses the
 * owner that the caller passes in. The long-running operation dialog always uses the form given to
 * the constructor.
 */
using System;
using System.Windows.Forms;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars
{
	internal class StandardUx : IStandardUx
	{
		protected readonly StarsForm StarsForm;

		public StandardUx(StarsForm starsForm)
		{
			if (starsForm == null)
				throw new ArgumentNullException(nameof(starsForm));

			StarsForm = starsForm;
		}

		public DialogResult ShowReceiptDetailsDialog(IWin32Window owner, int receiptNo)
		{
			using (var dialog = new ReceiptInfoDialog(receiptNo))
			{
				return dialog.ShowDialog(owner);
			}
		}

		public void ShowLongRunningOperationDialog(string message, Action longRunningOperation)
		{
			using (var dialog = new LongRunningOperationDialog(message, longRunningOperation))
			{
				dialog.ShowDialog(StarsForm);
			}
		}
	}
}
