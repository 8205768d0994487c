/*
 * Named rule that can be switched off and applies its actions to a line item only when every
 * criterion matches. Criteria and actions are serialized lists, and Clone copies each of them
 * through the component's own Clone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace SelnoVel.Stars.Business.FeeRules
{
    [DataContract]
    public class FeeRule : ICloneable
    {
        private bool _isEnabled = true;

        public FeeRule()
        {
            Actions = new List<RuleAction>();
            Criteria = new List<Criteria>();
        }

        /// <summary>
        /// Both sequences are copied into new lists; a null argument makes ToList throw.
        /// </summary>
        public FeeRule(IEnumerable<Criteria> criteria, IEnumerable<RuleAction> actions)
        {
            Actions = actions.ToList();
            Criteria = criteria.ToList();
        }

        [DataMember]
        public List<RuleAction> Actions { get; private set; }

        [DataMember]
        public List<Criteria> Criteria { get; private set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        [DefaultValue(true)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // The serializer runs no initializer, so the default is set here.
            _isEnabled = true;
        }

        public virtual void Run(LineItem lineItem, IExtendedDataProvider extendedDataProvider)
        {
            if (!IsEnabled) return;
            // Criteria are checked in list order, and the first one that fails stops the rule
            // before any action runs; an empty criteria list matches every line.
            if (Criteria.Any(c => !c.Matches(lineItem, extendedDataProvider))) return;
            // Actions run in list order on the same line item, so later actions see the changes
            // earlier ones made.
            foreach (var action in Actions) action.Apply(lineItem);
        }

        public object Clone()
        {
            var newFeeRule = new FeeRule { Name = Name, IsEnabled = IsEnabled };
            newFeeRule.Actions.AddRange(Actions.Select(x => (RuleAction)x.Clone()));
            newFeeRule.Criteria.AddRange(Criteria.Select(x => (Criteria)x.Clone()));
            return newFeeRule;
        }
    }
}
