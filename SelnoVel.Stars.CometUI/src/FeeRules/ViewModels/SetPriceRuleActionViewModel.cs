/*
 * Edits an action that sets a price, held as a nullable amount plus a mode that charges the price
 * per unit or once as a total. The Price and Mode setters refresh the description text, and
 * IsModeTotalPrice exposes the mode as a bool for binding. SaveState and RestoreSavedState
 * snapshot both values. RuleAction turns them into a new SetPriceRuleAction and requires a price
 * to be set.
 */
using System;
using System.ComponentModel;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class SetPriceRuleActionViewModel : RuleActionViewModel
    {
        private decimal? _price;
        private decimal? _savedPrice;
        private SetPriceMode _savedMode;
        private readonly string[] _validatedPropertyNames = { nameof(Price) };
        private SetPriceMode _mode = SetPriceMode.UnitPrice;

        public SetPriceRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, SetPriceRuleAction setPriceRuleAction)
                : base(editorProvider, "set the price to", "a new amount", null)
        {
            // A null action keeps an empty price and the unit-price mode.
            if (setPriceRuleAction != null)
            {
                _price = setPriceRuleAction.Price;
                _mode = setPriceRuleAction.Mode;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // Only the link text is changed by this method; DescriptionAfterLink is never touched.
            if (!Price.HasValue)
            {
                Description.LinkDescription = DefaultDescription.LinkDescription;
            }
            else
            {
                switch (Mode)
                {
                    case SetPriceMode.UnitPrice:
                        Description.LinkDescription = Price.ToUnroundedCurrencyString();
                        break;
                    case SetPriceMode.TotalPrice:
                        // A total price is worded as a flat amount, so it reads as not being
                        // multiplied by quantity.
                        Description.LinkDescription = $"a flat {Price.ToUnroundedCurrencyString()}, regardless of quantity";
                        break;
                    default:
                        // Any mode other than the two handled here throws instead of leaving stale
                        // text in the description.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public decimal? Price
        {
            get { return _price; }
            set
            {
                if (value == _price) return;
                _price = value;
                OnPropertyChanged(nameof(Price));
                UpdateDescription();
            }
        }

        [DefaultValue(SetPriceMode.UnitPrice)]
        public SetPriceMode Mode
        {
            get { return _mode; }
            set
            {
                if (value == _mode) return;
                _mode = value;
                OnPropertyChanged(nameof(Mode));
                // IsModeTotalPrice is derived from Mode, so it is announced as well.
                OnPropertyChanged(nameof(IsModeTotalPrice));
                UpdateDescription();
            }
        }

        public bool IsModeTotalPrice
        {
            get { return Mode == SetPriceMode.TotalPrice; }
            // Unticking selects UnitPrice; the change notifications and the description refresh
            // come from the Mode setter.
            set { Mode = value ? SetPriceMode.TotalPrice : SetPriceMode.UnitPrice; }
        }

        public override void Reset()
        {
            // Only the price is cleared; the mode is kept.
            Price = null;
        }

        protected override string[] ValidatedPropertyNames => _validatedPropertyNames;

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Price):
                    // Null is checked first. After that a negative price such as -1 fails, while 0
                    // passes.
                    if (Price == null)
                        return "You must specify a price";
                    if (Price < 0)
                        return "Price must be non-negative";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            _savedPrice = Price;
            _savedMode = Mode;
        }

        public override void RestoreSavedState()
        {
            // Restored through the setters so that notifications fire and the description updates.
            Price = _savedPrice;
            Mode = _savedMode;
        }

        public override RuleAction RuleAction
        {
            get
            {
                // Validation also requires a price, so this throws only when the action is read
                // without the price being set.
                if (!Price.HasValue)
                    throw new InvalidOperationException("Price is not specified");
                return new SetPriceRuleAction { Price = Price.Value, Mode = Mode };
            }
        }
    }
}
