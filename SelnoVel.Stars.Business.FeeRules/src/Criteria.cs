/*
 * Base for serializable rule conditions that decide whether a line item matches.
 */
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public abstract class Criteria : RuleComponent
    {
        public abstract bool Matches(LineItem lineItem, IExtendedDataProvider extendedDataProvider = null);

    }
}
