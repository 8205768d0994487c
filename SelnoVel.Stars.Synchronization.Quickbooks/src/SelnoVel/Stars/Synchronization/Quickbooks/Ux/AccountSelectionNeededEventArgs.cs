/*
 * Asks a handler to pick a QuickBooks account from a fixed, read-only list by following the given
 * instructions. The handler stores its choice in the settable Account property, which stays null
 * until set.
 */
using System;
using System.Collections.ObjectModel;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    internal class AccountSelectionNeededEventArgs : EventArgs
    {
        public string Instructions { get; private set; }
        public QbAccount Account { get; set; }
        public ReadOnlyCollection<QbAccount> AccountList { get; private set; }

        public AccountSelectionNeededEventArgs(string instructions, ReadOnlyCollection<QbAccount> accountList)
        {
            Instructions = instructions;
            AccountList = accountList;
        }
    }
}
