/*
 * Edits a fee rule action that discounts by a fixed amount of money, held as a nullable decimal
 * Price. An existing ApplyUnitPriceDiscountRuleAction seeds the field. Each change through the
 * Price setter notifies listeners and rewrites the link text of the inherited Description.
 * GetValidationError demands a value above zero, and the RuleAction getter returns a new action
 * carrying Price.Value. SaveState copies Price into _savedPrice, and RestoreSavedState writes it
 * back through the setter.
 */
using System;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Gets a view model of rule action that applies a price discount
    /// </summary>
    public class ApplyUnitPriceDiscountRuleActionViewModel : RuleActionViewModel
    {
        /// <summary>
        /// _savedPrice is null until SaveState runs, so a restore before any save empties Price.
        /// </summary>
        private decimal? _price, _savedPrice;
        private readonly string[] _validatedPropertyNames = new string[] { "Price" };

        public ApplyUnitPriceDiscountRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, ApplyUnitPriceDiscountRuleAction applyUnitPriceDiscountRuleAction)
            : base(editorProvider, "apply a discount of", "a set dollar amount", null)
        {
            // Load values from previously saved rule action (if there was one)
            if (applyUnitPriceDiscountRuleAction != null)
            {
                _price = applyUnitPriceDiscountRuleAction.Price;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // With no price the default link text from the base is used; otherwise
            // ToUnroundedCurrencyString formats the amount.
            Description.LinkDescription = !Price.HasValue ? DefaultDescription.LinkDescription : Price.ToUnroundedCurrencyString();
        }

        /// <summary>
        /// The amount to discount by per unit
        /// </summary>
        public decimal? Price
        {
            get { return _price; }
            set
            {
                if (value == _price) return; _price = value;
                OnPropertyChanged("Price"); UpdateDescription();
            }
        }

        public override void Reset()
        {
            Price = 0;
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "Price":
                    // The null check comes first because a lifted comparison such as null <= 0 is
                    // false and would let an empty price through.
                    if (Price == null) return "You must specify a discount amount";
                    if (Price <= 0) return "Discount amount must be greater than zero";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            _savedPrice = Price;
        }

        public override void RestoreSavedState()
        {
            Price = _savedPrice;
        }

        public override RuleAction RuleAction
        {
            get
            {
                if (!Price.HasValue) throw new InvalidOperationException("Price is not specified");
                return new ApplyUnitPriceDiscountRuleAction { Price = Price.Value };
            }
        }
    }
}
