/*
 * Internal void callback type whose one argument is a QbCreditMemo.
 */
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks {
	internal delegate void AddCreditMemoSuccessDelegate(QbCreditMemo creditMemo);
}
