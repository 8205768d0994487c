/*
 * Removes offer item groups or single items from the offer details dataset along with their linked
 * instalments, and re-spreads an item's instalment amounts and due dates after the item is edited.
 * DeleteSelectedGroup takes grouping off both grids, renumbers later groups down by one, deletes
 * the group's items and instalments, then reapplies grouping and refreshes the dependent controls.
 * DeleteItem may first merge a course item's group into a neighbouring group.
 * AdjustAffectedInstallments creates default instalments, copies the item totals into a single
 * instalment, or rescales several instalments by their old shares, and can shift a group's due
 * dates after asking the user.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
	internal partial class OfferDetailsWindow : ActionsWindow
	{
		private void DeleteSelectedGroup() {
			var gr = (IGroupRow)ItemDataGrid.SelectedRows[0].DataBoundItem;
			var deletingGroupNo = (short)gr.Value;
			// Grouping is taken off before any GROUP_NO changes and is put back at the end with
			// SetGroupOn and SetInstallmentsGroupOn.
			_itemsGrouper.RemoveGrouping();
			_installmentsGrouper.RemoveGrouping();

			// ToArray captures the group's items before renumbering. A lazy query would match the
			// renumbered next group instead: deleting group 2 of 3 turns group 3 into 2.
			var foundItems = offerDetail.OFFER_ITEM.Where(offerItem => offerItem.GROUP_NO == deletingGroupNo)
				.ToArray();
			// Renumbering is needed only when groups exist after the deleted one.
			if (GetMaxGroupNo() > deletingGroupNo) {
				foreach (var item in offerDetail.OFFER_ITEM.Where(item => item.GROUP_NO > deletingGroupNo)) {
					item.GROUP_NO--;
					item.EndEdit();
				}
			}

			foreach (var deletingRow in foundItems) {
				// The instalments are copied to a list before they are deleted, so the table is
				// not enumerated while it changes.
				var installments = offerDetail.OFFER_INSTALMENT.Where(installment => installment.OFFER_ITEMRow == deletingRow).ToList();
				foreach (var instalment in installments) instalment.Delete();
				deletingRow.Delete();
			}

			
			oFFERITEMBindingSource.ResetBindings(false);
			oFFERINSTALMENTBindingSource.ResetBindings(false);
			_itemsGrouper.SetGroupOn("GROUP_NO");
			SetInstallmentsGroupOn();
			CheckAcceptOfferEnabled();
			EnableOrDisableInstallmentsEditor();
		}

		private void DeleteItem(OfferDetail.OFFER_ITEMRow selectedRow) {
			// Only a course item moves its group, and only when there is more than one group.
			if (selectedRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course && GetMaxGroupNo() > 1) {
				var foundItems = offerDetail.OFFER_ITEM.Where(offerItem => offerItem.GROUP_NO == selectedRow.GROUP_NO).ToArray();

				var oldGroupNo = selectedRow.GROUP_NO;
				// Group 1 merges forward into group 2 and any other group merges back by one. With
				// groups 1, 2 and 3, deleting a course in group 1 gives 2, 2, 3, and the decrement
				// below then gives 1, 1, 2.
				var newGroupNo = (short)(selectedRow.GROUP_NO == 1
					? 2
					: selectedRow.GROUP_NO - 1);
				foreach (var item in foundItems) {
					item.GROUP_NO = newGroupNo;
				}

				if (oldGroupNo == 1) {
					foreach (var item in offerDetail.OFFER_ITEM) {
						item.GROUP_NO--;
						item.EndEdit();
					}
				}
			}

			var linkedInstalments = offerDetail.OFFER_INSTALMENT.Where(installment => installment.OFFER_ITEMRow == selectedRow);
			// ToArray is needed for the same reason as the group delete: Delete changes the table
			// being queried.
			foreach (var instalment in linkedInstalments.ToArray()) instalment.Delete();

			selectedRow.Delete();
			
			oFFERBindingSource.ResetBindings(false);
			oFFERINSTALMENTBindingSource.ResetBindings(false);
			CheckAcceptOfferEnabled();
			EnableOrDisableInstallmentsEditor();
			PopulateNotesTextBox();
		}

		private void AdjustAffectedInstallments(OfferDetail.OFFER_ITEMRow offerItem, DateTime? previousFromDate) {
			var ratiosMayHaveChanged = false;

			var installmentsForThisItem = offerDetail.OFFER_INSTALMENT.Where(installment => installment.OFFER_ITEMRow == offerItem);

			// No instalments means defaults are created. Exactly one instalment (Skip(1) is empty)
			// receives the item totals directly. Two or more are rescaled proportionally.
			if (installmentsForThisItem.Any() == false) CreateDefaultInstallments(offerItem);
			else if (installmentsForThisItem.Skip(1).Any() == false) {

				//Is one instalment - easy to compensate properly
				var instalment = installmentsForThisItem.Single();
				instalment.COMMISSION_AMOUNT = offerItem.COMMISSION_AMOUNT;
				// The instalment holds amounts net of discount, so the discount is subtracted from
				// the item's totals.
				instalment.TAX_AMOUNT = offerItem.TAX_AMOUNT - offerItem.DISC_TAX_AMOUNT;
				instalment.AMOUNT = offerItem.AMOUNT - offerItem.DISC_AMOUNT;
				if ((offerItem.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course) && (offerItem.FROM_DATE != previousFromDate)) {
					// A due date is moved only if it still matched the old start date.
					if (instalment.DUE_DATE == previousFromDate) instalment.DUE_DATE = offerItem.FROM_DATE;

					// Siblings in the same group that have several instalments cannot be shifted
					// here and raise the ratio flag. A sibling with one instalment follows the
					// same date rule as this item.
					var otherItemsForThisIntakeWithoutInstalments = offerDetail.OFFER_ITEM.Where(otherOfferItem => otherOfferItem.GROUP_NO == offerItem.GROUP_NO && !ReferenceEquals(otherOfferItem, offerItem));
					if (otherItemsForThisIntakeWithoutInstalments.Any()) {
						foreach (var otherOfferItem in otherItemsForThisIntakeWithoutInstalments) {
							var theirInstallments = offerDetail.OFFER_INSTALMENT.Where(installment => installment.OFFER_ITEMRow == otherOfferItem).ToList();

							if (theirInstallments.Count() > 1) ratiosMayHaveChanged = true;
							else if (theirInstallments.Any()) {
								var theirSingleInstalment = theirInstallments.First();
								if (theirSingleInstalment.DUE_DATE == previousFromDate) theirSingleInstalment.DUE_DATE = offerItem.FROM_DATE;
							}
						}
					}
				}

			} else {
				ratiosMayHaveChanged = true;

				var oldAmount = installmentsForThisItem.Sum(x => x.AMOUNT);
				var oldTax = installmentsForThisItem.Sum(x => x.TAX_AMOUNT);
				var oldCommissionAmount = installmentsForThisItem.Sum(x => x.COMMISSION_AMOUNT);

				var newAmount = offerItem.AMOUNT - offerItem.DISC_AMOUNT;
				var newTax = offerItem.TAX_AMOUNT - offerItem.DISC_TAX_AMOUNT;

				var newCommissionAmount = offerItem.COMMISSION_AMOUNT;

				if ((newAmount != oldAmount) || (newTax != oldTax) || (newCommissionAmount != oldCommissionAmount)) {

					// This is the equal share used when the old amount total is zero; for example,
					// 3 instalments each get 1/3.
					var defaultRatio = Decimal.One / installmentsForThisItem.Count();

					// Each instalment keeps its old share of the total. Tax reuses the amount
					// share, and commission falls back to the amount share when the old commission
					// total is zero.
					var instalmentsWithOldRatios = (from installment in installmentsForThisItem
						select new {
							installment = installment,
							amountRatio = oldAmount == Decimal.Zero ? defaultRatio : installment.AMOUNT / oldAmount
						}).Select(a => new
						{
							a.amountRatio,
							commissionRatio = oldCommissionAmount == Decimal.Zero ? a.amountRatio : a.installment.COMMISSION_AMOUNT / oldCommissionAmount,
							a.installment
						}).ToList();

					//Multiply old ratios with new new subtotal and save
					foreach (var instalment in instalmentsWithOldRatios) {
						instalment.installment.AMOUNT = (newAmount * instalment.amountRatio).CurrencyRound(MidpointRounding.AwayFromZero);
						instalment.installment.TAX_AMOUNT = (newTax * instalment.amountRatio).CurrencyRound(MidpointRounding.AwayFromZero);
						instalment.installment.COMMISSION_AMOUNT = (newCommissionAmount * instalment.commissionRatio).CurrencyRound(MidpointRounding.AwayFromZero);
					}

					//Compensate for roundings
					var amountCompensation = newAmount - installmentsForThisItem.Sum(x => x.AMOUNT);
					var taxCompensation = newTax - installmentsForThisItem.Sum(x => x.TAX_AMOUNT);
					var commissionCompensation = newCommissionAmount - installmentsForThisItem.Sum(x => x.COMMISSION_AMOUNT);

					//Into the first one
					var firstOne = installmentsForThisItem.First();
					// Rounding each share can leave the sum off the new total, so the whole
					// difference goes to the first instalment. For example, 100 split in thirds
					// that rounds to 33.33 each sums to 99.99, and the first instalment becomes
					// 33.34.
					firstOne.AMOUNT = firstOne.AMOUNT + amountCompensation;
					firstOne.TAX_AMOUNT = firstOne.TAX_AMOUNT + taxCompensation;
					firstOne.COMMISSION_AMOUNT = firstOne.COMMISSION_AMOUNT + commissionCompensation;
				}
			}

			// Multiple instalments mean due dates may need user attention: either a moved course
			// date is offered as an automatic shift, or a warning is shown.
			if (ratiosMayHaveChanged) {
				int? daysOffset = null;
				//Better solution - keep distances between instalments - only works if start date has been moved
				if ((offerItem.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course) && previousFromDate.HasValue && (offerItem.FROM_DATE.Date != previousFromDate.Value.Date)) daysOffset = (offerItem.FROM_DATE.Date- previousFromDate.Value.Date).Days;
				// daysOffset is set only for a course with a known previous date whose calendar
				// date changed. The shift then covers every non-deleted instalment of any item in
				// the same group.
				if (daysOffset.HasValue && daysOffset.Value != 0) {
					//date moved now
					var deletedInstalmentsAndProspectusCosts = offerDetail.OFFER_INSTALMENT.Where(installment => (installment.RowState != DataRowState.Deleted) && (installment.OFFER_ITEMRow != null) && (installment.OFFER_ITEMRow.GROUP_NO == offerItem.GROUP_NO)).ToList();

					var daysOffsetAbsoluteValue = Math.Abs(daysOffset.Value);
					var weeksOffsetAbsoluteValue = daysOffsetAbsoluteValue / 7;
					var remainderOfDays = daysOffsetAbsoluteValue % 7;
					// The offset is described in weeks and days, so 10 days becomes "1 week and 3
					// days" and 5 days becomes "5 days".
					var offsetDescription =
						weeksOffsetAbsoluteValue > 0
							? $"{weeksOffsetAbsoluteValue} week{(weeksOffsetAbsoluteValue == 1 ? "" : "s")}{(remainderOfDays > 0 ? $" and {remainderOfDays} day{(remainderOfDays == 1 ? "" : "s")}" : "")}"
							: $"{daysOffsetAbsoluteValue} day{(daysOffsetAbsoluteValue == 1 ? "" : "s")}";

					var adjustedEarlierOrLater = daysOffset.Value > 0 ? "later" : "earlier";
					var answer = GenericTwoOptionDialog.Show(this, "Offer Item Start Date Modified", $"The course start date has moved {offsetDescription} {adjustedEarlierOrLater}.\n\nWould you like Stars to automatically adjust all instalment due dates for this course by the same amount, or would you prefer to change them yourself?", "Adjust the due dates automatically", "I'll change them myself", GenericTwoOptionResult.Option1);
					// Option1 is also the dialog's default choice. Choosing it adds the signed
					// offset to each collected due date.
					if (answer == GenericTwoOptionResult.Option1) {
						foreach (var def in deletedInstalmentsAndProspectusCosts) {
							def.DUE_DATE = def.DUE_DATE.AddDays(daysOffset.Value);
						}
					}
				} else {
					//date not changed or complex edit
					MessageBox.Show(this, "Instalment due dates could not be automatically updated because there are multiple instalments for this item or items in this group.\nPlease ensure the due dates and amounts are correct.", "Offer Item Start Date Modified", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			// The instalment grid is refreshed on every path so it shows the amounts and dates
			// changed above.
			oFFERINSTALMENTBindingSource.ResetBindings(false);
		}

	}
}
