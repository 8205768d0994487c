/*
 * Carries the data for one journal entry: income and liability accounts, the amount, the balance
 * after it, and its date.
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class UnearnedFeesJournalEntry
    {
        public Account IncomeAccount { get; set; }
        public Account LiabilityAccount { get; set; }
        public decimal JournalAmount { get; set; }
        public decimal NewBalance { get; set; }
        public DateTime Date { get; set; }
    }
}
