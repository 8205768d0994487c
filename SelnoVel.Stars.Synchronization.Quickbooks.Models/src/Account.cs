/*
 * Models a chart-of-accounts entry (name, account number, type, optional parent, QuickBooks Online
 * sub-type) and holds the fixed accounts the synchronization posts to as shared static instances.
 * The deferred revenue liability and income accounts hang under two private parents, so FullName
 * yields paths such as "Deferred Revenue Liability:Tuition". UpdateFromQbAccount takes an account
 * read back from QuickBooks, checks that its number and sub-type agree with this instance, then
 * adopts its name and, when ours is blank, its sub-type. Equality compares name, id, type,
 * sub-type (a blank one matches anything) and the parent chain, and hashing uses only id and name
 * so it stays consistent with that.
 */
using System;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public class Account
    {
        /// <summary>
        /// Private set so UpdateFromQbAccount can replace it with the name QuickBooks reports.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Compared with QbAccount.AccountNum in UpdateFromQbAccount after trimming both, ignoring
        /// case, with null treated as empty.
        /// </summary>
        public string Id { get; }

        public AccountType AccountType { get; }

        /// <summary>
        /// Null for a top-level account; FullName and Equals both recurse through this chain.
        /// </summary>
        public Account ParentAccount { get; }

        /// <summary>
        /// Private set so a blank sub-type can be filled from the QuickBooks account in
        /// UpdateFromQbAccount.
        /// </summary>
        public string QbOnlineAccountSubType { get; private set; }

        /// <summary>
        /// FullName joins the parent path and the leaf name with ':', so child accounts under
        /// different parents (e.g. "Tuition" under both deferred revenue parents) stay distinct.
        /// </summary>
        public string FullName => ParentAccount == null ? Name : ParentAccount.FullName + ":" + Name;

        /// <summary>
        /// These instances are shared, and UpdateFromQbAccount mutates Name and the sub-type, so
        /// updating one of them changes it for every caller that uses the static field.
        /// </summary>
        public static readonly Account UncategorizedIncomeAccount = new Account(
            name: "Uncategorized Income", 
            id: "49900",
            accountType: AccountType.Income);

        public static readonly Account UncategorizedExpenseAccount = new Account(
            name: "Uncategorized Expense",
            id: "69900",
            accountType: AccountType.Expense);

        public static readonly Account InventoryAssetAccount = new Account(
            name: "Inventory Asset",
            id: "1520",
            accountType: AccountType.OtherCurrentAsset,
            qbOnlineAccountSubType: "Inventory");

        public static readonly Account CogsAccount = new Account(
            name: "Cost of Goods Sold",
            id: "5000",
            accountType: AccountType.CostOfGoodsSold);

        public static readonly Account MarketingExpenseAccount = new Account(
            name: "Marketing Expenses",
            id: "6200",
            accountType: AccountType.Expense);

        /// <summary>
        /// Credit.IsMatch finds this account in QuickBooks data by Name, comparing it ignoring
        /// case, so its name must stay aligned with the account there.
        /// </summary>
        public static readonly Account AgentFeeReconciliationAccount = new Account(
            name: "Agent Fee Reconciliation",
            id: "",
            accountType: AccountType.OtherCurrentAsset,
            qbOnlineAccountSubType: "OtherCurrentAssets",
            parentAccount: null);

        public static readonly Account AccountsReceivable = new Account(
            name: "Accounts Receivable",
            id: "1200",
            accountType: AccountType.AccountsReceivable);

        /// <summary>
        /// Static initializers run in textual order, so this parent must be declared before its
        /// children; moved below them, their ParentAccount would be null and FullName would lose
        /// the prefix.
        /// </summary>
        private static readonly Account DeferredRevenueLiability = new Account(
            name: "Deferred Revenue Liability",
            id: "29000",
            accountType: AccountType.OtherCurrentLiability);

        public static readonly Account DeferredRevenueLiabilityTuition = new Account(
            name: "Tuition",
            id: "29100",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        public static readonly Account DeferredRevenueLiabilityAgent = new Account(
            name: "Agent",
            id: "29200",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        public static readonly Account DeferredRevenueLiabilityAirport = new Account(
            name: "Airport",
            id: "29300",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        public static readonly Account DeferredRevenueLiabilityAccomArr = new Account(
            name: "Accommodation Arrangement",
            id: "29400",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        public static readonly Account DeferredRevenueLiabilityAccomPay = new Account(
            name: "Accommodation Payment",
            id: "29500",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        public static readonly Account DeferredRevenueLiabilityInsurance = new Account(
            name: "Insurance",
            id: "29600",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        public static readonly Account DeferredRevenueLiabilityOther = new Account(
            name: "Other",
            id: "29800",
            accountType: AccountType.OtherCurrentLiability,
            parentAccount: DeferredRevenueLiability);

        /// <summary>
        /// Same ordering rule as the liability parent; its children use 49xxx numbers where the
        /// liability children use 29xxx, though their leaf names repeat.
        /// </summary>
        private static readonly Account DeferredRevenueIncome = new Account(
            name: "Deferred Revenue",
            id: "49000",
            accountType: AccountType.Income);

        public static readonly Account DeferredRevenueIncomeTuition = new Account(
            name: "Tuition",
            id: "49100",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account DeferredRevenueIncomeAgent = new Account(
            name: "Agent",
            id: "49200",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account DeferredRevenueIncomeAirport = new Account(
            name: "Airport",
            id: "49300",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account DeferredRevenueIncomeAccomArr = new Account(
            name: "Accommodation Arrangement",
            id: "49400",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account DeferredRevenueIncomeAccomPay = new Account(
            name: "Accommodation Payment",
            id: "49500",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account DeferredRevenueIncomeInsurance = new Account(
            name: "Insurance",
            id: "49600",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account DeferredRevenueIncomeOther = new Account(
            name: "Other",
            id: "49800",
            accountType: AccountType.Income,
            parentAccount: DeferredRevenueIncome);

        public static readonly Account UndepositedFunds = new Account(
            name: "Undeposited Funds",
            id: "230",
            accountType: AccountType.OtherCurrentAsset,
            qbOnlineAccountSubType: "UndepositedFunds",
            parentAccount: null);

        /// <summary>
        /// All checks come before any assignment, so a thrown exception leaves the account
        /// unchanged. Example: Id "1200" with AccountNum " 1200 " passes; with sub-types
        /// "Inventory" here and "Bank" returned it throws; with ours blank it takes whatever
        /// QuickBooks sent, even null.
        /// </summary>
        public void UpdateFromQbAccount(QbAccount qbAccount)
        {
            if (qbAccount == null) throw new ArgumentNullException(nameof(qbAccount));
            if (!(qbAccount.AccountNum ?? "").Trim().Equals((this.Id ?? "").Trim(), StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ArgumentException("Returned account number does not match", nameof(qbAccount));
            }

            // An empty sub-type on either side (QuickBooks Desktop returns none) is taken as
            // unknown, not as a mismatch, as in Equals.
            if (!string.IsNullOrEmpty(this.QbOnlineAccountSubType))
            {
                // This comparison is ordinal and case-sensitive, unlike the account number check
                // above.
                if (!string.IsNullOrEmpty(qbAccount.QbOnlineAccountSubType) && !string.Equals(qbAccount.QbOnlineAccountSubType, this.QbOnlineAccountSubType))
                {
                    throw new ArgumentException("Returned account sub-type does not match", nameof(qbAccount));
                }
            }
            else
            {
                this.QbOnlineAccountSubType = qbAccount.QbOnlineAccountSubType;
            }

            // The returned name replaces the local one even when it differs only in case.
            this.Name = qbAccount.Name;
        }

        public Account(string name, string id, AccountType accountType, string qbOnlineAccountSubType = null, Account parentAccount = null)
        {
            this.Name = name;
            this.Id = id;
            this.AccountType = accountType;
            this.QbOnlineAccountSubType = qbOnlineAccountSubType;
            this.ParentAccount = parentAccount;
        }

        public override bool Equals(object obj)
        {
            var other = obj as Account;

            if (other == null) return false;

            return Equals(other);
        }

        /// <summary>
        /// Name and Id are compared ignoring case in the current culture; the parent goes through
        /// static object.Equals, which handles nulls and calls this override again up the chain.
        /// Example: "Inventory Asset" with sub-type "Inventory" equals an otherwise identical
        /// account whose sub-type is null.
        /// </summary>
        private bool Equals(Account a)
        {
            return
                Name.Equals(a.Name, StringComparison.CurrentCultureIgnoreCase)
                && string.Equals(Id, a.Id, StringComparison.CurrentCultureIgnoreCase)
                && AccountType.Equals(a.AccountType)
                && (
                    (string.IsNullOrEmpty(this.QbOnlineAccountSubType) || string.IsNullOrEmpty(a.QbOnlineAccountSubType))
                    || string.Equals(this.QbOnlineAccountSubType, a.QbOnlineAccountSubType)
                )
                && Equals(ParentAccount, a.ParentAccount);
        }

        public override string ToString()
        {
            // Example: AccountsReceivable prints as "(1200) Accounts Receivable".
            return "(" + Id + ") " + Name;
        }

        /// <summary>
        /// Hash of "(Id) Name" ignoring case, as Equals does.
        /// </summary>
        public override int GetHashCode()
        {
            // Type, sub-type and parent are left out, so two accounts that are equal through the
            // blank sub-type wildcard still get the same hash.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(ToString());
        }
    }
}
