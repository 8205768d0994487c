/*
 * Lists the account categories a synchronized account can belong to; member order fixes each
 * value's underlying integer, starting at zero.
 */
namespace SelnoVel.Stars.Synchronization.Quickbooks.Models
{
    public enum AccountType
    {
        AccountsPayable,
        AccountsReceivable,
        Bank,
        CostOfGoodsSold,
        CreditCard,
        Equity,
        Expense,
        FixedAsset,
        Income,
        LongTermLiability,
        NonPosting,
        OtherAsset,
        OtherCurrentAsset,
        OtherCurrentLiability,
        OtherExpense,
        OtherIncome
    }
}
