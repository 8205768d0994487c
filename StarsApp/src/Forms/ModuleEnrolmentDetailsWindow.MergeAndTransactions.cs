/*
 * Runs a Word mail merge for the current enrolment and manages the fee transaction grids.
 * DoWordMerge asks for templates, then for each one builds a document and fills it from bookmark,
 * table, result, dynamic-table and photo sources. All of those sources pick their results the same
 * way: the selected result item if there is one, otherwise the whole enrolment. The transaction
 * grid's context menu reconfigures one shared set of menu items per row and stores the target row
 * or group in each item's Tag, which the click handlers read back. Fees are repopulated after each
 * action, and status-bar labels follow the grid columns' widths, visibility and totals.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.DataSets;
using System.ComponentModel;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Lanvavia;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.WordTemplating;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Properties;
using static SelnoVel.Stars.StarsDB;

namespace SelnoVel.Stars.Forms
{
	internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
	{
		#region Word Merge

		/// <summary>
		/// Merges every selected student template in turn, so one failing template does not stop
		/// the others; problems are collected under one key and shown together at the end.
		/// </summary>
		private void DoWordMerge()
		{
			// The dialog is limited to student templates; nothing happens unless the user confirms
			// and picks at least one.
			var optionsDialog = new WordMergeOptionsDialog((short)StarsDB.Codes.WordTemplates.Student);
			if (optionsDialog.ShowDialog(this) == DialogResult.OK
				&& optionsDialog.SelectedTemplates.Count > 0)
			{
				using (new WaitCursorWrapper())
				{
					Globals.SetStatus("Starting Microsoft Word...");

					// The helper gathers issues from every template so the summary covers the
					// whole run, for example "Enrolment #1234".
					var summaryHelper = new WordMergeHelper(this);
					var docKey = string.Format("Enrolment #{0}", _enrolNo);

					var outputFormat = optionsDialog.SelectedOutputFormat;

					foreach (SystemConfiguration.TEMPLATESRow templateRow in optionsDialog.SelectedTemplates)
					{
						// Each template file is disposed at the end of its own iteration, after
						// the document has been saved or shown.
						using (var tf = Globals.TemplateProvider.GetTemplate(templateRow))
						{
							WordDocument doc = null;
							try
							{
								// If creation throws, doc stays null and the merge and output
								// steps for this template are skipped.
								doc = tf.CreateWordDocument();
							}
							catch (Exception ex)
							{
								summaryHelper.RecordIssue(docKey, "Template's gone AWOL! Check it exists and isn't corrupted 📂", ex);
							}

							if (doc != null)
							{
								// The merge steps run as a delegate handed to the helper with the
								// document key.
								summaryHelper.TryMerge(() =>
								{
									Globals.SetStatus("Exporting Data...");

									// The bookmarks are kept in a variable because the photo merge
									// below reads the family number they carry.
									var bookmarks = MakeBookmarks();
									doc.DoBookmarkMerge(bookmarks);
									doc.DoTableBookmarkMerge(MakeTableBookmarks());
									// A null result set is replaced with the empty set, so the
									// dynamic merge always receives a value.
									doc.DoDynamicDataMerge("ResultData", GetResultsDynamicData() ?? WordMergeDynamicData.Empty);
									doc.DoDynamicTableBookmarkMerge(DynamicTableBookmarks.EnrolBookmarks(_enrolNo));

									var photoBookmarks = MakePhotoBookmarks(bookmarks);
									if (photoBookmarks != null)
										doc.DoPhotoBookmarkMerge(photoBookmarks);
								}, docKey);

								try
								{
									// For PDF output the document is saved and then closed, and it
									// is closed even if the user cancels the save dialog; any
									// other format leaves the document open in Word.
									if (outputFormat == WordMergeOutputFormat.Pdf)
									{
										using (var saveDlg = new SaveFileDialog())
										{
											saveDlg.Title = "Save PDF - " + templateRow.TEMPLATE_NAME;
											saveDlg.Filter = "PDF Files (*.pdf)|*.pdf";
											saveDlg.DefaultExt = "pdf";
											saveDlg.FileName = string.Format("Enrolment {0} - {1}", _enrolNo,
												templateRow.TEMPLATE_NAME);
											if (saveDlg.ShowDialog(this) == DialogResult.OK)
											{
												doc.SaveAsPdf(saveDlg.FileName);
											}
										}
										doc.Close();
										// Pauses until Word reports it is ready before the next
										// template is opened.
										WordDocument.WaitForWordReady(2000);
									}
									else
									{
										doc.ShowDocument();
									}
								}
								catch (Exception ex)
								{
									summaryHelper.RecordIssue(docKey, "Word's being stubborn - couldn't process the document! 📄", ex);
								}
							}
						}
					}

					Globals.SetStatus("Ready");

					summaryHelper.ShowSummaryIfNeeded();
				}
			}
		}

		/// <summary>
		/// Builds the plain bookmarks from the first enrolment detail row; the detail table must
		/// hold at least one row. A null agent column is passed on as null rather than read.
		/// </summary>
		Bookmarks MakeBookmarks()
		{
			var bookmarks = Bookmarks.EnrolBookmarks(_enrolNo,
				languageEnrolDetail.MODULE_ENROL_DETAIL[0].STUD_NO,
				languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() ? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO,
				null);

			// The same selected-result-or-enrolment rule is used in GetResultsDynamicData and
			// MakeTableBookmarks, so every part of a merged document shows the same results.
			if (SelectedResultViewItem != null)
			{
				// Add the results from the selected result item.
				bookmarks.AddResultBookmarks(SelectedResultViewItem.ResultsRow.ENG_RESULT_NO);
			}
			else
			{
				// No selected results item, so add the results by enrolment.
				bookmarks.AddResultBookmarksByEnrol(_enrolNo);
			}

			return bookmarks;
		}

		/// <summary>
		/// Returns dynamic result data for either the selected result (by its result number) or
		/// every result of the enrolment.
		/// </summary>
		private ResultsDynamicData GetResultsDynamicData()
		{
			if (SelectedResultViewItem != null)
			{
				// Add the results from the selected result item.
				return ResultsDynamicData.FromResultsID(SelectedResultViewItem.ResultsRow.ENG_RESULT_NO);
			}
			else
			{
				// No selected results item, so add the results by enrolment.
				return ResultsDynamicData.FromEnrolID(_enrolNo);
			}
		}

		/// <summary>
		/// Mirrors MakeBookmarks for table bookmarks, with the same reading of student, agent and
		/// result scope.
		/// </summary>
		TableBookmarks MakeTableBookmarks()
		{
			var bookmarks = TableBookmarks.EnrolTableBookmarks(_enrolNo,
				languageEnrolDetail.MODULE_ENROL_DETAIL[0].STUD_NO,
				languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull()
				? (int?)null : languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO);

			if (SelectedResultViewItem != null)
			{
				// Add the results from the selected result item.
				bookmarks.AddResultBookmarks(SelectedResultViewItem.ResultsRow.ENG_RESULT_NO);
			}
			else
			{
				// No selected results item, so add the results by enrolment.
				bookmarks.AddResultBookmarksByEnrol(_enrolNo);
			}

			return bookmarks;
		}

		/// <summary>
		/// Returns null when the bookmarks carry no family number, and DoWordMerge then skips the
		/// photo merge.
		/// </summary>
		PhotoBookmarks MakePhotoBookmarks(Bookmarks bookmarks)
		{
			if (bookmarks.LastFamilyNo != null)
				return PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value);
			else
				return null;
		}

		#endregion

		private void ResultsFlowLayout_Click(object sender, EventArgs e)
		{
			Debug.Print("clicked!");
		}

		/// <summary>
		/// Grid rows are bound either to a group of receipt rows (IGroupRow) or to a single
		/// DataRowView. All branches share TransactionContextMenu, so each branch sets the Enabled
		/// or Visible state of every item it touches. Otherwise a setting left from an earlier row
		/// would carry over.
		/// </summary>
		private void FeesTransactionsData_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
		{
			var boundItem = FeesTransactionsData.Rows[e.RowIndex].DataBoundItem;
			if (boundItem is IGroupRow)
			{
				IGroupRow receiptGroup = (IGroupRow)boundItem;
				// A group's value is assumed to be TransactionDetails; its DebitType or
				// ReceiptInfo must have a value in the matching branch, or .Value throws.
				TransactionDetails rowValue = (TransactionDetails)receiptGroup.Value;
				switch (rowValue.TransactionType)
				{
					case EnrolFeeTransactionType.Credit:
						// Grouped credits get no menu at all, while ungrouped credits below do.
						e.ContextMenuStrip = null;
						break;
					case EnrolFeeTransactionType.Debit:
						e.ContextMenuStrip = TransactionContextMenu;
						changeDateToolStripMenuItem.Enabled = false;
						printToolStripMenuItem.Visible = false;
						receiptInfoToolStripMenuItem.Visible = false;
						// Delete is offered only with the debit-delete permission; the label says
						// Transfer when the debit type is a transfer.
						if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesDebitDelete))
						{
							if (rowValue.DebitType.Value == Enums.Financial.DebitRefNo.Transfer)
								deleteToolStripMenuItem.Text = "Delete Transfer";
							else
								deleteToolStripMenuItem.Text = "Delete Debit";
							// The Tag carries the whole group, so the click handler acts on the
							// group's first row.
							deleteToolStripMenuItem.Tag = receiptGroup;
							deleteToolStripMenuItem.Enabled = true;
						}
						else
						{
							deleteToolStripMenuItem.Enabled = false;
						}
						break;
					case EnrolFeeTransactionType.Receipt:
						e.ContextMenuStrip = TransactionContextMenu;
						// Grouped receipts allow changing the date, printing and receipt info; the
						// receipt info item's Tag holds just the receipt number.
						changeDateToolStripMenuItem.Tag = receiptGroup;
						changeDateToolStripMenuItem.Enabled = true;
						printToolStripMenuItem.Tag = receiptGroup;
						printToolStripMenuItem.Visible = true;
						receiptInfoToolStripMenuItem.Tag = rowValue.ReceiptInfo.Value.ReceiptNo;
						receiptInfoToolStripMenuItem.Visible = true;
						if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesReceiptDelete))
						{
							deleteToolStripMenuItem.Text = "Delete Receipt";
							deleteToolStripMenuItem.Tag = receiptGroup;
							deleteToolStripMenuItem.Enabled = true;
						}
						else
						{
							deleteToolStripMenuItem.Enabled = false;
						}
						break;
					default:
						e.ContextMenuStrip = null;
						break;
				}
			}
			else
			{
				var idrv = (DataRowView)boundItem;
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)idrv.Row;
				// For a single row, the numeric TRANSACTION_TYPE column picks the branch; unknown
				// values fall to default and show no menu.
				switch ((EnrolFeeTransactionType)irow.TRANSACTION_TYPE)
				{
					case EnrolFeeTransactionType.Credit:
						e.ContextMenuStrip = TransactionContextMenu;
						// Credits may have their date changed, and only credits and receipts
						// support this in ChangeTransactionDate.
						changeDateToolStripMenuItem.Tag = irow;
						changeDateToolStripMenuItem.Enabled = true;
						printToolStripMenuItem.Visible = false;
						receiptInfoToolStripMenuItem.Visible = false;
						if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesCreditDelete))
						{
							// A credit whose credit type is a transfer is labelled as a transfer
							// delete.
							if (irow.CREDIT_TYPE_NO == (int)Enums.Financial.CreditRefNo.Transfer)
								deleteToolStripMenuItem.Text = "Delete Transfer";
							else
								deleteToolStripMenuItem.Text = "Delete Credit";
							deleteToolStripMenuItem.Tag = irow;
							deleteToolStripMenuItem.Enabled = true;
						}
						else
						{
							deleteToolStripMenuItem.Enabled = false;
						}
						break;
					case EnrolFeeTransactionType.Debit:
						e.ContextMenuStrip = TransactionContextMenu;
						// Debits never allow a date change, and they hide the print and receipt
						// info items.
						changeDateToolStripMenuItem.Enabled = false;
						printToolStripMenuItem.Visible = false;
						receiptInfoToolStripMenuItem.Visible = false;
						if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesDebitDelete))
						{
							if (irow.DEBIT_TYPE_NO == (int)Enums.Financial.DebitRefNo.Transfer)
								deleteToolStripMenuItem.Text = "Delete Transfer";
							else
								deleteToolStripMenuItem.Text = "Delete Debit";
							deleteToolStripMenuItem.Tag = irow;
							deleteToolStripMenuItem.Enabled = true;
						}
						else
						{
							deleteToolStripMenuItem.Enabled = false;
						}
						break;
					case EnrolFeeTransactionType.Receipt:
						e.ContextMenuStrip = TransactionContextMenu;
						changeDateToolStripMenuItem.Tag = irow;
						changeDateToolStripMenuItem.Enabled = true;
						printToolStripMenuItem.Tag = irow;
						printToolStripMenuItem.Visible = true;
						// For a single row the receipt info Tag is the row's RECEIPT_NO.
						receiptInfoToolStripMenuItem.Tag = irow.RECEIPT_NO;
						receiptInfoToolStripMenuItem.Visible = true;
						if (Globals.HasPermission(Permissions.ModuleEnrolmentFeesReceiptDelete))
						{
							deleteToolStripMenuItem.Text = "Delete Receipt";
							deleteToolStripMenuItem.Tag = irow;
							deleteToolStripMenuItem.Enabled = true;
						}
						else
						{
							deleteToolStripMenuItem.Enabled = false;
						}
						break;
					default:
						e.ContextMenuStrip = null;
						break;
				}
			}
		}

		/// <summary>
		/// Tag was set by the context menu handler: a group prints the receipt of its first row,
		/// otherwise the tagged row's receipt is printed.
		/// </summary>
		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (printToolStripMenuItem.Tag is IGroupRow)
			{
				IGroupRow receiptGroup = (IGroupRow)printToolStripMenuItem.Tag;
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)receiptGroup.Rows.First()).Row;
				PrintReceipt(irow.RECEIPT_NO);
			}
			else
			{
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)printToolStripMenuItem.Tag;
				PrintReceipt(irow.RECEIPT_NO);
			}
		}

		/// <summary>
		/// Deletes the tagged transaction, using the group's first row for a group. Fees are
		/// repopulated afterwards even when the user declines the confirmation.
		/// </summary>
		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (deleteToolStripMenuItem.Tag is IGroupRow)
			{
				IGroupRow receiptGroup = (IGroupRow)deleteToolStripMenuItem.Tag;
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)receiptGroup.Rows.First()).Row;
				DeleteTransactionGroupContaining(irow);
				RepopulateFees();
			}
			else
			{
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)deleteToolStripMenuItem.Tag;
				DeleteTransaction(irow);
				RepopulateFees();
			}
		}

		/// <summary>
		/// Same Tag handling as delete; the fee list is refreshed whether or not the date was
		/// changed.
		/// </summary>
		private void changeDateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (changeDateToolStripMenuItem.Tag is IGroupRow)
			{
				IGroupRow receiptGroup = (IGroupRow)changeDateToolStripMenuItem.Tag;
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)((DataRowView)receiptGroup.Rows.First()).Row;
				ChangeTransactionDateGroupContaining(irow);
				RepopulateFees();
			}
			else
			{
				var irow = (LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow)changeDateToolStripMenuItem.Tag;
				ChangeTransactionDate(irow);
				RepopulateFees();
			}
		}

		/// <summary>
		/// The dialog opens preset to the row's current date; cancelling returns without any
		/// change. Only receipts and credits are handled, so for a debit the dialog shows and
		/// nothing is saved.
		/// </summary>
		private void ChangeTransactionDate(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
		{
			ChangeDateDialog dialog = new ChangeDateDialog(transactionRow.TRANSACTION_DATE);
			if (dialog.ShowDialog(this) != DialogResult.OK) return;
			EnrolFeeTransactionType type = (EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE;
			switch (type)
			{
				case EnrolFeeTransactionType.Receipt:
					ChangeReceiptDate(transactionRow.RECEIPT_NO, dialog.SelectedDate);
					break;
				case EnrolFeeTransactionType.Credit:
					ChangeCreditDate(transactionRow.CREDIT_NO, dialog.SelectedDate);
					break;
			}
		}

		/// <summary>
		/// Works exactly like ChangeTransactionDate, given the group's first row.
		/// </summary>
		private void ChangeTransactionDateGroupContaining(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
		{
			ChangeDateDialog dialog = new ChangeDateDialog(transactionRow.TRANSACTION_DATE);
			if (dialog.ShowDialog(this) != DialogResult.OK) return;
			EnrolFeeTransactionType type = (EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE;
			switch (type)
			{
				case EnrolFeeTransactionType.Receipt:
					ChangeReceiptDate(transactionRow.RECEIPT_NO, dialog.SelectedDate);
					break;
				case EnrolFeeTransactionType.Credit:
					ChangeCreditDate(transactionRow.CREDIT_NO, dialog.SelectedDate);
					break;
			}
		}

		/// <summary>
		/// Sends the row to the delete routine for its type using the matching number column
		/// (RECEIPT_NO, DEBIT_NO or CREDIT_NO); other types do nothing.
		/// </summary>
		private void DeleteTransaction(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
		{
			EnrolFeeTransactionType type = (EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE;
			switch (type)
			{
				case EnrolFeeTransactionType.Receipt:
					DeleteReceipt(transactionRow.RECEIPT_NO);
					break;
				case EnrolFeeTransactionType.Debit:
					DeleteDebit(transactionRow.DEBIT_NO);
					break;
				case EnrolFeeTransactionType.Credit:
					DeleteCredit(transactionRow.CREDIT_NO);
					break;
			}
		}

		/// <summary>
		/// Works exactly like DeleteTransaction, given the group's first row.
		/// </summary>
		private void DeleteTransactionGroupContaining(LanguageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROLRow transactionRow)
		{
			EnrolFeeTransactionType type = (EnrolFeeTransactionType)transactionRow.TRANSACTION_TYPE;
			switch (type)
			{
				case EnrolFeeTransactionType.Receipt:
					DeleteReceipt(transactionRow.RECEIPT_NO);
					break;
				case EnrolFeeTransactionType.Debit:
					DeleteDebit(transactionRow.DEBIT_NO);
					break;
				case EnrolFeeTransactionType.Credit:
					DeleteCredit(transactionRow.CREDIT_NO);
					break;
			}
		}

		private void ChangeReceiptDate(Int32 ReceiptNo, DateTime NewDate)
		{
			// The adapter is wrapped with NoTimeout, and the current user's number is passed with
			// the new date.
			using (var ta = new QueriesTableAdapter().NoTimeout())
			{
				ta.P_CHANGE_RECEIPT_DATE(ReceiptNo, NewDate, Globals.CurrentUser.UserNo);
			}
		}

		private void ChangeCreditDate(Int32 CreditNo, DateTime NewDate)
		{
			using (var ta = new QueriesTableAdapter().NoTimeout())
			{
				ta.P_CHANGE_CREDIT_DATE(CreditNo, NewDate, Globals.CurrentUser.UserNo);
			}
		}

		private void DeleteReceipt(Int32 receiptNo)
		{
			// No is the default button, so pressing Enter does not delete; the receipt number
			// appears in the prompt.
			if (MessageBox.Show(this, string.Format("This operation cannot be undone. Are you sure you want to delete " +
			                                        "receipt #{0}?", receiptNo), "Delete Receipt", MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				using (var ta = new QueriesTableAdapter().NoTimeout())
				{
					ta.P_DELETE_RECEIPT(receiptNo, Globals.CurrentUser.UserNo);
				}
			}
		}

		private void DeleteDebit(Int32 debitNo)
		{
			if (MessageBox.Show(this, "This operation cannot be undone. Are you sure you want to delete " +
			                          "this debit?", "Delete Debit", MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Runs only after a Yes answer; the current user's number is passed with the debit
				// number.
				using (var ta = new QueriesTableAdapter().NoTimeout())
				{
					ta.P_DELETE_DEBIT(debitNo, Globals.CurrentUser.UserNo);
				}
			}
		}

		private void DeleteCredit(Int32 creditNo)
		{
			if (MessageBox.Show(this, "This operation cannot be undone. Are you sure you want to delete " +
			                          "this credit?", "Delete Credit", MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Runs only after a Yes answer; the current user's number is passed with the
				// credit number.
				using (var ta = new QueriesTableAdapter().NoTimeout())
				{
					ta.P_DELETE_CREDIT(creditNo, Globals.CurrentUser.UserNo);
				}
			}
		}

		/// <summary>
		/// Keeps each invoice total label as wide as its column, matched by column name, so totals
		/// line up under their columns.
		/// </summary>
		private void FeesInvoiceData_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			switch (e.Column.Name)
			{
				case "iNVOICEAMOUNTDataGridViewTextBoxColumn":
					statusLabelInvoiceAmount.Width = e.Column.Width;
					break;
				case "rECEIVEDAMOUNTDataGridViewTextBoxColumn":
					statusLabelInvoiceReceived.Width = e.Column.Width;
					break;
				case "cREDITAMOUNTDataGridViewTextBoxColumn":
					statusLabelInvoiceCredit.Width = e.Column.Width;
					break;
				case "bALANCEDataGridViewTextBoxColumn":
					// The balance label also takes the space the grid does not show. For example,
					// a strip of 800, a display width of 780 and a column of 100 give a label
					// width of 120.
					statusLabelInvoiceBalance.Width = e.Column.Width +
																		(statusStrip2.Width - FeesInvoiceData.DisplayRectangle.Width);
					break;
				case "InvoiceTAX_AMOUNTColumn":
					statusLabelInvoiceTax.Width = e.Column.Width;
					break;
				case "DEBIT_AMOUNTColumn":
					statusLabelInvoiceDebit.Width = e.Column.Width;
					break;
			}
			// Visibility is synced after each resize so a hidden column's total label is hidden
			// too.
			ResetInvoiceStatusLabelVisibilities();
		}

		/// <summary>
		/// Same width syncing for the transaction grid; its balance label gets the same
		/// strip-minus-display-width extra.
		/// </summary>
		private void FeesTransactionsData_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			switch (e.Column.Name)
			{
				case "aMOUNTDataGridViewTextBoxColumn":
					statusLabelTransAmount.Width = e.Column.Width;
					break;
				case "rECEIVEDDataGridViewTextBoxColumn":
					statusLabelTransReceived.Width = e.Column.Width;
					break;
				case "cREDITDataGridViewTextBoxColumn":
					statusLabelTransCredit.Width = e.Column.Width;
					break;
				case "TransactionTaxAmountColumn":
					statusLabelTransTax.Width = e.Column.Width;
					break;
				case "TransactionsBalanceColumn":
					statusLabelTransBalance.Width = e.Column.Width +
																	(statusStrip1.Width - FeesTransactionsData.DisplayRectangle.Width);
					break;
			}
			ResetTransStatusLabelVisibilities();
		}

		/// <summary>
		/// Sets every total label's width from its column in one pass, using the same balance
		/// formula as the resize handlers.
		/// </summary>
		private void ResetStatusLabelWidths()
		{
			statusLabelTransAmount.Width = aMOUNTDataGridViewTextBoxColumn.Width;
			statusLabelTransReceived.Width = rECEIVEDDataGridViewTextBoxColumn.Width;
			statusLabelTransCredit.Width = cREDITDataGridViewTextBoxColumn.Width;
			statusLabelInvoiceAmount.Width = iNVOICEAMOUNTDataGridViewTextBoxColumn.Width;
			statusLabelInvoiceReceived.Width = rECEIVEDAMOUNTDataGridViewTextBoxColumn.Width;
			statusLabelInvoiceCredit.Width = cREDITAMOUNTDataGridViewTextBoxColumn.Width;
			statusLabelInvoiceBalance.Width = bALANCEDataGridViewTextBoxColumn.Width +
																		 (statusStrip2.Width - FeesInvoiceData.DisplayRectangle.Width);
			statusLabelInvoiceDebit.Width = DEBIT_AMOUNTColumn.Width;
			statusLabelInvoiceTax.Width = InvoiceTAX_AMOUNTColumn.Width;
			statusLabelTransTax.Width = TransactionTaxAmountColumn.Width;
			statusLabelTransBalance.Width = TransactionsBalanceColumn.Width +
																			 (statusStrip1.Width - FeesTransactionsData.DisplayRectangle.Width);
		}

		/// <summary>
		/// Shows a transaction total label only while its column is visible.
		/// </summary>
		private void ResetTransStatusLabelVisibilities()
		{
			statusLabelTransAmount.Visible = aMOUNTDataGridViewTextBoxColumn.Visible;
			statusLabelTransReceived.Visible = rECEIVEDDataGridViewTextBoxColumn.Visible;
			statusLabelTransCredit.Visible = cREDITDataGridViewTextBoxColumn.Visible;
			statusLabelTransTax.Visible = TransactionTaxAmountColumn.Visible;
			statusLabelTransBalance.Visible = TransactionsBalanceColumn.Visible;
		}

		/// <summary>
		/// Shows an invoice total label only while its column is visible.
		/// </summary>
		private void ResetInvoiceStatusLabelVisibilities()
		{
			statusLabelInvoiceAmount.Visible = iNVOICEAMOUNTDataGridViewTextBoxColumn.Visible;
			statusLabelInvoiceReceived.Visible = rECEIVEDAMOUNTDataGridViewTextBoxColumn.Visible;
			statusLabelInvoiceCredit.Visible = cREDITAMOUNTDataGridViewTextBoxColumn.Visible;
			statusLabelInvoiceDebit.Visible = DEBIT_AMOUNTColumn.Visible;
			statusLabelInvoiceBalance.Visible = bALANCEDataGridViewTextBoxColumn.Visible;
			statusLabelInvoiceTax.Visible = InvoiceTAX_AMOUNTColumn.Visible;
		}

		/// <summary>
		/// Totals are summed over the whole transaction table on every list change and formatted as
		/// currency in the current culture; an empty table shows zero.
		/// </summary>
		private void pLISTTRANSDETAILSBYENROLBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			statusLabelTransAmount.Text =
				languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.AMOUNT).ToString("c");
			statusLabelTransReceived.Text =
				languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.RECEIVED).ToString("c");
			statusLabelTransCredit.Text =
				languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.CREDIT).ToString("c");
			statusLabelTransTax.Text =
				languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL.Sum(i => i.TAX_AMOUNT).ToString("c");
		}

		private void pLISTINVOICEDETAILSBYENROLBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			RecalculateInvoiceDetailsTotals();
		}
	}
}
