namespace SelnoVel.Stars.Installments {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Stars.Forms;
    using static Stars.Forms.OfferDetailsWindow;
    
    /// <summary>
    /// Distributes OfferItems across installments based on the date of the earliest course of all the items in the offer.
    /// </summary>
    internal class EarliestCourseInstallmentCalculator : InstallmentCalculator {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EarliestCourseInstallmentCalculator"/> class.
        /// </summary>
        /// <param name="enrolInfo">The enrol information.</param>
        public EarliestCourseInstallmentCalculator(EnrolInfo? enrolInfo = null)
            : base(enrolInfo) {

        }

        /// <summary>
        /// Distributes OfferItems across installments based on the date of the earliest course of all the items in the offer.
        /// </summary>
        /// <param name="offerItems">The offer items to be broken into installments.</param>
        /// <returns>An enumeration of OfferInstallments for each OfferItem based on the date of the earliest course of all the items in the offer.</returns>
        /// <exception cref="InvalidOperationException">Cannot assign due dates - no courses!</exception>
        public override IEnumerable<OfferInstallment> CreateInstallments(List<OfferItemGrouping> offerItems) {
            // All items share one date: the enrolment start if given, otherwise the earliest
            // course start among the groups that have a course.
            DateTime earliestCourseDueDate;
            if (this.EnrolInfo != null) {
                // If this is a Course Offer, enrolment dates were explicitly provided
                earliestCourseDueDate = this.EnrolInfo.Value.StartDate;
            } else {
                // Otherwise, derive the date from the earliest course-related item in the offer
                var coursesInOffer = offerItems.Where(x => x.Course != null).ToList();
                // Groups without a course are skipped when finding the date but still get
                // installments. Only an offer with no course at all throws.
                if (!coursesInOffer.Any()) throw new InvalidOperationException("Cannot assign due dates - no courses!");
                // Min compares FROM_DATE values, so ties between courses make no difference.
                earliestCourseDueDate = coursesInOffer.Min(x => x.Course.FROM_DATE);
            }
            return offerItems.SelectMany(group => group.OfferItems, (group, item) => new OfferInstallment(
                earliestCourseDueDate,
                item,
                item.AMOUNT - item.DISC_AMOUNT,
                item.COMMISSION_AMOUNT,
                item.TAX_AMOUNT - item.DISC_TAX_AMOUNT
            ));
        }
    }
}
