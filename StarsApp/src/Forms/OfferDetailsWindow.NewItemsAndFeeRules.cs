/*
 * Builds new offer items from the product-type menu entries, prices them with the product's stored
 * fee rules, and creates their default instalment. Each menu handler fills in a new item row with
 * zeroed amounts, empty text and default dates, then opens that product's item dialog. Only when
 * the dialog is confirmed are the fee rules run, the row passed to AddNewOfferItem and
 * AddAutoIncludes, and the accept-offer state rechecked. Running the fee rules deserializes the
 * product's rule text, applies it to a line item, and copies quantities, dates and amounts back
 * into the row. Tax and then commission are then recalculated from the new amount. Every lookup
 * reads the offer from offerDetail.OFFER[0], so that table must hold the offer row before any of
 * this runs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Synchronization.Quickbooks;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;
using SelnoVel.Stars.Lanvavia;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The window for adding and editing an offer
    /// </summary>
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        #region Methods

        #region Instalments

        /// <summary>
        /// Adds one instalment covering the whole net amount of the given item. For a course, it
        /// also moves other instalments in the same group to the course start, so those instalments
        /// fall due together.
        /// </summary>
        private void CreateDefaultInstallments(DataSets.OfferDetail.OFFER_ITEMRow offerItem)
        {
            DataSets.OfferDetail.OFFER_INSTALMENTRow installmentRow = offerDetail.OFFER_INSTALMENT.NewOFFER_INSTALMENTRow();

            // Links the instalment to its item through the typed relation before the row is added
            // to the table.
            installmentRow.OFFER_ITEMRow = offerItem;
            installmentRow.CREATE_DATELocal = DateTime.Now;

            // A course falls due on its own start date. Any other item falls due on its group's
            // course start date when the group has a course. Otherwise it uses its own start date,
            // or today when that date is null.
            bool isCourse = offerItem.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course;
            if (isCourse)
                installmentRow.DUE_DATE = offerItem.FROM_DATE;
            else
                installmentRow.DUE_DATE = (GroupContainsCourse(offerItem.GROUP_NO) ? GetGroupCourse(offerItem.GROUP_NO).FROM_DATE : (offerItem.IsFROM_DATENull() ? DateTime.Today : offerItem.FROM_DATE));

            //set the previous products due date to be the same as new item
            if (isCourse)
            {
                // Selects instalments of other items in the same group that still sit on their
                // item's own default due date: that item's start date, or today when it has none.
                // RowState is checked first because reading a deleted row's relation or columns
                // throws; the && short-circuit keeps deleted rows from being read. Instalments
                // whose due date differs from that default are left alone.
                var prevItems = offerDetail.OFFER_INSTALMENT.Where(delegate(DataSets.OfferDetail.OFFER_INSTALMENTRow installment)
                {
                    return installment.RowState != DataRowState.Deleted
                        && installment.OFFER_ITEMRow.GROUP_NO == offerItem.GROUP_NO
                        && installment.OFFER_ITEMRow != offerItem
                        && installment.DUE_DATE == (installment.OFFER_ITEMRow.IsFROM_DATENull()
                            ? DateTime.Today : installment.OFFER_ITEMRow.FROM_DATE);
                });

                // The Where is lazy, so the filter runs here. Each matching instalment gets the
                // new course's start date.
                foreach (var prevItem in prevItems)
                    prevItem.DUE_DATE = extra_due > 0 ? offerItem.FROM_DATE : offerItem.FROM_DATE;
            }

            // The instalment carries the item's net figures. For example, AMOUNT 500 with
            // DISC_AMOUNT 50 gives 450, and TAX_AMOUNT 50 with DISC_TAX_AMOUNT 5 gives 45.
            installmentRow.AMOUNT = (offerItem.AMOUNT - offerItem.DISC_AMOUNT);
            installmentRow.COMMISSION_AMOUNT = offerItem.COMMISSION_AMOUNT;
            installmentRow.TAX_AMOUNT = offerItem.TAX_AMOUNT - offerItem.DISC_TAX_AMOUNT;
            installmentRow.DUE_DATE = installmentRow.DUE_DATE;
            offerDetail.OFFER_INSTALMENT.AddOFFER_INSTALMENTRow(installmentRow);
            // Passing false refreshes the values in bound controls so the new instalment shows;
            // the schema is unchanged.
            oFFERINSTALMENTBindingSource.ResetBindings(false);
        }
        #endregion

        /// <summary>
        /// Adds an accommodation item. When the current group has a course, the item copies the
        /// course's start and end dates. Otherwise both dates default to today.
        /// </summary>
        private void accommodationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var offerItem = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            offerItem.PRODUCT_TYPE_NO = (short)StarsDB.Enums.ProductType.Accommodation;
            // Chained assignment zeroes every money column so that later arithmetic never reads a
            // null value.
            offerItem.AMOUNT = offerItem.COMMISSION_AMOUNT = offerItem.DISC_AMOUNT = offerItem.TAX_AMOUNT = offerItem.DISC_TAX_AMOUNT = 0;
            offerItem.CREATE_DATELocal = DateTime.Now;
            offerItem.DESCRIPTION  = "";
            offerItem.NOTES = "";
            offerItem.GROUP_NO = GetCurrentGroupNo();

            if (GroupContainsCourse(offerItem.GROUP_NO))
            {
                var course = GetGroupCourse(offerItem.GROUP_NO);
                offerItem.FROM_DATE = course.FROM_DATE;
                offerItem.TO_DATE = course.TO_DATE;
            }
            else
            {
                offerItem.FROM_DATE = DateTime.Today;
                offerItem.TO_DATE = DateTime.Today;
            }
            try
            {
                // The dialog edits the detached row in place. If it is cancelled, the row is never
                // added to the offer and is simply dropped.
                var itemForm = new OfferItemHomestay(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo, _defaultFacultyNo,
                        StarsDB.Enums.FacultyType.Language, StarsDB.Enums.FacultyType.ModuleLessons) 
                        { RunFeeRulesAfterClosing = true };

                //add the new item if the form is confirmed
                if (itemForm.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog may clear RunFeeRulesAfterClosing, in which case the amounts
                    // entered in the dialog are kept as they are. Otherwise the fee rules
                    // overwrite the amounts before the row is added.
                    if (itemForm.RunFeeRulesAfterClosing)
                        RunFeeRules(offerItem);

                    // Auto-includes are added only after the item itself is in the offer, and the
                    // accept-offer check runs last so it sees both.
                    AddNewOfferItem(offerItem);
                    AddAutoIncludes(offerItem);

                    CheckAcceptOfferEnabled();
                }
            }
            catch (NoFeesException)
            {
                MessageBox.Show(this, "Uh oh. It looks like there aren't any fees set up or someone has made them all inactive! Try setting some up first.",
                    "New Accommodation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds an airport transfer. Only the start date is defaulted: the group course's start
        /// when the group has a course, otherwise today.
        /// </summary>
        private void airportTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var offerItem = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            offerItem.PRODUCT_TYPE_NO = (short)StarsDB.Enums.ProductType.AirportTransfer;
            offerItem.AMOUNT = offerItem.COMMISSION_AMOUNT = offerItem.DISC_AMOUNT = offerItem.TAX_AMOUNT = offerItem.DISC_TAX_AMOUNT = 0;
            offerItem.CREATE_DATELocal = DateTime.Now;
            offerItem.DESCRIPTION = "";
            offerItem.NOTES = "";
            offerItem.CUSTOM_1 = offerItem.CUSTOM_2 = offerItem.CUSTOM_3 = offerItem.CUSTOM_4 = ""; //set to empty as new items don't need these fields
            offerItem.GROUP_NO = GetCurrentGroupNo();

            if (GroupContainsCourse(offerItem.GROUP_NO))
            {
                var course = GetGroupCourse(offerItem.GROUP_NO);
                offerItem.FROM_DATE = course.FROM_DATE;
            }
            else
            {
                offerItem.FROM_DATE = DateTime.Today;
            }
            try
            {
                // Opens the airport dialog with the same commission, tax and default location and
                // faculty values as the other item types. The handling after the dialog closes is
                // the same as for accommodation.
                var itemForm = new OfferItemAirport(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo, _defaultFacultyNo,
                        StarsDB.Enums.FacultyType.Language, StarsDB.Enums.FacultyType.ModuleLessons) { RunFeeRulesAfterClosing = true };

                //add the new item if the form is confirmed
                if (itemForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (itemForm.RunFeeRulesAfterClosing)
                        RunFeeRules(offerItem);

                    AddNewOfferItem(offerItem);
                    AddAutoIncludes(offerItem);
                    CheckAcceptOfferEnabled();
                }
            }
            catch (NoFeesException)
            {
                MessageBox.Show(this, "Uh oh. It looks like there aren't any fees set up or someone has made them all inactive! Try setting some up first.",
                    "New Airport Transfer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds an accommodation arrangement. Unlike accommodation, no dates are set here, so the
        /// dialog starts with whatever the new row holds.
        /// </summary>
        private void accommodationArrangementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var offerItem = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            offerItem.PRODUCT_TYPE_NO = (short)StarsDB.Enums.ProductType.AccomArrangement;
            offerItem.AMOUNT = offerItem.COMMISSION_AMOUNT = offerItem.DISC_AMOUNT = offerItem.TAX_AMOUNT = offerItem.DISC_TAX_AMOUNT = 0;
            offerItem.CREATE_DATELocal = DateTime.Now;
            offerItem.DESCRIPTION = "";
            offerItem.NOTES = "";
            offerItem.GROUP_NO = GetCurrentGroupNo();
            try
            {
                var itemForm = new OfferItemAccomArr(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo, _defaultFacultyNo,
                        StarsDB.Enums.FacultyType.Language, StarsDB.Enums.FacultyType.ModuleLessons) { RunFeeRulesAfterClosing = true };

                //add the new item if the form is confirmed
                if (itemForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (itemForm.RunFeeRulesAfterClosing)
                        RunFeeRules(offerItem);

                    AddNewOfferItem(offerItem);
                    AddAutoIncludes(offerItem);
                    CheckAcceptOfferEnabled();
                }
            }
            catch (NoFeesException)
            {
                MessageBox.Show(this, "Uh oh. It looks like there aren't any fees set up or someone has made them all inactive! Try setting some up first.",
                    "New Accommodation Arrangement", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds an "other" item with a period length of 1 and no default dates.
        /// </summary>
        private void otherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var offerItem = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            offerItem.PRODUCT_TYPE_NO = (short)StarsDB.Enums.ProductType.Other;
            offerItem.AMOUNT = offerItem.COMMISSION_AMOUNT = offerItem.DISC_AMOUNT = offerItem.TAX_AMOUNT = offerItem.DISC_TAX_AMOUNT = 0;
            offerItem.CREATE_DATELocal = DateTime.Now;
            offerItem.DESCRIPTION = "";
            offerItem.NOTES = "";
            offerItem.PERIOD_LENGTH = 1;
            offerItem.GROUP_NO = GetCurrentGroupNo();

            try
            {
                var itemForm = new OfferItemOther(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo, _defaultFacultyNo,
                        StarsDB.Enums.FacultyType.Language, StarsDB.Enums.FacultyType.ModuleLessons) { RunFeeRulesAfterClosing = true };

                //add the new item if the form is confirmed
                if (itemForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (itemForm.RunFeeRulesAfterClosing)
                        RunFeeRules(offerItem);
                    
                    AddNewOfferItem(offerItem);
                    AddAutoIncludes(offerItem);
                    CheckAcceptOfferEnabled();
                }
            }
            catch (NoFeesException)
            {
                MessageBox.Show(this, "Uh oh. It looks like there aren't any fees set up or someone has made them all inactive! Try setting some up first.",
                    "New Other", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds insurance. With a group course, the cover matches the course dates. Without one, it
        /// runs from today for one month less a day; for example, cover starting on the 15th ends
        /// on the 14th of the next month.
        /// </summary>
        private void insuranceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var offerItem = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            offerItem.PRODUCT_TYPE_NO = (short)StarsDB.Enums.ProductType.Insurance;
            offerItem.AMOUNT = offerItem.COMMISSION_AMOUNT = offerItem.DISC_AMOUNT = offerItem.TAX_AMOUNT = offerItem.DISC_TAX_AMOUNT = 0;
            offerItem.CREATE_DATELocal = DateTime.Now;
            offerItem.DESCRIPTION = "";
            offerItem.NOTES = "";
            offerItem.PERIOD_LENGTH = 1;
            offerItem.GROUP_NO = GetCurrentGroupNo();
            if (GroupContainsCourse(offerItem.GROUP_NO))
            {
                var course = GetGroupCourse(offerItem.GROUP_NO);
                offerItem.FROM_DATE = course.FROM_DATE;
                offerItem.TO_DATE = course.TO_DATE;
            }
            else
            {
                offerItem.FROM_DATE = DateTime.Today;
                offerItem.TO_DATE = DateTime.Today.AddMonths(1).AddDays(-1);
            }
            try
            {
                var itemForm = new OfferItemInsurance(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo, _defaultFacultyNo,
                        StarsDB.Enums.FacultyType.Language, StarsDB.Enums.FacultyType.ModuleLessons) { RunFeeRulesAfterClosing = true };

                //add the new item if the form is confirmed
                if (itemForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (itemForm.RunFeeRulesAfterClosing)
                        RunFeeRules(offerItem);

                    AddNewOfferItem(offerItem);
                    AddAutoIncludes(offerItem);
                    CheckAcceptOfferEnabled();
                }
            }
            catch (NoFeesException)
            {
                MessageBox.Show(this, "Uh oh. It looks like there aren't any fees set up or someone has made them all inactive! Try setting some up first.",
                    "New Insurance", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds a course. Only one course is allowed per group, so a new course that would land in
        /// a group that already has one is placed in a fresh group.
        /// </summary>
        private void courseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var offerItem = offerDetail.OFFER_ITEM.NewOFFER_ITEMRow();
            // Starts with a period length of 0 and a start date of today. The fee rules can later
            // replace both from the line item.
            offerItem.PERIOD_LENGTH = 0;
            offerItem.FROM_DATE = DateTime.Today;
            offerItem.PRODUCT_TYPE_NO = (short)StarsDB.Enums.ProductType.Course;
            offerItem.AMOUNT = offerItem.COMMISSION_AMOUNT = offerItem.DISC_AMOUNT = offerItem.TAX_AMOUNT = offerItem.DISC_TAX_AMOUNT = 0;
            offerItem.CREATE_DATELocal = DateTime.Now;
            offerItem.DESCRIPTION = "";
            offerItem.NOTES = "";
            offerItem.ENROL_CUSTOM_1 = offerItem.ENROL_CUSTOM_2 = offerItem.ENROL_CUSTOM_3 = offerItem.ENROL_CUSTOM_4 = offerItem.ENROL_CUSTOM_5 = offerItem.ENROL_CUSTOM_6 = offerItem.ENROL_CUSTOM_7 = offerItem.ENROL_CUSTOM_8 = offerItem.ENROL_CUSTOM_9 = offerItem.ENROL_CUSTOM_10 = ""; //set to empty as new items don't need these fields
            short groupNo = GetCurrentGroupNo();
            // If the current group already holds a course, a new group number one above the
            // highest is used. For example, with groups 1 to 3 the new course goes into group 4.
            if (GroupContainsCourse(groupNo))
                groupNo = (short)(GetMaxGroupNo() + 1);
            offerItem.GROUP_NO = groupNo;

            try
            {
                var courseForm = new OfferItemCourse(offerItem, _commissionInfo, _taxInfo, _defaultLocationNo, _defaultFacultyNo) { RunFeeRulesAfterClosing = true };
                // Commission is pre-applied in the dialog only when commission information exists
                // for this offer.
                if (_commissionInfo != null)
                    courseForm.SetApplyCommission();

                //add the new item if the form is confirmed
                if (courseForm.ShowDialog(this) == DialogResult.OK)
                {
                    if (courseForm.RunFeeRulesAfterClosing)
                        RunFeeRules(offerItem);

                    AddNewOfferItem(offerItem);
                    AddAutoIncludes(offerItem);
                    // Only courses go through the automatic instalment split check, and it runs
                    // after the item and its auto-includes are in place.
                    CheckAutoSplitInstallmentsSetting(offerItem);
                    CheckAcceptOfferEnabled();

                    // The chosen course's location and faculty become the defaults passed to every
                    // later item dialog opened from this window.
                    _defaultLocationNo = courseForm.SelectedCourse.LOCATION_NO;
                    _defaultFacultyNo = courseForm.SelectedCourse.CRT_NO;
                }
            }
            catch (NoFeesException)
            {
                MessageBox.Show(this, "Uh oh. It looks like there aren't any courses set up or someone has made them all inactive! Try setting some up first.",
                    "New Course", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Fee rules

        /// <summary>
        /// Finds the agent whose customer number matches the offer's referring customer. Returns
        /// null when the offer has no referrer or no agent in _offerSimple matches.
        /// </summary>
        private int? GetSelectedAgentId()
        {
            if (offerDetail.OFFER[0].IsREF_CUSTOMER_NONull())
                return null;

            // Agents with a null customer number are skipped before comparing, because reading a
            // null typed column throws.
            var agent = _offerSimple.AGENT.FirstOrDefault(x => !x.IsCUSTOMER_NONull() && x.CUSTOMER_NO == offerDetail.OFFER[0].REF_CUSTOMER_NO);
            if (agent == null)
                return null;

            return agent.AGENT_NO;
        }

        /// <summary>
        /// Looks up the student's country by the offer's customer number. Returns null when the
        /// offer has no customer.
        /// </summary>
        private int? GetStudentCountryId()
        {
            if (offerDetail.OFFER[0].IsCUSTOMER_NONull()) return null;
            using (var table = ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.QueriesTableAdapter()))
            {
                return table.GetStudentCountryIdByCustomerNo(offerDetail.OFFER[0].CUSTOMER_NO);
            }
        }

        /// <summary>
        /// Prices an item from its product's fee rules. A product with no rules (null) leaves the
        /// row unchanged. Otherwise the row is turned into a line item, the rules run against it,
        /// and the results are written back into the row.
        /// </summary>
        private void RunFeeRules(DataSets.OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            string feeRules = GetFeeRules(offerItemRow.PRODUCT_NO);
            if (feeRules == null)
                return;

            var lineItem = CreateLineItem(offerItemRow);
            var ruleCollection = FeeRuleCollectionSerializer.Deserialize(feeRules);
            // The extended data provider is null when the offer has no customer, so the rules then
            // run without student data.
            ruleCollection.RunRules(lineItem, GetExtendedDataProvider());
            UpdateRowFromLineItem(offerItemRow, lineItem);
        }

        /// <summary>
        /// Creates a provider keyed by the student number that matches the offer's customer.
        /// Without a customer it returns null, and no database query is made.
        /// </summary>
        private FeeRuleExtendedDataProvider GetExtendedDataProvider()
        {
            if (offerDetail.OFFER[0].IsCUSTOMER_NONull()) return null;
            return new FeeRuleExtendedDataProvider(GetStudentNoFromCustomerNo());    
        }

        private int GetStudentNoFromCustomerNo()
        {
            using (var queries = ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.QueriesTableAdapter()))
            {
                // The stored procedure's result is cast straight to int. The caller has already
                // made sure the offer has a customer number.
                return (int)queries.P_GET_STUD_NO_BY_CUSTOMER_NO(offerDetail.OFFER[0].CUSTOMER_NO);
            }
        }

        /// <summary>
        /// Updates from the given line item the values for a given offer item row.
        /// </summary>
        /// <param name="offerItemRow">The offer item row to update.</param>
        /// <param name="lineItem">The line item whose values are used.</param>
        private void UpdateRowFromLineItem(DataSets.OfferDetail.OFFER_ITEMRow offerItemRow, LineItem lineItem)
        {
            DateTime dtEnd;
            foreach (holidayItems hols in holitems)
            {
                if (hols.Course_NO == offerItemRow.OFFER_ITEM_NO || hols.Course_NO == offerItemRow.PRODUCT_NO)
                {
                    if (hols.hol1from != DateTime.MinValue)
                        dtEnd = GetEndDateWithHolidays(hols, offerItemRow.FROM_DATE, offerItemRow.OFFER_ITEM_NO);
                    else
                    {
                        dtEnd = offerItemRow.TO_DATE;
                    }
                }
            }
            // Writes the line item's quantity back as the period length for most product types.
            // Accommodation keeps its period length as it is. A course instead takes its dates,
            // module count and weeks from the course line item. Any other product type raises
            // ArgumentOutOfRangeException.
            switch ((StarsDB.Enums.ProductType)offerItemRow.PRODUCT_TYPE_NO)
            {
                case StarsDB.Enums.ProductType.AccomArrangement:
                    offerItemRow.PERIOD_LENGTH = (short)lineItem.Qty;
                    break;
                case StarsDB.Enums.ProductType.Insurance:
                    offerItemRow.PERIOD_LENGTH = (short)lineItem.Qty;
                    break;
                case StarsDB.Enums.ProductType.Other:
                    offerItemRow.PERIOD_LENGTH = (short)lineItem.Qty;
                    break;
                case StarsDB.Enums.ProductType.AirportTransfer:
                    offerItemRow.PERIOD_LENGTH = (short)lineItem.Qty;
                    break;
                case StarsDB.Enums.ProductType.Accommodation:
                    break;
                case StarsDB.Enums.ProductType.Course:
                    var courseLineItem = lineItem as CourseLineItem;
                    // A course row must have been priced as a CourseLineItem; any other line item
                    // type raises ArgumentException.
                    if (courseLineItem == null)
                        throw new ArgumentException("line item should be a course");
                    // A null start date keeps the row's current FROM_DATE. A null end date, module
                    // count or week count clears the matching column to null instead.
                    if (courseLineItem.CourseStartDate != null)
                        offerItemRow.FROM_DATE = courseLineItem.CourseStartDate.Value;
                    if (courseLineItem.CourseEndDate == null)
                        offerItemRow.SetTO_DATENull();
                    else
                        offerItemRow.TO_DATE = courseLineItem.CourseEndDate.Value;
                    if(courseLineItem.CourseModules == null)
                        offerItemRow.SetMODULE_COUNTNull();
                    else
                        offerItemRow.MODULE_COUNT = (short)courseLineItem.CourseModules.Value;
                    if (courseLineItem.CourseWeeks == null)
                        offerItemRow.SetPERIOD_LENGTHNull();
                    else
                        offerItemRow.PERIOD_LENGTH = (short)courseLineItem.CourseWeeks.Value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            offerItemRow.NOTES = lineItem.Notes;
            offerItemRow.CREATE_DATE = lineItem.CreateDate;
            // The gross amount is the unit price times the quantity, rounded to currency. For
            // example, 12.345 × 2 gives 24.69.
            offerItemRow.AMOUNT = (lineItem.UnitPrice * lineItem.Qty).CurrencyRound();
            offerItemRow.DISC_AMOUNT = lineItem.CalculateDiscount() * lineItem.Qty;
            // For accommodation, both amount and discount are divided by 7 after multiplying. For
            // example, unit price 70 with Qty 14 gives 980, which becomes 140. The discount is
            // rounded only after this step.
            if (offerItemRow.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Accommodation)
            {
                offerItemRow.AMOUNT /= 7;
                offerItemRow.DISC_AMOUNT /= 7;
            }
            offerItemRow.DISC_AMOUNT = offerItemRow.DISC_AMOUNT.CurrencyRound();

            // Tax is recalculated before commission because the tax step can change AMOUNT, and
            // commission should be based on the final amount.
            RecalculateTax(offerItemRow);
            RecalculateCommission(offerItemRow);
        }

        /// <summary>
        /// Sets TAX_AMOUNT and DISC_TAX_AMOUNT from the product's tax option and rates, and
        /// restates AMOUNT as the taxable amount plus the tax.
        /// </summary>
        private void RecalculateTax(DataSets.OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            var rates = GetProductTaxRates(offerItemRow);

            var taxCalc = new TaxCalculator(rates);
            var taxOption = GetProductTaxOption(offerItemRow);

            // When the product has no tax option or the amount is zero, both tax columns become
            // zero and AMOUNT is left unchanged.
            if (taxOption == null || offerItemRow.AMOUNT == 0)
            {
                offerItemRow.TAX_AMOUNT = 0;
                offerItemRow.DISC_TAX_AMOUNT = 0;
            }
            else
            {
                // Exclusive treats AMOUNT as the pre-tax figure, and Inclusive treats it as the
                // tax-inclusive total that the calculator splits.
                if (taxOption == StarsDB.Enums.TaxOption.Exclusive)
                    taxCalc.TaxableAmount = offerItemRow.AMOUNT;
                else if (taxOption == StarsDB.Enums.TaxOption.Inclusive)
                    taxCalc.TotalAmount = offerItemRow.AMOUNT;

                offerItemRow.TAX_AMOUNT = taxCalc.TaxAmount;
                offerItemRow.AMOUNT = taxCalc.TaxableAmount + taxCalc.TaxAmount;
                // The discount's tax share is in proportion to the discount's share of the amount.
                // For example, tax 10, discount 22 and amount 110 give 10 × 0.2 = 2.
                offerItemRow.DISC_TAX_AMOUNT = (offerItemRow.TAX_AMOUNT * (offerItemRow.DISC_AMOUNT / offerItemRow.AMOUNT)).CurrencyRound();
            }
        }

        /// <summary>
        /// Reads the product's tax option from the database on each call. A null result means the
        /// product has no tax option.
        /// </summary>
        private static StarsDB.Enums.TaxOption? GetProductTaxOption(DataSets.OfferDetail.OFFER_ITEMRow offerItemRow)
        {
            using (var table = ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.QueriesTableAdapter()))
            {
                var taxOption = table.GetProductTaxOption(offerItemRow.PRODUCT_NO);
                if (taxOption == null)
                    return null;
                return (StarsDB.Enums.TaxOption)taxOption.Value;
            }
        }
        #endregion

        #endregion
    }
}
