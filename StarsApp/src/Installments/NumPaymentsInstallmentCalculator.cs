namespace SelnoVel.Stars.Installments {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Stars.Forms;

	using static Stars.Forms.OfferDetailsWindow;

    /// <summary>
    /// Distributes OfferItems across installments based on a number of payments and the duration of the course.
    /// </summary>
	internal class NumPaymentsInstallmentCalculator : InstallmentCalculator {

        /// <summary>
        /// Gets the number of payments to distribute each OfferItem across.
        /// </summary>
        /// <value>The number of payments.</value>
		public int NumPayments { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="NumPaymentsInstallmentCalculator"/> class.
		/// </summary>
		/// <param name="numPayments">The number of payments.</param>
		/// <param name="enrolInfo">The enrol information.</param>
		public NumPaymentsInstallmentCalculator(int numPayments, EnrolInfo? enrolInfo = null)
			: base(enrolInfo) {
			this.NumPayments = numPayments;
		}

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
				// Moves toDate forward 0 to 6 days onto the start date's weekday. The +7 keeps the
				// modulo non-negative when the end weekday is later.
				DateTime endAsSameDow = toDate.AddDays((7 + (int)fromDate.DayOfWeek - (int)toDate.DayOfWeek) % 7);
				// Counts whole weeks from the start date up to that aligned end date.
				int numWeeks = (endAsSameDow - fromDate).Days / 7;
				if (this.NumPayments <= numWeeks) {
					// If the number of payments is within one payment per week of the course's length in weeks,
					// simply create a payment for each week from fromDate (this keeps normal payment nights).
					double paymentInterval = (double)numWeeks / this.NumPayments;
					foreach (var item in group.OfferItems) {
						decimal amountRemaining = item.AMOUNT - item.DISC_AMOUNT, commissionRemaining = item.COMMISSION_AMOUNT, taxRemaining = item.TAX_AMOUNT - item.DISC_TAX_AMOUNT;
						double currentPaymentOffset = 0;
						int nextPaymentOffsetWeeks = 0;
						for (int paymentsRemaining = this.NumPayments; paymentsRemaining > 0; paymentsRemaining--) {
							// Round up payments so we don't get partial dollar amounts (since we can't round up the last payment)
							decimal thisPaymentAmount = (amountRemaining / paymentsRemaining).CurrencyRoundUp();
							decimal thisPaymentCommission = (commissionRemaining / paymentsRemaining).CurrencyRoundUp();
							decimal thisPaymentTax = (taxRemaining / paymentsRemaining).CurrencyRoundUp();
							amountRemaining -= thisPaymentAmount;
							commissionRemaining -= thisPaymentCommission;
							taxRemaining -= thisPaymentTax;
							DateTime dueDate = fromDate.AddDays(nextPaymentOffsetWeeks * 7);
							// Yield the payment
							yield return new OfferInstallment(dueDate, item, thisPaymentAmount, thisPaymentCommission, thisPaymentTax);
							// Move to the next payment
							currentPaymentOffset += paymentInterval;
							int offsetAsInt = (int)currentPaymentOffset;
							// The truncated offset must always move forward at least one week, so
							// no two payments share a due date.
							nextPaymentOffsetWeeks = offsetAsInt > nextPaymentOffsetWeeks ? offsetAsInt : nextPaymentOffsetWeeks + 1;
						}
					}
				} else {
					// Alternatively, if the number of payments exceeds the respective number of weeks in the course,
					// spread the payments across the weekdays of the course.
					int numWeekdays = Util.DateIntervalWeekdayCountInclusive(fromDate, toDate);
					double paymentInterval = (double)numWeekdays / this.NumPayments;
					// Never schedule payments less than one weekday apart.
					if (paymentInterval < 1) paymentInterval = 1;
					foreach (var item in group.OfferItems) {
						decimal amountRemaining = item.AMOUNT - item.DISC_AMOUNT, commissionRemaining = item.COMMISSION_AMOUNT, taxRemaining = item.TAX_AMOUNT - item.DISC_TAX_AMOUNT;
						double currentPaymentOffset = 0;
						int nextPaymentOffsetDays = 0;
						DateTime nextPaymentDate = fromDate;
						for (int paymentsRemaining = this.NumPayments; paymentsRemaining > 0; paymentsRemaining--) {
							// Round up payments so we don't get partial dollar amounts (since we can't round up the last payment)
							decimal thisPaymentAmount = (amountRemaining / paymentsRemaining).CurrencyRoundUp();
							decimal thisPaymentCommission = (commissionRemaining / paymentsRemaining).CurrencyRoundUp();
							decimal thisPaymentTax = (taxRemaining / paymentsRemaining).CurrencyRoundUp();
							amountRemaining -= thisPaymentAmount;
							commissionRemaining -= thisPaymentCommission;
							taxRemaining -= thisPaymentTax;
							// Yield the payment
							yield return new OfferInstallment(nextPaymentDate, item, thisPaymentAmount, thisPaymentCommission, thisPaymentTax);
							// Move to the next payment
							int lastOffset = nextPaymentOffsetDays;
							currentPaymentOffset += paymentInterval;
							int offsetAsInt = (int)currentPaymentOffset;
							nextPaymentOffsetDays = offsetAsInt > nextPaymentOffsetDays ? offsetAsInt : nextPaymentOffsetDays + 1;
							// `nextPaymentOffsetDays` counts weekdays from fromDate,
							// so `nextPaymentDate` advances by the same number of weekdays, skipping weekends.
							int offsetDiff = nextPaymentOffsetDays - lastOffset;
                            // Advances by the weekday difference rather than calendar days, so due
                            // dates skip weekends.
                            nextPaymentDate = nextPaymentDate.AddWeekdays(offsetDiff);
						}
					}
				}
			}
		}
    }
}
