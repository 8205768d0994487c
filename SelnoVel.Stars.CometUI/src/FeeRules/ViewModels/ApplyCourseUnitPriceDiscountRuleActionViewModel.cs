using System;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Gets a view model of rule action that applies a price discount to a course
    /// </summary>
    public class ApplyCourseUnitPriceDiscountRuleActionViewModel : RuleActionViewModel
    {
        /// <summary>
        /// Both saved fields start at their defaults, null price and the enum default type, until
        /// SaveState is called.
        /// </summary>
        private decimal? _price, _savedPrice;
        private CoursePriceType _coursePriceType;
        /// <summary>
        /// These flags only decide which price type options are offered; they are not saved or
        /// restored with the state.
        /// </summary>
        private bool _canSelectUnitPrice, _canSelectUnitPricePerWeek, _canSelectUnitPricePerModule;
        private CoursePriceType _savedCoursePriceType;
        private readonly string[] _validatedPropertyNames = new string[] { "Price" };

        public ApplyCourseUnitPriceDiscountRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, ApplyCourseUnitPriceDiscountRuleAction applyCourseUnitPriceDiscountRuleAction, RuleCreationOptions ruleCreationOptions = null)
            : base(editorProvider, "apply a discount of", "a set dollar amount", null)
        {
            // Load values from previously saved rule action (if there was one)
            if (applyCourseUnitPriceDiscountRuleAction != null)
            {
                _price = applyCourseUnitPriceDiscountRuleAction.Price;
                // The stored type is loaded directly into the field, bypassing the setter, so no
                // notifications fire during construction.
                _coursePriceType = applyCourseUnitPriceDiscountRuleAction.CoursePriceType;
            }

            // When creating a new rule we need to know what option to offer for the discount type
            if (ruleCreationOptions != null)
            {
                CanSelectUnitPrice = ruleCreationOptions.CanUseTotalUnitPriceOptions;
                CanSelectUnitPricePerModule = ruleCreationOptions.CanUsePerModuleOptions;
                CanSelectUnitPricePerWeek = ruleCreationOptions.CanUsePerWeekOptions;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // With no price the default text is shown whatever the price type is.
            if (!Price.HasValue) Description.LinkDescription = DefaultDescription.LinkDescription;
            else
            {
                // The type picks the suffix, e.g. a price of 5 per week shows the currency form of
                // 5 followed by "per week".
                switch (CoursePriceType)
                {
                    case CoursePriceType.UnitPrice:
                        Description.LinkDescription = Price.ToUnroundedCurrencyString();
                        break;
                    case CoursePriceType.UnitPricePerWeek:
                        Description.LinkDescription = string.Format("{0} per week", Price.ToUnroundedCurrencyString());
                        break;
                    case CoursePriceType.UnitPricePerModule:
                        Description.LinkDescription = string.Format("{0} per lesson", Price.ToUnroundedCurrencyString());
                        break;
                    default:
                        // A type value outside the three known members throws, and this runs on
                        // every Price or type change.
                        throw new ArgumentOutOfRangeException();
                }
            }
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

        /// <summary>
        /// The course price type to discount
        /// </summary>
        public CoursePriceType CoursePriceType
        {
            get { return _coursePriceType; }
            set
            {
                // Changing the type also notifies the three Is flags, since they are derived from
                // it and bound as radio options.
                if (value == _coursePriceType) return; _coursePriceType = value;
                OnPropertyChanged("CoursePriceType");
                OnPropertyChanged("IsUnitPrice");
                OnPropertyChanged("IsUnitPricePerWeek");
                OnPropertyChanged("IsUnitPricePerModule");
                UpdateDescription();
            }
        }

        /// <summary>
        /// Whether the course price type is the total unit price
        /// </summary>
        public bool IsUnitPrice
        {
            get { return CoursePriceType == CoursePriceType.UnitPrice; }
            // Setting false does nothing; the selection only moves when another option is set
            // true, as radio buttons do.
            set { if (value) CoursePriceType = CoursePriceType.UnitPrice; }
        }

        /// <summary>
        /// Whether the course price type is the unit price per week
        /// </summary>
        public bool IsUnitPricePerWeek
        {
            get { return CoursePriceType == CoursePriceType.UnitPricePerWeek; }
            set { if (value) CoursePriceType = CoursePriceType.UnitPricePerWeek; }
        }

        /// <summary>
        /// Whether the course price type is the unit price per module
        /// </summary>
        public bool IsUnitPricePerModule
        {
            get { return CoursePriceType == CoursePriceType.UnitPricePerModule; }
            set { if (value) CoursePriceType = CoursePriceType.UnitPricePerModule; }
        }

        /// <summary>
        /// Whether the user should be offered the total unit price option
        /// </summary>
        public bool CanSelectUnitPrice
        {
            get { return _canSelectUnitPrice; }
            set
            {
                // Equal values return early so bindings are not notified for an unchanged flag.
                if (value.Equals(_canSelectUnitPrice)) return;
                _canSelectUnitPrice = value;
                OnPropertyChanged("CanSelectUnitPrice");
            }
        }

        /// <summary>
        /// Whether the user should be offered the unit price per week option
        /// </summary>
        public bool CanSelectUnitPricePerWeek
        {
            get { return _canSelectUnitPricePerWeek; }
            set
            {
                if (value.Equals(_canSelectUnitPricePerWeek)) return;
                _canSelectUnitPricePerWeek = value;
                OnPropertyChanged("CanSelectUnitPricePerWeek");
            }
        }

        /// <summary>
        /// Whether the user should be offered the unit price per module option
        /// </summary>
        public bool CanSelectUnitPricePerModule
        {
            get { return _canSelectUnitPricePerModule; }
            set
            {
                if (value.Equals(_canSelectUnitPricePerModule)) return;
                _canSelectUnitPricePerModule = value;
                OnPropertyChanged("CanSelectUnitPricePerModule");
            }
        }

        public override void Reset()
        {
            Price = 0;
            // Reset also returns the type to the total unit price, so no stale per week or per
            // lesson choice survives.
            CoursePriceType = CoursePriceType.UnitPrice;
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
                    if (Price == null) return "You must specify a discount amount";
                    // The type is not validated; only the amount must be present and above zero.
                    if (Price <= 0) return "Discount amount must be greater than zero";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            _savedPrice = Price;
            _savedCoursePriceType = CoursePriceType;
        }

        public override void RestoreSavedState()
        {
            Price = _savedPrice;
            // The type is restored after the price, so each setter rebuilds the description and
            // the last reflects both values.
            CoursePriceType = _savedCoursePriceType;
        }

        public override RuleAction RuleAction
        {
            get
            {
                // Throws if no price is set; the type always has a value so it needs no check.
                if (!Price.HasValue) throw new InvalidOperationException("Price is not specified");
                return new ApplyCourseUnitPriceDiscountRuleAction { Price = Price.Value, CoursePriceType = CoursePriceType };
            }
        }
    }
}
