/*
 * Turns QuickBooks Desktop QBFC13 response objects into the synchronization models, and builds
 * QuickbooksError values from either a QBFC response or an HTTP response. Each public Create
 * method maps one top-level record. Private Get...From... helpers walk the QBFC list interfaces by
 * index with Count and GetAt, flatten grouped lines into one read-only collection, and return null
 * when the list property itself is null. Many optional fields are checked for null and IsSet
 * before GetValue, while identifiers, dates and totals are read directly. No state is kept: every
 * method is static and stands alone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Desktop
{
    /// <summary>
    /// The class is static, and it has to be: CreateQuickbooksError(HttpResponseMessage) is an
    /// extension method, and C# only allows those in a non-generic static class.
    /// </summary>
    static class ModelFactories 
    {
        /// <summary>
        /// The raw status code is used twice: the converter turns it into an error type, and it is
        /// also written into the message. For example, status code 500 with status message "Failed"
        /// gives the message "(500) Failed".
        /// </summary>
        public static QuickbooksError CreateQuickbooksError(QBFC13Lib.IResponse response)
        {
            return new QuickbooksError(QuickbooksErrorTypeConverter.Convert(response.StatusCode), string.Format("({0}) {1}", response.StatusCode, response.StatusMessage));
        }

        /// <summary>
        /// Name and AccountType are read without checks. AccountNumber becomes null when absent.
        /// Balance uses a null-conditional check, so a missing or unset balance becomes 0, which
        /// reads the same as a real zero balance.
        /// </summary>
        public static QbAccount CreateAccount(QBFC13Lib.IAccountRet ret)
        {
            return new QbAccount
            {
                Name = ret.Name.GetValue(),
                AccountNum = (ret.AccountNumber != null && ret.AccountNumber.IsSet()) ? ret.AccountNumber.GetValue() : null,
                AccountType = AccountTypeConverter.Convert(ret.AccountType.GetValue()),
                Balance = (ret.Balance?.IsSet() ?? false) ? (decimal)ret.Balance.GetValue() : decimal.Zero
            };
        }

        /// <summary>
        /// TxnID, TxnDate, RefNumber and EditSequence are read unconditionally, so a response
        /// without them throws here. Only Memo falls back to null. LineItems is null when the
        /// invoice carries no line list at all, which is different from an empty collection.
        /// </summary>
        public static QbInvoice CreateQbInvoice(QBFC13Lib.IInvoiceRet qbItem)
        {
            var model = new QbInvoice()
            {
                TxnId = qbItem.TxnID.GetValue(),
                Date = qbItem.TxnDate.GetValue(),
                QbRefNumber = qbItem.RefNumber.GetValue(),
                Memo = ((qbItem.Memo != null) && qbItem.Memo.IsSet()) ? qbItem.Memo.GetValue() : null,
                LineItems = GetLineItemsFromIInvoiceRet(qbItem),
                EditSequence = qbItem.EditSequence.GetValue()
            };

            return model;
        }

        /// <summary>
        /// Amount, Qty and Item become null when missing or unset. Item checks that ItemRef exists
        /// and that its FullName is set, but it assumes FullName itself is present. TxnLineID is
        /// required.
        /// </summary>
        public static QbInvoiceLine CreateQbInvoiceLine(QBFC13Lib.IInvoiceLineRet invoiceLineRet)
        {
            return new QbInvoiceLine
            {
                Amount = (invoiceLineRet.Amount != null && invoiceLineRet.Amount.IsSet()) ? (decimal?)invoiceLineRet.Amount.GetValue() : null,
                Item = (invoiceLineRet.ItemRef != null && invoiceLineRet.ItemRef.FullName.IsSet()) ? invoiceLineRet.ItemRef.FullName.GetValue() : null,
                Qty = (invoiceLineRet.Quantity != null && invoiceLineRet.Quantity.IsSet()) ? (decimal?)invoiceLineRet.Quantity.GetValue() : null,
                TxnLineId = invoiceLineRet.TxnLineID.GetValue()
            };
        }

        /// <summary>
        /// This has the same shape as the invoice-line mapping, applied to credit memo lines. Its
        /// only caller is GetLineItemsFromICreditMemoRet.
        /// </summary>
        private static QbCreditMemoLine CreateQbCreditMemoLine(QBFC13Lib.ICreditMemoLineRet creditMemoLineRet)
        {
            return new QbCreditMemoLine
            {
                Amount = (creditMemoLineRet.Amount != null && creditMemoLineRet.Amount.IsSet()) ? (decimal?)creditMemoLineRet.Amount.GetValue() : null,
                Item = (creditMemoLineRet.ItemRef != null && creditMemoLineRet.ItemRef.FullName.IsSet()) ? creditMemoLineRet.ItemRef.FullName.GetValue() : null,
                Qty = (creditMemoLineRet.Quantity != null && creditMemoLineRet.Quantity.IsSet()) ? (decimal?)creditMemoLineRet.Quantity.GetValue() : null,
                TxnLineId = creditMemoLineRet.TxnLineID.GetValue()
            };
        }

        /// <summary>
        /// The returned QbItemLine is added both to check line lists and to bill line lists typed
        /// as IQbBillLine, so this one mapping serves both transaction kinds.
        /// </summary>
        public static QbItemLine CreateQbItemLine(QBFC13Lib.IItemLineRet itemLineRet)
        {
            return new QbItemLine
            {
                Amount = (itemLineRet.Amount != null && itemLineRet.Amount.IsSet()) ? (decimal?)itemLineRet.Amount.GetValue() : null,
                Item = (itemLineRet.ItemRef != null && itemLineRet.ItemRef.FullName.IsSet()) ? itemLineRet.ItemRef.FullName.GetValue() : null,
                Qty = (itemLineRet.Quantity != null && itemLineRet.Quantity.IsSet()) ? (decimal?)itemLineRet.Quantity.GetValue() : null,
                TxnLineId = itemLineRet.TxnLineID.GetValue()
            };
        }

        /// <summary>
        /// This maps an applied-to entry without the discount fields. It is used for bill payment
        /// checks. Receive payments build their entries inline so they can add DiscountAmount and
        /// DiscountAccountName.
        /// </summary>
        private static QbAppliedToTxn CreateQbAppliedToTxn(QBFC13Lib.IAppliedToTxnRet appliedToTxnRet)
        {
            return new QbAppliedToTxn
            {
                Amount = (appliedToTxnRet.Amount == null || !appliedToTxnRet.Amount.IsSet()) ? null : (decimal?)appliedToTxnRet.Amount.GetValue(),
                TxnId = appliedToTxnRet.TxnID.GetValue(),
                RefNumber = (appliedToTxnRet.RefNumber != null && appliedToTxnRet.RefNumber.IsSet()) ? appliedToTxnRet.RefNumber.GetValue() : null,
                TransactionType = TransactionTypeConverter.Convert(appliedToTxnRet.TxnType.GetValue())
            };
        }

        /// <summary>
        /// Flattens invoice lines in response order. A plain line is mapped directly. A group
        /// contributes its inner lines, and the group entry itself is dropped. For example, [line
        /// A, group{B, C}, line D] yields [A, B, C, D]. Entries of any other ortype are skipped.
        /// </summary>
        static ReadOnlyCollection<QbInvoiceLine> GetLineItemsFromIInvoiceRet(QBFC13Lib.IInvoiceRet qbItem)
        {
            // A null list gives null rather than an empty collection, so callers must handle both.
            if (qbItem.ORInvoiceLineRetList == null)
                return null;

            var toReturn = new List<QbInvoiceLine>();
            for (int j = 0; j < qbItem.ORInvoiceLineRetList.Count; j++)
            {
                QBFC13Lib.IORInvoiceLineRet orRet = qbItem.ORInvoiceLineRetList.GetAt(j);

                switch (orRet.ortype)
                {
                    case QBFC13Lib.ENORInvoiceLineRet.orilrInvoiceLineRet:
                        toReturn.Add(CreateQbInvoiceLine(orRet.InvoiceLineRet));
                        break;
                    case QBFC13Lib.ENORInvoiceLineRet.orilrInvoiceLineGroupRet:
                        var list = orRet.InvoiceLineGroupRet.InvoiceLineRetList;
                        for (int i = 0; i < list.Count; i++)
                        {
                            toReturn.Add(CreateQbInvoiceLine(list.GetAt(i)));
                        }
                        break;

                    default:
                        // In this switch, continue has the same effect as break: the outer loop
                        // simply moves to the next entry.
                        continue;

                }
            }

            // AsReadOnly wraps the list, so holders of the result cannot add or remove lines.
            return toReturn.AsReadOnly();
        }

        /// <summary>
        /// This is the check equivalent of the invoice flattening. Single item lines and the
        /// members of item groups end up in one ordered list, and other entry types are skipped.
        /// </summary>
        static ReadOnlyCollection<QbItemLine> GetLineItemsFromICheckRet(QBFC13Lib.ICheckRet qbItem)
        {
            if (qbItem.ORItemLineRetList == null)
                return null;

            var lineItems = new List<QbItemLine> ();
            for (int j = 0; j < qbItem.ORItemLineRetList.Count; j++)
            {
                QBFC13Lib.IORItemLineRet orRet = qbItem.ORItemLineRetList.GetAt(j);
                switch (orRet.ortype)
                {
                    case QBFC13Lib.ENORItemLineRet.orilrItemLineRet:
                        lineItems.Add(CreateQbItemLine(orRet.ItemLineRet));
                        break;
                    case QBFC13Lib.ENORItemLineRet.orilrItemGroupLineRet:
                        var list = orRet.ItemGroupLineRet.ItemLineRetList;
                        for (int i = 0; i < list.Count; i++) {
                            
                            lineItems.Add(CreateQbItemLine(list.GetAt(i)));
                        }
                        break;

                    default:
                        continue;

                }
            }

            return lineItems.AsReadOnly();
        }

        /// <summary>
        /// Expense lines are not grouped, so each entry maps one-to-one, in order.
        /// </summary>
        static ReadOnlyCollection<QbExpenseLine> GetExpenseLineItemsFromICheckRet(QBFC13Lib.ICheckRet qbItem)
        {
            if (qbItem.ExpenseLineRetList == null)
                return null;

            var lineItems = new List<QbExpenseLine> ();
            for (int j = 0; j < qbItem.ExpenseLineRetList.Count; j++)
            {
                QBFC13Lib.IExpenseLineRet el = qbItem.ExpenseLineRetList.GetAt(j);
                lineItems.Add(CreateQbExpenseLine(el));
            }

            return lineItems.AsReadOnly();
        }

        /// <summary>
        /// A null entry becomes a null element in the list. Amount is checked only for null (not
        /// IsSet) and defaults to 0, so the result always has a value. AccountName is null when
        /// there is no AccountRef, otherwise it is read unchecked.
        /// </summary>
        static QbExpenseLine CreateQbExpenseLine(QBFC13Lib.IExpenseLineRet item)
        {
            return item is null ? null : new QbExpenseLine
            {
                Amount = new decimal?(item.Amount is null ? 0 : (decimal)item.Amount.GetValue()),
                AccountName = item.AccountRef is null ? null : item.AccountRef.FullName.GetValue()
            };
        }

        /// <summary>
        /// EditSequence, TxnID, TxnDate, TotalAmount and the customer's FullName are required.
        /// RefNumber and Memo are only null-checked, with no IsSet test, unlike most optional
        /// fields in this class. Both line collections may be null independently.
        /// </summary>
        public static QbCreditMemo CreateQbCreditMemo(QBFC13Lib.ICreditMemoRet responseItem)
        {
            var model = new QbCreditMemo()
            {
                EditSequence = responseItem.EditSequence.GetValue(),
                TxnId = responseItem.TxnID.GetValue(),
                CreditMemoLineItems = GetLineItemsFromICreditMemoRet(responseItem),
                LinkedTxns = GetLinkedTxnsFromICreditMemoRet(responseItem),
                TxnDate = responseItem.TxnDate.GetValue(),
                TotalAmount = (decimal)responseItem.TotalAmount.GetValue(),
                CustomerName = responseItem.CustomerRef.FullName.GetValue(),
                RefNumber = responseItem.RefNumber == null ? null : responseItem.RefNumber.GetValue(),
                Memo = responseItem.Memo == null ? null : responseItem.Memo.GetValue()
            };

            return model;
        }
       
        
        /// <summary>
        /// Each linked transaction is wrapped in a QbTransactionLink holding a QbTransactionInfo.
        /// RefNumber, Amount and TxnDate fall back to null when absent or unset, while TxnID and
        /// TxnType must be present.
        /// </summary>
        static ReadOnlyCollection<QbTransactionLink> GetLinkedTxnsFromICreditMemoRet(QBFC13Lib.ICreditMemoRet responseItem)
        {
            if (responseItem.LinkedTxnList == null)
                return null;

            var toReturn = new List<QbTransactionLink>();
            for(var i=0;i < responseItem.LinkedTxnList.Count;i++)
            {
                var linkedTransaction = responseItem.LinkedTxnList.GetAt(i);
                toReturn.Add(new QbTransactionLink
                {
                    LinkedTransaction = new QbTransactionInfo
                    {
                        RefNumber = (linkedTransaction.RefNumber != null && linkedTransaction.RefNumber.IsSet()) ? linkedTransaction.RefNumber.GetValue() : null,
                        TransactionType = TransactionTypeConverter.Convert(linkedTransaction.TxnType.GetValue()),
                        Amount = (linkedTransaction.Amount == null || !linkedTransaction.Amount.IsSet()) ? null : (decimal?)linkedTransaction.Amount.GetValue(),
                        TxnId = linkedTransaction.TxnID.GetValue(),
                        TxnDate = (linkedTransaction.TxnDate == null || !linkedTransaction.TxnDate.IsSet()) ? null :(DateTime?)linkedTransaction.TxnDate.GetValue()
                    }
                });
            }

            return toReturn.AsReadOnly();
        }

        /// <summary>
        /// Credit memo lines are flattened like invoice lines. The group case is listed first here,
        /// but the order of cases has no effect. Output follows response order, with group members
        /// expanded in place.
        /// </summary>
        static ReadOnlyCollection<QbCreditMemoLine> GetLineItemsFromICreditMemoRet(QBFC13Lib.ICreditMemoRet responseItem)
        {
            if (responseItem.ORCreditMemoLineRetList == null)
                return null;

            var toReturn = new List<QbCreditMemoLine>();
            for (int j = 0; j < responseItem.ORCreditMemoLineRetList.Count; j++)
            {
                QBFC13Lib.IORCreditMemoLineRet orRet = responseItem.ORCreditMemoLineRetList.GetAt(j);

                switch (orRet.ortype)
                {
                    case QBFC13Lib.ENORCreditMemoLineRet.orcmlrCreditMemoLineGroupRet:
                        var list = orRet.CreditMemoLineGroupRet.CreditMemoLineRetList;
                        for (int i = 0; i < list.Count; i++)
                        {
                            toReturn.Add(CreateQbCreditMemoLine(list.GetAt(i)));
                        }
                        break;
                    case QBFC13Lib.ENORCreditMemoLineRet.orcmlrCreditMemoLineRet:
                        toReturn.Add(CreateQbCreditMemoLine(orRet.CreditMemoLineRet));
                        break;

                    default:
                        continue;

                }
            }

            return toReturn.AsReadOnly();
        }


        /// <summary>
        /// Every optional field (RefNumber, Amount, Memo, TxnDate) becomes null when absent or
        /// unset. Only TxnType and TxnID are read directly.
        /// </summary>
        public static QbTransactionInfo CreateQbTransactionInfo(QBFC13Lib.ITransactionRet ret)
        {
            return new QbTransactionInfo
            {
                TransactionType = TransactionTypeConverter.Convert(ret.TxnType.GetValue()),
                RefNumber = ret.RefNumber == null || !ret.RefNumber.IsSet() ? null : ret.RefNumber.GetValue(),
                TxnId = ret.TxnID.GetValue(),
                Amount = (ret.Amount == null || !ret.Amount.IsSet()) ? null : (decimal?)ret.Amount.GetValue(),
                Memo = ret.Memo == null || !ret.Memo.IsSet() ? null : ret.Memo.GetValue(),
                TxnDate = (ret.TxnDate == null || !ret.TxnDate.IsSet()) ? null : (DateTime?)ret.TxnDate.GetValue()
            };
        }

        /// <summary>
        /// The deleted transaction's type comes from TxnDelType and goes through
        /// TransactionTypeConverter.Convert, so an overload must accept the delete-type enum as
        /// well as the ordinary transaction type.
        /// </summary>
        public static QbDeleteResponse CreateQbDeleteResponse(QBFC13Lib.ITxnDelRet ret)
        {
            return new QbDeleteResponse
            {
                RefNumber = ret.RefNumber == null || !ret.RefNumber.IsSet() ? null : ret.RefNumber.GetValue(),
                TransactionType = TransactionTypeConverter.Convert(ret.TxnDelType.GetValue()),
                TxnId = ret.TxnID.GetValue()
            };
        }

        /// <summary>
        /// Payee is null when there is no payee reference. Otherwise its EntityType is set to
        /// Customer whatever kind of entity the reference names. Item lines and expense lines are
        /// gathered separately, and either may be null. Amount and TxnDate are required.
        /// </summary>
        public static QbCheck CreateQbCheck(QBFC13Lib.ICheckRet checkRet)
        {
            return new QbCheck()
            {
                EditSequence = checkRet.EditSequence.GetValue(),
                TxnId = checkRet.TxnID.GetValue(),
                Payee = checkRet.PayeeEntityRef == null ? null : new QbEntityReference
                {
                    EntityName = checkRet.PayeeEntityRef.FullName.GetValue(),
                    EntityType = EntityType.Customer
                },
                LineItems = GetLineItemsFromICheckRet(checkRet),
                Amount = (decimal)checkRet.Amount.GetValue (),
                ExpenseLineItems = GetExpenseLineItemsFromICheckRet(checkRet),
                TxnDate = checkRet.TxnDate.GetValue(),
            };
        }

        /// <summary>
        /// Memo and PaymentMethod are only null-checked. RefNumber is null when the object is
        /// missing. TotalAmount, TxnDate, TxnID and EditSequence are read unconditionally.
        /// </summary>
        public static QbReceivePayment CreateQbReceivePayment(QBFC13Lib.IReceivePaymentRet receivePaymentRet)
        {
            return new QbReceivePayment()
            {
                AppliedToTxns = GetAppliedToTxnsFromIReceivePaymentRet(receivePaymentRet),
                EditSequence = receivePaymentRet.EditSequence.GetValue(),
                Memo = receivePaymentRet.Memo == null ? null : receivePaymentRet.Memo.GetValue(),
                PaymentMethod = receivePaymentRet.PaymentMethodRef == null ? null : receivePaymentRet.PaymentMethodRef.FullName.GetValue(),
                RefNumber = receivePaymentRet.RefNumber != null ? receivePaymentRet.RefNumber.GetValue() : null,
                TotalAmount = (decimal)receivePaymentRet.TotalAmount.GetValue(),
                TxnDate = receivePaymentRet.TxnDate.GetValue(),
                TxnId = receivePaymentRet.TxnID.GetValue()
            };
        }

        /// <summary>
        /// Applied entries are built inline instead of through CreateQbAppliedToTxn, because
        /// payments also carry DiscountAmount (null when absent or unset) and DiscountAccountName
        /// (null when there is no DiscountAccountRef).
        /// </summary>
        static ReadOnlyCollection<QbAppliedToTxn> GetAppliedToTxnsFromIReceivePaymentRet(QBFC13Lib.IReceivePaymentRet receivePaymentRet)
        {
            if (receivePaymentRet.AppliedToTxnRetList == null)
                return null;

            var list = new List<QbAppliedToTxn>();
            for (var i = 0; i < receivePaymentRet.AppliedToTxnRetList.Count; i++)
            {
                var appliedToTxnRet = receivePaymentRet.AppliedToTxnRetList.GetAt(i);

                list.Add(new QbAppliedToTxn
                {
                    Amount = (appliedToTxnRet.Amount == null || !appliedToTxnRet.Amount.IsSet()) ? null : (decimal?)appliedToTxnRet.Amount.GetValue(),
                    RefNumber = (appliedToTxnRet.RefNumber != null && appliedToTxnRet.RefNumber.IsSet()) ? appliedToTxnRet.RefNumber.GetValue() : null,
                    TxnId = appliedToTxnRet.TxnID.GetValue(),
                    DiscountAmount = (appliedToTxnRet.DiscountAmount == null || !appliedToTxnRet.DiscountAmount.IsSet()) ? null : (decimal?)appliedToTxnRet.DiscountAmount.GetValue(),
                    DiscountAccountName = appliedToTxnRet.DiscountAccountRef == null ? null : appliedToTxnRet.DiscountAccountRef.FullName.GetValue(),
                    TransactionType = TransactionTypeConverter.Convert(appliedToTxnRet.TxnType.GetValue())
                });

            }

            return list.AsReadOnly();
        }

        /// <summary>
        /// Only EditSequence, TxnID, Amount and the applied-to entries are mapped. AppliedToTxns is
        /// null when the response has no applied list.
        /// </summary>
        public static QbBillPaymentCheck CreateQbBillPaymentCheck(QBFC13Lib.IBillPaymentCheckRet responseItem)
        {
            return new QbBillPaymentCheck()
            {
                EditSequence = responseItem.EditSequence.GetValue(),
                TxnId = responseItem.TxnID.GetValue(),
                Amount = (decimal)responseItem.Amount.GetValue(),
                AppliedToTxns = GetAppliedToTxnsFromIBillPaymentCheckRet(responseItem)
            };
        }

        /// <summary>
        /// Each entry is mapped by CreateQbAppliedToTxn, so these results never carry discount
        /// data.
        /// </summary>
        static ReadOnlyCollection<QbAppliedToTxn> GetAppliedToTxnsFromIBillPaymentCheckRet(QBFC13Lib.IBillPaymentCheckRet responseItem)
        {
            if (responseItem.AppliedToTxnRetList == null)
                return null;

            var list = new List<QbAppliedToTxn>();
            for (var i = 0; i < responseItem.AppliedToTxnRetList.Count; i++)
            {
                var appliedToTxnRet = responseItem.AppliedToTxnRetList.GetAt(i);
                list.Add(CreateQbAppliedToTxn(appliedToTxnRet));
            }

            return list.AsReadOnly();
        }

        /// <summary>
        /// DueDate is read unconditionally alongside TxnDate, so a bill without a due date throws
        /// here.
        /// </summary>
        public static QbBill CreateQbBill(QBFC13Lib.IBillRet responseItem)
        {
            return new QbBill()
            {
                EditSequence = responseItem.EditSequence.GetValue(),
                TxnId = responseItem.TxnID.GetValue(),
                ItemLines = GetLineItemsFromIBillRet(responseItem),
                TxnDate = responseItem.TxnDate.GetValue(),
                DueDate = responseItem.DueDate.GetValue()
            };
        }

        /// <summary>
        /// This matches the check item-line flattening, but collects into IQbBillLine so the bill
        /// model can hold other line kinds through the same interface.
        /// </summary>
        static ReadOnlyCollection<IQbBillLine> GetLineItemsFromIBillRet(QBFC13Lib.IBillRet qbItem)
        {
            if (qbItem.ORItemLineRetList == null)
                return null;

            var lineItems = new List<IQbBillLine>();
            for (int j = 0; j < qbItem.ORItemLineRetList.Count; j++)
            {
                QBFC13Lib.IORItemLineRet orRet = qbItem.ORItemLineRetList.GetAt(j);
                switch (orRet.ortype)
                {
                    case QBFC13Lib.ENORItemLineRet.orilrItemLineRet:
                        lineItems.Add(CreateQbItemLine(orRet.ItemLineRet));
                        break;
                    case QBFC13Lib.ENORItemLineRet.orilrItemGroupLineRet:
                        var list = orRet.ItemGroupLineRet.ItemLineRetList;
                        for (int i = 0; i < list.Count; i++) {
                            
                            lineItems.Add(CreateQbItemLine(list.GetAt(i)));
                        }
                        break;

                    default:
                        continue;

                }
            }

            return lineItems.AsReadOnly();
        }

        /// <summary>
        /// Only the date, the transaction ID and the journal lines are mapped. JournalLines is null
        /// when the entry has no line list.
        /// </summary>
        public static QbJournalEntry CreateQbJournalEntry(QBFC13Lib.IJournalEntryRet journalEntry)
        {
            var model = new QbJournalEntry()
            {
                TxnDate = journalEntry.TxnDate.GetValue(),
                TxnId = journalEntry.TxnID.GetValue(),
                JournalLines = GetJournalLinesFromIJournalEntryRet(journalEntry)
            };

            return model;
        }

        /// <summary>
        /// Credit and debit lines go into one list in response order, and the subtype
        /// (QbJournalCreditLine or QbJournalDebitLine) records the side. The variable creditLine
        /// holds either kind. Account names and amounts are read without null or IsSet checks.
        /// </summary>
        static ReadOnlyCollection<QbJournalLine> GetJournalLinesFromIJournalEntryRet(QBFC13Lib.IJournalEntryRet journalEntry)
        {
            if (journalEntry.ORJournalLineList == null)
                return null;

            var jLineItems = new List<QbJournalLine>();
            for (int j = 0; j < journalEntry.ORJournalLineList.Count; j++)
            {
                QBFC13Lib.IORJournalLine creditLine = journalEntry.ORJournalLineList.GetAt(j);

                switch (creditLine.ortype)
                {
                    case QBFC13Lib.ENORJournalLine.orjlJournalCreditLine:
                        jLineItems.Add(new QbJournalCreditLine
                        {
                            AccountName = creditLine.JournalCreditLine.AccountRef.FullName.GetValue(),
                            Amount = (decimal)creditLine.JournalCreditLine.Amount.GetValue()
                        });
                        break;
                    case QBFC13Lib.ENORJournalLine.orjlJournalDebitLine:
                        jLineItems.Add(new QbJournalDebitLine
                        {
                            AccountName = creditLine.JournalDebitLine.AccountRef.FullName.GetValue(),
                            Amount = (decimal)creditLine.JournalDebitLine.Amount.GetValue()
                        });
                        break;

                    default:
                        continue;

                }
            }

            return jLineItems.AsReadOnly();
        }

        /// <summary>
        /// The body is read synchronously through .Result, which blocks the calling thread. The
        /// body is expected to be a JSON object whose Message property is a string that itself
        /// holds a serialized QuickbooksError.
        /// </summary>
        public static QuickbooksError CreateQuickbooksError (this HttpResponseMessage response)
        {
            try
            {
                // JObject.Parse is cast to dynamic so that Message can be reached without
                // declaring a type. Invalid JSON, or a body that is not an object, throws into the
                // outer catch.
                dynamic asObject = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                // If Message is missing, the dynamic access throws, and the outer catch turns the
                // whole body into the message.
                string asString = asObject.Message.Value;
                try
                {
                    // Only JsonSerializationException is handled here. If the inner string is not
                    // valid JSON, JsonReaderException is thrown instead and falls through to the
                    // outer catch.
                    return JsonConvert.DeserializeObject<QuickbooksError>(asString);
                }
                catch (JsonSerializationException)
                {
                    // The inner text is valid JSON but does not fit QuickbooksError, so it is kept
                    // verbatim as the message, with the Other error type.
                    return new QuickbooksError
                    {
                        ErrorType = QuickbooksErrorType.Other,
                        Message = asString
                    };
                }
            }
            catch (Exception)
            {
                // This is the fallback for any other failure. The body is read again and prefixed
                // with the status code's enum name, giving text such as "BadRequest: <body>".
                return new QuickbooksError
                {
                    ErrorType = QuickbooksErrorType.Other,
                    Message = $"{response.StatusCode}: {response.Content.ReadAsStringAsync().Result}"
                };
            }
        }

    }
}
