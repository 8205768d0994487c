// Stands in for the QBFC13 COM type library (Interop.QBFC13): the interfaces the QuickBooks Desktop
// connection calls, with only the members it calls, as plain interfaces the stand-in session manager implements.
using System;

namespace QBFC13Lib
{
    /// <summary>
    /// Defines the object shapes for talking to QuickBooks Desktop, all rooted in the empty
    /// IQBBase. IMsgSetRequest's Append…Rq methods each add one request to a message set and return
    /// an object whose fields are typed value wrappers (IQBStringType, IQBAmountType, IQBDateType
    /// and the like) that are filled with SetValue and read with GetValue and IsSet. Repeating
    /// parts are built with Append and read with Count and GetAt. A reply comes back as
    /// IMsgSetResponse, whose ResponseList gives one IResponse per request, carrying a StatusCode,
    /// a StatusMessage and a Detail typed only as IQBBase, which the caller casts to the matching
    /// …RetList or …Ret interface. Where a line can hold one of several kinds, as in the …LineRet
    /// wrappers and IORJournalLine, ortype tells which of the sibling properties holds it.
    /// </summary>
    public interface IQBBase { }

    public interface IAccountRet : IQBBase
    {
        IQBStringType AccountNumber { get; }
        IQBENAccountTypeType AccountType { get; }
        IQBAmountType Balance { get; }
        IQBStringType FullName { get; }
        IQBIDType ListID { get; }
        IQBStringType Name { get; }
    }

    public interface IAddress : IQBBase
    {
        IQBStringType Addr1 { get; }
        IQBStringType Addr2 { get; }
        IQBStringType Addr3 { get; }
        IQBStringType Addr4 { get; }
        IQBStringType City { get; }
        IQBStringType Country { get; }
        IQBStringType PostalCode { get; }
        IQBStringType State { get; }
    }

    public interface IAppliedToTxnRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef DiscountAccountRef { get; }
        IQBAmountType DiscountAmount { get; }
        IQBStringType RefNumber { get; }
        IQBIDType TxnID { get; }
        IQBENTxnTypeType TxnType { get; }
    }

    public interface IAppliedToTxnRetList : IQBBase
    {
        int Count { get; }
        IAppliedToTxnRet GetAt(int index);
    }

    public interface IAttributes : IQBBase
    {
        ENRqOnError OnError { get; set; }
    }

    public interface IBillAdd : IQBBase
    {
        IQBDateType DueDate { get; }
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Memo { get; }
        IORItemLineAddList ORItemLineAddList { get; }
        IQBStringType RefNumber { get; }
        IQBDateType TxnDate { get; }
        IQBBaseRef VendorRef { get; }
    }

    public interface IBillFilter : IQBBase
    {
        IEntityFilter EntityFilter { get; }
    }

    public interface IBillMod : IQBBase
    {
        IQBDateType DueDate { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Memo { get; }
        IORItemLineModList ORItemLineModList { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IBillPaymentCheckAdd : IQBBase
    {
        IAppliedToTxnAddList AppliedToTxnAddList { get; }
        IQBBaseRef BankAccountRef { get; }
        IQBStringType Memo { get; }
        IORCheckPrint ORCheckPrint { get; }
        IQBBaseRef PayeeEntityRef { get; }
        IQBDateType TxnDate { get; }
        IQBStringType defMacro { get; }
    }

    public interface IBillPaymentCheckMod : IQBBase
    {
        IAppliedToTxnModList AppliedToTxnModList { get; }
        IQBStringType EditSequence { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IBillPaymentCheckQuery : IQBBase
    {
        IQBBoolType IncludeLineItems { get; }
        IORTxnQuery ORTxnQuery { get; }
    }

    public interface IBillPaymentCheckRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IAppliedToTxnRetList AppliedToTxnRetList { get; }
        IQBStringType EditSequence { get; }
        IQBIDType TxnID { get; }
    }

    public interface IBillPaymentCheckRetList : IQBBase
    {
        int Count { get; }
        IBillPaymentCheckRet GetAt(int index);
    }

    public interface IBillQuery : IQBBase
    {
        IQBBoolType IncludeLineItems { get; }
        IORBillQuery ORBillQuery { get; }
    }

    public interface IBillRet : IQBBase
    {
        IQBDateType DueDate { get; }
        IQBStringType EditSequence { get; }
        IORItemLineRetList ORItemLineRetList { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IBillRetList : IQBBase
    {
        int Count { get; }
        IBillRet GetAt(int index);
    }

    public interface ICheckAdd : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IExpenseLineAddList ExpenseLineAddList { get; }
        IQBBoolType IsTaxIncluded { get; }
        IQBBoolType IsToBePrinted { get; }
        IQBStringType Memo { get; }
        IORItemLineAddList ORItemLineAddList { get; }
        IQBBaseRef PayeeEntityRef { get; }
        IQBStringType RefNumber { get; }
        IQBDateType TxnDate { get; }
        IQBStringType defMacro { get; }
    }

    public interface ICheckMod : IQBBase
    {
        IQBStringType EditSequence { get; }
        IQBStringType Memo { get; }
        IORItemLineModList ORItemLineModList { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface ICheckQuery : IQBBase
    {
        IQBBoolType IncludeLineItems { get; }
        IQBBoolType IncludeLinkedTxns { get; }
        IORTxnQuery ORTxnQuery { get; }
    }

    public interface ICheckRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBStringType EditSequence { get; }
        IExpenseLineRetList ExpenseLineRetList { get; }
        IORItemLineRetList ORItemLineRetList { get; }
        IQBBaseRef PayeeEntityRef { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface ICheckRetList : IQBBase
    {
        int Count { get; }
        ICheckRet GetAt(int index);
    }

    public interface ICreditMemoAdd : IQBBase
    {
        IQBBaseRef CustomerRef { get; }
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Memo { get; }
        IORCreditMemoLineAddList ORCreditMemoLineAddList { get; }
        IQBStringType RefNumber { get; }
        IQBDateType TxnDate { get; }
        IQBStringType defMacro { get; }
    }

    public interface ICreditMemoLineAdd : IQBBase
    {
        IQBBaseRef ItemRef { get; }
        IORRatePriceLevel ORRatePriceLevel { get; }
    }

    public interface ICreditMemoLineGroupRet : IQBBase
    {
        ICreditMemoLineRetList CreditMemoLineRetList { get; }
    }

    public interface ICreditMemoLineRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
        IQBIDType TxnLineID { get; }
    }

    public interface ICreditMemoLineRetList : IQBBase
    {
        int Count { get; }
        ICreditMemoLineRet GetAt(int index);
    }

    public interface ICreditMemoMod : IQBBase
    {
        IQBStringType EditSequence { get; }
        IQBStringType Memo { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface ICreditMemoQuery : IQBBase
    {
        IQBBoolType IncludeLineItems { get; }
        IQBBoolType IncludeLinkedTxns { get; }
        IORTxnQuery ORTxnQuery { get; }
    }

    public interface ICreditMemoRet : IQBBase
    {
        IQBBaseRef CustomerRef { get; }
        IQBStringType EditSequence { get; }
        ILinkedTxnList LinkedTxnList { get; }
        IQBStringType Memo { get; }
        IORCreditMemoLineRetList ORCreditMemoLineRetList { get; }
        IQBStringType RefNumber { get; }
        IQBAmountType TotalAmount { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface ICreditMemoRetList : IQBBase
    {
        int Count { get; }
        ICreditMemoRet GetAt(int index);
    }

    public interface ICustomerAdd : IQBBase
    {
        IQBStringType AccountNumber { get; }
        IQBStringType AltPhone { get; }
        IAddress BillAddress { get; }
        IQBStringType CompanyName { get; }
        IQBStringType Email { get; }
        IQBStringType Fax { get; }
        IQBStringType FirstName { get; }
        IQBStringType LastName { get; }
        IQBStringType MiddleName { get; }
        IQBStringType Name { get; }
        IQBStringType Notes { get; }
        IQBStringType Phone { get; }
        IQBStringType Salutation { get; }
    }

    public interface ICustomerQuery : IQBBase
    {
        IORCustomerListQuery ORCustomerListQuery { get; }
    }

    public interface IENAccountTypeList : IQBBase
    {
        void Add(ENAccountType value);
    }

    public interface IEntityFilter : IQBBase
    {
        IOREntityFilter OREntityFilter { get; }
    }

    public interface IExpenseLineAdd : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBAmountType Amount { get; }
        IQBENBillableStatusType BillableStatus { get; }
        IQBBaseRef CustomerRef { get; }
        IQBStringType Memo { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IExpenseLineAddList : IQBBase
    {
        IExpenseLineAdd Append();
    }

    public interface IExpenseLineRet : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBAmountType Amount { get; }
    }

    public interface IExpenseLineRetList : IQBBase
    {
        int Count { get; }
        IExpenseLineRet GetAt(int index);
    }

    public interface IFullNameList : IQBBase
    {
        void Add(string value);
    }

    public interface IIncludeRetElementList : IQBBase
    {
        void Add(string value);
    }

    public interface IInvoiceAdd : IQBBase
    {
        IQBBaseRef CustomerRef { get; }
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Memo { get; }
        IORInvoiceLineAddList ORInvoiceLineAddList { get; }
        IQBStringType RefNumber { get; }
        IQBBaseRef SalesRepRef { get; }
        IQBDateType TxnDate { get; }
    }

    public interface IInvoiceFilter : IQBBase
    {
        IEntityFilter EntityFilter { get; }
    }

    public interface IInvoiceLineAdd : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
    }

    public interface IInvoiceLineGroupRet : IQBBase
    {
        IInvoiceLineRetList InvoiceLineRetList { get; }
    }

    public interface IInvoiceLineMod : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
        IQBIDType TxnLineID { get; }
    }

    public interface IInvoiceLineRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
        IQBIDType TxnLineID { get; }
    }

    public interface IInvoiceLineRetList : IQBBase
    {
        int Count { get; }
        IInvoiceLineRet GetAt(int index);
    }

    public interface IInvoiceMod : IQBBase
    {
        IQBStringType EditSequence { get; }
        IORInvoiceLineModList ORInvoiceLineModList { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IInvoiceQuery : IQBBase
    {
        IQBBoolType IncludeLineItems { get; }
        IORInvoiceQuery ORInvoiceQuery { get; }
    }

    public interface IInvoiceRet : IQBBase
    {
        IQBStringType EditSequence { get; }
        IQBStringType Memo { get; }
        IORInvoiceLineRetList ORInvoiceLineRetList { get; }
        IQBStringType RefNumber { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IInvoiceRetList : IQBBase
    {
        int Count { get; }
        IInvoiceRet GetAt(int index);
    }

    public interface IItemDiscountAdd : IQBBase
    {
        IQBStringType ItemDesc { get; }
        IQBStringType Name { get; }
    }

    public interface IItemGroupLineRet : IQBBase
    {
        IItemLineRetList ItemLineRetList { get; }
    }

    public interface IItemInventoryAdd : IQBBase
    {
        IQBBaseRef AssetAccountRef { get; }
        IQBBaseRef COGSAccountRef { get; }
        IQBBaseRef IncomeAccountRef { get; }
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Name { get; }
        IQBPriceType PurchaseCost { get; }
        IQBStringType PurchaseDesc { get; }
        IQBBaseRef PurchaseTaxCodeRef { get; }
        IQBStringType SalesDesc { get; }
        IQBPriceType SalesPrice { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IItemLineAdd : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBENBillableStatusType BillableStatus { get; }
        IQBBaseRef CustomerRef { get; }
        IQBBaseRef ItemRef { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IItemLineMod : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef ItemRef { get; }
        IQBIDType TxnLineID { get; }
    }

    public interface IItemLineRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBBaseRef ItemRef { get; }
        IQBQuanType Quantity { get; }
        IQBIDType TxnLineID { get; }
    }

    public interface IItemLineRetList : IQBBase
    {
        int Count { get; }
        IItemLineRet GetAt(int index);
    }

    public interface IItemNonInventoryAdd : IQBBase
    {
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Name { get; }
        IORSalesPurchase ORSalesPurchase { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IItemOtherChargeAdd : IQBBase
    {
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Name { get; }
        IORSalesPurchase ORSalesPurchase { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IItemQuery : IQBBase
    {
        IORListQuery ORListQuery { get; }
    }

    public interface IItemServiceAdd : IQBBase
    {
        IQBBoolType IsTaxIncluded { get; }
        IQBStringType Name { get; }
        IORSalesPurchase ORSalesPurchase { get; }
        IQBBaseRef SalesTaxCodeRef { get; }
    }

    public interface IJournalCreditLine : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBAmountType Amount { get; }
    }

    public interface IJournalDebitLine : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBAmountType Amount { get; }
    }

    public interface IJournalEntryAdd : IQBBase
    {
        IORJournalLineList ORJournalLineList { get; }
        IQBDateType TxnDate { get; }
    }

    public interface IJournalEntryQuery : IQBBase
    {
        IORTxnQuery ORTxnQuery { get; }
    }

    public interface IJournalEntryRet : IQBBase
    {
        IORJournalLineList ORJournalLineList { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IJournalEntryRetList : IQBBase
    {
        int Count { get; }
        IJournalEntryRet GetAt(int index);
    }

    public interface ILinkedTxn : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBStringType RefNumber { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
        IQBENTxnTypeType TxnType { get; }
    }

    public interface ILinkedTxnList : IQBBase
    {
        int Count { get; }
        ILinkedTxn GetAt(int index);
    }

    public interface IListIDList : IQBBase
    {
        void Add(string value);
    }

    public interface IMsgSetRequest : IQBBase
    {
        IAccountAdd AppendAccountAddRq();
        IAccountQuery AppendAccountQueryRq();
        IBillAdd AppendBillAddRq();
        IBillMod AppendBillModRq();
        IBillPaymentCheckAdd AppendBillPaymentCheckAddRq();
        IBillPaymentCheckMod AppendBillPaymentCheckModRq();
        IBillPaymentCheckQuery AppendBillPaymentCheckQueryRq();
        IBillQuery AppendBillQueryRq();
        ICheckAdd AppendCheckAddRq();
        ICheckMod AppendCheckModRq();
        ICheckQuery AppendCheckQueryRq();
        ICreditMemoAdd AppendCreditMemoAddRq();
        ICreditMemoMod AppendCreditMemoModRq();
        ICreditMemoQuery AppendCreditMemoQueryRq();
        ICustomerAdd AppendCustomerAddRq();
        ICustomerQuery AppendCustomerQueryRq();
        IInvoiceAdd AppendInvoiceAddRq();
        IInvoiceMod AppendInvoiceModRq();
        IInvoiceQuery AppendInvoiceQueryRq();
        IItemDiscountAdd AppendItemDiscountAddRq();
        IItemInventoryAdd AppendItemInventoryAddRq();
        IItemNonInventoryAdd AppendItemNonInventoryAddRq();
        IItemOtherChargeAdd AppendItemOtherChargeAddRq();
        IItemQuery AppendItemQueryRq();
        IItemServiceAdd AppendItemServiceAddRq();
        IJournalEntryAdd AppendJournalEntryAddRq();
        IJournalEntryQuery AppendJournalEntryQueryRq();
        IPaymentMethodAdd AppendPaymentMethodAddRq();
        IPaymentMethodQuery AppendPaymentMethodQueryRq();
        IPreferencesQuery AppendPreferencesQueryRq();
        IReceivePaymentAdd AppendReceivePaymentAddRq();
        IReceivePaymentMod AppendReceivePaymentModRq();
        IReceivePaymentQuery AppendReceivePaymentQueryRq();
        ISalesRepAdd AppendSalesRepAddRq();
        ISalesRepQuery AppendSalesRepQueryRq();
        ITransactionQuery AppendTransactionQueryRq();
        ITxnDel AppendTxnDelRq();
        IVendorAdd AppendVendorAddRq();
        IVendorQuery AppendVendorQueryRq();
        IAttributes Attributes { get; }
        IRequestList RequestList { get; }
        /// <summary>
        /// From here to the end of the interface, each Append…Rq returns a bare IQBBase with no
        /// members, so nothing can be set on these requests in this stub; in QBFC13 each one
        /// returns its own request interface, such as IAccountMod for AppendAccountModRq.
        /// </summary>
        IQBBase AppendARRefundCreditCardAddRq();
        IQBBase AppendARRefundCreditCardQueryRq();
        IQBBase AppendAccountModRq();
        IQBBase AppendAgingReportQueryRq();
        IQBBase AppendBarCodeQueryRq();
        IQBBase AppendBillPaymentCreditCardAddRq();
        IQBBase AppendBillPaymentCreditCardQueryRq();
        IQBBase AppendBillToPayQueryRq();
        IQBBase AppendBillingRateAddRq();
        IQBBase AppendBillingRateQueryRq();
        IQBBase AppendBudgetSummaryReportQueryRq();
        IQBBase AppendBuildAssemblyAddRq();
        IQBBase AppendBuildAssemblyModRq();
        IQBBase AppendBuildAssemblyQueryRq();
        IQBBase AppendChargeAddRq();
        IQBBase AppendChargeModRq();
        IQBBase AppendChargeQueryRq();
        IQBBase AppendClassAddRq();
        IQBBase AppendClassModRq();
        IQBBase AppendClassQueryRq();
        IQBBase AppendClearedStatusModRq();
        IQBBase AppendCompanyActivityQueryRq();
        IQBBase AppendCompanyQueryRq();
        IQBBase AppendCreditCardChargeAddRq();
        IQBBase AppendCreditCardChargeModRq();
        IQBBase AppendCreditCardChargeQueryRq();
        IQBBase AppendCreditCardCreditAddRq();
        IQBBase AppendCreditCardCreditModRq();
        IQBBase AppendCreditCardCreditQueryRq();
        IQBBase AppendCurrencyAddRq();
        IQBBase AppendCurrencyModRq();
        IQBBase AppendCurrencyQueryRq();
        IQBBase AppendCustomDetailReportQueryRq();
        IQBBase AppendCustomerModRq();
        IQBBase AppendCustomerMsgAddRq();
        IQBBase AppendCustomerMsgQueryRq();
        IQBBase AppendCustomerTypeAddRq();
        IQBBase AppendCustomerTypeQueryRq();
        IQBBase AppendDataEventRecoveryInfoDelRq();
        IQBBase AppendDataEventRecoveryInfoQueryRq();
        IQBBase AppendDataExtAddRq();
        IQBBase AppendDataExtDefAddRq();
        IQBBase AppendDataExtDefDelRq();
        IQBBase AppendDataExtDefModRq();
        IQBBase AppendDataExtDefQueryRq();
        IQBBase AppendDataExtDelRq();
        IQBBase AppendDataExtModRq();
        IQBBase AppendDateDrivenTermsAddRq();
        IQBBase AppendDateDrivenTermsQueryRq();
        IQBBase AppendDepositAddRq();
        IQBBase AppendDepositModRq();
        IQBBase AppendDepositQueryRq();
        IQBBase AppendEmployeeAddRq();
        IQBBase AppendEmployeeModRq();
        IQBBase AppendEmployeeQueryRq();
        IQBBase AppendEntityQueryRq();
        IQBBase AppendEstimateAddRq();
        IQBBase AppendEstimateModRq();
        IQBBase AppendEstimateQueryRq();
        IQBBase AppendForm1099CategoryAccountMappingModRq();
        IQBBase AppendForm1099CategoryAccountMappingQueryRq();
        IQBBase AppendGeneralDetailReportQueryRq();
        IQBBase AppendGeneralSummaryReportQueryRq();
        IQBBase AppendHostQueryRq();
        IQBBase AppendInventoryAdjustmentAddRq();
        IQBBase AppendInventoryAdjustmentModRq();
        IQBBase AppendInventoryAdjustmentQueryRq();
        IQBBase AppendInventorySiteAddRq();
        IQBBase AppendInventorySiteModRq();
        IQBBase AppendInventorySiteQueryRq();
        IQBBase AppendItemAssembliesCanBuildQueryRq();
        IQBBase AppendItemDiscountModRq();
        IQBBase AppendItemDiscountQueryRq();
        IQBBase AppendItemFixedAssetAddRq();
        IQBBase AppendItemFixedAssetModRq();
        IQBBase AppendItemFixedAssetQueryRq();
        IQBBase AppendItemGroupAddRq();
        IQBBase AppendItemGroupModRq();
        IQBBase AppendItemGroupQueryRq();
        IQBBase AppendItemInventoryAssemblyAddRq();
        IQBBase AppendItemInventoryAssemblyModRq();
        IQBBase AppendItemInventoryAssemblyQueryRq();
        IQBBase AppendItemInventoryModRq();
        IQBBase AppendItemInventoryQueryRq();
        IQBBase AppendItemNonInventoryModRq();
        IQBBase AppendItemNonInventoryQueryRq();
        IQBBase AppendItemOtherChargeModRq();
        IQBBase AppendItemOtherChargeQueryRq();
        IQBBase AppendItemPaymentAddRq();
        IQBBase AppendItemPaymentModRq();
        IQBBase AppendItemPaymentQueryRq();
        IQBBase AppendItemReceiptAddRq();
        IQBBase AppendItemReceiptModRq();
        IQBBase AppendItemReceiptQueryRq();
        IQBBase AppendItemSalesTaxAddRq();
        IQBBase AppendItemSalesTaxGroupAddRq();
        IQBBase AppendItemSalesTaxGroupModRq();
        IQBBase AppendItemSalesTaxGroupQueryRq();
        IQBBase AppendItemSalesTaxModRq();
        IQBBase AppendItemSalesTaxQueryRq();
        IQBBase AppendItemServiceModRq();
        IQBBase AppendItemServiceQueryRq();
        IQBBase AppendItemSitesQueryRq();
        IQBBase AppendItemSubtotalAddRq();
        IQBBase AppendItemSubtotalModRq();
        IQBBase AppendItemSubtotalQueryRq();
        IQBBase AppendJobReportQueryRq();
        IQBBase AppendJobTypeAddRq();
        IQBBase AppendJobTypeQueryRq();
        IQBBase AppendJournalEntryModRq();
        IQBBase AppendLeadAddRq();
        IQBBase AppendLeadModRq();
        IQBBase AppendLeadQueryRq();
        IQBBase AppendListDelRq();
        IQBBase AppendListDeletedQueryRq();
        IQBBase AppendListDisplayAddRq();
        IQBBase AppendListDisplayModRq();
        IQBBase AppendListMergeRq();
        IQBBase AppendOtherNameAddRq();
        IQBBase AppendOtherNameModRq();
        IQBBase AppendOtherNameQueryRq();
        IQBBase AppendPayrollDetailReportQueryRq();
        IQBBase AppendPayrollItemNonWageQueryRq();
        IQBBase AppendPayrollItemWageAddRq();
        IQBBase AppendPayrollItemWageQueryRq();
        IQBBase AppendPayrollSummaryReportQueryRq();
        IQBBase AppendPriceLevelAddRq();
        IQBBase AppendPriceLevelModRq();
        IQBBase AppendPriceLevelQueryRq();
        IQBBase AppendPurchaseOrderAddRq();
        IQBBase AppendPurchaseOrderModRq();
        IQBBase AppendPurchaseOrderQueryRq();
        IQBBase AppendReceivePaymentToDepositQueryRq();
        IQBBase AppendSalesOrderAddRq();
        IQBBase AppendSalesOrderModRq();
        IQBBase AppendSalesOrderQueryRq();
        IQBBase AppendSalesReceiptAddRq();
        IQBBase AppendSalesReceiptModRq();
        IQBBase AppendSalesReceiptQueryRq();
        IQBBase AppendSalesRepModRq();
        IQBBase AppendSalesTaxCodeAddRq();
        IQBBase AppendSalesTaxCodeModRq();
        IQBBase AppendSalesTaxCodeQueryRq();
        IQBBase AppendSalesTaxPayableQueryRq();
        IQBBase AppendSalesTaxPaymentCheckAddRq();
        IQBBase AppendSalesTaxPaymentCheckModRq();
        IQBBase AppendSalesTaxPaymentCheckQueryRq();
        IQBBase AppendSalesTaxReturnLineQueryRq();
        IQBBase AppendShipMethodAddRq();
        IQBBase AppendShipMethodQueryRq();
        IQBBase AppendSpecialAccountAddRq();
        IQBBase AppendSpecialItemAddRq();
        IQBBase AppendStandardTermsAddRq();
        IQBBase AppendStandardTermsQueryRq();
        IQBBase AppendTemplateQueryRq();
        IQBBase AppendTermsQueryRq();
        IQBBase AppendTimeReportQueryRq();
        IQBBase AppendTimeTrackingAddRq();
        IQBBase AppendTimeTrackingModRq();
        IQBBase AppendTimeTrackingQueryRq();
        IQBBase AppendToDoAddRq();
        IQBBase AppendToDoModRq();
        IQBBase AppendToDoQueryRq();
        IQBBase AppendTransferAddRq();
        IQBBase AppendTransferInventoryAddRq();
        IQBBase AppendTransferInventoryModRq();
        IQBBase AppendTransferInventoryQueryRq();
        IQBBase AppendTransferModRq();
        IQBBase AppendTransferQueryRq();
        IQBBase AppendTxnDeletedQueryRq();
        IQBBase AppendTxnDisplayAddRq();
        IQBBase AppendTxnDisplayModRq();
        IQBBase AppendTxnVoidRq();
        IQBBase AppendUnitOfMeasureSetAddRq();
        IQBBase AppendUnitOfMeasureSetQueryRq();
        IQBBase AppendVehicleAddRq();
        IQBBase AppendVehicleMileageAddRq();
        IQBBase AppendVehicleMileageQueryRq();
        IQBBase AppendVehicleModRq();
        IQBBase AppendVehicleQueryRq();
        IQBBase AppendVendorCreditAddRq();
        IQBBase AppendVendorCreditModRq();
        IQBBase AppendVendorCreditQueryRq();
        IQBBase AppendVendorModRq();
        IQBBase AppendVendorTypeAddRq();
        IQBBase AppendVendorTypeQueryRq();
        IQBBase AppendWorkersCompCodeAddRq();
        IQBBase AppendWorkersCompCodeModRq();
        IQBBase AppendWorkersCompCodeQueryRq();
    }

    public interface IMsgSetResponse : IQBBase
    {
        IResponseList ResponseList { get; }
    }

    public interface IORAccountFilter : IQBBase
    {
        IListIDList ListIDList { get; }
    }

    public interface IORAccountListQuery : IQBBase
    {
        IAccountListFilter AccountListFilter { get; }
    }

    public interface IORApplyPayment : IQBBase
    {
        IAppliedToTxnAddList AppliedToTxnAddList { get; }
        IQBBoolType IsAutoApply { get; }
    }

    public interface IORBillQuery : IQBBase
    {
        IBillFilter BillFilter { get; }
        ITxnIDList TxnIDList { get; }
    }

    public interface IORCheckPrint : IQBBase
    {
        IQBBoolType IsToBePrinted { get; }
    }

    public interface IORCreditMemoLineAdd : IQBBase
    {
        ICreditMemoLineAdd CreditMemoLineAdd { get; }
    }

    public interface IORCreditMemoLineAddList : IQBBase
    {
        IORCreditMemoLineAdd Append();
    }

    public interface IORCreditMemoLineRet : IQBBase
    {
        ICreditMemoLineGroupRet CreditMemoLineGroupRet { get; }
        ICreditMemoLineRet CreditMemoLineRet { get; }
        ENORCreditMemoLineRet ortype { get; }
    }

    public interface IORCreditMemoLineRetList : IQBBase
    {
        int Count { get; }
        IORCreditMemoLineRet GetAt(int index);
    }

    public interface IORCustomerListQuery : IQBBase
    {
        IFullNameList FullNameList { get; }
    }

    public interface IORDateRangeFilter : IQBBase
    {
        ITxnDateRangeFilter TxnDateRangeFilter { get; }
    }

    public interface IOREntityFilter : IQBBase
    {
        IFullNameList FullNameList { get; }
    }

    public interface IORInvoiceLineAdd : IQBBase
    {
        IInvoiceLineAdd InvoiceLineAdd { get; }
    }

    public interface IORInvoiceLineAddList : IQBBase
    {
        IORInvoiceLineAdd Append();
    }

    public interface IORInvoiceLineMod : IQBBase
    {
        IInvoiceLineMod InvoiceLineMod { get; }
    }

    public interface IORInvoiceLineModList : IQBBase
    {
        IORInvoiceLineMod Append();
    }

    public interface IORInvoiceLineRet : IQBBase
    {
        IInvoiceLineGroupRet InvoiceLineGroupRet { get; }
        IInvoiceLineRet InvoiceLineRet { get; }
        ENORInvoiceLineRet ortype { get; }
    }

    public interface IORInvoiceLineRetList : IQBBase
    {
        int Count { get; }
        IORInvoiceLineRet GetAt(int index);
    }

    public interface IORInvoiceQuery : IQBBase
    {
        IInvoiceFilter InvoiceFilter { get; }
        ITxnIDList TxnIDList { get; }
    }

    public interface IORItemLineAdd : IQBBase
    {
        IItemLineAdd ItemLineAdd { get; }
    }

    public interface IORItemLineAddList : IQBBase
    {
        IORItemLineAdd Append();
    }

    public interface IORItemLineMod : IQBBase
    {
        IItemLineMod ItemLineMod { get; }
    }

    public interface IORItemLineModList : IQBBase
    {
        IORItemLineMod Append();
    }

    public interface IORItemLineRet : IQBBase
    {
        IItemGroupLineRet ItemGroupLineRet { get; }
        IItemLineRet ItemLineRet { get; }
        ENORItemLineRet ortype { get; }
    }

    public interface IORItemLineRetList : IQBBase
    {
        int Count { get; }
        IORItemLineRet GetAt(int index);
    }

    public interface IORItemRet : IQBBase
    {
        ENORItemRet ortype { get; }
    }

    public interface IORItemRetList : IQBBase
    {
        int Count { get; }
        IORItemRet GetAt(int index);
    }

    public interface IORJournalLine : IQBBase
    {
        IJournalCreditLine JournalCreditLine { get; }
        IJournalDebitLine JournalDebitLine { get; }
        ENORJournalLine ortype { get; }
    }

    public interface IORJournalLineList : IQBBase
    {
        IORJournalLine Append();
        int Count { get; }
        IORJournalLine GetAt(int index);
    }

    public interface IORListQuery : IQBBase
    {
        IFullNameList FullNameList { get; }
    }

    public interface IORPaymentMethodListQuery : IQBBase
    {
        IFullNameList FullNameList { get; }
    }

    public interface IORPrice : IQBBase
    {
        IQBPriceType Price { get; }
    }

    public interface IORRatePriceLevel : IQBBase
    {
        IQBPriceType Rate { get; }
    }

    public interface IORSalesPurchase : IQBBase
    {
        ISalesAndPurchase SalesAndPurchase { get; }
        ISalesOrPurchase SalesOrPurchase { get; }
    }

    public interface IORTransactionQuery : IQBBase
    {
        ITxnIDList TxnIDList { get; }
    }

    public interface IORTxnDateRangeFilter : IQBBase
    {
        ITxnDateFilter TxnDateFilter { get; }
    }

    public interface IORTxnQuery : IQBBase
    {
        ITxnFilter TxnFilter { get; }
        ITxnIDList TxnIDList { get; }
    }

    public interface IORVendorListQuery : IQBBase
    {
        IFullNameList FullNameList { get; }
    }

    public interface IPaymentMethodAdd : IQBBase
    {
        IQBBoolType IsActive { get; }
        IQBStringType Name { get; }
        IQBENPaymentMethodTypeType PaymentMethodType { get; }
    }

    public interface IPaymentMethodQuery : IQBBase
    {
        IORPaymentMethodListQuery ORPaymentMethodListQuery { get; }
    }

    public interface IPreferencesQuery : IQBBase
    {
        IIncludeRetElementList IncludeRetElementList { get; }
    }

    public interface IPreferencesRet : IQBBase
    {
        ISalesTaxPreferences SalesTaxPreferences { get; }
    }

    public interface IQBAmountType : IQBBase
    {
        double GetValue();
        bool IsSet();
        void SetValue(double value);
    }

    public interface IQBBaseRef : IQBBase
    {
        IQBStringType FullName { get; }
        IQBIDType ListID { get; }
    }

    public interface IQBBoolType : IQBBase
    {
        bool GetValue();
        void SetValue(bool value);
    }

    public interface IQBDateType : IQBBase
    {
        DateTime GetValue();
        bool IsSet();
        void SetValue(DateTime value);
    }

    public interface IQBENAccountTypeType : IQBBase
    {
        ENAccountType GetValue();
        void SetValue(ENAccountType value);
    }

    public interface IQBENBillableStatusType : IQBBase
    {
        void SetValue(ENBillableStatus value);
    }

    public interface IQBENPaymentMethodTypeType : IQBBase
    {
        void SetValue(ENPaymentMethodType value);
    }

    public interface IQBENTxnDelTypeType : IQBBase
    {
        ENTxnDelType GetValue();
        void SetValue(ENTxnDelType value);
    }

    public interface IQBENTxnTypeType : IQBBase
    {
        ENTxnType GetValue();
    }

    public interface IQBIDType : IQBBase
    {
        string GetValue();
        void SetValue(string value);
        void SetValueUseMacro(string macroName);
    }

    public interface IQBPriceType : IQBBase
    {
        void SetValue(double value);
    }

    public interface IQBQuanType : IQBBase
    {
        double GetValue();
        bool IsSet();
        void SetValue(double value);
    }

    public interface IQBStringType : IQBBase
    {
        string GetValue();
        bool IsSet();
        void SetEmpty();
        void SetValue(string value);
    }

    public interface IReceivePaymentAdd : IQBBase
    {
        IQBBaseRef CustomerRef { get; }
        IQBBaseRef DepositToAccountRef { get; }
        IQBStringType Memo { get; }
        IORApplyPayment ORApplyPayment { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBStringType RefNumber { get; }
        IQBAmountType TotalAmount { get; }
        IQBDateType TxnDate { get; }
        IQBStringType defMacro { get; }
    }

    public interface IReceivePaymentMod : IQBBase
    {
        IAppliedToTxnModList AppliedToTxnModList { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Memo { get; }
        IQBAmountType TotalAmount { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IReceivePaymentQuery : IQBBase
    {
        IQBBoolType IncludeLineItems { get; }
        IORTxnQuery ORTxnQuery { get; }
    }

    public interface IReceivePaymentRet : IQBBase
    {
        IAppliedToTxnRetList AppliedToTxnRetList { get; }
        IQBStringType EditSequence { get; }
        IQBStringType Memo { get; }
        IQBBaseRef PaymentMethodRef { get; }
        IQBStringType RefNumber { get; }
        IQBAmountType TotalAmount { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
    }

    public interface IReceivePaymentRetList : IQBBase
    {
        int Count { get; }
        IReceivePaymentRet GetAt(int index);
    }

    public interface IRequestList : IQBBase
    {
        int Count { get; }
    }

    public interface IResponse : IQBBase
    {
        IQBBase Detail { get; }
        int StatusCode { get; }
        string StatusMessage { get; }
    }

    public interface IResponseList : IQBBase
    {
        int Count { get; }
        IResponse GetAt(int index);
    }

    public interface ISalesAndPurchase : IQBBase
    {
        IQBBaseRef ExpenseAccountRef { get; }
        IQBBaseRef IncomeAccountRef { get; }
        IQBBaseRef PurchaseTaxCodeRef { get; }
        IQBStringType SalesDesc { get; }
    }

    public interface ISalesOrPurchase : IQBBase
    {
        IQBBaseRef AccountRef { get; }
        IQBStringType Desc { get; }
        IORPrice ORPrice { get; }
    }

    public interface ISalesRepAdd : IQBBase
    {
        IQBStringType Initial { get; }
        IQBBaseRef SalesRepEntityRef { get; }
    }

    public interface ISalesRepQuery : IQBBase
    {
        IORListQuery ORListQuery { get; }
    }

    public interface ISalesRepRet : IQBBase
    {
        IQBStringType Initial { get; }
        IQBBaseRef SalesRepEntityRef { get; }
    }

    public interface ISalesRepRetList : IQBBase
    {
        int Count { get; }
        ISalesRepRet GetAt(int index);
    }

    public interface ISalesTaxPreferences : IQBBase
    {
        IQBBoolType IsUsingAmountsIncludeTax { get; }
    }

    public interface ISetCredit : IQBBase
    {
        IQBAmountType AppliedAmount { get; }
        IQBIDType CreditTxnID { get; }
    }

    public interface ISetCreditList : IQBBase
    {
        ISetCredit Append();
    }

    public interface ITransactionQuery : IQBBase
    {
        IORTransactionQuery ORTransactionQuery { get; }
    }

    public interface ITransactionRet : IQBBase
    {
        IQBAmountType Amount { get; }
        IQBStringType Memo { get; }
        IQBStringType RefNumber { get; }
        IQBDateType TxnDate { get; }
        IQBIDType TxnID { get; }
        IQBENTxnTypeType TxnType { get; }
    }

    public interface ITransactionRetList : IQBBase
    {
        int Count { get; }
        ITransactionRet GetAt(int index);
    }

    public interface ITxnDateFilter : IQBBase
    {
        IQBDateType FromTxnDate { get; }
    }

    public interface ITxnDateRangeFilter : IQBBase
    {
        IORTxnDateRangeFilter ORTxnDateRangeFilter { get; }
    }

    public interface ITxnDel : IQBBase
    {
        IQBENTxnDelTypeType TxnDelType { get; }
        IQBIDType TxnID { get; }
    }

    public interface ITxnDelRet : IQBBase
    {
        IQBStringType RefNumber { get; }
        IQBENTxnDelTypeType TxnDelType { get; }
        IQBIDType TxnID { get; }
    }

    public interface ITxnFilter : IQBBase
    {
        IAccountFilter AccountFilter { get; }
        IEntityFilter EntityFilter { get; }
        IORDateRangeFilter ORDateRangeFilter { get; }
    }

    public interface ITxnIDList : IQBBase
    {
        void Add(string value);
    }

    public interface IVendorAdd : IQBBase
    {
        IQBStringType AltPhone { get; }
        IQBStringType Email { get; }
        IQBStringType Fax { get; }
        IQBStringType Name { get; }
        IQBStringType Notes { get; }
        IQBStringType Phone { get; }
        IAddress VendorAddress { get; }
    }

}
