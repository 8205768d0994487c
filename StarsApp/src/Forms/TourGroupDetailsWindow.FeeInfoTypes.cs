/*
 * Defines value types nested in the tour group details window that identify fee records (receipts,
 * invoice installments and transactions of several kinds) and gives each an ordering, equality and
 * hash code built from the same fields. TransactionDetails orders by date, then by transaction
 * type, then by the one reference field that belongs to that type. For receipts it hands that last
 * step to ReceiptInfo's own ordering. ReceiptInfo and TransactionDetails also build reference text
 * for display, and SplitInstallmentInfo is a plain mutable holder with no behaviour.
 */
using System;
using System.Windows.Forms;
using System.Media;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using SelnoVel.Stars.Services.Client;
using RestSharp;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow, IWin32Window
    {
        public struct ReceiptInfo : IComparable
        {
            public int ReceiptNo { get; set; }
            public DateTime Date { get; set; }
            public string ID { get; set; }

            /// <summary>
            /// Returns only the culture's short date when ID is null or empty; otherwise returns
            /// the ID, a space and the date.
            /// </summary>
            public string ReferenceString()
            {
                if (ID.IsNullOrEmpty()) return Date.ToShortDateString();
                else return string.Format("{0} {1}", ID, Date.ToShortDateString());
            }

            public override string ToString() { return string.Format("Receipt {0}", ReceiptNo); }
            /// <summary>
            /// Equality goes through CompareTo, so two receipts are equal only when number, date
            /// and ID all match. GetHashCode mixes the same three fields and hashes a null ID as 0.
            /// </summary>
            public override bool Equals(object obj) { return obj is ReceiptInfo ? CompareTo((ReceiptInfo)obj) == 0 : false; }
            public override int GetHashCode() { return this.ReceiptNo.GetHashCode().CombineHashCodes(this.Date.GetHashCode(), this.ID == null ? 0 : this.ID.GetHashCode()); }
            /// <summary>
            /// A null argument sorts this value after it by returning 1, and an argument of any
            /// other type throws ArgumentException.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj == null) return 1;
                if (!(obj is ReceiptInfo)) throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);
                return CompareTo((ReceiptInfo)obj);
            }
            /// <summary>
            /// Receipt number decides first, then date, then ID; string.Compare places a null ID
            /// before any string and treats two nulls as equal.
            /// </summary>
            public int CompareTo(ReceiptInfo ri)
            {
                int c = ReceiptNo.CompareTo(ri.ReceiptNo);
                if (c != 0) return c;
                c = Date.CompareTo(ri.Date);
                if (c != 0) return c;
                return string.Compare(ID, ri.ID);
            }
        }

        public struct InvoiceInstallmentInfo : IComparable
        {
            public int InvoiceNo { get; set; }
            public DateTime DueDate { get; set; }

            public InvoiceInstallmentInfo(int invoiceNo, DateTime dueDate) : this()
            {
                InvoiceNo = invoiceNo;
                DueDate = dueDate;
            }

            public override string ToString()
            {
                return "Invoice " + InvoiceNo.ToString() + ", Due " + DueDate.ToShortDateString();
            }

            public override bool Equals(object obj)
            {
                if (obj is InvoiceInstallmentInfo) return CompareTo((InvoiceInstallmentInfo)obj) == 0;
                else return false;
            }

            public override int GetHashCode() { return this.InvoiceNo.GetHashCode().CombineHashCodes(this.DueDate.GetHashCode()); }

            public int CompareTo(object obj)
            {
                if (obj == null) return 1;
                if (!(obj is InvoiceInstallmentInfo)) throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);
                return CompareTo((InvoiceInstallmentInfo)obj);
            }
            /// <summary>
            /// Invoice number decides first and due date breaks ties. Equals and GetHashCode use
            /// exactly these two fields, so they stay consistent with the ordering.
            /// </summary>
            public int CompareTo(InvoiceInstallmentInfo iii)
            {
                int c = InvoiceNo.CompareTo(iii.InvoiceNo);
                if (c != 0) return c;
                return DueDate.CompareTo(iii.DueDate);
            }
        }

        public struct TransactionDetails : IComparable
        {
            public DateTime Date { get; set; }
            public EnrolFeeTransactionType TransactionType { get; set; }
            public CreditRefNo? CreditType { get; set; }
            public DebitRefNo? DebitType { get; set; }
            public int? InvoiceNo { get; set; }
            public ReceiptInfo? ReceiptInfo { get; set; }

            /// <summary>
            /// Only receipts have reference text; credit, debit, invoice and unrecognised types all
            /// give an empty string. For a receipt, ReceiptInfo must hold a value, or reading Value
            /// throws InvalidOperationException.
            /// </summary>
            public string ReferenceString()
            {
                if (this.TransactionType == EnrolFeeTransactionType.Credit) return "";
                if (this.TransactionType == EnrolFeeTransactionType.Debit) return "";
                if (this.TransactionType == EnrolFeeTransactionType.Invoice) return "";
                if (this.TransactionType == EnrolFeeTransactionType.Receipt) return this.ReceiptInfo.Value.ReferenceString();
                return "";
            }

            public override bool Equals(object obj) { return obj is TransactionDetails ? CompareTo((TransactionDetails)obj) == 0 : false; }

            /// <summary>
            /// Mixes the date with the field that identifies this transaction type, which matches
            /// the fields CompareTo uses. The type itself is not mixed in, so a credit and an
            /// invoice on the same date may share a hash and still compare unequal.
            /// </summary>
            public override int GetHashCode()
            {
                if (this.TransactionType == EnrolFeeTransactionType.Credit) return this.Date.GetHashCode().CombineHashCodes(this.CreditType.GetHashCode());
                if (this.TransactionType == EnrolFeeTransactionType.Debit) return this.Date.GetHashCode().CombineHashCodes(this.DebitType.GetHashCode());
                if (this.TransactionType == EnrolFeeTransactionType.Invoice) return this.Date.GetHashCode().CombineHashCodes(this.InvoiceNo.GetHashCode());
                if (this.TransactionType == EnrolFeeTransactionType.Receipt) return this.Date.GetHashCode().CombineHashCodes(this.ReceiptInfo.GetHashCode());
                return Date.GetHashCode();
            }

            public int CompareTo(object obj)
            {
                if (obj == null) return 1;
                if (!(obj is TransactionDetails)) throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);
                return CompareTo((TransactionDetails)obj);
            }
            /// <summary>
            /// For example, a credit and a receipt on the same day are ordered by the enum order of
            /// their types. Only when date and type both match is the type-specific field compared
            /// through Value, and that field must then be set on both values or
            /// InvalidOperationException is thrown. An unrecognised type throws at that point as
            /// well.
            /// </summary>
            public int CompareTo(TransactionDetails td)
            {
                int c = DateTime.Compare(this.Date, td.Date);
                if (c == 0) c = this.TransactionType.CompareTo(td.TransactionType);
                if (c == 0)
                {
                    switch (this.TransactionType)
                    {
                        case EnrolFeeTransactionType.Credit: return this.CreditType.Value.CompareTo(td.CreditType.Value);
                        case EnrolFeeTransactionType.Debit: return this.DebitType.Value.CompareTo(td.DebitType.Value);
                        case EnrolFeeTransactionType.Invoice: return this.InvoiceNo.Value.CompareTo(td.InvoiceNo.Value);
                        case EnrolFeeTransactionType.Receipt: return this.ReceiptInfo.Value.CompareTo(td.ReceiptInfo.Value);
                        default: throw new InvalidOperationException("Transaction type not recognized!");
                    }
                }
                return c;
            }
        }

        /// <summary>
        /// Fields are public and mutable, and the constructor leaves them at their defaults until a
        /// caller assigns them.
        /// </summary>
        private class SplitInstallmentInfo
        {
            public DateTime DueDate;
            public decimal Amount;
            public decimal Tax;

            public SplitInstallmentInfo() { }
        }
    }
}
