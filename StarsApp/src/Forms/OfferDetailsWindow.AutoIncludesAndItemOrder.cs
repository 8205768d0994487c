/*
 * Adds the offer items that a newly added product pulls in automatically, and handles the grid
 * actions that edit and reorder offer items. AddAutoIncludes works out a holiday-adjusted end date
 * for course items from holitems and queries the product's auto-includes. Depending on each
 * auto-include's duplicate setting, it adds a new OFFER_ITEM row, skips it, or merges its quantity
 * into an existing row. New and merged rows go through the same date, description and fee-rule
 * helpers, in that order. The grid handler runs Modify, Delete or Move actions on the selected
 * row, then rebinds and reselects it; MoveUp and MoveDown change DisplayOrder and, for non-course
 * rows, GROUP_NO.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataRepresentation;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
	internal partial class OfferDetailsWindow : Forms.ActionsWindow
	{
		#region Autoinclude 

		/// <summary>
		/// Each auto-include row with a non-null Qty is handled according to its
		/// DuplicateResolution; the rows it adds take the GROUP_NO of the triggering item.
		/// </summary>
		private void AddAutoIncludes(OfferDetail.OFFER_ITEMRow newOfferItemRow)
		{
			var productType = (StarsDB.Enums.ProductType)newOfferItemRow.PRODUCT_TYPE_NO;
			DateTime arrivalDate = DateTime.MinValue;
			DateTime? toDateWithHolidays;

			// Only course items get a holiday-adjusted end date; other types start with null and
			// fall back to TO_DATE just below.
			if (newOfferItemRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course)
			{
				foreach (holidayItems holdays in holitems)
				{
					// A holiday entry matches when its Course_NO equals either the item's
					// OFFER_ITEM_NO or its PRODUCT_NO.
					if (holdays.Course_NO == newOfferItemRow.OFFER_ITEM_NO ||
							holdays.Course_NO == newOfferItemRow.PRODUCT_NO)
					{
						// Sums the working days of the entry's four holiday ranges and counts that
						// many business days on from TO_DATE.
						arrivalDate = AddBusinessDays(newOfferItemRow.TO_DATE, GetWorkingDays(holdays.hol1from, holdays.hol1to) +
							GetWorkingDays(holdays.hol2from, holdays.hol2to) + GetWorkingDays(holdays.hol3from, holdays.hol3to) +
							GetWorkingDays(holdays.hol4from, holdays.hol4to));
						break;
					}
				}

				toDateWithHolidays = newOfferItemRow.TO_DATE;

				// Only the first holiday entry of this course is used, and with no such entry the
				// loop does nothing, leaving the unchanged TO_DATE.
				foreach(holidayItems holdays in holitems)
				{
					if (holdays.Course_NO != newOfferItemRow.OFFER_ITEM_NO && holdays.Course_NO != newOfferItemRow.PRODUCT_NO)
						continue;
					toDateWithHolidays = GetEndDateWithHolidays(holdays, newOfferItemRow.FROM_DATE, newOfferItemRow.OFFER_ITEM_NO);
					break;
				}

				// With an empty holiday list, the end date stays the item's own TO_DATE.
				if (holitems.Count == 0)
				toDateWithHolidays = newOfferItemRow.TO_DATE;
			}
			else
			{
				toDateWithHolidays = null;
			}
			// For non-course items, or when the holiday calculation gave MinValue, the raw TO_DATE
			// is used whenever it is set.
			if (!newOfferItemRow.IsTO_DATENull() && (toDateWithHolidays == null || toDateWithHolidays == DateTime.MinValue))
				toDateWithHolidays = newOfferItemRow.TO_DATE;
			#region Autoinclude 1 start
			// A missing PERIOD_LENGTH is sent as 1, and the end date argument is the
			// holiday-adjusted date only when the item has a TO_DATE. The last two arguments carry
			// the course length and module count for course items only; otherwise they are null.
			using (var productAutoIncludeTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.GetProductAutoIncludesTableAdapter()))
			using (var autoIncludes = productAutoIncludeTableAdapter.GetData(
				newOfferItemRow.PRODUCT_NO,
				newOfferItemRow.IsPERIOD_LENGTHNull() ? (int?) 1 : (int?) newOfferItemRow.PERIOD_LENGTH,
				newOfferItemRow.IsFROM_DATENull() ? (DateTime?) null : newOfferItemRow.FROM_DATE,
				newOfferItemRow.IsTO_DATENull() ? (DateTime?) null : (DateTime?)toDateWithHolidays,
				productType == StarsDB.Enums.ProductType.Course && !newOfferItemRow.IsPERIOD_LENGTHNull() ? (int?) newOfferItemRow.PERIOD_LENGTH : null,
				productType == StarsDB.Enums.ProductType.Course && !newOfferItemRow.IsMODULE_COUNTNull() ? (int?) newOfferItemRow.MODULE_COUNT : null
			))
			{
				foreach (var autoInclude in autoIncludes.Where(x => !x.IsQtyNull()))
				{
					var addRow = true;
					// Any resolution value other than the three handled here throws.
					switch ((StarsDBEnums.ProductAutoIncludeDuplicateResolution) autoInclude.DuplicateResolution)
					{
						case StarsDBEnums.ProductAutoIncludeDuplicateResolution.AddAnyway:
							addRow = true;
							break;
						case StarsDBEnums.ProductAutoIncludeDuplicateResolution.DoNotAdd:
							// With DoNotAdd, the auto-include is skipped if any non-deleted item
							// already holds the product, in any group.
							var existingOfferItem = GetFirstOfferItemForProduct(autoInclude.PRODUCT_NO);
							addRow = existingOfferItem == null;
							break;
						case StarsDBEnums.ProductAutoIncludeDuplicateResolution.CombineQty:
							// With CombineQty, the quantity is merged into the existing item in
							// the lowest group, and a new row is added only when no such item
							// exists.
							var existingOfferItemToMerge = GetFirstOfferItemForProduct(autoInclude.PRODUCT_NO);
							if (existingOfferItemToMerge == null)
							{
								addRow = true;
							}
							else
							{
								addRow = false;
								var productTypeToMerge = (StarsDB.Enums.ProductType)existingOfferItemToMerge.PRODUCT_TYPE_NO;
								// Rows of these types carry dates and durations, so their
								// quantities cannot be summed. The exception stops the processing
								// of any remaining auto-includes for this item.
								if (productTypeToMerge == StarsDB.Enums.ProductType.AccomArrangement ||
								    productTypeToMerge == StarsDB.Enums.ProductType.Accommodation ||
								    productTypeToMerge == StarsDB.Enums.ProductType.AirportTransfer ||
								    productTypeToMerge == StarsDB.Enums.ProductType.Course)
									throw new InvalidOperationException(string.Format("Unable to combine quantities for product of type {0}", productTypeToMerge));

								// The start date is captured before the dates are rewritten, so
								// the advanced installment editor can move installments that
								// followed the old date.
								var previousFromDate = existingOfferItemToMerge.IsFROM_DATENull() ? (DateTime?)null : existingOfferItemToMerge.FROM_DATE;

								// On merged rows, PERIOD_LENGTH holds the quantity, so the
								// auto-include's Qty is added to it.
								existingOfferItemToMerge.PERIOD_LENGTH += (short)autoInclude.Qty;
								existingOfferItemToMerge.COMMISSION_AMOUNT = 0;
								existingOfferItemToMerge.DISC_AMOUNT = 0;
								existingOfferItemToMerge.DISC_TAX_AMOUNT = 0;
								// Prices are rebuilt per unit. For example, taxable 90, tax 10 and
								// Qty 2 give 50 per unit; an existing length of 3 plus 2 makes 5,
								// so AMOUNT is 250 and TAX_AMOUNT is 5*5=25. Commission and
								// discounts are reset to zero.
								existingOfferItemToMerge.AMOUNT = (autoInclude.TAXABLE_AMOUNT + autoInclude.TAX_AMOUNT) / autoInclude.Qty * existingOfferItemToMerge.PERIOD_LENGTH;
								existingOfferItemToMerge.TAX_AMOUNT = autoInclude.TAX_AMOUNT / autoInclude.Qty * existingOfferItemToMerge.PERIOD_LENGTH;

								// Dates must be set before the description, which reads FROM_DATE
								// and TO_DATE; fee rules run last on the final values.
								SetDatesAndDurationFromAutoInclude(autoInclude, existingOfferItemToMerge);
								UpdateDescriptionFromAutoInclude(autoInclude, existingOfferItemToMerge);
								RunFeeRules(existingOfferItemToMerge);

								if (_installmentEditorType == InstallmentEditorTypes.Advanced)
									AdjustAffectedInstallments(existingOfferItemToMerge, previousFromDate);
							}
							break;
						default:
							throw new ArgumentOutOfRangeException();
					}
					if (addRow)
					{
						// AMOUNT is the tax-inclusive total and PERIOD_LENGTH starts as Qty. For
						// course rows, SetDatesAndDurationFromAutoInclude then replaces
						// PERIOD_LENGTH with the course weeks.
						var newRow = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
						newRow.PRODUCT_NO = autoInclude.PRODUCT_NO;
						newRow.PRODUCT_TYPE_NO = (short)autoInclude.TYPE_NO;
						newRow.COMMISSION_AMOUNT = 0;
						newRow.DISC_AMOUNT = 0;
						newRow.DISC_TAX_AMOUNT = 0;
						newRow.CREATE_DATELocal = DateTime.Now;
						newRow.NOTES = "";
						newRow.GROUP_NO = newOfferItemRow.GROUP_NO;
						newRow.AMOUNT = autoInclude.TAXABLE_AMOUNT + autoInclude.TAX_AMOUNT;
						newRow.TAX_AMOUNT = autoInclude.TAX_AMOUNT;
						newRow.PERIOD_LENGTH = (short)autoInclude.Qty;
						SetDatesAndDurationFromAutoInclude(autoInclude, newRow);
						UpdateDescriptionFromAutoInclude(autoInclude, newRow);
						RunFeeRules(newRow);

						AddNewOfferItem(newRow);
					}
				}

			}

			#endregion // Autoinclude 1 end
		}

		/// <summary>
		/// Insurance and accommodation rows take the auto-include's dates. Accommodation
		/// arrangement, other and airport transfer rows keep their dates. Course rows are filled by
		/// faculty type, and unknown product or faculty types throw.
		/// </summary>
		private static void SetDatesAndDurationFromAutoInclude(OfferDetail.GetProductAutoIncludesRow autoInclude, OfferDetail.OFFER_ITEMRow newRow)
		{
			switch ((StarsDB.Enums.ProductType)autoInclude.TYPE_NO)
			{
				case StarsDB.Enums.ProductType.AccomArrangement:
					break;
				case StarsDB.Enums.ProductType.Insurance:
					newRow.FROM_DATE = autoInclude.FromDate;
					newRow.TO_DATE = autoInclude.ToDate;
					break;
				case StarsDB.Enums.ProductType.Other:
					break;
				case StarsDB.Enums.ProductType.AirportTransfer:
					break;
				case StarsDB.Enums.ProductType.Accommodation:
					newRow.FROM_DATE = autoInclude.FromDate;
					newRow.TO_DATE = autoInclude.ToDate;
					break;
				case StarsDB.Enums.ProductType.Course:
					var facultyType = (StarsDB.Enums.FacultyType) autoInclude.CRT_TYPE;
					// cDateStart stays MinValue when no holiday entry matches, and then the end
					// date from the faculty switch is kept.
					DateTime cDateStart = DateTime.MinValue;
					// Only a holiday entry that matches this row's item or product number is used; the
					// end date it gives from the start date set below replaces the row's end date.
					foreach (holidayItems holidays in holitems)
					{
						if (holidays.Course_NO == newRow.OFFER_ITEM_NO || holidays.Course_NO == newRow.PRODUCT_NO)
						{
							cDateStart = GetEndDateWithHolidaysStatic(holidays, autoInclude.FromDate, newRow.OFFER_ITEM_NO);
							break;
						}
					}

					switch (facultyType)
					{
						case StarsDB.Enums.FacultyType.Language:
							newRow.FROM_DATE = autoInclude.FromDate;
							newRow.TO_DATE = autoInclude.ToDate;
							// Overwrites the Qty-based PERIOD_LENGTH set by the caller with the
							// course length in weeks.
							newRow.PERIOD_LENGTH = (short) autoInclude.CourseWeeks;
							break;
						case StarsDB.Enums.FacultyType.ModuleLessons:
							newRow.FROM_DATE = autoInclude.FromDate;
							// Only module courses accept a missing end date; language courses copy
							// ToDate directly.
							if (autoInclude.IsToDateNull()) newRow.SetTO_DATENull();
							else newRow.TO_DATE = autoInclude.ToDate;
							newRow.PERIOD_LENGTH = (short) autoInclude.CourseWeeks;
							newRow.MODULE_COUNT = (short) autoInclude.CourseModules;
							break;
						default:
							throw new InvalidOperationException("Unsupported faculty type");
					}
					if (cDateStart != DateTime.MinValue) newRow.TO_DATE = cDateStart;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Builds the display text with ItemDescriptionFormatter from the row's current dates and
		/// lengths, so it must run after SetDatesAndDurationFromAutoInclude.
		/// </summary>
		private static void UpdateDescriptionFromAutoInclude(OfferDetail.GetProductAutoIncludesRow autoInclude, OfferDetail.OFFER_ITEMRow newRow)
		{
			switch ((StarsDB.Enums.ProductType) autoInclude.TYPE_NO)
			{
				case StarsDB.Enums.ProductType.AccomArrangement:
					newRow.DESCRIPTION = ItemDescriptionFormatter.FormatAccomArrDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME);
					break;
				case StarsDB.Enums.ProductType.Insurance:
					newRow.DESCRIPTION = ItemDescriptionFormatter.FormatInsuranceDescription(
						autoInclude.CODE,
						autoInclude.DISPLAY_NAME,
						newRow.FROM_DATE,
						newRow.TO_DATE,
						autoInclude.Qty
					);
					break;
				case StarsDB.Enums.ProductType.Other:
					newRow.DESCRIPTION = ItemDescriptionFormatter.FormatOtherDescription(
						autoInclude.CODE,
						autoInclude.DISPLAY_NAME,
						autoInclude.Qty
					);
					break;
				case StarsDB.Enums.ProductType.AirportTransfer:
					newRow.DESCRIPTION = ItemDescriptionFormatter.FormatAirportDescription(autoInclude.CODE, autoInclude.DISPLAY_NAME);
					break;
				case StarsDB.Enums.ProductType.Accommodation:
					// The stay is split into whole weeks and remaining days; for example, 17 days
					// gives 2 weeks and 3 days.
					var period = newRow.TO_DATE - newRow.FROM_DATE;
					newRow.DESCRIPTION = ItemDescriptionFormatter.FormatAccommodationDescription(
						autoInclude.CODE,
						autoInclude.DISPLAY_NAME,
						newRow.FROM_DATE,
						newRow.TO_DATE,
						period.Days / 7,
						period.Days % 7
					);
					break;
				case StarsDB.Enums.ProductType.Course:
					var facultyType = (StarsDB.Enums.FacultyType) autoInclude.CRT_TYPE;
					switch (facultyType)
					{
						case StarsDB.Enums.FacultyType.Language:
							// Language courses show PERIOD_LENGTH labelled as weeks.
							newRow.DESCRIPTION = ItemDescriptionFormatter.FormatCourseDescription(
								autoInclude.CODE,
								autoInclude.DISPLAY_NAME,
								newRow.FROM_DATE,
								newRow.TO_DATE,
								newRow.PERIOD_LENGTH, "Weeks",
								autoInclude.CRICOS_CODE
							);
							break;
						case StarsDB.Enums.FacultyType.ModuleLessons:
							// Module courses pass a null end date when the row has none, along
							// with the module count and length.
							newRow.DESCRIPTION = ItemDescriptionFormatter.FormatModuleCourseDescription(
								autoInclude.CODE,
								autoInclude.DISPLAY_NAME,
								newRow.FROM_DATE,
								newRow.IsTO_DATENull() ? (DateTime?) null : newRow.TO_DATE,
								newRow.MODULE_COUNT,
								newRow.PERIOD_LENGTH,
								autoInclude.CRICOS_CODE
							);
							break;
						default:
							throw new InvalidOperationException("Unsupported faculty type");
					}
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns the first non-deleted row for the product with the lowest GROUP_NO, or null.
		/// OrderBy is stable, so rows in the same group keep their table order.
		/// </summary>
		private OfferDetail.OFFER_ITEMRow GetFirstOfferItemForProduct(int productNo)
		{
			return offerDetail.OFFER_ITEM
				.Where(x => x.RowState != DataRowState.Deleted &&
				            x.PRODUCT_NO == productNo
				)
				.OrderBy(x => x.GROUP_NO)
				.FirstOrDefault();
		}

		#endregion // Autoinclude

		#region The rest of the method

		/// <summary>
		/// When auto-split is configured and the simple editor has single tuition payment selected,
		/// a course at or above the configured week count switches to multiple payments. The
		/// payment count becomes 2 if it is blank, not a number, or below 2; otherwise it is kept.
		/// </summary>
		private void CheckAutoSplitInstallmentsSetting(OfferDetail.OFFER_ITEMRow newCourseItem)
		{
			if (Globals.Configuration.OfferAutoSplitTuitionInstallments
				&& _installmentEditorType == InstallmentEditorTypes.Simple
				&& radioInstallmentTuitionSingle.Checked)
			{
				if (!newCourseItem.IsPERIOD_LENGTHNull()
					&& newCourseItem.PERIOD_LENGTH >= Globals.Configuration.OfferAutoSplitTuitionInstallmentsWeeks)
				{
					radioInstallmentTuitionMultiplePayments.Checked = true;
					int installmentCount;
					if (string.IsNullOrEmpty(textInstallmentTuitionMultiplePayments.Text) ||
						!int.TryParse(textInstallmentTuitionMultiplePayments.Text, out installmentCount) ||
						installmentCount < 2)
						textInstallmentTuitionMultiplePayments.Text = "2";
				}
			}
		}

		/// <summary>
		/// Nothing happens without a selection. Group rows support only Delete, and any other
		/// action name falls through both switches without effect.
		/// </summary>
		private void ItemsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			// Only handle actions if there is an item selected
			if (ItemDataGrid.SelectedRows.Count == 0) return;

			if (ItemDataGrid.SelectedRows[0].DataBoundItem is IGroupRow)
			{
				// Actions on a group row
				switch (e.ItemName)
				{
					case "Delete":
						DeleteSelectedGroup();
						CheckAcceptOfferEnabled();
						break;
				}
			}
			else
			{
				// Actions on an item row
				var selectedRow = (OfferDetail.OFFER_ITEMRow) ((DataRowView) ItemDataGrid.SelectedRows[0].DataBoundItem).Row;
				switch (e.ItemName)
				{
					case "Modify":
						ModifyItem(selectedRow);
						break;
					case "Delete":
						DeleteItem(selectedRow);
						break;
					case "Move Up":
						MoveUp(selectedRow);
						break;
					case "Move Down":
						MoveDown(selectedRow);
						break;
				}

				// Need to rebind the offer item binding source to make the grid refresh (mostly to make up/down move action work)
				oFFERITEMBindingSource.ResetBindings(false);
				// Reselecting keeps the same item highlighted after the rebind, so repeated Move
				// Up or Move Down clicks keep acting on it.
				TryReselectItem(selectedRow);
				CheckAcceptOfferEnabled();
			}
		}

		/// <summary>
		/// Looks for the grid row bound to the same DataRow, skipping group rows whose bound item
		/// is not a DataRowView. If no row matches, for example after a delete, the selection is
		/// left as it is.
		/// </summary>
		private void TryReselectItem(OfferDetail.OFFER_ITEMRow selectedRow)
		{
			var gridRow = ItemDataGrid.Rows.Cast<DataGridViewRow>()
				.Where(dgvRow => dgvRow.DataBoundItem is DataRowView)
				.Select(dgvRow => new
				{
					dgvRow = dgvRow,
					row = (OfferDetail.OFFER_ITEMRow) ((DataRowView) dgvRow.DataBoundItem).Row
				})
				.Where(a => a.row == selectedRow)
				.Select(a => a.dgvRow)
				.FirstOrDefault();

			if (gridRow != null)
			{
				ItemDataGrid.ClearSelection();
				gridRow.Selected = true;
			}
		}

		/// <summary>
		/// Swaps DisplayOrder with the next item in the same group; for example, orders 3 and 5
		/// become 5 and 3. At the end of a group, a non-course row moves into the next group.
		/// </summary>
		private void MoveDown(OfferDetail.OFFER_ITEMRow selectedRow)
		{
			var nextItem = offerDetail.OFFER_ITEM
				.Where(x => x.RowState != DataRowState.Deleted &&
				            x.GROUP_NO == selectedRow.GROUP_NO &&
				            x.DisplayOrder > selectedRow.DisplayOrder)
				.OrderBy(x => x.DisplayOrder)
				.FirstOrDefault();
			if (nextItem != null)
			{
				var displayOrder = nextItem.DisplayOrder;
				nextItem.DisplayOrder = selectedRow.DisplayOrder;
				selectedRow.DisplayOrder = displayOrder;
			}
			else
			{
				if (selectedRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course)
				{
					// Course rows never leave their group.
					return;
				}

				// This is the first row of the nearest higher group, by DisplayOrder.
				var nextGroupNo = offerDetail.OFFER_ITEM
					.Where(x => x.RowState != DataRowState.Deleted &&
					            x.GROUP_NO > selectedRow.GROUP_NO)
					.OrderBy(x => x.GROUP_NO)
					.ThenBy(x => x.DisplayOrder)
					.FirstOrDefault();
				if (nextGroupNo != null)
				{
					// One below that row's DisplayOrder puts the moved row first in the new group.
					selectedRow.DisplayOrder = nextGroupNo.DisplayOrder - 1;
					selectedRow.GROUP_NO = nextGroupNo.GROUP_NO;
				}
			}
		}

		/// <summary>
		/// Mirrors MoveDown: swaps with the previous item in the group, or moves a non-course row
		/// into the nearest lower group.
		/// </summary>
		private void MoveUp(OfferDetail.OFFER_ITEMRow selectedRow)
		{
			var nextItem = offerDetail.OFFER_ITEM
				.Where(x => x.RowState != DataRowState.Deleted &&
				            x.GROUP_NO == selectedRow.GROUP_NO &&
				            x.DisplayOrder < selectedRow.DisplayOrder)
				.OrderByDescending(x => x.DisplayOrder)
				.FirstOrDefault();
			if (nextItem != null)
			{
				var displayOrder = nextItem.DisplayOrder;
				nextItem.DisplayOrder = selectedRow.DisplayOrder;
				selectedRow.DisplayOrder = displayOrder;
			}
			else
			{
				if (selectedRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course)
				{
					return;
				}

				var nextGroupNo = offerDetail.OFFER_ITEM
					.Where(x => x.RowState != DataRowState.Deleted &&
					            x.GROUP_NO < selectedRow.GROUP_NO)
					.OrderByDescending(x => x.GROUP_NO)
					.ThenByDescending(x => x.DisplayOrder)
					.FirstOrDefault();
				if (nextGroupNo != null)
				{
					// One above the last row's DisplayOrder puts the moved row last in the
					// previous group.
					selectedRow.DisplayOrder = nextGroupNo.DisplayOrder + 1;
					selectedRow.GROUP_NO = nextGroupNo.GROUP_NO;
				}
			}
		}

		#endregion
	}
}
