/*
 * Criterion matching a line item whose quantity lies in an inclusive range, with each bound
 * optional.
 */
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class QtyCriteria : Criteria
    {
        public override bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null)
        {
            // With both bounds unset every line matches; a minimum of 2 and a maximum of 5 accept
            // quantities 2 through 5.
            if (QtyAtLeast.HasValue && lineItem.Qty < QtyAtLeast)
                return false;

            if (QtyAtMost.HasValue && lineItem.Qty > QtyAtMost)
                return false;

            return true;
        }

        [DataMember]
        public int? QtyAtLeast { get; set; }

        [DataMember]
        public int? QtyAtMost { get; set; }

        public override object Clone()
        {
            return new QtyCriteria()
            {
                QtyAtLeast = QtyAtLeast,
                QtyAtMost = QtyAtMost,
            };
        }
    }
}
