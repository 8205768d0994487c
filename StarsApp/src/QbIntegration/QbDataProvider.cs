/*
 * Reads rows flagged for QuickBooks sync from the local database through typed table adapters,
 * turns them into synchronization models, and writes back what the sync returns: TxnIds, edit
 * sequences, and dirty, ignored and deleted state. The GetDirty methods for invoices, credits,
 * receipts and debits are iterators, so their queries run only as the caller enumerates. Rows tied
 * to an unsynced, non-ignored invoice are dropped with a warning. Warnings, errors and progress go
 * into one message list and the NewMessage event, filtered by MessageReportingLevel. The last sync
 * date lives in the global configuration, not on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.DataSets.QBIntegration;
using SelnoVel.Stars.DataSets.QBIntegrationTableAdapters;
using SelnoVel.Stars.Synchronization;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using Agent = SelnoVel.Stars.Synchronization.Quickbooks.Models.Agent;
using Credit = SelnoVel.Stars.Synchronization.Quickbooks.Models.Credit;
using Debit = SelnoVel.Stars.Synchronization.Quickbooks.Models.Debit;
using Item = SelnoVel.Stars.Synchronization.Quickbooks.Models.Item;
using Receipt = SelnoVel.Stars.Synchronization.Quickbooks.Models.Receipt;
using ReceiptPayType = SelnoVel.Stars.ReceiptPayType;
using Student = SelnoVel.Stars.Synchronization.Quickbooks.Models.Student;
using TaxOption = SelnoVel.Stars.TaxOption;

namespace SelnoVel.Stars.QbIntegration
{
    /// <summary>
    /// Each write method opens its own QueriesTableAdapter and disposes it when the call returns,
    /// so no adapter is kept between calls. The instance itself holds only the message list,
    /// MessageReportingLevel and the NewMessage subscribers. The sync date and the current user are
    /// read from Globals on each use.
    /// </summary>
    class QbDataProvider : IQbDataProvider
    {
        /// <summary>
        /// Reads and writes go straight to Globals.Configuration with no field in this class, so
        /// every instance sees the same date. A value set here is visible at once to any other code
        /// that reads the configuration.
        /// </summary>
        public DateTime QbTransSyncDate
        {
            get { return Globals.Configuration.QBTransSyncDate; }
            set
            {
                // AcceptChanges is called only when the date actually changes, so setting the same
                // value does nothing.
                if (Globals.Configuration.QBTransSyncDate != value)
                {
                    Globals.Configuration.QBTransSyncDate = value;
                    Globals.Configuration.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// A configuration date of 1 January in year 100 is read as "never synced". Any other
        /// stored value, even a very old one, counts as a previous run. Keep this date in line with
        /// whatever writes the initial configuration.
        /// </summary>
        public bool IsFirstRun => QbTransSyncDate == new DateTime(100, 1, 1, 0, 0, 0);

        /// <summary>
        /// Runs QB_RESET_SYNC with no arguments, so what gets reset is decided entirely by that
        /// query. The in-memory sync date and message list are not touched by this method.
        /// </summary>
        public void ResetSync()
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_RESET_SYNC();
        }

        /// <summary>
        /// The token is cleared for Globals.CurrentUser.UserNo, so which record is affected depends
        /// on the user logged in at the time of the call.
        /// </summary>
        public void QboLogout()
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.ClearAccessToken(Globals.CurrentUser.UserNo);
        }

        /// <summary>
        /// The scalar result is unboxed straight to DateTime, so the query must return a date. A
        /// null result would throw rather than give a default value.
        /// </summary>
        public DateTime GetMinInvoiceDate()
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (DateTime)adapter.P_GET_MIN_INVOICE_DATE();
        }

        /// <summary>
        /// The date is passed with its time of day included. How a partial day is treated therefore
        /// depends on the comparison inside QB_IGNORE_TRANS_BEFORE.
        /// </summary>
        public void IgnoreTransactionsBefore(DateTime date)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
            {
                // A timeout of 0 means no command timeout, so a large range of transactions can be
                // marked without timing out.
                ExtendedTableAdapter.SetSelectCommandTimeoutForTableAdapter(adapter, 0);
                adapter.QB_IGNORE_TRANS_BEFORE(date);
            }
        }

        /// <summary>
        /// Looks up the student by StudNo and copies one row into a new ExtendedStudentInfo. Only
        /// StudNo is read from the argument, and the Student object is not changed. City comes from
        /// the SUB column, PostCode from PCODE, and Country from COUNTRY_NAME rather than from a
        /// country code.
        /// </summary>
        public ExtendedStudentInfo GetExtendedInfo(Student student)
        {
            using (var adapter = new QB_GET_STUDENT_EXTENDED_INFOTableAdapter().NoTimeout())
            using (var data = adapter.GetData(student.StudNo))
            {
                // Exactly one row is expected. If the student is not found, indexing row 0 throws.
                var stud = data[0];
                return new ExtendedStudentInfo
                {
                    MName = stud.MNAME,
                    Addr1 = stud.ADDR1,
                    Addr2 = stud.ADDR2,
                    Addr3 = stud.ADDR3,
                    City = stud.SUB,
                    State = stud.STATE,
                    PostCode = stud.PCODE,
                    Country = stud.COUNTRY_NAME,
                    Phone = stud.PH,
                    Mobile = stud.MOBILE,
                    Fax = stud.FAX,
                    Email = stud.EMAIL,
                    Title = stud.TITLE,
                    StudentNumber = stud.STUD_NO_TEXT,
                    Notes = stud.NOTES
                };
            }
        }

        /// <summary>
        /// Keyed by AgentNo alone. The agent row supplies four address lines but no city, state or
        /// postcode, unlike the student version. Country again comes from COUNTRY_NAME.
        /// </summary>
        public ExtendedAgentInfo GetExtendedInfo(Agent agent)
        {
            using (var adapter = new QB_GET_AGENT_EXTENDED_INFOTableAdapter().NoTimeout())
            using (var data = adapter.GetData(agent.AgentNo))
            {
                // If the agent is not found, indexing row 0 throws.
                var ag = data[0];
                return new ExtendedAgentInfo
                {
                    Addr1 = ag.ADDR1,
                    Addr2 = ag.ADDR2,
                    Addr3 = ag.ADDR3,
                    Addr4 = ag.ADDR4,
                    Country = ag.COUNTRY_NAME,
                    Phone = ag.PH,
                    Mobile = ag.MOBILE,
                    Fax = ag.FAX,
                    Email = ag.EMAIL,
                    Notes = ag.NOTES
                };
            }
        }

        /// <summary>
        /// The product row is looked up by ProductNo, not by the item code. Two items with
        /// different codes but the same ProductNo therefore get the same extended details.
        /// </summary>
        public ExtendedItemInfo GetExtendedInfo(Item item)
        {
            // Only items linked to a product have extended details, so items built from a bare
            // item code are rejected here.
            if (!item.ProductNo.HasValue)
                throw new ArgumentException("Item does not have a product number");

            using (var adapter = new QB_GET_PRODUCT_EXTENDED_INFOTableAdapter().NoTimeout())
            using (var data = adapter.GetData(item.ProductNo.Value))
            {
                // Exactly one product row is expected. A product number with no row makes this
                // index throw before the tax switch is reached.
                var it = data[0];
                TaxOption taxOption;
                // Only the exclusive and inclusive tax options map across. Any other stored value
                // throws, so that an item is not sent with a guessed tax treatment.
                switch ((StarsDB.Enums.TaxOption)it.TAX_OPTION)
                {
                    case StarsDB.Enums.TaxOption.Exclusive:
                        taxOption = TaxOption.Exclusive;
                        break;
                    case StarsDB.Enums.TaxOption.Inclusive:
                        taxOption = TaxOption.Inclusive;
                        break;
                    default:
                        throw new NotSupportedException("Unknown tax option");
                }
                // The sale and purchase sides are read from separate columns, AMOUNT and DESCR
                // versus PURCHASE_AMOUNT and PURCHASE_DESC, and are copied without change.
                // TAX_CODE is passed through as stored. Only the tax option is translated.
                return new ExtendedItemInfo
                {
                    Amount = it.AMOUNT,
                    PurchaseAmount = it.PURCHASE_AMOUNT,
                    Desc = it.DESCR,
                    PurchaseDesc = it.PURCHASE_DESC,
                    TaxCode = it.TAX_CODE,
                    TaxOption = taxOption,
                    IsPurchased = it.IS_PURCHASED
                };
            }
        }

        /// <summary>
        /// Forwards to the InvoiceDetail overload. A discount whose detail line has no CreditNo
        /// therefore throws InvalidOperationException there, not here.
        /// </summary>
        public void ClearCreditDirty(InvoiceDiscount dirtyCredit)
        {
            ClearCreditDirty(dirtyCredit.InvoiceDetail);
        }

        public void ClearCreditDirty(InvoiceDetail invoiceDetail)
        {
            // Only detail lines that come from a credit have a credit number to clear.
            if (!invoiceDetail.CreditNo.HasValue)
                throw new InvalidOperationException("invoice detail is not a credit");

            // The Credit overload further down uses the same QB_CLEAR_CREDIT_DIRTY query. Both
            // paths therefore clear the same state for a given credit number.
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_CREDIT_DIRTY(invoiceDetail.CreditNo.Value);
        }

        /// <summary>
        /// Forwards to the InvoiceDetail overload. That overload rejects a line without a CreditNo
        /// and clears dirty before ignoring.
        /// </summary>
        public void IgnoreCredit(InvoiceDiscount dirtyCredit)
        {
            IgnoreCredit(dirtyCredit.InvoiceDetail);
        }

        public void IgnoreCredit(InvoiceDetail dirtyCredit)
        {
            if (!dirtyCredit.CreditNo.HasValue)
                throw new InvalidOperationException("invoice detail is not a credit");

            using (var adapter = new QueriesTableAdapter().NoTimeout())
            {
                // Dirty is cleared first, so an ignored credit is no longer picked up as dirty.
                adapter.QB_CLEAR_CREDIT_DIRTY(dirtyCredit.CreditNo.Value);
                adapter.QB_IGNORE_CREDIT(dirtyCredit.CreditNo.Value);
            }
        }

        /// <summary>
        /// Clears only the invoice-level flag. Detail lines keep their own flag, and
        /// ClearInvoiceDetailsDirty clears those one IndNo at a time.
        /// </summary>
        public void ClearInvoiceDirty(Invoice invoice)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_INVOICE_DIRTY(invoice.InvoiceNo);
        }

        /// <summary>
        /// Keyed by IndNo, the same number that GetDirtyInvoices reads from the IND_NO column.
        /// </summary>
        public void ClearInvoiceDetailsDirty(InvoiceDetail invoiceDetail)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_IND_DIRTY(invoiceDetail.IndNo);
        }

        /// <summary>
        /// The query's scalar result is unboxed straight to bool, so it must return a non-null
        /// boolean. Every IsXxxTxnIdInUse method in this class follows the same pattern, each with
        /// its own query.
        /// </summary>
        public bool IsInvoiceTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_INVOICE_TXNID_IN_USE(txnId);
        }

        public void AssociateInvoice(Invoice invoice)
        {
            // Both the TxnId and the edit sequence from QuickBooks must be present. Storing one
            // without the other would leave the record unable to be updated later.
            if (String.IsNullOrEmpty(invoice.EditSequence))
                throw new InvalidOperationException("Edit sequence not set");
            if (String.IsNullOrEmpty(invoice.TxnId))
                throw new InvalidOperationException("TxnId not set");

            // The invoice number, TxnId and edit sequence are written together in one query call
            // after both checks pass.
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_INVOICE(invoice.InvoiceNo, invoice.TxnId, invoice.EditSequence);
        }

        /// <summary>
        /// Only TxnLineId is validated. The line is identified by IndNo, and the invoice's own
        /// TxnId is not part of this call.
        /// </summary>
        public void AssociateInvoiceDetails(InvoiceDetail invoiceDetail)
        {
            if (String.IsNullOrEmpty(invoiceDetail.TxnLineId))
                throw new InvalidOperationException("TxnLineId not set");

            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_IND(invoiceDetail.IndNo, invoiceDetail.TxnLineId);
        }

        /// <summary>
        /// Makes a single query call. Unlike IgnoreCredit, it does not clear the dirty flag first;
        /// that is a separate call, ClearInvoiceDirty.
        /// </summary>
        public void IgnoreInvoice(Invoice invoice)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_IGNORE_INVOICE(invoice.InvoiceNo);
        }

        /// <summary>
        /// The discount is stored against the line's CreditNo, together with the given txnId and
        /// the line's TxnLineId. CreditNo is passed as a nullable value, and only the two strings
        /// are validated.
        /// </summary>
        public void AssociateInvoiceDetailsDiscount(InvoiceDetail invoiceDetail, string txnId)
        {
            if (String.IsNullOrEmpty(invoiceDetail.TxnLineId))
                throw new InvalidOperationException("TxnLineId not set");
            // An empty txnId is rejected too, not only a null one.
            if (String.IsNullOrEmpty(txnId))
                throw new ArgumentNullException("txnId");

            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_DISCOUNT(invoiceDetail.CreditNo, txnId, invoiceDetail.TxnLineId);
        }

        /// <summary>
        /// Writes only the edit sequence and leaves the stored TxnId alone. QuickBooks issues a new
        /// EditSequence each time a transaction changes, and a later modify request has to quote
        /// the current one.
        /// </summary>
        public void SetInvoiceEditSequence(Invoice invoice)
        {
            if (String.IsNullOrEmpty(invoice.EditSequence))
                throw new InvalidOperationException("Edit sequence not set");
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_SET_INVOICE_EDITSEQUENCE(invoice.InvoiceNo, invoice.EditSequence);
        }

        /// <summary>
        /// Yields one Invoice for each dirty invoice row, with its detail lines. An AGENT_NO of 1
        /// is mapped to no agent, the same as a null agent.
        /// </summary>
        public IEnumerable<Invoice> GetDirtyInvoices()
        {
            // GetData loads every dirty invoice before the first yield. indAdapter is then reused
            // for each invoice's detail query. InvoiceDetails is built with ToList inside the
            // inner using, so the list is complete before the detail table is disposed. Null TxnId
            // and edit sequence columns map to null strings.
            using (var adapter = new QB_GET_DIRTY_INVOICESTableAdapter().NoTimeout())
            using (var indAdapter = new QB_GET_INVOICE_DETAILSTableAdapter().NoTimeout())
            using (var dirtyInvoices = adapter.GetData())
                foreach (var invoice in dirtyInvoices)
                {
                    // This is an iterator, so nothing runs until the caller enumerates. Both
                    // adapters and the invoice table stay open for the whole enumeration. They are
                    // disposed only when enumeration ends or the enumerator is disposed. The
                    // detail rows are queried again for each invoice as it is yielded.
                    using (var inds = indAdapter.GetData(invoice.INVOICE_NO))
                        yield return new Invoice
                        {
                            HasDeletedItems = invoice.QB_ITEMS_DELETED,
                            InvoiceDate = invoice.INVOICE_DATE,
                            InvoiceNo = invoice.INVOICE_NO,
                            InvoiceDetails = (from QB_GET_INVOICE_DETAILSRow ind in inds
                                              select new InvoiceDetail
                                                  {
                                                      // A null TxnLineId marks a line that has not yet
                                                      // been added to QuickBooks.
                                                      TxnLineId = ind.IsQB_TXNLINEIDNull() ? null : ind.QB_TXNLINEID,
                                                      Dirty = ind.QB_DIRTY,
                                                      Amount = ind.AMOUNT,
                                                      TaxAmount = ind.TAX_AMOUNT,
                                                      Quantity = ind.IsQTYNull() ? (int?)null : (int)ind.QTY,
                                                      Item = new Item
                                                          {
                                                              Code = ind.ITEM_CODE,
                                                              ProductNo = ind.IsPRODUCT_NONull() ? (int?)null : ind.PRODUCT_NO,
                                                              StarsItemType = DatabaseEnumConverter.Convert((FeeDefNo)ind.FEE_DEF_NO)
                                                          },
                                                      IndNo = ind.IsIND_NONull() ? (int?)null : ind.IND_NO,
                                                      CreditNo = ind.IsCREDIT_NONull() ? (int?)null : ind.CREDIT_NO
                                                  }).ToList(),
                            Customer = !invoice.IsSTUD_NONull() ?
                                                          (ICustomer)new Student
                                                              {
                                                                  // Customer is picked in a fixed order. A non-null
                                                                  // STUD_NO makes a Student. Otherwise a non-null
                                                                  // TG_AGENT_NO makes a tour-group agent customer.
                                                                  // Otherwise the company columns are used. A row with
                                                                  // both STUD_NO and TG_AGENT_NO becomes a Student.
                                                                  FirstName = invoice.FNAME,
                                                                  LastName = invoice.LNAME,
                                                                  StudNo = invoice.STUD_NO
                                                              } :
                                       !invoice.IsTG_AGENT_NONull() ?
                                                          new TourGroupAgentCustomer
                                                              {
                                                                  Agent = new Synchronization.Quickbooks.Models.Agent
                                                                      {
                                                                          AgentNo = invoice.TG_AGENT_NO,
                                                                          Name = invoice.TG_AGENT_NAME
                                                                      }
                                                              } :
                                                          new TourGroupCompanyCustomer
                                                              {
                                                                  CompanyNo = invoice.COMPANY_NO,
                                                                  Name = invoice.COMPANY_NAME
                                                              },
                            TxnId = invoice.IsQB_TXNIDNull() ? null : invoice.QB_TXNID,
                            EditSequence = invoice.IsQB_EDITSEQUENCENull() ? null : invoice.QB_EDITSEQUENCE,
                            Agent = invoice.IsAGENT_NONull() || invoice.AGENT_NO == 1 ? null : new Synchronization.Quickbooks.Models.Agent { Name = invoice.AGENT_NAME, AgentNo = invoice.AGENT_NO },
                            IsIgnored = invoice.QB_IGNORED,
                            Memo = invoice.IsTG_NAMENull() ? null : invoice.TG_NAME
                        };
                }
        }

        /// <summary>
        /// Runs one query and yields a Credit for each row that passes the invoice check. No
        /// per-row query is made, unlike invoices and receipts. The single table therefore supplies
        /// everything, including the check TxnId and check edit sequence.
        /// </summary>
        public IEnumerable<Credit> GetDirtyCredits()
        {
            using (var adapter = new QB_GET_DIRTY_CREDITSTableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                foreach (var credit in data)
                {
                    // A credit against an invoice that has no TxnId yet is skipped with a warning,
                    // because there is nothing in QuickBooks to credit. If the invoice is flagged
                    // as ignored, the credit is still yielded. IsInvoiceIgnored then lets the
                    // caller handle it without a linked invoice.
                    if (credit.IsINVOICE_TXNIDNull() && !credit.QB_INVOICE_IGNORED)
                    {
                        // Skipping writes nothing to the database, so the credit's flags stay as
                        // they were. Under ErrorOnly the warning is dropped as well, and the skip
                        // then leaves no message at all.
                        ReportWarning(String.Format("Invoice #{0} is not yet added to QuickBooks. Skipping credit.", credit.INVOICE_NO));
                    }
                    else
                        yield return new Credit
                        {
                            CreditNo = credit.CREDIT_NO,
                            Amount = credit.AMOUNT,
                            TaxAmount = credit.TAX_AMOUNT,
                            Customer = !credit.IsSTUD_NONull() ?
                                                          (ICustomer)new Student
                                                              {
                                                                  // Customer follows the same order as invoices:
                                                                  // STUD_NO first, then TG_AGENT_NO, then the company
                                                                  // columns. The separate Agent field further down
                                                                  // follows the rule that AGENT_NO 1 means no agent.
                                                                  FirstName = credit.FNAME,
                                                                  LastName = credit.LNAME,
                                                                  StudNo = credit.STUD_NO
                                                              } :
                                       !credit.IsTG_AGENT_NONull() ?
                                                          new TourGroupAgentCustomer
                                                              {
                                                                  Agent = new Synchronization.Quickbooks.Models.Agent
                                                                      {
                                                                          AgentNo = credit.TG_AGENT_NO,
                                                                          Name = credit.TG_AGENT_NAME
                                                                      }
                                                              } :
                                                          new TourGroupCompanyCustomer
                                                              {
                                                                  CompanyNo = credit.COMPANY_NO,
                                                                  Name = credit.COMPANY_NAME
                                                              },
                            TxnId = credit.IsQB_TXNIDNull() ? null : credit.QB_TXNID,
                            EditSequence = credit.IsQB_EDITSEQUENCENull() ? null : credit.QB_EDITSEQUENCE,
                            CreditDate = credit.CREDIT_DATE,
                            CreditType = DatabaseEnumConverter.Convert((CreditRefNo)credit.CREDIT_TYPE_NO),
                            InvoiceNo = credit.INVOICE_NO,
                            InvoiceTxnId = credit.INVOICE_TXNID,
                            Item = new Item
                            {
                                Code = credit.ITEM_CODE,
                                ProductNo = credit.IsPRODUCT_NONull() ? (int?)null : credit.PRODUCT_NO,
                                StarsItemType = DatabaseEnumConverter.Convert((FeeDefNo)credit.FEE_DEF_NO)
                            },
                            Agent = credit.IsAGENT_NONull() || credit.AGENT_NO == 1 ? null : new Synchronization.Quickbooks.Models.Agent { Name = credit.AGENT_NAME, AgentNo = credit.AGENT_NO },
                            IsInvoiceIgnored = credit.QB_INVOICE_IGNORED,
                            CheckTxnId = credit.IsQB_CHECK_TXNIDNull() ? (string)null : credit.QB_CHECK_TXNID,
                            CheckEditSequence = credit.IsQB_CHECK_EDITSEQUENCENull() ? (string)null : credit.QB_CHECK_EDITSEQUENCE,
                        };
                }
        }

        /// <summary>
        /// The credit number comes straight from the Credit model. There is no check that the
        /// record is a credit, unlike the InvoiceDetail overload.
        /// </summary>
        public void ClearCreditDirty(Credit credit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_CREDIT_DIRTY(credit.CreditNo);
        }

        /// <summary>
        /// This overload takes a Credit directly, so no CreditNo check runs before the two queries.
        /// </summary>
        public void IgnoreCredit(Credit credit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
            {
                // The same order as the other overload is used: clear dirty, then mark as ignored.
                adapter.QB_CLEAR_CREDIT_DIRTY(credit.CreditNo);
                adapter.QB_IGNORE_CREDIT(credit.CreditNo);
            }
        }

        public void AssociateCredit(Credit credit)
        {
            // Both values must be non-empty before the link is stored.
            if (String.IsNullOrEmpty(credit.TxnId)) throw new ArgumentNullException();
            if (String.IsNullOrEmpty(credit.EditSequence)) throw new ArgumentNullException();
            // The credit number, TxnId and edit sequence are written in one query call. The
            // ArgumentNullExceptions above carry no parameter name, so a failure does not say
            // which value was missing.
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_CREDIT(credit.CreditNo,credit.TxnId, credit.EditSequence);
        }

        /// <summary>
        /// Same unboxing rule as IsInvoiceTxnIdInUse, here answered by QB_IS_CREDIT_TXNID_IN_USE.
        /// </summary>
        public bool IsCreditTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_CREDIT_TXNID_IN_USE(txnId);
        }

        /// <summary>
        /// Takes a TxnId, the key that GetDeletedCreditTxnIds returns, rather than a credit number.
        /// </summary>
        public void ClearDeletedCredit(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_DELETED_CREDIT(txnId);
        }

        /// <summary>
        /// Null and empty edit sequences are both rejected here. SetCreditCheckEditSequence, by
        /// contrast, rejects only null.
        /// </summary>
        public void SetCreditEditSequence(Credit credit)
        {
            if (String.IsNullOrEmpty(credit.EditSequence)) throw new ArgumentNullException();
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_SET_CREDIT_EDITSEQUENCE(credit.CreditNo, credit.EditSequence);
        }
        /// <summary>
        /// Passing nulls clears the stored check TxnId and edit sequence for this credit.
        /// </summary>
        public void UnassociateCreditCheck(Credit credit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_CREDIT_CHECK(credit.CreditNo, null, null);
        }

        public void AssociateCreditCheck(Credit credit)
        {
            // Only null is checked here, so empty strings are accepted, unlike AssociateCredit.
            if (credit.CheckEditSequence == null) throw new ArgumentNullException();
            if (credit.CheckTxnId == null) throw new ArgumentNullException();
            // Only the check fields go through this query. The credit's own TxnId and edit
            // sequence are written by AssociateCredit.
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_CREDIT_CHECK(credit.CreditNo, credit.CheckTxnId, credit.CheckEditSequence);
        }

        /// <summary>
        /// Writes only the check edit sequence and leaves the stored check TxnId as it is.
        /// </summary>
        public void SetCreditCheckEditSequence(Credit credit)
        {
            if (credit.CheckEditSequence == null) throw new ArgumentNullException();
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_SET_CREDIT_CHK_EDITSEQUENCE(credit.CreditNo, credit.CheckEditSequence);
        }

        /// <summary>
        /// Same unboxing rule as the other in-use checks, here for credit check TxnIds.
        /// </summary>
        public bool IsCreditCheckTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_CREDIT_CHECK_TXNID_IN_USE(txnId);
        }

        /// <summary>
        /// Rows from QB_GET_DIRTY_RECEIPTS come one per receipt item and are grouped by RECEIPT_NO
        /// into one Receipt each. For example, rows (receipt 5, item 11), (5, 12) and (6, 20) give
        /// receipt 5 with two items and receipt 6 with one. Credits and stored allocations are then
        /// loaded per receipt only when the flags below call for them. A receipt can also be
        /// skipped with a warning instead of yielded.
        /// </summary>
        public IEnumerable<Receipt> GetDirtyReceipts()
        {
            // All three adapters are created once and reused for every receipt group. Their
            // per-receipt tables are opened and disposed inside the loop.
            using (var adapter = new QB_GET_DIRTY_RECEIPTSTableAdapter().NoTimeout())
            using (var creditsAdapter = new QB_GET_RECEIPT_CREDITSTableAdapter().NoTimeout())
            using (var allocsAdapter = new QB_GET_EXISTING_RECEIPT_INVOICETableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                foreach (var receiptData in data.GroupBy(r => r.RECEIPT_NO))
                {
                    // The receipt date and both dirty flags come from the first row of the group
                    // only. Values on later rows of the same receipt are not read.
                    var firstItem = receiptData.First();
                    var receipt = new Receipt
                    {
                        ReceiptNo = receiptData.Key,
                        ReceiptDate = firstItem.RECEIPT_DATE,
                        Dirty = firstItem.QB_DIRTY,
                        CreditsDirty = firstItem.QB_CREDITS_DIRTY,
                        Items = (from r in receiptData
                                 select new ReceiptItem
                                 {
                                     // EditSequence, QbAmount and QbPayType are all gated on
                                     // IsQB_TXNIDNull, not on their own null flags. An item
                                     // without a TxnId therefore gets null for all four QuickBooks
                                     // values. An item with a TxnId reads them directly. PayType
                                     // is always read.
                                     ReceiptItemNo = r.RITEM_NO,
                                     Dirty = r.RITEM_QB_DIRTY,
                                     Amount = r.AMOUNT,
                                     TxnId = r.IsQB_TXNIDNull() ? null : r.QB_TXNID,
                                     EditSequence = r.IsQB_TXNIDNull() ? null : r.QB_EDITSEQUENCE,
                                     QbAmount = r.IsQB_TXNIDNull() ? (decimal?)null : r.QB_AMOUNT,
                                     QbPayType = r.IsQB_TXNIDNull() ? (ReceiptPayType?)null : DatabaseEnumConverter.Convert((StarsDB.Enums.Financial.ReceiptPayType)r.QB_PAY_TYPE_NO),
                                     PayType = DatabaseEnumConverter.Convert((StarsDB.Enums.Financial.ReceiptPayType)r.PAY_TYPE_NO),
                                     Detail = r.DETAIL
                                 }).ToList(),
                    };
                    // Credits are fetched only when the receipt is already in QuickBooks, its
                    // credits are dirty, or an item is dirty. Otherwise Credits stays unset and
                    // the receipt is still yielded.
                    if (receipt.HasExistingQbItems || receipt.CreditsDirty || receipt.HasDirtyItems)
                    using (var creditsData = creditsAdapter.GetData(receipt.ReceiptNo))
                    {
                        // If any credit points at an invoice that has no TxnId and is not ignored,
                        // the whole receipt is held back. It is reported and skipped, not yielded.
                        // It will come back on a later run once the invoice is synced.
                        if (creditsData.Any(c => c.IsINVOICE_TXNIDNull() && !c.QB_INVOICE_IGNORED))
                        {
                            ReportWarning(String.Format("Receipt #{0} is credited against an invoice not yet added to QuickBooks. Skipping.", receipt.ReceiptNo));
                            // Within the iterator, continue moves to the next receipt group, so
                            // this receipt is never yielded.
                            continue;
                        }
                        // A receipt with no credit rows cannot be allocated to any invoice, so it
                        // is reported and skipped. The invoice check above runs first, so a
                        // receipt is warned about only once.
                        if (!creditsData.Any())
                        {
                            ReportWarning(String.Format("Receipt #{0} does not have any credits! Skipping.", receipt.ReceiptNo));
                            continue;
                        }
                        // Built with ToList inside the using, so the list is complete before
                        // creditsData is disposed. Each credit also copies its invoice's ignored
                        // flag into IsIgnored.
                        receipt.Credits = (from c in creditsData
                                           select new ReceiptCredit
                                           {
                                               Amount = c.AMOUNT,
                                               Customer = !c.IsSTUD_NONull() ?
                                                          (ICustomer)new Student
                                                              {
                                                                  // Same customer order as elsewhere: student, then
                                                                  // tour-group agent, then company.
                                                                  StudNo = c.STUD_NO,
                                                                  FirstName = c.FNAME,
                                                                  LastName = c.LNAME
                                                              } :
                                       !c.IsTG_AGENT_NONull() ?
                                                          new TourGroupAgentCustomer
                                                              {
                                                                  Agent = new Synchronization.Quickbooks.Models.Agent
                                                                      {
                                                                          AgentNo = c.TG_AGENT_NO,
                                                                          Name = c.TG_AGENT_NAME
                                                                      }
                                                              } :
                                                          new TourGroupCompanyCustomer
                                                              {
                                                                  CompanyNo = c.COMPANY_NO,
                                                                  Name = c.COMPANY_NAME
                                                              },
                                               InvoiceNo = c.INVOICE_NO,
                                               InvoiceTxnId = c.INVOICE_TXNID,
                                               IsIgnored=c.QB_INVOICE_IGNORED,
                                           }).ToList();
                    }
                    // Existing allocations are loaded only for a receipt that is already in
                    // QuickBooks and has something that changed what it should hold. That means
                    // dirty credits, new items, or a dirty item whose amount changed. In every
                    // other case Allocations is left unset.
                    if (receipt.HasExistingQbItems && (receipt.CreditsDirty || receipt.HasNewItems || (receipt.HasDirtyItems && receipt.Items.Any(x => x.IsAmountChanged))))
                    {
                        // Reads the stored allocation rows for this receipt number with the shared
                        // allocsAdapter, and disposes the table once Allocations has been built.
                        using (var allocsData = allocsAdapter.GetData(receipt.ReceiptNo))
                        {
                            // Each stored row is grouped under the receipt item whose non-null
                            // TxnId equals the row's QB_TXNID, compared with case-sensitive
                            // ordinal Equals. For example, rows with TxnIds A, A and B, against
                            // items holding A and B, give two allocations: the first with two
                            // credits and the second with one. Rows matching no item share one
                            // group whose key is null. Each group's TxnId and EditSequence come
                            // from its first row.
                            receipt.Allocations = (from a in allocsData
                                                   group a by receipt.Items.Find(r => r.TxnId != null && r.TxnId.Equals(a.QB_TXNID))
                                                   into g
                                                   select new ReceiptAllocation
                                                   {
                                                       ReceiptItem = g.Key,
                                                       Credits = (from c in g
                                                                  select new ReceiptCredit() { Amount = c.AMOUNT, InvoiceNo = c.INVOICE_NO, InvoiceTxnId = c.INVOICE_TXNID }).ToList(),
                                                       EditSequence = g.First().QB_EDITSEQUENCE,
                                                       TxnId = g.First().QB_TXNID
                                                   }).ToList();
                        }
                    }
                    // Every receipt not skipped above reaches this point, including those whose
                    // credit lookup did not run. Those come out with Credits unset.
                    yield return receipt;
                }
        }

        /// <summary>
        /// Each deleted row becomes a DeletedReceipt built from QB_TXNID, VENDOR_NAME and
        /// RECEIPT_NO, in that constructor order.
        /// </summary>
        public IEnumerable<DeletedReceipt> GetDeletedReceipts()
        {
            using (var adapter = new QB_GET_DELETED_RECEIPTSTableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                return from d in data
                       select new DeletedReceipt(d.QB_TXNID, d.VENDOR_NAME, d.RECEIPT_NO);
        }

        /// <summary>
        /// Keyed by receipt number only, not by any item or allocation TxnId.
        /// </summary>
        public void ClearReceiptDirty(Receipt receipt)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_RECEIPT_DIRTY(receipt.ReceiptNo);
        }

        /// <summary>
        /// All three public DeleteReceipt overloads end here, and they differ only in where the
        /// TxnId comes from. Both queries run on one adapter, in the order shown.
        /// </summary>
        void DeleteReceipt(String txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
            {
                // Invoice links are removed before the receipt they point at.
                adapter.QB_DEL_RECEIPT_INVOICES(txnId);
                adapter.QB_DELETE_RECEIPT(txnId);
            }
        }

        /// <summary>
        /// DeletedReceipt objects come from GetDeletedReceipts, and only their TxnId is used.
        /// </summary>
        public void DeleteReceipt(DeletedReceipt receipt)
        {
            DeleteReceipt(receipt.TxnId);
        }

        /// <summary>
        /// Writes one stored receipt row per allocation. It holds the allocation's TxnId and edit
        /// sequence, plus the receipt item's number, amount and pay type and the receipt's date.
        /// The amount is the receipt item's Amount, not a sum of the allocation's credits. PayType
        /// is converted back to the database enum and cast to its integer value.
        /// </summary>
        public void AddReceipt(ReceiptAllocation allocation, Receipt receipt)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ADD_RECEIPT(allocation.TxnId, allocation.EditSequence,
                                       allocation.ReceiptItem.ReceiptItemNo,
                                       allocation.ReceiptItem.Amount,
                                       (int)DatabaseEnumConverter.Convert(allocation.ReceiptItem.PayType),
                                       receipt.ReceiptDate);
        }

        /// <summary>
        /// Links the allocation's TxnId to one invoice number with the credit's amount. This is the
        /// same TxnId that AddReceipt stores and that DeleteReceipt later removes through
        /// QB_DEL_RECEIPT_INVOICES.
        /// </summary>
        public void AddReceiptInvoice(ReceiptAllocation allocation, ReceiptCredit credit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ADD_RECEIPT_INVOICE(allocation.TxnId, credit.InvoiceNo, credit.Amount);
        }

        /// <summary>
        /// Same unboxing rule as the other in-use checks, here for receipt TxnIds.
        /// </summary>
        public bool IsReceiptTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_RECEIPT_TXNID_IN_USE(txnId);
        }

        /// <summary>
        /// Deletes by the item's own TxnId. GetDirtyReceipts fills this only when the QB_TXNID
        /// column is not null.
        /// </summary>
        public void DeleteReceipt(ReceiptItem receiptItem)
        {
            DeleteReceipt(receiptItem.TxnId);
        }

        /// <summary>
        /// Deletes by the allocation's TxnId, which GetDirtyReceipts takes from the first stored
        /// row of its group.
        /// </summary>
        public void DeleteReceipt(ReceiptAllocation receiptAllocation)
        {
            DeleteReceipt(receiptAllocation.TxnId);
        }

        /// <summary>
        /// Only the TxnId, edit sequence, pay type and receipt date are written, and the item's
        /// Amount is not among them. The pay type goes through the same conversion and integer cast
        /// as in AddReceipt.
        /// </summary>
        public void UpdateReceipt(Receipt receipt, ReceiptItem item)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_UPDATE_RECEIPT(item.TxnId, item.EditSequence,
                                              (int)DatabaseEnumConverter.Convert(item.PayType),
                                              receipt.ReceiptDate);
        }

        /// <summary>
        /// Only the QB_TXNID column is projected, so the caller gets TxnIds and no bill details.
        /// </summary>
        public IEnumerable<string> GetDeletedHomestayBillTxnIds()
        {
            using (var adapter = new QB_GET_DELETED_HS_PAYSTableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                return from x in data
                       select x.QB_TXNID;
        }

        /// <summary>
        /// Takes a TxnId of the kind GetDeletedHomestayBillTxnIds returns, rather than a homestay
        /// pay number.
        /// </summary>
        public void ClearDeletedHomestayBill(String txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_DELETED_HS_PAY(txnId);
        }

        /// <summary>
        /// Each dirty debit is yielded as Transfer, HomestayDebit or Debit depending on its
        /// reference type. Items and transfer credits are queried once per debit while enumerating.
        /// Throughout, AGENT_NO 1 is treated the same as a missing agent.
        /// </summary>
        public IEnumerable<Debit> GetDirtyDebits()
        {
            // Creates three adapters once for the whole enumeration. itemAdapter runs once per
            // debit of every kind, while creditsAdapter is used only for transfers.
            using (var adapter = new QB_GET_DIRTY_DEBITSTableAdapter().NoTimeout())
            using (var itemAdapter = new QB_GET_DEBIT_ITEMSTableAdapter().NoTimeout())
            using (var creditsAdapter = new QB_GET_TRANSFER_CREDITSTableAdapter().NoTimeout())
            using (var dirtyDebits = adapter.GetData())
                foreach (var debit in dirtyDebits)
                {
                    // The items table lives for one debit. Each branch builds DebitItems with
                    // ToList inside this using, so the lists are complete before it is disposed.
                    using (var items = itemAdapter.GetData(debit.DEBIT_NO))
                    {
                        // REF_TYPE decides which model is built. Transfers and accommodation
                        // debits get their own types. The remaining known kinds become a plain
                        // Debit. Any other value throws NotSupportedException partway through
                        // enumeration, after earlier debits have already been yielded.
                        var debitType = (DebitRefNo)debit.REF_TYPE;
                        switch (debitType)
                        {
                            #region Transfer

                            // A Transfer carries debit items and credits but no vendor, check
                            // TxnId, schedule number or debit type. Its items have no Agent.
                            case DebitRefNo.Transfer:
                                var xfer = new Transfer
                                               {
                                                   DebitItems = (from item in items
                                                                 select new DebitItem
                                                                            {
                                                                                // Transfer items read TAX_AMOUNT. Their Item has
                                                                                // only Code set, with no ProductNo or item type.
                                                                                DebitItemNo = item.DEBIT_ITEM_NO,
                                                                                Amount = item.AMOUNT,
                                                                                TaxAmount = item.TAX_AMOUNT,
                                                                                Item = new Item { Code = item.ITEM_CODE },
                                                                                Customer = !item.IsSTUD_NONull() ?
                                                                                           (ICustomer)new Student
                                                                                               {
                                                                                                   // Same customer order as elsewhere: student, then
                                                                                                   // tour-group agent, then company.
                                                                                                   FirstName = item.FNAME,
                                                                                                   LastName = item.LNAME,
                                                                                                   StudNo = item.STUD_NO
                                                                                               } :
                                                                                           !item.IsTG_AGENT_NONull() ?
                                                                                           new TourGroupAgentCustomer
                                                                                               {
                                                                                                   Agent = new Synchronization.Quickbooks.Models.Agent
                                                                                                       {
                                                                                                           AgentNo = item.TG_AGENT_NO,
                                                                                                           Name = item.TG_AGENT_NAME
                                                                                                       }
                                                                                               } :
                                                                                                       new TourGroupCompanyCustomer
                                                                                                           {
                                                                                                               CompanyNo = item.COMPANY_NO,
                                                                                                               Name = item.COMPANY_NAME
                                                                                                           },
                                                                                TxnLineId = item.IsQB_TXNLINEIDNull() ? null : item.QB_TXNLINEID,
                                                                                Dirty = item.QB_DIRTY
                                                                            }).ToList(),
                                                   TxnId = debit.IsQB_TXNIDNull() ? null : debit.QB_TXNID,
                                                   EditSequence = debit.IsQB_EDITSEQUENCENull() ? null : debit.QB_EDITSEQUENCE,
                                                   HasDeletedItems = debit.QB_ITEMS_DELETED,
                                                   DebitDate = debit.DEBIT_DATE,
                                                   DebitNo = debit.DEBIT_NO,
                                                   TransactionType = DatabaseEnumConverter.Convert(debitType)
                                               };
                                // ReSharper disable PossibleInvalidOperationException
                                // ReSharper disable AccessToModifiedClosure
                                var firstItem = xfer.DebitItems.First();
                                // Credits are looked up by the transfer's debit number.
                                using (var creditsData = creditsAdapter.GetData(xfer.DebitNo))
                                {
                                    // This is the same guard as for receipts. One credit row
                                    // against an unsynced, non-ignored invoice holds back the
                                    // whole transfer.
                                    if (creditsData.Any(c => c.IsINVOICE_TXNIDNull() && !c.QB_INVOICE_IGNORED))
                                    {
                                        // The warning names the customer of the first debit item.
                                        // That call throws InvalidOperationException if the
                                        // transfer has no items.
                                        ReportWarning(String.Format("Transfer for {0} is credited against an invoice not yet added to QuickBooks. Skipping.", firstItem.Customer.FullName));
                                        // This continue belongs to the outer foreach over debits,
                                        // not to the switch. It skips the yield below and moves to
                                        // the next debit.
                                        continue;
                                    }

                                    // Transfer credits map the same way as receipt credits:
                                    // amount, customer, invoice number and TxnId, and the
                                    // invoice's ignored flag. ToList runs inside the using, before
                                    // creditsData is disposed.
                                    xfer.Credits = (from c in creditsData
                                                    select new TransferCredit
                                                               {
                                                                   Amount = c.AMOUNT,
                                                                   Customer = !c.IsSTUD_NONull() ?
                                                                              (ICustomer)new Student
                                                                                  {
                                                                                      StudNo = c.STUD_NO,
                                                                                      FirstName = c.FNAME,
                                                                                      LastName = c.LNAME
                                                                                  } :
                                                                              !c.IsTG_AGENT_NONull() ?
                                                                              new TourGroupAgentCustomer
                                                                                  {
                                                                                      Agent = new Synchronization.Quickbooks.Models.Agent
                                                                                          {
                                                                                              AgentNo = c.TG_AGENT_NO,
                                                                                              Name = c.TG_AGENT_NAME
                                                                                          }
                                                                                  } :
                                                                                          new TourGroupCompanyCustomer
                                                                                              {
                                                                                                  CompanyNo = c.COMPANY_NO,
                                                                                                  Name = c.COMPANY_NAME
                                                                                              },
                                                                   InvoiceNo = c.INVOICE_NO,
                                                                   InvoiceTxnId = c.INVOICE_TXNID,
                                                                   IsIgnored = c.QB_INVOICE_IGNORED
                                                               }).ToList();
                                }
                                // ReSharper restore AccessToModifiedClosure
                                // ReSharper restore PossibleInvalidOperationException
                                yield return xfer;
                                // Execution resumes here when the caller asks for the next
                                // element. The break then ends this debit and the loop goes on to
                                // the next one.
                                break;

                            #endregion

                            #region Homestay Debit
                            case DebitRefNo.Accommodation:
                                // Homestay debit items also carry the homestay pay number, the
                                // bill TxnId and the pay period. Unlike the other debit kinds,
                                // they do not read TAX_AMOUNT.
                                var homestayDebit = new HomestayDebit
                                                        {
                                                            DebitItems = (from item in items
                                                                          select (DebitItem)new HomestayDebitItem()
                                                                              {
                                                                                  // Each item is cast to DebitItem so that the list
                                                                                  // fits the base DebitItems type while still holding
                                                                                  // HomestayDebitItem objects. Their BillTxnId is the
                                                                                  // value that DeleteAndIgnoreHomestayBill takes.
                                                                                  DebitItemNo = item.DEBIT_ITEM_NO,
                                                                                  Amount = item.AMOUNT,
                                                                                  Item = new Item()
                                                                                      {
                                                                                          Code = item.ITEM_CODE
                                                                                      },
                                                                                  TxnLineId = item.IsQB_TXNLINEIDNull() ? null : item.QB_TXNLINEID,
                                                                                  Dirty = item.QB_DIRTY,
                                                                                  Customer = !item.IsSTUD_NONull() ?
                                                                                           (ICustomer)new Student
                                                                                               {
                                                                                                   // Same customer order as elsewhere. The Agent field
                                                                                                   // below applies the rule that AGENT_NO 1 means no
                                                                                                   // agent.
                                                                                                   FirstName = item.FNAME,
                                                                                                   LastName = item.LNAME,
                                                                                                   StudNo = item.STUD_NO
                                                                                               } :
                                                                                           !item.IsTG_AGENT_NONull() ?
                                                                                           new TourGroupAgentCustomer
                                                                                               {
                                                                                                   Agent = new Synchronization.Quickbooks.Models.Agent
                                                                                                       {
                                                                                                           AgentNo = item.TG_AGENT_NO,
                                                                                                           Name = item.TG_AGENT_NAME
                                                                                                       }
                                                                                               } :
                                                                                                       new TourGroupCompanyCustomer
                                                                                                           {
                                                                                                               CompanyNo = item.COMPANY_NO,
                                                                                                               Name = item.COMPANY_NAME
                                                                                                           },
                                                                                  Agent = item.IsAGENT_NONull() || item.AGENT_NO == 1 ? null : new Synchronization.Quickbooks.Models.Agent { Name = item.AGENT_NAME, AgentNo = item.AGENT_NO },
                                                                                  HomestayPayNo = item.HOMESTAY_PAY_NO,
                                                                                  BillTxnId = item.QB_BILL_TXNID,
                                                                                  PayFrom = item.ACCOM_PAY_FROM,
                                                                                  PayTo = item.ACCOM_PAY_TO
                                                                              }).ToList(),
                                                            TxnId = debit.IsQB_TXNIDNull() ? null : debit.QB_TXNID,
                                                            EditSequence = debit.IsQB_EDITSEQUENCENull() ? null : debit.QB_EDITSEQUENCE,
                                                            CheckTxnId = debit.IsQB_CHECK_TXNIDNull() ? (string)null : debit.QB_CHECK_TXNID,
                                                            CheckEditSequence = debit.IsQB_CHECK_EDITSEQUENCENull() ? (string)null : debit.QB_CHECK_EDITSEQUENCE,
                                                            HasDeletedItems = debit.QB_ITEMS_DELETED,
                                                            DebitDate = debit.DEBIT_DATE,
                                                            DebitNo = debit.DEBIT_NO,
                                                            ScheduleNo = debit.IsSCHEDULE_NONull() ? (int?)null : debit.SCHEDULE_NO,
                                                            DebitType = DatabaseEnumConverter.Convert((StarsDB.Enums.Financial.DebitType)debit.DEBIT_TYPE_NO),
                                                            TransactionType = DatabaseEnumConverter.Convert(debitType),
                                                            Vendor = new PayeeVendor { Name = debit.PAYEE }

                                                        };
                                // The vendor here is always a PayeeVendor named from PAYEE. There
                                // is no refund case as in the default branch.
                                yield return homestayDebit;
                                break;
                            #endregion

                            // Every other DebitRefNo value lands here. The inner switch picks the
                            // vendor, or throws for a value it does not list, before any Debit is
                            // built.
                            default:
                                IVendor vendor;
                                // Refunds go back to the student or agent, so they carry no
                                // vendor. The payment kinds pay the named payee. A new DebitRefNo
                                // value has to be added here, or it throws.
                                switch (debitType)
                                {
                                    case DebitRefNo.RefundToStudent:
                                    case DebitRefNo.RefundToAgent:
                                        vendor = null;
                                        break;
                                    case DebitRefNo.AccommodationPlacementPayment:
                                    case DebitRefNo.HealthInsurancePayment:
                                    case DebitRefNo.AgentCommissionPayment:
                                    case DebitRefNo.AirportTransferPayment:
                                        vendor = new PayeeVendor { Name = debit.PAYEE };
                                        break;
                                    default:
                                        throw new NotSupportedException("Unknown debit type");
                                }

                                // Shaped like a HomestayDebit but built as a plain Debit. Items
                                // read TAX_AMOUNT and apply the rule that AGENT_NO 1 means no
                                // agent, and the vendor comes from the switch above, null for
                                // refunds.
                                var del = new Debit
                                              {
                                                  DebitItems = (from item in items
                                                                select new DebitItem
                                                                           {
                                                                               DebitItemNo = item.DEBIT_ITEM_NO,
                                                                               Amount = item.AMOUNT,
                                                                               TaxAmount = item.TAX_AMOUNT,
                                                                               Item = new Item()
                                                                                          {
                                                                                              Code =
                                                                                                  item.
                                                                                                      ITEM_CODE
                                                                                          },
                                                                               Customer = !item.IsSTUD_NONull() ?
                                                                                           (ICustomer)new Student
                                                                                               {
                                                                                                   // Same customer order as elsewhere: student, then
                                                                                                   // tour-group agent, then company.
                                                                                                   FirstName = item.FNAME,
                                                                                                   LastName = item.LNAME,
                                                                                                   StudNo = item.STUD_NO
                                                                                               } :
                                                                                           !item.IsTG_AGENT_NONull() ?
                                                                                           new TourGroupAgentCustomer
                                                                                               {
                                                                                                   Agent = new Synchronization.Quickbooks.Models.Agent
                                                                                                       {
                                                                                                           AgentNo = item.TG_AGENT_NO,
                                                                                                           Name = item.TG_AGENT_NAME
                                                                                                       }
                                                                                               } :
                                                                                                       new TourGroupCompanyCustomer
                                                                                                           {
                                                                                                               CompanyNo = item.COMPANY_NO,
                                                                                                               Name = item.COMPANY_NAME
                                                                                                           },
                                                                               Agent = item.IsAGENT_NONull() || item.AGENT_NO == 1 ? null : new Synchronization.Quickbooks.Models.Agent { Name = item.AGENT_NAME, AgentNo = item.AGENT_NO },
                                                                               TxnLineId = item.IsQB_TXNLINEIDNull() ? null : item.QB_TXNLINEID,
                                                                               Dirty = item.QB_DIRTY
                                                                           }).ToList(),
                                                  TxnId = debit.IsQB_TXNIDNull() ? null : debit.QB_TXNID,
                                                  EditSequence = debit.IsQB_EDITSEQUENCENull() ? null : debit.QB_EDITSEQUENCE,
                                                  CheckTxnId = debit.IsQB_CHECK_TXNIDNull() ? (string)null : debit.QB_CHECK_TXNID,
                                                  CheckEditSequence = debit.IsQB_CHECK_EDITSEQUENCENull() ? (string)null : debit.QB_CHECK_EDITSEQUENCE,
                                                  HasDeletedItems = debit.QB_ITEMS_DELETED,
                                                  DebitDate = debit.DEBIT_DATE,
                                                  DebitNo = debit.DEBIT_NO,
                                                  ScheduleNo = debit.IsSCHEDULE_NONull() ? (int?)null : debit.SCHEDULE_NO,
                                                  DebitType = DatabaseEnumConverter.Convert((StarsDB.Enums.Financial.DebitType)debit.DEBIT_TYPE_NO),
                                                  TransactionType = DatabaseEnumConverter.Convert(debitType),
                                                  Vendor = vendor
                                              };
                                // After the caller resumes, break ends the switch and the items
                                // using, and the loop reads the next debit row.
                                yield return del;
                                break;
                        }
                    }
                }
        }

        public IEnumerable<DeletedDebitInfo> GetDeletedDebitTxnIds()
        {
            // The list is built before the table is disposed, so callers can enumerate after this
            // method returns.
            using (var adapter = new QB_GET_DELETED_DEBITSTableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                return (from x in data
                        select new DeletedDebitInfo { TxnId = x.QB_TXNID, IsCheck = x.IsCheck }).ToList();
        }

        public void SetDebitEditSequence(Debit debit)
        {
            // This is called without any check, so a null edit sequence is passed through as is.
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_SET_DEBIT_EDITSEQUENCE(debit.DebitNo, debit.EditSequence);
        }

        /// <summary>
        /// Clears the debit-level flag by DebitNo. Item flags are cleared one at a time through
        /// ClearDebitItemDirty.
        /// </summary>
        public void ClearDebitDirty(Debit debit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_DEBIT_DIRTY(debit.DebitNo);
        }

        /// <summary>
        /// Takes a TxnId from GetDeletedDebitTxnIds. The IsCheck value that method also returns is
        /// not a parameter here.
        /// </summary>
        public void ClearDeletedDebit(String txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_DELETED_DEBIT(txnId);
        }

        /// <summary>
        /// Keyed by the homestay item's BillTxnId, not by its debit item number, in a single query
        /// call.
        /// </summary>
        public void DeleteAndIgnoreHomestayBill(HomestayDebitItem debitItem)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_DELETE_AND_IGNORE_HS_PAY(debitItem.BillTxnId);
        }

        /// <summary>
        /// Same unboxing rule as the other in-use checks, here for debit TxnIds.
        /// </summary>
        public bool IsDebitTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_DEBIT_TXNID_IN_USE(txnId);
        }

        public void AssociateDebit(Debit debit)
        {
            // Unlike AssociateInvoice, nothing is checked here. Null TxnId or edit sequence values
            // go straight to the query.
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_DEBIT(debit.DebitNo, debit.TxnId, debit.EditSequence);
        }

        /// <summary>
        /// TxnLineId is passed on without the empty-string check that AssociateInvoiceDetails
        /// makes.
        /// </summary>
        public void AssociateDebitItem(DebitItem item)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_DEBIT_ITEM(item.DebitItemNo, item.TxnLineId);
        }

        /// <summary>
        /// Writes the check TxnId and check edit sequence for the debit in one call. Neither is
        /// checked here, unlike AssociateCreditCheck.
        /// </summary>
        public void AssociateDebitCheck(Debit debit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_DEBIT_CHECK(debit.DebitNo, debit.CheckTxnId, debit.CheckEditSequence);
        }

        /// <summary>
        /// Clears one item's flag by DebitItemNo, leaving the debit-level flag to ClearDebitDirty.
        /// </summary>
        public void ClearDebitItemDirty(DebitItem debitItem)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_DEBIT_ITEM_DIRTY(debitItem.DebitItemNo);
        }

        /// <summary>
        /// Same unboxing rule as the other in-use checks, here for debit check TxnIds.
        /// </summary>
        public bool IsDebitCheckTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_DEBIT_CHECK_TXNID_IN_USE(txnId);
        }

        /// <summary>
        /// Writes only the check edit sequence for the debit, with no null check.
        /// </summary>
        public void SetDebitCheckEditSequence(Debit debit)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_SET_DEBIT_CHECK_EDITSEQUENCE(debit.DebitNo, debit.CheckEditSequence);
        }

        /// <summary>
        /// Each dirty row becomes one HomestayBill that holds exactly one BillItem. TxnDate comes
        /// from CREATE_DATE, DueDate from PAY_DATE, and the pay period from PERIOD_FROM and
        /// PERIOD_TO.
        /// </summary>
        public IEnumerable<HomestayBill> GetDirtyHomestayBills()
        {
            using (var adapter = new QB_GET_DIRTY_HS_PAYSTableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                return from bill in data
                       select new HomestayBill
                                  {
                                      Vendor = new PayeeVendor { Name = bill.PAYEE },
                                      TxnDate = bill.CREATE_DATE,
                                      DueDate = bill.PAY_DATE,
                                      HomestayPayNo = bill.HOMESTAY_PAY_NO,
                                      PayFrom = bill.PERIOD_FROM,
                                      PayTo = bill.PERIOD_TO,
                                      BillItems = new List<BillItem>{new BillItem
                                                                         {
                                                                             // The bill item's customer is always a Student,
                                                                             // never a tour-group customer as in debits. Its Item
                                                                             // has only Code set.
                                                                             Item = new Item { Code = bill.ITEM_CODE },
                                                                             TxnLineId = bill.IsQB_TXNLINEIDNull() ? null : bill.QB_TXNLINEID,
                                                                             Dirty = bill.QB_DIRTY,
                                                                             Student = new Student { FirstName = bill.FNAME, LastName = bill.LNAME, StudNo = bill.STUD_NO },
                                                                             Amount = bill.AMOUNT
                                                                         }},
                                      TxnId = bill.IsQB_TXNIDNull() ? null : bill.QB_TXNID,
                                      EditSequence = bill.IsQB_EDITSEQUENCENull() ? null : bill.QB_EDITSEQUENCE
                                  };
        }

        /// <summary>
        /// Reads BillItems[0], so the bill must have at least one item, and it throws if the list
        /// is empty. Bills from GetDirtyHomestayBills always have exactly one. That item's
        /// TxnLineId is stored alongside the bill's TxnId and edit sequence.
        /// </summary>
        public void AssociateHomestayPay(HomestayBill bill)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_ASSOCIATE_HS_PAY(bill.HomestayPayNo, bill.TxnId, bill.EditSequence, bill.BillItems[0].TxnLineId);
        }

        /// <summary>
        /// Same unboxing rule as the other in-use checks, here for homestay pay TxnIds.
        /// </summary>
        public bool IsHomestayPayTxnIdInUse(string txnId)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                return (bool)adapter.QB_IS_HS_PAY_TXNID_IN_USE(txnId);
        }

        /// <summary>
        /// Keyed by HomestayPayNo. The edit sequence is passed without a check.
        /// </summary>
        public void SetHomestayPayEditSequence(HomestayBill bill)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_SET_HS_PAY_EDITSEQUENCE(bill.HomestayPayNo, bill.EditSequence);
        }

        /// <summary>
        /// Keyed by HomestayPayNo, the same number used to associate the bill.
        /// </summary>
        public void ClearHomestayPayDirty(HomestayBill bill)
        {
            using (var adapter = new QueriesTableAdapter().NoTimeout())
                adapter.QB_CLEAR_HS_PAY_DIRTY(bill.HomestayPayNo);
        }

        /// <summary>
        /// Returns one entry per day in the range. Each entry maps an item type to the sum of paid
        /// plus unpaid unearned fees for that day. For example, two rows of one fee type with paid
        /// 100 and unpaid 50, and paid 0 and unpaid 20, give 170 for that type.
        /// </summary>
        public IDictionary<DateTime, Dictionary<ItemType, decimal>> CalculateUnearnedFees(DateTime firstReportDate, DateTime lastReportDate)
        {
            // The capacity is only a hint, and the loop adds one more day than this. For example,
            // 1 to 7 January gives a capacity of 6 and 7 entries. Fractional days are truncated.
            // If lastReportDate is before firstReportDate, the negative capacity makes the
            // Dictionary constructor throw.
            var retval = new Dictionary<DateTime, Dictionary<ItemType, decimal>>((int) (lastReportDate - firstReportDate).TotalDays);
            using (var ta = new QB_UNEARNED_FEESTableAdapter().NoTimeout())
            {
                // A timeout of 0 removes the command timeout, because this query runs once per day
                // in the range and can be slow.
                ta.SetSelectCommandTimeout(0);

                // Both ends are inclusive, and rd keeps the time of day of firstReportDate. Each
                // key is therefore firstReportDate plus a whole number of days.
                for (var rd = firstReportDate; rd <= lastReportDate; rd = rd.AddDays(1))
                {
                    // This message is Verbose, so it is recorded only when MessageReportingLevel
                    // is Verbose or Debug (rank 3 or 4, against 3).
                    ReportInfo(String.Format("Calculating unearned fees for {0}", rd.ToShortDateString()), MessageLevel.Verbose);
                    // The query runs once for each day. The fixed arguments are the same on every
                    // call.
                    using (var qbData = ta.GetData(rd, 1, 1, 1, 1, 1, 1, 1, default(int?)))
                    {
                        // Paid and unpaid unearned amounts are summed per fee type. A day with no
                        // rows still gets an entry, as an empty dictionary.
                        var fees =
                            (from row in qbData
                             group row by (FeeDefNo) row.FEE_DEF_NO
                             into g select new {
                                                   FeeType = g.Key,
                                                   UnearnedFees =
                                                       g.Sum(x => x.UNEARNED_PAID + x.UNEARNED_UNPAID)
                                               });
                        // ToDictionary throws if two fee types convert to the same ItemType. Add
                        // cannot collide, because each rd is distinct.
                        retval.Add(rd, fees.ToDictionary(x=>DatabaseEnumConverter.Convert(x.FeeType), x=>x.UnearnedFees));
                    }
                }
            }
            // When lastReportDate is less than a day after firstReportDate, the capacity is 0 and
            // the loop still runs once. For example, a 12-hour range gives a single entry keyed at
            // firstReportDate.
            return retval;
        }

        public IEnumerable<DeletedCreditInfo> GetDeletedCreditTxnIds()
        {
            // Materialised with ToList before the table is disposed, the same as for deleted
            // debits.
            using (var adapter = new QB_GET_DELETED_CREDITSTableAdapter().NoTimeout())
            using (var data = adapter.GetData())
                return (from x in data
                        select new DeletedCreditInfo { TxnId = x.QB_TXNID, IsCheck = x.IsCheck, IsAgentCredit = x.IsAgentCredit }).ToList();
        }


        /// <summary>
        /// Starts at the enum's default value until it is set. It is read on every ReportWarning
        /// and ReportInfo call, so a change affects only later messages.
        /// </summary>
        public MessageReportingLevel MessageReportingLevel { get; set; }

        /// <summary>
        /// Entries are only ever added in this class, in the order they were reported, and nothing
        /// here removes them.
        /// </summary>
        private readonly List<IMessage> _messages = new List<IMessage>();
        /// <summary>
        /// Each read creates a new wrapper. Add or Remove through the returned IList throws
        /// NotSupportedException, so only the Report methods can add entries.
        /// </summary>
        public virtual IList<IMessage> Messages
        {
            // The read-only wrapper is a view of the live list, so messages added later show up
            // through it.
            get { return _messages.AsReadOnly(); }
        }

        /// <summary>
        /// Raised synchronously on the caller's thread from inside the Report methods. This
        /// includes the middle of a GetDirty enumeration when a row is skipped.
        /// </summary>
        public event EventHandler<MessageEventArgs> NewMessage;

        /// <summary>
        /// Raised after the message is added to the list, so handlers can see it in Messages.
        /// </summary>
        protected virtual void OnNewMessage(MessageEventArgs e)
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave it null.
            EventHandler<MessageEventArgs> handler = NewMessage;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Errors are recorded no matter what MessageReportingLevel is set to.
        /// </summary>
        public virtual void ReportError(string msg)
        {
            // Errors bypass ShouldMessageBeReported, so unlike ReportInfo they cannot throw for an
            // unknown reporting level.
            var m = new SyncMessage(Synchronization.MessageType.Error, msg);
            _messages.Add(m);
            OnNewMessage(new MessageEventArgs(m));
        }

        /// <summary>
        /// Warnings also bypass the rank table in ShouldMessageBeReported, and only the ErrorOnly
        /// check applies to them.
        /// </summary>
        public virtual void ReportWarning(string msg)
        {
            // Warnings are dropped only at ErrorOnly. Every other level, including NoInfo, records
            // them.
            if (MessageReportingLevel == MessageReportingLevel.ErrorOnly)
                return;
            var m = new SyncMessage(Synchronization.MessageType.Warning, msg);
            _messages.Add(m);
            OnNewMessage(new MessageEventArgs(m));
        }

        /// <summary>
        /// Both sides are mapped to a rank from 0 to 4, and a message is shown when its rank is no
        /// higher than the configured rank. For example, Detailed (2) lets Normal (1) and Detailed
        /// (2) through but not Verbose (3). NoInfo and ErrorOnly both rank 0, so no informational
        /// message passes under either.
        /// </summary>
        protected virtual bool ShouldMessageBeReported(MessageLevel level)
        {
            int val;
            switch (MessageReportingLevel)
            {
                case MessageReportingLevel.Debug:
                    val = 4;
                    break;
                case MessageReportingLevel.Verbose:
                    val = 3;
                    break;
                case MessageReportingLevel.Detailed:
                    val = 2;
                    break;
                case MessageReportingLevel.Normal:
                    val = 1;
                    break;
                case MessageReportingLevel.NoInfo:
                case MessageReportingLevel.ErrorOnly:
                    val = 0;
                    break;
                default:
                    // An unlisted reporting level throws here. Every ReportInfo call then fails,
                    // including the per-day progress messages inside CalculateUnearnedFees.
                    throw new NotSupportedException("Unknown reporting level");
            }
            int messageLevel;
            switch (level)
            {
                case MessageLevel.Debug:
                    messageLevel = 4;
                    break;
                case MessageLevel.Verbose:
                    messageLevel = 3;
                    break;
                case MessageLevel.Detailed:
                    messageLevel = 2;
                    break;
                case MessageLevel.Normal:
                    messageLevel = 1;
                    break;
                default:
                    // A MessageLevel outside these four throws, even when the reporting level
                    // would reject every message.
                    throw new NotSupportedException("Unknown message level");
            }
            // MessageLevel has no rank 0, so a setting of 0 always rejects.
            return val >= messageLevel;
        }

        /// <summary>
        /// Records an Info message only when its rank passes ShouldMessageBeReported. For example,
        /// with MessageReportingLevel at Normal, a Normal message is kept because 1 ≥ 1. A Detailed
        /// one is dropped because 1 ≥ 2 fails, and NewMessage is not raised for it.
        /// </summary>
        public virtual void ReportInfo(string msg, MessageLevel level)
        {
            if (ShouldMessageBeReported(level))
            {
                var m = new SyncMessage(Synchronization.MessageType.Info, msg);
                _messages.Add(m);
                OnNewMessage(new MessageEventArgs(m));
            }
        }
    }
}
