using System;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Represents a partial weekly course price view model
    /// </summary>
    public class PartialWeeklyCoursePriceViewModel : ViewModelBase
    {
        /// <summary>
        /// The price is nullable so an empty entry can be told apart from a zero price.
        /// </summary>
        private decimal? _price;

        /// <summary>
        /// Gets or sets the price that should be charged in the weeks specified
        /// </summary>
        public decimal? Price
        {
            get { return _price; }
            set
            {
                if (value == _price) return;
                _price = value;
                OnPropertyChanged("Price");
            }
        }

        private DateTime? _dateAtLeast;

        /// <summary>
        /// Gets or sets the date that the week must start on or after to qualify for this price
        /// </summary>
        public DateTime? DateAtLeast
        {
            get { return _dateAtLeast; }
            set
            {
                if (value.Equals(_dateAtLeast)) return;
                _dateAtLeast = value;
                OnPropertyChanged("DateAtLeast");
                // Each date change also notifies the other date, because the range check on both
                // fields depends on both values.
                OnPropertyChanged("DateAtMost");
            }
        }

        private DateTime? _dateAtMost;

        /// <summary>
        /// Gets or sets the date that the week must start on or before to qualify for this price
        /// </summary>
        public DateTime? DateAtMost
        {
            get { return _dateAtMost; }
            set
            {
                if (value.Equals(_dateAtMost)) return;
                _dateAtMost = value;
                OnPropertyChanged("DateAtMost");
                // The paired notification lets the other field's validation error refresh when its
                // partner moves.
                OnPropertyChanged("DateAtLeast");
            }
        }

        public PartialWeeklyCoursePriceViewModel(PartialWeeklyCoursePrice partialWeeklyCoursePrice)
            : this()
        {
            // Fields are set directly so constructing from a saved price raises no change
            // notifications.
            _price = partialWeeklyCoursePrice.Price;
            _dateAtLeast = partialWeeklyCoursePrice.DateAtLeast;
            _dateAtMost = partialWeeklyCoursePrice.DateAtMost;
        }

        private readonly string[] _validatedPropertyNames = { "Price", "DateAtLeast", "DateAtMost" };

        public PartialWeeklyCoursePriceViewModel() { }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "Price":
                    if (Price == null) return "You must specify a price";
                    // Zero is allowed here unlike the discount editors, so a week can be priced as
                    // free.
                    if (Price < 0) return "Price cannot be negative";
                    break;
                case "DateAtLeast":
                    // Either date may be open, but not both; equal dates are allowed, giving a
                    // single qualifying start date.
                    if (DateAtLeast != null && DateAtMost != null && DateAtLeast > DateAtMost) return "The to date cannot be before the from date";
                    if (DateAtLeast == null && DateAtMost == null)
                        return "You must specify at least one date";
                    break;
                case "DateAtMost":
                    if (DateAtLeast != null && DateAtMost != null && DateAtMost < DateAtLeast) return "The from date cannot be after the to date";
                    if (DateAtLeast == null && DateAtMost == null)
                        return "You must specify at least one date";
                    break;
            }
            return null;
        }

        /// <summary>
        /// Creates an SelnoVel.Stars model from state stored in this view model
        /// </summary>
        public PartialWeeklyCoursePrice CreateModel()
        {
            // Throws without a price; dates may stay null and pass through as open bounds.
            if (!Price.HasValue) throw new InvalidOperationException("Price is not specified");
            return new PartialWeeklyCoursePrice { Price = Price.Value, DateAtLeast = DateAtLeast, DateAtMost = DateAtMost };
        }
    }
}
