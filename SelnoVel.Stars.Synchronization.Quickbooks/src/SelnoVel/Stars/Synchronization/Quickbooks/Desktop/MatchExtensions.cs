/*
 * Compares local sync models with records read from, or built for, the accounting API, returning
 * true only when every checked field agrees. One overload pairs a Credit with a returned check,
 * the other pairs a ReceiptAllocation with a payment add request. Amounts are compared as doubles
 * within a small tolerance rather than exactly.
 */
using System;
using System.Linq;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Desktop
{
    internal static class MatchExtensions
    {

        /// <summary>
        /// A matching check nets to zero: one expense line of minus the credit amount on the agent
        /// fee reconciliation account, and one item line of plus the amount; e.g. a credit of 25
        /// gives lines -25 and 25, total 0.
        /// </summary>
        public static bool IsMatch(this Credit credit, QBFC13Lib.ICheckRet responseItem)
        {
            if (responseItem.TxnDate.GetValue() != credit.CreditDate)
                return false;

            if (Math.Abs(responseItem.Amount.GetValue()) > 0.0001)
                return false;

            if (responseItem.ExpenseLineRetList.Count != 1)
                return false;

            var line1 = responseItem.ExpenseLineRetList.GetAt(0);

            if (Math.Abs(line1.Amount.GetValue() + (double)credit.Amount) > 0.00001)
                return false;

            if (!line1.AccountRef.FullName.GetValue().Equals(Account.AgentFeeReconciliationAccount.Name, StringComparison.CurrentCultureIgnoreCase))
                return false;

            if (responseItem.ORItemLineRetList.Count != 1)
                return false;

            var line2 = responseItem.ORItemLineRetList.GetAt(0);

            QBFC13Lib.IItemLineRet itemLine;
            // A group line counts only if it holds exactly one item line; any other ortype reads
            // ItemLineRet directly.
            if (line2.ortype == QBFC13Lib.ENORItemLineRet.orilrItemGroupLineRet)
            {
                if (line2.ItemGroupLineRet.ItemLineRetList.Count != 1)
                    return false;

                itemLine = line2.ItemGroupLineRet.ItemLineRetList.GetAt(0);
            }
            else
                itemLine = line2.ItemLineRet;

            // Item code uses ordinal, case-sensitive equality, unlike the account name check.
            if (itemLine.ItemRef.FullName.GetValue() != credit.AgentCreditItemCode)
                return false;

            if (Math.Abs(itemLine.Amount.GetValue() - (double)credit.Amount) > 0.00001)
                return false;

            return true;
        }


        public static bool IsMatch(this ReceiptAllocation receiptAllocation, QBFC13Lib.IReceivePaymentAdd add)
        {
            if (QbPaymentMethodConverter.QbToStars(add.PaymentMethodRef.FullName.GetValue()) != receiptAllocation.ReceiptItem.PayType)
                return false;

            // Each applied row consumes the first credit with the same invoice TxnId and an amount
            // within 0.00001, so two equal rows need two equal credits; a row whose first fitting
            // credit is ignored, or that fits none, fails.
            var credits = receiptAllocation.Credits.ToList();
            for (int i = 0; i < add.ORApplyPayment.AppliedToTxnAddList.Count; ++i)
            {
                var appliedRow = add.ORApplyPayment.AppliedToTxnAddList.GetAt(i);

                var creditRow = credits.FirstOrDefault(x => x.InvoiceTxnId == appliedRow.TxnID.GetValue() && Math.Abs((double)x.Amount - appliedRow.PaymentAmount.GetValue()) < 0.00001);

                if (creditRow == null)
                    return false;

                if (creditRow.IsIgnored)
                    return false;

                credits.Remove(creditRow);
            }

            // Unmatched credits must all be ignored; with no applied rows, the result is true only
            // if every credit is ignored or there are none.
            return credits.All(x => x.IsIgnored);
        }
    }
}
