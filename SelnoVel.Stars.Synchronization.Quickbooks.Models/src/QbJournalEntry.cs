/*
 * A dated journal entry whose lines are credit or debit subclasses of QbJournalLine, told apart by
 * type.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbJournalEntry
    {
        public DateTime TxnDate { get; set; }

        public string TxnId { get; set; }
        public IList<QbJournalLine> JournalLines { get; set; }
        public string EditSequence { get; set; }
    }
}
