namespace SelnoVel.Stars.Installments {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using static Stars.Forms.OfferDetailsWindow;

    /// <summary>
    /// Distributes OfferItems across installments based on a single due date for all items.
    /// </summary>
    internal class SingleDueDateInstallmentCalculator : InstallmentCalculator {
        
        /// <summary>
        /// Gets the due date which all OfferItems will be assigned to (as a single installment each).
        /// </summary>
        /// <value>The due date.</value>
        public DateTime DueDate { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleDueDateInstallmentCalculator"/> class.
        /// </summary>
        /// <param name="dueDate">The due date.</param>
        /// <param name="enrolInfo">The enrol information.</param>
        public SingleDueDateInstallmentCalculator(DateTime dueDate, EnrolInfo? enrolInfo = null)
            : base(enrolInfo) {

            this.DueDate = dueDate;
        }

        /// <summary>
        /// Assigns a single due date to all OfferItems (as a single installment each).
        /// </summary>
        /// <param name="offerItems">The offer items to be broken into installments.</param>
        /// <returns>An enumeration of OfferInstallments for each OfferItem based on a single due date for all items.</returns>
        public override IEnumerable<OfferInstallment> CreateInstallments(List<OfferItemGrouping> offerItems) {
            // One installment per item for its full net amount, all on DueDate. This ignores
            // course dates and EnrolInfo.
            return offerItems.SelectMany(group => group.OfferItems, (group, item) => new OfferInstallment(
                this.DueDate,
                item,
                item.AMOUNT - item.DISC_AMOUNT,
                item.COMMISSION_AMOUNT,
                item.TAX_AMOUNT - item.DISC_TAX_AMOUNT
            ));
        }
    }
}
