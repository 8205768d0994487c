namespace SelnoVel.Stars.Installments {
    using System.Collections.Generic;

    using Stars.Forms;

    using static Stars.Forms.OfferDetailsWindow;

    /// <summary>
    /// Represents an object which calculates installments across OfferItems in an order or pending order.
    /// Each item can be distributed into individual or multiple installments depending on the nature of the calculator.
    /// </summary>
    internal abstract class InstallmentCalculator {
        /// <summary>
        /// The start and end to be considered when assigning installment dates.
        /// </summary>
        protected EnrolInfo? EnrolInfo;

        /// <summary>
        /// Calculates and distributes a collection of installments across a list of offer items.
        /// </summary>
        /// <param name="offerItems">The offer items.</param>
        /// <returns>An enumeration of all installments that were calculated distributed-across the offer items.</returns>
        public abstract IEnumerable<OfferInstallment> CreateInstallments(List<OfferItemGrouping> offerItems);

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallmentCalculator"/> class.
        /// </summary>
        /// <param name="enrolInfo">The enrol information.</param>
        protected InstallmentCalculator(EnrolInfo? enrolInfo = null) {
            // Null means each calculator takes its dates from the course items of each group. This
            // stays fixed after construction.
            this.EnrolInfo = enrolInfo;
        }
    }
}
