/*
 * Edits a fee rule action that sets the weekly price for weeks in one or more date ranges, with
 * each range held as a PartialWeeklyCoursePriceViewModel row in an observable collection. The
 * collection setter moves the collection and item change handlers from the old collection to the
 * new one. The CollectionChanged handler keeps the item handlers in step as rows come and go. Any
 * row change raises IsValid and rebuilds the link text from all rows, and RuleAction converts
 * every row through CreateModel.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    /// <summary>
    /// Gets a view model of a rule action that sets the weekly price if it falls within particular date ranges
    /// </summary>
    public class SetPriceForMatchingCourseWeeksRuleActionViewModel : RuleActionViewModel
    {
        private List<PartialWeeklyCoursePriceViewModel> _savedPrices;

        private ObservableCollection<PartialWeeklyCoursePriceViewModel> _partialWeeklyCoursePrices;

        public ObservableCollection<PartialWeeklyCoursePriceViewModel> PartialWeeklyCoursePrices
        {
            get { return _partialWeeklyCoursePrices; }
            set
            {
                // Null is rejected so the collection is never null, which UpdateDescription,
                // GetValidationError and RuleAction rely on when they read Count or enumerate it.
                if (value == null) throw new ArgumentNullException();
                // Equals compares references here, so assigning the same collection instance again
                // does nothing, while a different collection holding the same rows is still
                // swapped in.
                if (Equals(value, _partialWeeklyCoursePrices)) return;
                if (_partialWeeklyCoursePrices != null)
                {
                    // Handlers come off the old collection and its rows first, so a replaced
                    // collection no longer raises IsValid or rewrites this description.
                    _partialWeeklyCoursePrices.CollectionChanged -= PartialWeeklyCoursePricesOnCollectionChanged;
                    foreach (var item in _partialWeeklyCoursePrices) item.PropertyChanged -= PartialWeeklyCoursePriceItemOnPropertyChanged;
                }
                _partialWeeklyCoursePrices = value;
                if (_partialWeeklyCoursePrices != null)
                {
                    _partialWeeklyCoursePrices.CollectionChanged += PartialWeeklyCoursePricesOnCollectionChanged;
                    foreach (var item in _partialWeeklyCoursePrices) item.PropertyChanged += PartialWeeklyCoursePriceItemOnPropertyChanged;
                }
                OnPropertyChanged("PartialWeeklyCoursePrices");
            }
        }

        private void PartialWeeklyCoursePricesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                // OldItems and NewItems are null for actions that carry no items, hence the
                // checks; on a Replace both are set, so the outgoing row is unhooked and the
                // incoming one hooked.
                foreach (var item in notifyCollectionChangedEventArgs.OldItems.Cast<PartialWeeklyCoursePriceViewModel>()) item.PropertyChanged -= PartialWeeklyCoursePriceItemOnPropertyChanged;
            }
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (var item in notifyCollectionChangedEventArgs.NewItems.Cast<PartialWeeklyCoursePriceViewModel>()) item.PropertyChanged += PartialWeeklyCoursePriceItemOnPropertyChanged;
            }
            OnPropertyChanged("IsValid");
            UpdateDescription();
        }

        private void PartialWeeklyCoursePriceItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any property of any row triggers this, not just Price or the dates, and the
            // description is rebuilt from all rows each time.
            OnPropertyChanged("IsValid");
            UpdateDescription();
        }

        private readonly string[] _validatedPropertyNames = { "PartialWeeklyCoursePrices" };

        public SetPriceForMatchingCourseWeeksRuleActionViewModel(FeeRuleComponentEditorProvider editorProvider, SetPriceForMatchingCourseWeeksRuleAction setPriceForMatchingCourseWeeksRuleAction)
            : base(editorProvider, "set the weekly price to", "a new amount for only specific weeks", null)
        {
            // Load values from previously saved rule action (if there was one)
            if (setPriceForMatchingCourseWeeksRuleAction != null)
            {
                // DefaultIfEmpty gives the editor one blank row when the saved action has no
                // prices, matching the new-rule case below.
                PartialWeeklyCoursePrices = new ObservableCollection<PartialWeeklyCoursePriceViewModel>(
                    setPriceForMatchingCourseWeeksRuleAction.PartialWeeklyCoursePrices.Select(x => new PartialWeeklyCoursePriceViewModel(x)).DefaultIfEmpty(new PartialWeeklyCoursePriceViewModel()));
            }
            else
            {
                PartialWeeklyCoursePrices = new ObservableCollection<PartialWeeklyCoursePriceViewModel>(new[] { new PartialWeeklyCoursePriceViewModel() });
            }
            // The collection setter does not rebuild the description, so it is built here once the
            // rows are in place.
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            if (PartialWeeklyCoursePrices.Count == 0)
            {
                Description.LinkDescription = DefaultDescription.LinkDescription;
                return;
            }

            // Create a description for each case
            Description.LinkDescription = string.Join(" and ", PartialWeeklyCoursePrices.Select(x =>
            {
                // The wording depends on which bounds are set: for example, only DateAtLeast gives
                // "weeks starting on or after" followed by the short date pattern of the current
                // culture, and neither bound gives "only certain weeks".
                var weeks =
                    x.DateAtLeast == null
                        ? x.DateAtMost == null
                            ? "only certain weeks"
                            : string.Format("weeks starting on or before {0:d}", x.DateAtMost)
                        : x.DateAtMost == null
                            ? string.Format("weeks starting on or after {0:d}", x.DateAtLeast)
                            : string.Format("weeks starting between {0:d} and {1:d}", x.DateAtLeast, x.DateAtMost);
                // A row without a price reads "a new amount for ...", and the row phrases are
                // joined with " and " in collection order.
                return string.Format("{0} for {1}", x.Price == null ? "a new amount" : x.Price.ToUnroundedCurrencyString(), weeks);
            }));
        }

        public override void Reset()
        {
            PartialWeeklyCoursePrices = new ObservableCollection<PartialWeeklyCoursePriceViewModel>(new[] { new PartialWeeklyCoursePriceViewModel() });
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "PartialWeeklyCoursePrices":
                    if (PartialWeeklyCoursePrices.Count == 0) return "You must specify at least one price";
                    if (PartialWeeklyCoursePrices.Any(x => !x.IsValid)) return "One or more prices are not valid";
                    break;
            }
            return null;
        }

        public override void SaveState()
        {
            // ToList captures which rows are present and their order, so adding or deleting rows
            // afterwards leaves the snapshot unchanged.
            _savedPrices = PartialWeeklyCoursePrices.ToList();
        }

        public override void RestoreSavedState()
        {
            PartialWeeklyCoursePrices = new ObservableCollection<PartialWeeklyCoursePriceViewModel>(_savedPrices);
        }

        public override RuleAction RuleAction
        {
            get
            {
                if (!PartialWeeklyCoursePrices.Any()) throw new InvalidOperationException("No prices are specified");
                // CreateModel throws when a row has no price, so this getter can still fail after
                // the emptiness check if validation has not passed.
                return new SetPriceForMatchingCourseWeeksRuleAction { PartialWeeklyCoursePrices = PartialWeeklyCoursePrices.Select(x => x.CreateModel()).ToList() };
            }
        }

        private RelayCommand _addCommand;
        public RelayCommand AddCommand
        {
            get
            {
                // The command is created on first use and then reused, and the CollectionChanged
                // handler hooks up the new row.
                if (_addCommand == null) _addCommand = new RelayCommand(o => PartialWeeklyCoursePrices.Add(new PartialWeeklyCoursePriceViewModel()), null);
                return _addCommand;
            }
        }

        private RelayCommand _deleteCommand;
        public RelayCommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null) _deleteCommand = new RelayCommand(item =>
                {
                    var priceViewModel = item as PartialWeeklyCoursePriceViewModel;
                    if (priceViewModel == null) return;
                    PartialWeeklyCoursePrices.Remove(priceViewModel);
                }, null);
                return _deleteCommand;
            }
        }
    }
}
