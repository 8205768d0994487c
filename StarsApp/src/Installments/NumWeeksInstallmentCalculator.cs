namespace SelnoVel.Stars.Installments {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Stars.Forms;

    using static Stars.Forms.OfferDetailsWindow;

    /// <summary>
    /// Distributes OfferItems across installments based on a duration in weeks.
    /// </summary>
    internal class NumWeeksInstallmentCalculator : InstallmentCalculator {
        /// <summary>
        /// "# paid per " every *n* weeks.
        /// </summary>
        /// <value>The number of weeks to wait between payments.</value>
        public int NumWeeks { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NumWeeksInstallmentCalculator"/> class.
        /// </summary>
        /// <param name="numWeeks">The number of Weeks.</param>
        /// <param name="enrolInfo">The enrol information.</param>
        public NumWeeksInstallmentCalculator(int numWeeks, EnrolInfo? enrolInfo = null)
            : base(enrolInfo) {
            this.NumWeeks = numWeeks;
        }

        /// <summary>
        /// Distributes OfferItems across Due Dates based on a duration in weeks.
        /// </summary>
        /// <param name="offerItems">The offer items to be broken into installments.</param>
        /// <returns>An enumeration of OfferInstallments for each OfferItem based on a duration in weeks.</returns>
        public override IEnumerable<OfferInstallment> CreateInstallments(List<OfferItemGrouping> offerItems) {
            foreach (var group in offerItems) {
                DateTime fromDate;
                DateTime toDate;
                if (this.EnrolInfo != null) {
                    // If this is a course, enrolment dates were explicitly provided
                    fromDate = this.EnrolInfo.Value.StartDate;
                    toDate = this.EnrolInfo.Value.EndDate;
                } else {
                    if (group.Course == null) {
                        throw new InvalidOperationException("Cannot assign due dates - not all groups have a related course item!");
                    }
                    // Otherwise, derive the dates from the course item
                    fromDate = group.Course.FROM_DATE;
                    toDate = group.Course.TO_DATE;
                }
                // For the purposes of prorating, consider the end date to be the equivalent day-of-week
                // as the start date in the week in which the end date occurs (to prevent discontinuities with installments).
                DateTime thisEndAsPrevDow = toDate.AddDays(((int)fromDate.DayOfWeek - (int)toDate.DayOfWeek + 6) % 7);
                // Inclusive day count, so a span from a date to itself counts as 1 and the prorate
                // ratio never divides by zero.
                int thisDurationDays = (thisEndAsPrevDow - fromDate).Days + 1;
                foreach (var item in group.OfferItems) {
                    decimal amountRemaining = item.AMOUNT - item.DISC_AMOUNT, commissionRemaining = item.COMMISSION_AMOUNT, taxRemaining = item.TAX_AMOUNT - item.DISC_TAX_AMOUNT;
                    DateTime thisDueDate = fromDate;
                    DateTime nextDueDate = thisDueDate.AddDays(this.NumWeeks * 7);
                    // Only dates strictly before toDate get a prorated payment; the loop stops
                    // once the next due date reaches the end.
                    while (nextDueDate < toDate) {
                        DateTime payFrom = (thisDueDate > fromDate) ? thisDueDate : fromDate;
                        DateTime payThrough = nextDueDate.AddDays(-1);
                        if (payThrough > thisEndAsPrevDow) payThrough = thisEndAsPrevDow;
                        // Spans that end before the course start yield nothing, but the dates do
                        // not advance either.
                        if (payThrough >= fromDate) {
                            // Each payment's share of the net item total follows the days it
                            // covers. With a 28-day span and 14 days covered, the ratio is 0.5.
                            decimal prorateRatio = (decimal)((payThrough - payFrom).Days + 1) / thisDurationDays;
                            // Round up payments so we don't get partial dollar amounts (since we can't round up the last payment)
                            decimal thisPaymentAmount = ((item.AMOUNT - item.DISC_AMOUNT) * prorateRatio).CurrencyRoundUp();
                            decimal thisPaymentCommission = (item.COMMISSION_AMOUNT * prorateRatio).CurrencyRoundUp();
                            decimal thisPaymentTax = ((item.TAX_AMOUNT - item.DISC_TAX_AMOUNT) * prorateRatio).CurrencyRoundUp();
                            // Distribute the amount across the number of payments
                            amountRemaining -= thisPaymentAmount;
                            commissionRemaining -= thisPaymentCommission;
                            taxRemaining -= thisPaymentTax;
                            yield return new OfferInstallment(thisDueDate, item, thisPaymentAmount, thisPaymentCommission, thisPaymentTax);
                            thisDueDate = nextDueDate;
                            nextDueDate = nextDueDate.AddDays(this.NumWeeks * 7);
                        }
                    }
                    // The last installment falls due on the last payment start date (or on fromDate if there was no earlier payment).
                    // Also, because we are rounding up each installment, the final payment amount will be smaller than the others.
                    if (amountRemaining > 0 && commissionRemaining >= 0 && taxRemaining >= 0) {
                        yield return new OfferInstallment(thisDueDate, item, amountRemaining, commissionRemaining, taxRemaining);
                    } else {
                        throw new ArithmeticException("Installment amount was less than or equal to zero!");
                    }
                }
            }
        }
    }
}
