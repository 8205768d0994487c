/*
 * A check record holding a payee reference, date, amount, memo and two separate line lists, one of
 * item lines and one of expense lines, plus its TxnId and EditSequence.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbCheck
    {
        public string TxnId { get; set; }
        public string EditSequence { get; set; }
        public IList<QbItemLine> LineItems { get; set; }
        public QbEntityReference Payee { get; set; }
        public DateTime TxnDate { get; set; }
        public decimal Amount { get; set; }
        public IList<QbExpenseLine> ExpenseLineItems { get; set; }
        public string Memo { get; set; }
    }
}
