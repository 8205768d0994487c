/*
 * Builds and checks the instalment rows of an offer held in the offerDetail dataset. Instalments
 * are added per offer item and due date through AddInstallment, which folds amounts into an
 * existing row for the same item and date instead of adding a second one.
 * TryRecreateAutomaticInstallments checks the payment options chosen on the form and asks the user
 * to confirm past or late due dates. Only then does it call RecreateAutomaticInstallments, turning
 * any exception into a message box and a false result. RecreateFallbackDefaultInstallments deletes
 * the current instalments and rebuilds them from item dates alone, with the grid's grouping
 * removed while rows are added. RollbackDataSet discards all unsaved dataset changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using OfferDetail = SelnoVel.Stars.DataSets.OfferDetail;
using OfferInstallment = SelnoVel.Stars.Installments.OfferInstallment;


namespace SelnoVel.Stars.Forms
{
    partial class OfferDetailsWindow: ActionsWindow
    {
        /// <summary>
        /// Strict on both ends: an input equal to date1 or date2 gives false, so with date1 on day
        /// 10 and date2 on day 20, day 10 itself is not between them. The full DateTime values are
        /// compared, so time of day counts.
        /// </summary>
        public bool Between(DateTime input, DateTime date1, DateTime date2)
        {
            return (input > date1 && input < date2);
        }


        #region Installments Helper Methods
        /// <summary>
        /// RejectChanges reverts every table in offerDetail to its last accepted state, not just
        /// the instalments.
        /// </summary>
        private void RollbackDataSet()
        {
            offerDetail.RejectChanges();
            // The unbound controls are refilled after the reject so they show the reverted values.
            PopulateUnboundControls();
        }

        /// <summary>
        /// Passes each field of the OfferInstallment to the overload below, so both paths share the
        /// same merge rule.
        /// </summary>
        private void AddInstallment(OfferInstallment installment)
        {
            AddInstallment(installment.DueDate, installment.OfferItemRow, installment.Amount, installment.Commission, installment.Tax);
        }

        /// <summary>
        /// Adds one instalment for an item and due date, or adds the amounts onto a row that
        /// already exists for them.
        /// </summary>
        private void AddInstallment(DateTime dueDate, OfferDetail.OFFER_ITEMRow offerItemRow, decimal amount, decimal commission, decimal tax)
        {
            // The match needs the same item row and an exactly equal DUE_DATE, time included,
            // compared against dueDate as it was passed in.
            OfferDetail.OFFER_INSTALMENTRow existingRow = offerDetail.OFFER_INSTALMENT.FirstOrDefault(i => i.OFFER_ITEMRow == offerItemRow && i.DUE_DATE == dueDate);

            if (existingRow == null)
            {
                var instalRow = offerDetail.OFFER_INSTALMENT.NewOFFER_INSTALMENTRow();
                // The stored due date is moved earlier by extra_due days. With extra_due at 3, a
                // dueDate on day 20 is saved as day 17, while the lookup above still compares
                // against the unshifted date.
                instalRow.DUE_DATE = dueDate.AddDays(-extra_due);
                instalRow.OFFER_ITEMRow = offerItemRow;
                instalRow.AMOUNT = amount;
                instalRow.COMMISSION_AMOUNT = commission;
                instalRow.TAX_AMOUNT = tax;
                offerDetail.OFFER_INSTALMENT.AddOFFER_INSTALMENTRow(instalRow);
            }
            else
            { 
                // Amounts are summed, not replaced: a second call with amount 50 on a row holding
                // 100 leaves 150. Commission and tax add up the same way.
                existingRow.AMOUNT += amount;
                existingRow.COMMISSION_AMOUNT += commission;
                existingRow.TAX_AMOUNT += tax;
            }
        }

        /// <summary>
        /// Returns false when a required option is missing, a count can't be parsed or is not
        /// positive, the user answers No to a date warning, or the rebuild throws. Returns true
        /// only after RecreateAutomaticInstallments completes.
        /// </summary>
        private bool TryRecreateAutomaticInstallments(EnrolInfo? enrolInfo)
        {
            // Uses the enrolment end date when one is given, otherwise the latest TO_DATE among
            // non-deleted course items. Max over nullable values skips nulls, so the result is
            // null when every such TO_DATE is null or when there is neither an enrolment nor a
            // tuition item.
            DateTime? lastCourseEnd = (enrolInfo != null)
                ? enrolInfo.Value.EndDate
                : (TuitionItemsExist)
                ? offerDetail.OFFER_ITEM.Where(i => i.RowState != DataRowState.Deleted).Where(i => i.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course).Max(i => i.IsTO_DATENull() ? (DateTime?)null : i.TO_DATE)
                : null;

            // Both flags start true and drop to false once the user accepts a warning. A past date
            // or a date after the last course that was accepted for tuition is then not asked
            // about again for the other items.
            bool pastDueWarned = true, lastDue = true;

            if (TuitionItemsExist)
            {
                // If neither the single nor the multiple tuition option is checked, no tuition
                // check runs and the method carries on to the rebuild.
                if (radioInstallmentTuitionSingle.Checked)
                {
                    if (radioInstallmentTuitionSingleEach.Checked == false && radioInstallmentTuitionSingleEarliest.Checked == false && radioInstallmentTuitionSingleSpecific.Checked == false)
                    {
                        MessageBox.Show(this, "We need to know how they're paying! Choose a payment option and let's get this show on the road.", "Pick a Lane! 🛣️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    else if (radioInstallmentTuitionSingleSpecific.Checked)
                    {
                        // Only the picker's date part is compared with today, so a due date of
                        // today does not count as past.
                        if (pastDueWarned && dateInstallmentTuitionSingleDate.Value.Date < DateTime.Today)
                        {
                            if (MessageBox.Show(this, "The payment due date is set in the past. Is this what you intended?", "Generating Instalments", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        { return false; }
                            pastDueWarned = false;
                        }
                        // lastCourseEnd is null if every tuition item has a null TO_DATE and there
                        // is no enrolment, so it is checked before .Value is read, because the
                        // try block only surrounds the rebuild below.
                        if (lastDue && lastCourseEnd.HasValue && dateInstallmentTuitionSingleDate.Value.Date > lastCourseEnd.Value)
                        {
                            if (MessageBox.Show(this, "The tuition due date is set after the last course has finished. Is this what you intended?", "Generating Instalments", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        { return false; }
                            lastDue = false;
                        }
                    }
                }
                else if (radioInstallmentTuitionMultiple.Checked)
                {
                    if (radioInstallmentTuitionMultiplePayments.Checked == false && radioInstallmentTuitionMultipleWeeks.Checked == false)
                    {
                        MessageBox.Show(this, "We need to know how they're paying! Choose a payment option and let's get this show on the road.", "Pick a Lane! 🛣️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    else if (radioInstallmentTuitionMultiplePayments.Checked)
                    {
                        int payments;
                        // The parsed count is only validated here and then dropped.
                        if (int.TryParse(textInstallmentTuitionMultiplePayments.Text, out payments) == false)
                        {
                            MessageBox.Show(this, "We need to know how many payments to split this into!", "How Many Slices? 🍕", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        // Negative counts are refused too, not only zero.
                        if (payments <= 0)
                        {
                            MessageBox.Show(this, "Can't split something into zero pieces - give us at least one payment!", "Zero's Not a Number! 🙃", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else if (radioInstallmentTuitionMultipleWeeks.Checked)
                    {
                        // Checked the same way as the payment count: it must parse as a whole
                        // number above zero.
                        int weeks;
                        if (int.TryParse(textInstallmentTuitionMultipleWeeks.Text, out weeks) == false)
                        {
                            MessageBox.Show(this, "The weeks between payments got lost somewhere - pop in a number and we're good to go!", "Patience, Grasshopper! 🦗", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if (weeks <= 0)
                        {
                            MessageBox.Show(this, "Zero weeks snuck in there somehow - let's bump that up to at least one!", "Time Stood Still! ⏳", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }
            }

            if (OtherItemsExist)
            {
                // These checks mirror the tuition ones, but date-relative modes also need some
                // course date to work from.
                if (radioInstallmentOtherSingle.Checked)
                {
                    if (radioInstallmentOtherSingleEach.Checked == false && radioInstallmentOtherSingleEarliest.Checked == false && radioInstallmentOtherSingleSpecific.Checked == false)
                    {
                        MessageBox.Show(this, "We need to know how they're paying! Choose a payment option and let's get this show on the road.", "Pick a Lane! 🛣️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    else if (radioInstallmentOtherSingleEarliest.Checked)
                    {
                        // Earliest needs a course date to start from, which can only come from the
                        // enrolment or a tuition item.
                        if (!enrolInfo.HasValue && !TuitionItemsExist)
                        {
                            MessageBox.Show(this, "No courses here to guide us on dates - toss in a course or a specific date and we'll find our way!\n\n(Psst... you can also accept this offer directly to attach it to an existing enrolment!)", "Lost Without a Map! 🗺️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else if (radioInstallmentOtherSingleEach.Checked)
                    {
                        // Each needs a course date for every group unless an enrolment supplies
                        // one. The message depends on whether any tuition exists at all, telling
                        // the user either to add a course or to regroup.
                        if (!enrolInfo.HasValue && !AllGroupsHaveCourses())
                        {
                            if (!TuitionItemsExist)
                            {
                                MessageBox.Show(this, "No courses here to guide us on dates - toss in a course or a specific date and we'll find our way!", "Lost Without a Map! 🗺️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            else
                            {
                                MessageBox.Show(this, "Some groups are missing courses for dates - try combining them, picking a specific date, or using the earliest course option!", "Herding Cats! 🐱", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                        }
                    }
                    else if (radioInstallmentOtherSingleSpecific.Checked)
                    {
                        // pastDueWarned may already be false if the same warning was accepted for
                        // the tuition date above.
                        if (pastDueWarned && dateInstallmentOtherSingleDate.Value.Date < DateTime.Today)
                        {
                            if (MessageBox.Show(this, "The payment due date is set in the past. Is this what you intended?", "Generating Instalments", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return false;
                            pastDueWarned = false;
                        }
                        // lastCourseEnd is null when there is neither tuition nor an enrolment, or
                        // every tuition TO_DATE is null, so that case is excluded before .Value is read.
                        if (lastDue && lastCourseEnd.HasValue && dateInstallmentOtherSingleDate.Value.Date > lastCourseEnd.Value)
                        {
                            if (MessageBox.Show(this, "The non-tuition due date is set after the last course has finished. Is this what you intended?", "Generating Instalments", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                return false;
                            lastDue = false;
                        }
                    }
                }
                else if (radioInstallmentOtherMultiple.Checked)
                {
                    if (radioInstallmentOtherMultiplePayments.Checked == false && radioInstallmentOtherMultipleWeeks.Checked == false)
                    {
                        MessageBox.Show(this, "We need to know how they're paying! Choose a payment option and let's get this show on the road.", "Pick a Lane! 🛣️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // Both multiple modes need a course date source. This is checked after a mode
                    // is chosen but before any number is parsed.
                    if (!enrolInfo.HasValue && !TuitionItemsExist)
                    {
                        MessageBox.Show(this, "No courses here to guide us on dates - toss in a course or a specific date and we'll find our way!", "Lost Without a Map! 🗺️", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    else if (radioInstallmentOtherMultiplePayments.Checked)
                    {
                        int payments;
                        if (!int.TryParse(textInstallmentOtherMultiplePayments.Text, out payments))
                        {
                            MessageBox.Show(this, "We need to know how many payments to split this into!", "How Many Slices? 🍕", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if (payments <= 0)
                        {
                            MessageBox.Show(this, "Can't split something into zero pieces - give us at least one payment!", "Zero's Not a Number! 🙃", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else if (radioInstallmentOtherMultipleWeeks.Checked)
                    {
                        int weeks;
                        if (!int.TryParse(textInstallmentOtherMultipleWeeks.Text, out weeks))
                        {
                            MessageBox.Show(this, "The weeks between payments got lost somewhere - pop in a number and we're good to go!", "Patience, Grasshopper! 🦗", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        if (weeks <= 0)
                        {
                            MessageBox.Show(this, "Zero weeks snuck in there somehow - let's bump that up to at least one!", "Time Stood Still! ⏳", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }
            }

            // Only the rebuild is wrapped. Its exception message is shown to the user and the
            // failure is reported as false instead of being thrown on.
            try
            {
                RecreateAutomaticInstallments(enrolInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Could not create instalments!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces every instalment with a default plan built from the items alone, ignoring the
        /// form options. Each tuition item gets a row due on its FROM_DATE. Amounts are net of
        /// discount, so AMOUNT 500 with DISC_AMOUNT 50 gives 450, and tax is TAX_AMOUNT less
        /// DISC_TAX_AMOUNT, while commission is taken as is.
        /// </summary>
        private void RecreateFallbackDefaultInstallments()
        {
            // ToList takes a snapshot first, because deleting a row that was only ever added
            // removes it from the table, which would break a live enumeration.
            foreach (OfferDetail.OFFER_INSTALMENTRow existingInstalment in offerDetail.OFFER_INSTALMENT
                .Where(i => i.RowState != DataRowState.Deleted).ToList())
            { existingInstalment.Delete(); }

            // These queries are deferred and only run when the loops below enumerate them, after
            // the old instalments have been deleted.
            var items = offerDetail.OFFER_ITEM.Where(item => item.RowState != DataRowState.Deleted);
            var tuitionItems = items.Where(item => item.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course);
            // Grouping course items by GROUP_NO lets each other item find its group's course date
            // below.
            var tuitionItemsByGroupNo = tuitionItems.GroupBy(i => i.GROUP_NO);

            // Each non-course item is due on the FROM_DATE of the first course item sharing its
            // GROUP_NO, or today if its group has no course. The null-conditional covers a group
            // with no tuition at all.
            var otherInstallments = items.Where(item => item.RowState != DataRowState.Deleted && item.PRODUCT_TYPE_NO != (short)StarsDB.Enums.ProductType.Course)
                .Select(item => new { item, tuitionGroup = tuitionItemsByGroupNo.FirstOrDefault(g => g.Key == item.GROUP_NO) })
                .Select(a => new { a.item, groupedCourseItem = a.tuitionGroup?.FirstOrDefault() }).Select(a => new { a.item, DueDate = a.groupedCourseItem == null ? DateTime.Today : a.groupedCourseItem.FROM_DATE });

            // Prepare ability to update grid
            _installmentsGrouper.RemoveGrouping();

            // Add in tuition fees
            foreach (var item in tuitionItems)
            { AddInstallment(item.FROM_DATE, item, (1.0M * item.AMOUNT - item.DISC_AMOUNT), item.COMMISSION_AMOUNT, (1.0M * item.TAX_AMOUNT - item.DISC_TAX_AMOUNT)); }

            // Add in other fees
            foreach (var item in otherInstallments)
            { AddInstallment(item.DueDate, item.item, (1.0M * item.item.AMOUNT - item.item.DISC_AMOUNT), item.item.COMMISSION_AMOUNT, (1.0M * item.item.TAX_AMOUNT - item.item.DISC_TAX_AMOUNT)); }

            // Grouping is put back only after both loops have added their rows, matching the
            // RemoveGrouping call made before them.
            SetInstallmentsGroupOn();
        }

        /// <summary>
        /// Both properties rerun their query on every read, so they reflect item rows added or
        /// deleted since the last read. Deleted rows never count.
        /// </summary>
        private bool TuitionItemsExist => offerDetail.OFFER_ITEM.Where(i => i.RowState != DataRowState.Deleted).Where(i => i.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course).Any();
        private bool OtherItemsExist => offerDetail.OFFER_ITEM.Where(i => i.RowState != DataRowState.Deleted).Where(i => i.PRODUCT_TYPE_NO != (short)StarsDB.Enums.ProductType.Course).Any();

        #endregion
    }
}
