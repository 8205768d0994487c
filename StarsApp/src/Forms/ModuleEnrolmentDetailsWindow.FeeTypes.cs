/*
 * Defines the value types the fee tab uses to order and compare receipts, invoice installments and
 * fee transactions, plus a holder for split installment figures and a choice of email recipient.
 * Each struct defines Equals as CompareTo returning zero, and GetHashCode hashes the fields that
 * CompareTo checks. TransactionDetails sorts by date, then by a fixed type rank, then by the key
 * for its type. For receipt rows, that key is a ReceiptInfo.
 */
using System;
using System.Windows;

using static SelnoVel.Stars.StarsDB.Enums;



namespace SelnoVel.Stars.Forms
{
	internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
	{
		#region Receipt info for fee tab

		/// <summary>
		/// Receipts order by receipt number, then date, then ID. For example, receipt 5 sorts
		/// before receipt 6 whatever their dates are.
		/// </summary>
		public struct ReceiptInfo : IComparable
		{
			public int ReceiptNo { get; set; }
			public DateTime Date { get; set; }
			public string ID { get; set; }

			public string ReferenceString()
			{
				// With ID "R7", the result is "R7 " followed by the short date, whose format
				// follows the current culture. If ID counts as null or empty, the result is the
				// date alone.
				if (ID.IsNullOrEmpty())
					return Date.ToShortDateString();
				else
					return ID + " " + Date.ToShortDateString();
			}

			public override string ToString()
			{
				return "Receipt " + ReceiptNo.ToString();
			}

			public override bool Equals(object obj)
			{
				// Two receipts are equal only when the number, the date and the ID all match.
				return obj is ReceiptInfo && CompareTo((ReceiptInfo)obj) == 0;
			}

			public override int GetHashCode()
			{
				// A null ID hashes as 0, so receipts without an ID can still be hashed and kept in
				// sets.
				return Util.CombineHashCodes
					(
						ReceiptNo.GetHashCode(),
						Date.GetHashCode(),
						ID == null ? 0 : ID.GetHashCode()
					);
			}

			public int CompareTo(object obj)
			{
				// A null argument makes this instance sort after it. Any other type throws instead
				// of returning an order.
				if (obj == null)
					return 1;
				else if (!(obj is ReceiptInfo))
					throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);
				else
					return CompareTo((ReceiptInfo)obj);
			}

			public int CompareTo(ReceiptInfo ri)
			{
				int compareReceiptNo = ReceiptNo.CompareTo(ri.ReceiptNo);

				if (compareReceiptNo != 0)
					return compareReceiptNo;
				else
				{
					var dateComp = Date.CompareTo(ri.Date);

					if (dateComp != 0)
						return dateComp;
					else
						return string.Compare(ID, ri.ID);
				}
			}
		}

		#endregion

		#region Invoice details of installments in fee tab, and list of now-split installments

		/// <summary>
		/// Installments order by invoice number first, then by due date within the same invoice.
		/// </summary>
		public struct InvoiceInstallmentInfo : IComparable
		{
			public int InvoiceNo { get; set; }
			public DateTime DueDate { get; set; }

			public InvoiceInstallmentInfo(int InvoiceNo, DateTime DueDate)
				: this()
			{
				this.InvoiceNo = InvoiceNo;
				this.DueDate = DueDate;
			}

			public override string ToString()
			{
				return string.Format("Invoice {0}, Due {1}", InvoiceNo, DueDate.ToShortDateString());
			}

			public override bool Equals(object obj)
			{
				return (obj is InvoiceInstallmentInfo && CompareTo((InvoiceInstallmentInfo)obj) == 0);
			}

			public override int GetHashCode()
			{
				return Util.CombineHashCodes
					(
						InvoiceNo.GetHashCode(),
						DueDate.GetHashCode()
					);
			}

			public int CompareTo(object obj)
			{
				if (obj == null)
					return 1;
				else if (!(obj is InvoiceInstallmentInfo))
					throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);
				else
					return CompareTo((InvoiceInstallmentInfo)obj);
			}

			public int CompareTo(InvoiceInstallmentInfo iii)
			{
				int compareInvoiceNo = InvoiceNo.CompareTo(iii.InvoiceNo);

				if (compareInvoiceNo != 0)
					return compareInvoiceNo;
				else
					return DueDate.CompareTo(iii.DueDate);
			}
		}
		#endregion

		#region EnrolFeeTransactionDetails struct for fee tab lists

		/// <summary>
		/// Only the nullable member that matches TransactionType is read when the struct is
		/// compared, hashed or given a reference. The other nullable members are ignored.
		/// </summary>
		public struct TransactionDetails : IComparable
		{
			public DateTime Date { get; set; }
			public EnrolFeeTransactionType TransactionType { get; set; }

			public StarsDB.Enums.Financial.CreditRefNo? CreditType { get; set; }
			public StarsDB.Enums.Financial.DebitRefNo? DebitType { get; set; }
			public int? InvoiceNo { get; set; }
			public ReceiptInfo? ReceiptInfo { get; set; }

			public string ReferenceString()
			{
				switch (TransactionType)
				{
					case EnrolFeeTransactionType.Credit:
						return "";
					case EnrolFeeTransactionType.Debit:
						return "";
					case EnrolFeeTransactionType.Invoice:
						return "";
					case EnrolFeeTransactionType.Receipt:
						// Receipt rows must have ReceiptInfo set, because Value throws when it is
						// null. Credit, debit and invoice rows show an empty reference.
						return ReceiptInfo.Value.ReferenceString();
					default:
						throw new InvalidOperationException("Transaction type not recognized!");
				}
			}

			public override bool Equals(object obj)
			{
				return obj is TransactionDetails && CompareTo((TransactionDetails)obj) == 0;
			}

			public override int GetHashCode()
			{
				// Each case hashes the date with that type's key, the same pair that CompareTo
				// uses when the types match.
				switch (TransactionType)
				{
					case EnrolFeeTransactionType.Credit:
						return Util.CombineHashCodes
							(
								Date.GetHashCode(),
								CreditType.GetHashCode()
							);
					case EnrolFeeTransactionType.Debit:
						return Util.CombineHashCodes
							(
								Date.GetHashCode(),
								DebitType.GetHashCode()
							);
					case EnrolFeeTransactionType.Invoice:
						return Util.CombineHashCodes
							(
								Date.GetHashCode(),
								InvoiceNo.GetHashCode()
							);
					case EnrolFeeTransactionType.Receipt:
						return Util.CombineHashCodes
							(
								Date.GetHashCode(),
								ReceiptInfo.GetHashCode()
							);
					default:
						throw new InvalidOperationException("Transaction type not recognized!");
				}
			}

			/// <summary>
			/// Within one date, the rank puts invoices (0) first, then receipts (1), credits (2)
			/// and debits (3). For example, a debit and an invoice on the same day sort invoice,
			/// then debit.
			/// </summary>
			private int TransactionTypeSortOrder
			{
				get
				{
					switch (TransactionType)
					{
						case EnrolFeeTransactionType.Credit:
							return 2;
						case EnrolFeeTransactionType.Debit:
							return 3;
						case EnrolFeeTransactionType.Invoice:
							return 0;
						case EnrolFeeTransactionType.Receipt:
							return 1;
						default:
							throw new InvalidOperationException("Transaction type not recognized!");
					}
				}
			}

			public int CompareTo(object obj)
			{
				if (obj == null)
					return 1;
				else if (!(obj is TransactionDetails))
					throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);
				else
					return CompareTo((TransactionDetails)obj);
			}

			public int CompareTo(TransactionDetails td)
			{
				var dateComparison = Date.CompareTo(td.Date);

				if (dateComparison != 0)
					return dateComparison;
				else
				{
					var typeOrderComp = TransactionTypeSortOrder.CompareTo(td.TransactionTypeSortOrder);

					if (typeOrderComp != 0)
						return typeOrderComp;
					else
						switch (TransactionType)
						{
							case EnrolFeeTransactionType.Credit:
								return CreditType.Value.CompareTo(td.CreditType.Value);
							case EnrolFeeTransactionType.Debit:
								return DebitType.Value.CompareTo(td.DebitType.Value);
							case EnrolFeeTransactionType.Invoice:
								return InvoiceNo.Value.CompareTo(td.InvoiceNo.Value);
							case EnrolFeeTransactionType.Receipt:
								return ReceiptInfo.Value.CompareTo(td.ReceiptInfo.Value);
							default:
								throw new InvalidOperationException("Transaction type not recognized!");
						}
				}
			}
		}

		#endregion

		#region Installment splitting passed to installment split list in window

		/// <summary>
		/// Holds the due date, amount and tax of one piece of a split installment as plain mutable
		/// fields.
		/// </summary>
		private class SplitInstallmentInfo
		{
			public DateTime DueDate;
			public decimal Amount;
			public decimal Tax;
		}

		#endregion

		private enum EmailTarget
		{
			Student, Agent
		}

	}
}
