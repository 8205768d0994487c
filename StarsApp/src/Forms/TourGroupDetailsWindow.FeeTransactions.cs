/*
 * Fee, receipt, debit and credit records for an enrolment are edited here, and the status-strip
 * totals under the two fee grids are kept in step with them. Date changes and deletions go
 * straight to stored procedures through a query adapter, tagged with the current user's number.
 * Deletions run only after a Yes answer. Column resize events copy each column's width onto its
 * matching total label, and list-change events recompute the label texts from the bound rows. The
 * invoice grid's context menu stores the clicked row, or a group's rows, in the menu items' Tag
 * for their click handlers to read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;

namespace SelnoVel.Stars.Forms
{
	partial class TourGroupDetailsWindow
	{
		/// <summary>
		/// Sends the receipt number, new date and current user's number to the stored procedure in
		/// a single call. Nothing here reloads the bound grids, so they keep showing the old date
		/// until they are refilled.
		/// </summary>
		private void ChangeReceiptDate(int ReceiptNo, DateTime NewDate)
		{
			// The using block disposes the adapter as soon as its one call returns.
			using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
			{
				adapter.P_CHANGE_RECEIPT_DATE(ReceiptNo, NewDate, Globals.CurrentUser.UserNo);
			}
		}

		/// <summary>
		/// Same pattern as ChangeReceiptDate, but for a credit.
		/// </summary>
		private void ChangeCreditDate(int CreditNo, DateTime NewDate)
		{
			using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
			{
				adapter.P_CHANGE_CREDIT_DATE(CreditNo, NewDate, Globals.CurrentUser.UserNo);
			}
		}

		/// <summary>
		/// YesNo with Button2 as the default makes No the default answer, so pressing Enter keeps
		/// the receipt. Only a Yes result reaches the stored procedure.
		/// </summary>
		private void DeleteReceipt(int ReceiptNo)
		{
			if (MessageBox.Show(
					this,
					"This operation cannot be undone. Are you sure you want to delete receipt #" + ReceiptNo.ToString() + "?",
					"Delete Receipt",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
				{
					adapter.P_DELETE_RECEIPT(ReceiptNo, Globals.CurrentUser.UserNo);
				}
			}
		}

		/// <summary>
		/// Same confirm-then-delete pattern as DeleteReceipt, but the prompt does not include the
		/// debit number.
		/// </summary>
		private void DeleteDebit(int DebitNo)
		{
			if (MessageBox.Show(
					this,
					"This operation cannot be undone. Are you sure you want to delete this debit?",
					"Delete Debit",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
				{
					adapter.P_DELETE_DEBIT(DebitNo, Globals.CurrentUser.UserNo);
				}
			}
		}

		/// <summary>
		/// Same pattern again for credits, with no number shown in the prompt.
		/// </summary>
		private void DeleteCredit(int CreditNo)
		{
			if (MessageBox.Show(
					this,
					"This operation cannot be undone. Are you sure you want to delete this credit?",
					"Delete Credit",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				using (QueriesTableAdapter adapter = new QueriesTableAdapter().NoTimeout())
				{
					adapter.P_DELETE_CREDIT(CreditNo, Globals.CurrentUser.UserNo);
				}
			}
		}

		/// <summary>
		/// Each matched column name copies its new width onto the label below it, so the totals
		/// stay lined up under their columns.
		/// </summary>
		private void FeesInvoiceData_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			switch (e.Column.Name)
			{
				case "iNVOICEAMOUNTDataGridViewTextBoxColumn":
					this.statusLabelInvoiceAmount.Width = e.Column.Width;
					break;
				case "rECEIVEDAMOUNTDataGridViewTextBoxColumn":
					this.statusLabelInvoiceReceived.Width = e.Column.Width;
					break;
				case "cREDITAMOUNTDataGridViewTextBoxColumn":
					this.statusLabelInvoiceCredit.Width = e.Column.Width;
					break;
				case "bALANCEDataGridViewTextBoxColumn":
					// The balance label also takes up the gap between the strip width and the
					// grid's display rectangle. For example, a 100 px column, an 800 px strip and
					// a 783 px display width give a 117 px label.
					this.statusLabelInvoiceBalance.Width = e.Column.Width + (this.statusStrip2.Width - this.FeesInvoiceData.DisplayRectangle.Width);
					break;
				case "InvoiceTAX_AMOUNTColumn":
					this.statusLabelInvoiceTax.Width = e.Column.Width;
					break;
				case "DEBIT_AMOUNTColumn":
					this.statusLabelInvoiceDebit.Width = e.Column.Width;
					break;
			}
			// This runs for every resize, including columns that match no case, so label
			// visibility is refreshed either way.
			ResetInvoiceStatusLabelVisibilities();
		}

		private void FeesTransactionsData_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			switch (e.Column.Name)
			{
				case "aMOUNTDataGridViewTextBoxColumn":
					this.statusLabelTransAmount.Width = e.Column.Width;
					break;
				case "rECEIVEDDataGridViewTextBoxColumn":
					this.statusLabelTransReceived.Width = e.Column.Width;
					break;
				case "cREDITDataGridViewTextBoxColumn":
					this.statusLabelTransCredit.Width = e.Column.Width;
					break;
				case "TransactionTaxAmountColumn":
					this.statusLabelTransTax.Width = e.Column.Width;
					break;
				case "TransactionsBalanceColumn":
					// Same gap allowance as the invoice balance label, measured against
					// statusStrip1 and the transactions grid.
					this.statusLabelTransBalance.Width = e.Column.Width + (this.statusStrip1.Width - this.FeesTransactionsData.DisplayRectangle.Width);
					break;
			}
			ResetTransStatusLabelVisibilities();
		}

		/// <summary>
		/// Sets every total label to its column's current width in one pass, instead of waiting for
		/// individual resize events.
		/// </summary>
		private void ResetStatusLabelWidths()
		{
			this.statusLabelTransAmount.Width = this.aMOUNTDataGridViewTextBoxColumn.Width;
			this.statusLabelTransReceived.Width = this.rECEIVEDDataGridViewTextBoxColumn.Width;
			this.statusLabelTransCredit.Width = this.cREDITDataGridViewTextBoxColumn.Width;
			this.statusLabelInvoiceAmount.Width = this.iNVOICEAMOUNTDataGridViewTextBoxColumn.Width;
			this.statusLabelInvoiceReceived.Width = this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.Width;
			this.statusLabelInvoiceCredit.Width = this.cREDITAMOUNTDataGridViewTextBoxColumn.Width;
			this.statusLabelInvoiceDebit.Width = this.DEBIT_AMOUNTColumn.Width;
			this.statusLabelInvoiceBalance.Width = this.bALANCEDataGridViewTextBoxColumn.Width;
			this.statusLabelInvoiceTax.Width = this.InvoiceTAX_AMOUNTColumn.Width;
			this.statusLabelTransTax.Width = this.TransactionTaxAmountColumn.Width;
			this.statusLabelTransBalance.Width = this.TransactionsBalanceColumn.Width + (this.statusStrip1.Width - this.FeesTransactionsData.DisplayRectangle.Width);
		}

		/// <summary>
		/// Each label's visibility mirrors its column's, so hidden columns leave no orphan total in
		/// the strip.
		/// </summary>
		private void ResetTransStatusLabelVisibilities()
		{
			this.statusLabelTransAmount.Visible = this.aMOUNTDataGridViewTextBoxColumn.Visible;
			this.statusLabelTransReceived.Visible = this.rECEIVEDDataGridViewTextBoxColumn.Visible;
			this.statusLabelTransCredit.Visible = this.cREDITDataGridViewTextBoxColumn.Visible;
			this.statusLabelTransTax.Visible = this.TransactionTaxAmountColumn.Visible;
			this.statusLabelTransBalance.Visible = this.TransactionsBalanceColumn.Visible;
		}

		private void ResetInvoiceStatusLabelVisibilities()
		{
			this.statusLabelInvoiceAmount.Visible = this.iNVOICEAMOUNTDataGridViewTextBoxColumn.Visible;
			this.statusLabelInvoiceReceived.Visible = this.rECEIVEDAMOUNTDataGridViewTextBoxColumn.Visible;
			this.statusLabelInvoiceCredit.Visible = this.cREDITAMOUNTDataGridViewTextBoxColumn.Visible;
			this.statusLabelInvoiceBalance.Visible = this.bALANCEDataGridViewTextBoxColumn.Visible;
			this.statusLabelInvoiceDebit.Visible = this.DEBIT_AMOUNTColumn.Visible;
			this.statusLabelInvoiceTax.Visible = this.InvoiceTAX_AMOUNTColumn.Visible;
		}

		/// <summary>
		/// This fires on every change to the bound list. An empty list sums to zero, which is shown
		/// as zero currency, and "c" formats in the current culture.
		/// </summary>
		private void pLISTTRANSDETAILSBYENROLBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			this.statusLabelTransAmount.Text = P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i=>i.AMOUNT).ToString("c");
			this.statusLabelTransReceived.Text = P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.RECEIVED).ToString("c");
			this.statusLabelTransCredit.Text = P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.CREDIT).ToString("c");
			this.statusLabelTransTax.Text = P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.TAX_AMOUNT).ToString("c");
		}

		private void pLISTINVOICEDETAILSBYENROLBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			this.statusLabelInvoiceAmount.Text = P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.INVOICE_AMOUNT).ToString("c");
			this.statusLabelInvoiceReceived.Text = P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.RECEIVED_AMOUNT).ToString("c");
			this.statusLabelInvoiceCredit.Text = P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.CREDIT_AMOUNT).ToString("c");
			this.statusLabelInvoiceDebit.Text = P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.DEBIT_AMOUNT).ToString("c");
			this.statusLabelInvoiceBalance.Text = P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.BALANCE).ToString("c");
			this.statusLabelInvoiceTax.Text = P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.TAX_AMOUNT).ToString("c");
		}

		private void receiptInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The Tag must already hold a boxed int. A null Tag or any other type makes this
			// unboxing cast throw.
			int receiptNo = (int)this.receiptInfoToolStripMenuItem.Tag;
			Dialogs.ReceiptInfoDialog dialog = new Dialogs.ReceiptInfoDialog(receiptNo);
			dialog.ShowDialog(this);
		}

		private void FeesInvoiceData_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
		{
			object r = FeesInvoiceData.Rows[e.RowIndex].DataBoundItem;
			// A grouped row stands for several invoice rows, so the Tag receives all of them
			// instead of one.
			if (r is IGroupRow)
			{
				this.changeDueDateToolStripMenuItem.Visible = true;
				// Select is deferred, so the Tag holds a query over the group's rows that runs
				// only when a click handler enumerates it.
				this.splitFeeToolStripMenuItem.Tag = ((IGroupRow)r).Rows.Cast<System.Data.DataRowView>().Select(row => ((DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)row.Row));
				// Both items share one Tag object, so their handlers must cope with either a
				// single row or a sequence of rows.
				this.changeDueDateToolStripMenuItem.Tag = this.splitFeeToolStripMenuItem.Tag;
				e.ContextMenuStrip = this.InvoiceContextMenu;
			}
			else
			{
				this.changeDueDateToolStripMenuItem.Visible = true;
				// Any bound item that is not a group is assumed to be a DataRowView. Any other
				// type makes this cast throw.
				this.splitFeeToolStripMenuItem.Tag = (DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((System.Data.DataRowView)r).Row;
				this.changeDueDateToolStripMenuItem.Tag = this.splitFeeToolStripMenuItem.Tag;
				e.ContextMenuStrip = this.InvoiceContextMenu;
			}
		}
	}
}
