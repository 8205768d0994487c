/*
 * Edits a fee rule action that applies a percentage discount, held as a nullable decimal. The
 * percent is loaded from an existing ApplyPercentDiscountRuleAction if one is passed, and it is
 * mirrored into the link text of the inherited Description whenever it changes. GetValidationError
 * requires the percent to be present and above zero, and the RuleAction getter copies it into a
 * new action. _savedPrice holds the single snapshot used by SaveState and RestoreSavedState.
 */
using System;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Gets a view model of a rule action that applies a percentage discount
    /// </summary>
    public class ApplyPercentDiscountRuleActionViewModel : RuleActionViewModel
    {
        private decimal? _percent, _savedPrice;
        private readonly string[] _validatedPropertyNames = new string[] { "Percent" };

        public ApplyPercentDiscountRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, ApplyPercentDiscountRuleAction applyUnitPriceDiscountRuleAction)
            : base(editorProvider, "apply a", "percentage", "discount")
        {
            // Load values from previously saved rule action (if there was one)
            if (applyUnitPriceDiscountRuleAction != null)
            {
                _percent = applyUnitPriceDiscountRuleAction.Percent;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // string.Format uses the current culture and keeps the scale of the decimal, so 12.50
            // shows as "12.50%" and 5 as "5%".
            Description.LinkDescription = !Percent.HasValue ? DefaultDescription.LinkDescription : string.Format("{0}%", Percent);
        }

        /// <summary>
        /// The percent to discount by
        /// </summary>
        public decimal? Percent
        {
            get { return _percent; }
            set
            {
                // Nullable comparison treats two nulls as equal, so clearing a field that is
                // already empty raises nothing.
                if (value == _percent) return; _percent = value;
                OnPropertyChanged("Percent"); UpdateDescription();
            }
        }

        public override void Reset()
        {
            Percent = 0;
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "Percent":
                    if (Percent == null) return "You must specify a percentage";
                    if (Percent <= 0) return "Discount percentage must be greater than zero";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            _savedPrice = Percent;
        }

        public override void RestoreSavedState()
        {
            // Assigning through the property rather than the field makes the restore raise Percent
            // and refresh the description.
            Percent = _savedPrice;
        }

        public override RuleAction RuleAction
        {
            get
            {
                if (!Percent.HasValue) throw new InvalidOperationException("Percent is not specified");
                return new ApplyPercentDiscountRuleAction { Percent = Percent.Value };
            }
        }
    }
}
