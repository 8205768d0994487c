/*
 * Edits a fee rule action that sets a course price as a flat amount, per week or per lesson.
 * Setting Price or CoursePriceType rebuilds the link text. The three Is… flags present the price
 * type as mutually exclusive choices, and the three CanSelect… flags, taken from the creation
 * options, state which choices are offered. Validation requires a non-negative price, and
 * RuleAction refuses to build without one. SaveState and RestoreSavedState copy and reapply both
 * values through their setters.
 */
using System;
using System.ComponentModel;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class SetPriceCourseRuleActionViewModel: RuleActionViewModel
    {
        #region RuleActionViewModel implementation
        private decimal? _price;
        /// <summary>
        /// Left at the enum's default value when no existing action is given.
        /// </summary>
        private CoursePriceType _coursePriceType;
        /// <summary>
        /// These offered-choice flags stay false unless creation options are passed.
        /// </summary>
        private bool _canSelectUnitPrice;
        private bool _canSelectUnitPricePerWeek;
        private bool _canSelectUnitPricePerModule;

        public SetPriceCourseRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, SetPriceCourseRuleAction setPriceCourseRuleAction, RuleCreationOptions ruleCreationOptions = null): base(editorProvider, "set the price to", "a new amount")
        {
            if (setPriceCourseRuleAction != null)
            {
                // Fields are set directly, so no notifications fire before the first description
                // is built.
                _price = setPriceCourseRuleAction.Price;
                _coursePriceType = setPriceCourseRuleAction.CoursePriceType;
            }
            if (ruleCreationOptions != null)
            {
                // Set through the properties, which raise a change only when a flag actually
                // becomes true.
                CanSelectUnitPrice = ruleCreationOptions.CanUseTotalUnitPriceOptions;
                CanSelectUnitPricePerModule = ruleCreationOptions.CanUsePerModuleOptions;
                CanSelectUnitPricePerWeek = ruleCreationOptions.CanUsePerWeekOptions;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // An empty price shows the default text whatever the price type is.
            if (!Price.HasValue)
                Description.LinkDescription = DefaultDescription.LinkDescription;
            else
            {
                switch (CoursePriceType)
                {
                    case CoursePriceType.UnitPrice:
                        // The per-week case appends " per week" to the formatted amount, and the
                        // per-module case appends " per lesson".
                        Description.LinkDescription = Price.ToUnroundedCurrencyString();
                        break;

                    case CoursePriceType.UnitPricePerWeek:
                        Description.LinkDescription = $"{Price.ToUnroundedCurrencyString()} per week";
                        break;

                    case CoursePriceType.UnitPricePerModule:
                        Description.LinkDescription = $"{Price.ToUnroundedCurrencyString()} per lesson";
                        break;

                    default:
                        // Any price type other than the three handled here throws, whether reached
                        // from the constructor or from either setter.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public decimal? Price
        {
            get { return _price; }
            set
            {
                // Lifted equality treats null as equal to null, so clearing an empty price does
                // nothing.
                if (value == _price)
                    return;
                _price = value;
                OnPropertyChanged();
                UpdateDescription();
            }
        }

        public CoursePriceType CoursePriceType
        {
            get { return _coursePriceType; }
            set
            {
                if (value == _coursePriceType)
                    return;
                _coursePriceType = value;
                OnPropertyChanged();
                // All three flags are re-announced because a type change turns one flag off and
                // another on.
                OnPropertyChanged(nameof(IsUnitPrice));
                OnPropertyChanged(nameof(IsUnitPricePerWeek));
                OnPropertyChanged(nameof(IsUnitPricePerModule));
                UpdateDescription();
            }
        }

        public bool IsUnitPrice
        {
            get { return CoursePriceType == CoursePriceType.UnitPrice; }
            set
            {
                // A false value is ignored, so unchecking a choice never changes the type; only
                // checking another choice does.
                if (value) CoursePriceType = CoursePriceType.UnitPrice;
            }
        }

        public bool IsUnitPricePerWeek
        {
            get { return CoursePriceType == CoursePriceType.UnitPricePerWeek; }
            set
            {
                if (value) CoursePriceType = CoursePriceType.UnitPricePerWeek;
            }
        }

        public bool IsUnitPricePerModule
        {
            get { return CoursePriceType == CoursePriceType.UnitPricePerModule; }
            set
            {
                if (value) CoursePriceType = CoursePriceType.UnitPricePerModule;
            }
        }

        public bool CanSelectUnitPrice
        {
            get { return _canSelectUnitPrice; }
            set
            {
                if (value.Equals(_canSelectUnitPrice))
                    return;
                _canSelectUnitPrice = value;
                OnPropertyChanged(nameof(CanSelectUnitPrice));
            }
        }

        public bool CanSelectUnitPricePerWeek
        {
            get { return _canSelectUnitPricePerWeek; }
            set
            {
                if (value.Equals(_canSelectUnitPricePerWeek))
                    return;
                _canSelectUnitPricePerWeek = value;
                OnPropertyChanged(nameof(CanSelectUnitPricePerWeek));
            }
        }

        public bool CanSelectUnitPricePerModule
        {
            get { return _canSelectUnitPricePerModule; }
            set
            {
                if (value.Equals(_canSelectUnitPricePerModule))
                    return;
                _canSelectUnitPricePerModule = value;
                OnPropertyChanged(nameof(CanSelectUnitPricePerModule));
            }
        }

        public override void Reset()
        {
            // The type is set back to UnitPrice explicitly rather than left at its last value.
            Price = null;
            CoursePriceType = CoursePriceType.UnitPrice;
        }

        private readonly string[] _validatedPropertyNames = {nameof(Price)};

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Price):
                    if (!Price.HasValue)
                        return "You must specify a price";
                    // Zero passes; only amounts below zero fail.
                    if (Price < 0m)
                        return "Price must be non-negative";
                    break;
            }
            return null;
        }

        private decimal? _savedPrice;
        private CoursePriceType _savedCoursePriceType;

        public override void SaveState()
        {
            _savedPrice = Price;
            _savedCoursePriceType = CoursePriceType;
        }

        public override void RestoreSavedState()
        {
            // Price is reapplied first; the description is rebuilt after each assignment.
            Price = _savedPrice;
            CoursePriceType = _savedCoursePriceType;
        }

        public override RuleAction RuleAction
        {
            get
            {
                // Throws InvalidOperationException while the price is empty, the same state the
                // Price validation error reports.
                if (!Price.HasValue)
                    throw new InvalidOperationException("Price is not specified");

                // A new action is built on each read from the current price and type.
                return new SetPriceCourseRuleAction
                {
                    Price = Price.Value,
                    CoursePriceType = CoursePriceType
                };
            }
        }

        #endregion
    }
}
