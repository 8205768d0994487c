using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class QbAccount
    {
        public string Name { get; set; }
        public string AccountNum { get; set; }
        public AccountType AccountType { get; set; }

        /// <summary>
        /// Used to track an account from the existing database if possible (instead of guessing by name).
        /// </summary>
        public string ListId { get; set; }

        /// <summary>
        /// Leave null to set no parent.
        /// </summary>
        public string ParentListId { get; set; }
        public decimal Balance { get; set; }

        /// <summary>
        /// Accounts in Quickbooks have an "AccountType", and certain account types (such as 'Bank' accounts) have a "sub type".
        /// The sub type is a string value that depends on the AccountType that it belongs to.
        /// </summary>
        public string QbOnlineAccountSubType { get; set; }

        /// <summary>
        /// Names and account numbers are compared case-insensitively, while the sub type,
        /// ParentListId and ListId are compared exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            var account = obj as QbAccount;
            return account != null && Equals(account);
        }

        private bool Equals(QbAccount a)
        {
            return Name.Equals(a.Name, StringComparison.CurrentCultureIgnoreCase)
                && string.Equals(AccountNum, a.AccountNum, StringComparison.CurrentCultureIgnoreCase)
                && AccountType.Equals(a.AccountType)
                && (string.IsNullOrEmpty(QbOnlineAccountSubType) || string.IsNullOrEmpty(a.QbOnlineAccountSubType) || QbOnlineAccountSubType.Equals(a.QbOnlineAccountSubType))  // Null or empty means any value.
                && Equals(ParentListId, a.ParentListId)
                && Equals(ListId, a.ListId);
        }

        public override string ToString()
        {
            return $"({AccountNum}) {Name}";
        }

        /// <summary>
        /// The hash uses the account number and name, ignoring case as Equals does.
        /// Two accounts that differ only in case hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            var comparer = StringComparer.CurrentCultureIgnoreCase;
            return ((Name == null ? 0 : comparer.GetHashCode(Name)) * 397)
                ^ (AccountNum == null ? 0 : comparer.GetHashCode(AccountNum));
        }
    }
}
