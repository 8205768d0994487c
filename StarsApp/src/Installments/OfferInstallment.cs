namespace SelnoVel.Stars.Installments {
    using System;
 
    /// <summary>
    /// Represents a portion of an OfferItem.
    /// </summary>
    internal class OfferInstallment {
        /// <summary>
        /// Gets or sets the due date for this installment.
        /// </summary>
        /// <value>The due date.</value>
        public DateTime DueDate { get; set; }
        /// <summary>
        /// Gets or sets the offer item row for this installment.
        /// </summary>
        /// <value>The offer item row.</value>
        public DataSets.OfferDetail.OFFER_ITEMRow OfferItemRow { get; set; }
        /// <summary>
        /// Gets or sets the amount in this installment.
        /// </summary>
        /// <value>The amount.</value>
        public decimal Amount { get; set; }
        /// <summary>
        /// Gets or sets the commission in this installment.
        /// </summary>
        /// <value>The commission.</value>
        public decimal Commission { get; set; }
        /// <summary>
        /// Gets or sets the tax in this installment.
        /// </summary>
        /// <value>The tax.</value>
        public decimal Tax { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OfferInstallment"/> class.
        /// </summary>
        /// <param name="dueDate">The due date.</param>
        /// <param name="offerItemRow">The offer item row.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="commission">The commission.</param>
        /// <param name="tax">The tax.</param>
        public OfferInstallment(DateTime dueDate, DataSets.OfferDetail.OFFER_ITEMRow offerItemRow, decimal amount, decimal commission, decimal tax) {
            this.DueDate = dueDate;
            this.OfferItemRow = offerItemRow;
            this.Amount = amount;
            this.Commission = commission;
            this.Tax = tax;
        }

        /// <summary>
        /// Value equality over date, amounts and row, so repeated calculations can be compared
        /// installment by installment.
        /// </summary>
        public override bool Equals(object obj) {
            var offerInstallment = obj as OfferInstallment;
            return offerInstallment != null && this.Equals(offerInstallment);
        }

        public bool Equals(OfferInstallment i) {
            // Throws when i or this OfferItemRow is null. Equality on the row depends on that row
            // type's own Equals.
            return (this.DueDate == i.DueDate) && (this.Amount == i.Amount) && (this.Commission == i.Commission) && (this.Tax == i.Tax) && this.OfferItemRow.Equals(i.OfferItemRow);
        }

        public override int GetHashCode() {
            // The properties are settable, so changing one while the instance sits in a hash set
            // or dictionary key makes it impossible to find. The weighted sum can overflow; that
            // is fine in an unchecked context.
            return (this.DueDate.GetHashCode() * 3) + (this.Amount.GetHashCode() * 5) + (this.Commission.GetHashCode() * 7) + (this.Tax.GetHashCode() * 11) + (this.OfferItemRow.GetHashCode() * 13);
        }
    }
}
