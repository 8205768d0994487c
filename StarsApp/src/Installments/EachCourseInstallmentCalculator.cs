namespace SelnoVel.Stars.Installments {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Stars.Forms;

	using static Stars.Forms.OfferDetailsWindow;

	/// <summary>
	/// Distributes OfferItems across installments based on the date of the course they belong to.
	/// </summary>
	internal class EachCourseInstallmentCalculator : InstallmentCalculator {
		
        /// <summary>
        /// Initializes a new instance of the <see cref="EachCourseInstallmentCalculator"/> class.
        /// </summary>
        /// <param name="enrolInfo">The enrol information.</param>
		public EachCourseInstallmentCalculator(EnrolInfo? enrolInfo = null)
			: base(enrolInfo) {

		}

        /// <summary>
        /// Distributes OfferItems across installments based on the date of the course they belong to.
        /// </summary>
        /// <param name="offerItems">The offer items to be broken into installments.</param>
        /// <returns>An enumeration of OfferInstallments for each OfferItem based on the date of the course they belong to.</returns>
        /// <exception cref="InvalidOperationException">Cannot assign due dates - not all groups have a related course item!</exception>
        public override IEnumerable<OfferInstallment> CreateInstallments(List<OfferItemGrouping> offerItems) {
			foreach (var group in offerItems) {
				// A group without a course only throws when EnrolInfo is absent. Because this is
				// an iterator, the exception comes during enumeration, after earlier groups have
				// already been yielded.
				if (group.Course == null && this.EnrolInfo == null) throw new InvalidOperationException("Cannot assign due dates - not all groups have a related course item!");
				// Again, either use information directly provided via a Course Enrolment, or derive the information from the course
				foreach (var item in group.OfferItems) yield return new OfferInstallment(
                    this.EnrolInfo.HasValue ? this.EnrolInfo.Value.StartDate : group.Course.FROM_DATE,
                    item,
                    item.AMOUNT - item.DISC_AMOUNT,
                    item.COMMISSION_AMOUNT,
                    item.TAX_AMOUNT - item.DISC_TAX_AMOUNT
                );
			}
		}
	}
}
