/*
 * Splits offer instalments into several new instalments chosen in a dialog and handles the offer
 * window's view, export and save actions. For a split, each new instalment gets a share of its
 * source instalment's commission and tax in proportion to its amount. Cent adjustments then make
 * those shares add up exactly, the source row is deleted and the new instalments are added.
 * Instalment grouping is removed before rows change and switched back on afterwards. View actions
 * open or focus the linked enrolment, student or agent windows, and after a Word merge the user
 * may mark a preparing offer as Offer Made.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
	internal partial class OfferDetailsWindow : ActionsWindow
	{
		/// <summary>
		/// Splits several selected instalments at once, so rows must hold at least one row or First
		/// throws. The dialog is anchored on the first course instalment if there is one, otherwise
		/// on the first row.
		/// </summary>
		private void ChangeInstallmentSplitFee(IList<DataSets.OfferDetail.OFFER_INSTALMENTRow> rows)
		{
			DataSets.OfferDetail.OFFER_INSTALMENTRow courseInstallmentOrFirst = rows.FirstOrDefault(row => row.OFFER_ITEMRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course) ?? rows.First();
			// If the anchor instalment is not itself a course, the course item in the same group
			// supplies the description and date range shown in the dialog.
			DataSets.OfferDetail.OFFER_ITEMRow courseItem = courseInstallmentOrFirst.OFFER_ITEMRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course ? courseInstallmentOrFirst.OFFER_ITEMRow : offerDetail.OFFER_ITEM.FirstOrDefault(item => item.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course && item.GROUP_NO == courseInstallmentOrFirst.OFFER_ITEMRow.GROUP_NO);
			InstallmentsSplitFeeDialog dlg = courseItem == null ? new InstallmentsSplitFeeDialog(courseInstallmentOrFirst.DUE_DATE, rows) : new InstallmentsSplitFeeDialog(courseItem.DESCRIPTION, courseItem.FROM_DATE, courseItem.TO_DATE, courseInstallmentOrFirst.DUE_DATE, rows);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Each new instalment keeps its source row, and ratio is its amount over that
				// row's AMOUNT, so the source AMOUNT must be non-zero. Commission and tax are
				// scaled by that ratio and rounded, then grouped back by source row. Example:
				// commission 10 split three ways at ratio 1/3 gives 3.333… each before rounding.
				var installmentsGroup = dlg.NewOfferInstallments
					.Select(installment => new {installment, row = installment.OFFER_INSTALMENTRow})
					.Select(a => new {a, ratio = a.installment.Amount/a.row.AMOUNT})
					.Select(a => new
					{
						a.a.row,
						installment = new SplitInstallmentInfo {DueDate = a.a.installment.DueDate, Amount = a.a.installment.Amount, Commission = (a.a.row.COMMISSION_AMOUNT*a.ratio).CurrencyRound(), Tax = (a.a.row.TAX_AMOUNT*a.ratio).CurrencyRound()}
					})
					.GroupBy(i => i.row, i => i.installment).ToList();

				foreach (var installmentGroup in installmentsGroup)
				{
					DataSets.OfferDetail.OFFER_INSTALMENTRow instalment = installmentGroup.Key;
					var newSplitInstallments = installmentGroup.Select(i => i).ToList();
					// Rounding can leave the shares off the source total. If each share above
					// rounds to 3.33, change is 10 − 9.99 = 0.01, and the first instalment becomes
					// 3.34.
					decimal change = instalment.COMMISSION_AMOUNT - newSplitInstallments.Sum(i => i.Commission);
					var iter = newSplitInstallments.GetEnumerator();
					iter.MoveNext();
					// Moves one cent at a time through the instalments, wrapping back to the
					// first, until change reaches zero. Groups from GroupBy are never empty, so
					// Current is always valid.
					while (change > 0m)
					{
						iter.Current.Commission += 0.01m;
						change -= 0.01m;
						if (!iter.MoveNext())
						{
							iter.Dispose();
							iter = newSplitInstallments.GetEnumerator();
							iter.MoveNext();
						}
					}
					// Same cent walk in the other direction, for shares that rounded up past the
					// source total.
					while (change < 0m)
					{
						iter.Current.Commission -= 0.01m;
						change += 0.01m;
						if (!iter.MoveNext())
						{
							iter.Dispose();
							iter = newSplitInstallments.GetEnumerator();
							iter.MoveNext();
						}
					}
					iter.Dispose();
					// Tax is balanced the same way, starting again from the first instalment.
					change = instalment.TAX_AMOUNT - newSplitInstallments.Sum(i => i.Tax);
					iter = newSplitInstallments.GetEnumerator();
					iter.MoveNext();
					while (change > 0m)
					{
						iter.Current.Tax += 0.01m;
						change -= 0.01m;
						if (!iter.MoveNext())
						{
							iter.Dispose();
							iter = newSplitInstallments.GetEnumerator();
							iter.MoveNext();
						}
					}
					while (change < 0m)
					{
						iter.Current.Tax -= 0.01m;
						change += 0.01m;
						if (!iter.MoveNext())
						{
							iter.Dispose();
							iter = newSplitInstallments.GetEnumerator();
							iter.MoveNext();
						}
					}
					iter.Dispose();
					// The item is read before Delete because the deleted row's values can no
					// longer be read afterwards.
					var offerItem = instalment.OFFER_ITEMRow;
					// Grouping is lifted before the source row is deleted and new rows are added,
					// and reapplied only once, after every group is processed.
					_installmentsGrouper.RemoveGrouping();
					instalment.Delete();
					foreach (var newInstallment in newSplitInstallments)
						AddInstallment(newInstallment.DueDate, offerItem, newInstallment.Amount, newInstallment.Commission, newInstallment.Tax);
				}
				SetInstallmentsGroupOn();
			}
		}

		/// <summary>
		/// Single-row version of the split. The dialog gets the row's description and amount, and
		/// the same proportional share and cent balancing follow.
		/// </summary>
		private void ChangeInstallmentSplitFee(DataSets.OfferDetail.OFFER_INSTALMENTRow row)
		{
			DataSets.OfferDetail.OFFER_ITEMRow courseItem = row.OFFER_ITEMRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course
				? row.OFFER_ITEMRow
				: offerDetail.OFFER_ITEM.FirstOrDefault(item => item.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course && item.GROUP_NO == row.OFFER_ITEMRow.GROUP_NO);
			InstallmentsSplitFeeDialog dlg = courseItem == null
						? new InstallmentsSplitFeeDialog(row.DUE_DATE, row.OFFER_ITEMRow.DESCRIPTION, row.AMOUNT)
						: new InstallmentsSplitFeeDialog(courseItem.DESCRIPTION, courseItem.FROM_DATE, courseItem.TO_DATE, row.DUE_DATE, row.OFFER_ITEMRow.DESCRIPTION, row.AMOUNT);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// ratio = new amount / row.AMOUNT. Example: 300 split into 100 and 200 gives
				// ratios 1/3 and 2/3 of the commission and tax.
				var newInstallments = dlg.NewInstallments
					.Select(installment => new {installment, ratio = installment.Amount/row.AMOUNT})
					.Select(a => new SplitInstallmentInfo {DueDate = a.installment.DueDate, Amount = a.installment.Amount, Commission = (row.COMMISSION_AMOUNT*a.ratio).CurrencyRound(), Tax = (row.TAX_AMOUNT*a.ratio).CurrencyRound()})
					.ToList();

				// Any rounding residual goes out a cent at a time, cycling from the first
				// instalment, until the shares sum to row.COMMISSION_AMOUNT.
				decimal change = row.COMMISSION_AMOUNT - newInstallments.Sum(i => i.Commission);
				var iter = newInstallments.GetEnumerator();
				iter.MoveNext();
				while (change > 0m)
				{
					iter.Current.Commission += 0.01m;
					change -= 0.01m;
					if (!iter.MoveNext())
					{
						iter.Dispose();
						iter = newInstallments.GetEnumerator();
						iter.MoveNext();
					}
				}
				while (change < 0m)
				{
					iter.Current.Commission -= 0.01m;
					change += 0.01m;
					if (!iter.MoveNext())
					{
						iter.Dispose();
						iter = newInstallments.GetEnumerator();
						iter.MoveNext();
					}
				}
				iter.Dispose();
				// Tax residual is settled separately, restarting at the first instalment.
				change = row.TAX_AMOUNT - newInstallments.Sum(i => i.Tax);
				iter = newInstallments.GetEnumerator();
				iter.MoveNext();
				while (change > 0m)
				{
					iter.Current.Tax += 0.01m;
					change -= 0.01m;
					if (!iter.MoveNext())
					{
						iter.Dispose();
						iter = newInstallments.GetEnumerator();
						iter.MoveNext();
					}
				}
				while (change < 0m)
				{
					iter.Current.Tax -= 0.01m;
					change += 0.01m;
					if (!iter.MoveNext())
					{
						iter.Dispose();
						iter = newInstallments.GetEnumerator();
						iter.MoveNext();
					}
				}
				iter.Dispose();
				var offerItem = row.OFFER_ITEMRow;
				_installmentsGrouper.RemoveGrouping();
				// The item was captured above because the row cannot be read once it is deleted.
				row.Delete();
				foreach (var newInstallment in newInstallments)
					AddInstallment(newInstallment.DueDate, offerItem, newInstallment.Amount, newInstallment.Commission, newInstallment.Tax);
				SetInstallmentsGroupOn();
			}
		}

		private void EnableOrDisableActionItems()
		{
			// Enrolments are only viewable when the offer status is Accepted.
			if (offerDetail.OFFER[0].STATUS_NO == (int)StarsDB.Enums.OfferStatus.Accepted)
				_viewGroup.EnableItem("Enrolment");
			else
				_viewGroup.DisableItem("Enrolment");
			// Student is available only when the offer has a customer number, and Agent only when
			// it has a referring customer number.
			if (offerDetail.OFFER[0].IsCUSTOMER_NONull())
				_viewGroup.DisableItem("Student");
			else
				_viewGroup.EnableItem("Student");
			if (offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
				_viewGroup.DisableItem("Agent");
			else
				_viewGroup.EnableItem("Agent");
		}

		/// <summary>
		/// Handles view actions. The click handlers check the same null fields as
		/// EnableOrDisableActionItems before they query anything.
		/// </summary>
		void ViewGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "Enrolment":
					// One row comes back per enrolment of the offer. Each row opens its own window
					// by faculty type, and other types are skipped. A missing permission shows an
					// error for each matching row.
					using (var ta = new P_GET_ENROL_FOR_OFFERTableAdapter().NoTimeout())
						foreach (DataSets.OfferDetail.P_GET_ENROL_FOR_OFFERRow dr in ta.GetData(_offerNo))
							switch ((FacultyType)dr.CRT_TYPE)
							{
								case FacultyType.Language:
									if (!Globals.HasPermission(Permissions.LangEnrolment))
									{
										MessageBox.Show(this, "You do not have permissions to view standard enrolments.", "View Enrolment(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									else
									{
										// An enrolment window already open for this number is
										// focused instead of opened twice. A new one becomes a
										// child of this window's MDI parent and opens on its Fees
										// tab.
										var langForm = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(dr.ENROL_NO);
										if (langForm == null)
										{
											langForm = new LanguageEnrolmentDetailsWindow(dr.ENROL_NO) {MdiParent = MdiParent};
											langForm.Show(LanguageEnrolmentDetailsWindow.TabPages.Fees);
										}
										else
											langForm.Focus();
									}
									break;
								case FacultyType.ModuleLessons:
									if (!Globals.HasPermission(Permissions.ModuleEnrolment))
									{
										MessageBox.Show(this, "You do not have permissions to view scheduled lesson enrolments.", "View Enrolment(s)", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									else
									{
										var moduleForm = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(dr.ENROL_NO);
										if (moduleForm == null)
										{
											moduleForm = new ModuleEnrolmentDetailsWindow(dr.ENROL_NO) {MdiParent = MdiParent};
											moduleForm.Show(ModuleEnrolmentDetailsWindow.TabPages.Fees);
										}
										else
											moduleForm.Focus();
									}
									break;
							}
					break;
				case "Student":
					if (!offerDetail.OFFER[0].IsCUSTOMER_NONull())
					{
						int studNo;
						// The student number is looked up from the offer's customer number. The
						// int cast requires the query to return a value.
						using (var ta = new QueriesTableAdapter().NoTimeout())
							studNo = (int)ta.P_GET_STUD_NO_BY_CUSTOMER_NO(offerDetail.OFFER[0].CUSTOMER_NO);
						var studentForm = Globals.FindWindow<StudentDetailsWindow>(studNo);
						if (studentForm == null)
						{
							studentForm = new StudentDetailsWindow(studNo) {MdiParent = MdiParent};
							studentForm.Show();
						}
						else
							studentForm.Focus();
					}
					break;
				case "Agent":
					if (!offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
					{
						int agentNo;
						// The agent number is looked up from the referring customer number in the
						// same way, then its window is reused or opened.
						using (var ta = new QueriesTableAdapter().NoTimeout())
							agentNo = (int)ta.P_GET_AGENT_NO_BY_CUSTOMER_NO(offerDetail.OFFER[0].REF_CUSTOMER_NO);
						var agentForm = Globals.FindWindow<AgentDetailsWindow>(agentNo);
						if (agentForm == null)
						{
							agentForm = new AgentDetailsWindow(agentNo) {MdiParent = MdiParent};
							agentForm.Show();
						}
						else
							agentForm.Focus();
					}
					break;
			}
		}

		/// <summary>
		/// Routes export actions to the Word or email merge.
		/// </summary>
		void ExportGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "Word":
					DoWordMerge();
					break;
				case "EmailMerge":
					DoEmailMerge();
					break;
			}
		}

		private bool TrySaveOffer()
		{
			// Unless the advanced instalment editor is in use, automatic instalments are rebuilt
			// first, and if that fails nothing is saved and false is returned.
			if (_installmentEditorType != InstallmentEditorTypes.Advanced && !TryRecreateAutomaticInstallments(null))
				return false;
			Globals.SetStatus("Saving Offer...");
			EndEdit(true);
			return true;
		}

		private void PromptForSetOfferMade()
		{
			// Offers the change only while the status is Preparing; the update moves it to Offer Made and stamps
			// the time and user.
			if (offerDetail.OFFER[0].STATUS_NO == (int)StarsDB.Enums.OfferStatus.Preparing
					 && MessageBox.Show(this, "Do you wish to mark this offer as Offer Made?", "Word Merge Complete", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				// The flag is set around the status change and direct save, and cleared again
				// even if Update throws.
				_changingStatus = true;
				try
				{
					offerDetail.OFFER[0].STATUS_NO = (int)StarsDB.Enums.OfferStatus.OfferMade;
					offerDetail.OFFER[0].STATUS_CHANGE_DATELocal = DateTime.Now;
					offerDetail.OFFER[0].STATUS_CHANGE_USER_NO = Globals.CurrentUser.UserNo;
					// Only the OFFER table is written here, straight through its adapter.
					oFFERTableAdapter.Update(offerDetail);
				}
				finally
				{
					_changingStatus = false;
				}
			}
		}
	}
}
