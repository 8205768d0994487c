/*
 * Rule component whose Apply changes a line item.
 */
namespace SelnoVel.Stars.Business.FeeRules
{
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class RuleAction : RuleComponent
    {
        public abstract void Apply(LineItem lineItem);
    }
}
