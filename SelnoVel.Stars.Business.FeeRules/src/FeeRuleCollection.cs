/*
 * List of fee rules that runs every rule against one line item in list order, so each rule sees
 * the changes earlier rules made.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.Business.FeeRules
{
    public class FeeRuleCollection : List<FeeRule>
    {
        public FeeRuleCollection() {}

        public FeeRuleCollection(IEnumerable<FeeRule> collection) : base(collection) {}

        public FeeRuleCollection(int capacity) : base(capacity) {}

        public void RunRules(LineItem lineItem, IExtendedDataProvider extendedDataProvider)
        {
            foreach (var fr in this)
                fr.Run(lineItem, extendedDataProvider);
        }
    }
}
