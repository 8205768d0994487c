/*
 * Edits a fee rule condition that matches students from a chosen set of countries. The constructor
 * wraps each country in a selectable item, pre-ticks those whose Id appears in the existing
 * criteria, and subscribes to each item's IsSelectedChanged. _selectedCountries mirrors the ticked
 * items and drives the link text, the validation and the Criteria that is built. SaveState takes a
 * snapshot of that list and RestoreSavedState reapplies it, so SaveState must run first, since the
 * snapshot is null until then.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class CountryMatchCriteriaViewModel : CriteriaViewModel
    {
        private ObservableCollection<SelectionViewModel<Country>> _countries;

        /// <summary>
        /// Ticked countries, appended as they are selected, so the description and CountryIds
        /// follow the order of selection rather than list order.
        /// </summary>
        private List<Country> _selectedCountries = new List<Country>();

        public CountryMatchCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, IEnumerable<Country> countries, CountryMatchCriteria countryMatchCriteria) : base(editorProvider, "when the student is from", "specified countries")
        {
            // A null countries argument gives an empty list, which leaves the criteria invalid
            // because nothing can be ticked.
            _countries = countries == null
                ? new ObservableCollection<SelectionViewModel<Country>>()
                : new ObservableCollection<SelectionViewModel<Country>>(countries.Select(x =>
                {
                    // An item starts ticked only when the existing criteria list its Id; with null
                    // criteria every item starts unticked.
                    var viewModel =
                        new SelectionViewModel<Country>(x,
                            countryMatchCriteria != null &&
                            countryMatchCriteria.CountryIds.Any(c => x.Id == c));
                    viewModel.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
                    // Initial ticks are recorded here so the description built at the end of the
                    // constructor already reflects them.
                    if (viewModel.IsSelected)
                        _selectedCountries.Add(viewModel.Item);
                    return viewModel;
                }));

            UpdateDescription();
        }

        private void SelectionViewModelOnIsSelectedChanged(object sender, EventArgs eventArgs)
        {
            var selectionViewModel = (SelectionViewModel<Country>) sender;

            // Adding on tick and removing on untick keeps the list in step with each item; Remove
            // deletes only the first matching entry.
            if (selectionViewModel.IsSelected) 
                _selectedCountries.Add(selectionViewModel.Item);
            else
                _selectedCountries.Remove(selectionViewModel.Item);
            UpdateDescription();
            // IsValid is re-raised because the only validation rule depends on whether any country
            // is ticked.
            OnPropertyChanged(nameof(IsValid));
        }

        public ObservableCollection<SelectionViewModel<Country>> Countries
        {
            get
            {
                return _countries;
            }
            set
            {
                // Reassigning the same collection does nothing, so handlers are not attached
                // twice.
                if (Equals(value, _countries))
                    return;
                // Handlers move from the old collection and its items to the new ones, so ticks on
                // discarded items no longer alter the selection.
                if (_countries != null)
                {
                    _countries.CollectionChanged -= CountriesOnCollectionChanged;
                    foreach (var selectionViewModel in _countries)
                        selectionViewModel.IsSelectedChanged -= SelectionViewModelOnIsSelectedChanged;
                }
                if (value != null)
                {
                    value.CollectionChanged += CountriesOnCollectionChanged;
                    foreach (var selectionViewModel in value)
                        selectionViewModel.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
                }
                _countries = value;
                OnPropertyChanged(nameof(Countries));
                // The selection is rebuilt from the new items, so it then follows collection
                // order.
                ResyncSelectedCountriesCollection();
            }
        }

        private void CountriesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Detaches removed items and attaches added ones, so tick changes are reported only by
            // items currently in the collection.
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (SelectionViewModel<Country> selectionViewModel in notifyCollectionChangedEventArgs.OldItems)
                    selectionViewModel.IsSelectedChanged -= SelectionViewModelOnIsSelectedChanged;
            }
            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (SelectionViewModel<Country> selectionViewModel in notifyCollectionChangedEventArgs.NewItems)
                    selectionViewModel.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
            }
        }

        private void ResyncSelectedCountriesCollection()
        {
            _selectedCountries = _countries.Where(x => x.IsSelected).Select(x => x.Item).ToList();
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // For example, France then Spain ticked gives "France or Spain"; with nothing ticked
            // the default link text returns.
            if (_selectedCountries.Any())
                Description.LinkDescription = string.Join(" or ", _selectedCountries.Select(x => x.Name));
            else
                Description.LinkDescription = DefaultDescription.LinkDescription;
        }

        public override void Reset()
        {
            // Each item is unticked rather than the list being cleared, leaving the list,
            // description and IsValid to follow through the items' change events.
            foreach (var selectionViewModel in _countries)
                selectionViewModel.IsSelected = false;
        }

        private readonly string[] _validatedPropertyNames = {nameof(Countries)};

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Countries):
                    // An empty selection is the only error.
                    if (!_selectedCountries.Any())
                        return "You must select at least one country";
                    break;
            }
            return null;
        }

        private List<Country> _savedCountries;

        public override void SaveState()
        {
            // Copies the list so later ticks do not alter the snapshot.
            _savedCountries = _selectedCountries.ToList();
        }

        public override void RestoreSavedState()
        {
            // Each item ends ticked exactly when its Country object is in the snapshot; matching
            // uses Contains on those references.
            foreach (var selectionViewModel in _countries)
                selectionViewModel.IsSelected = _savedCountries.Contains(selectionViewModel.Item);
        }

        public override Criteria Criteria
        {
            get
            {
                // A new CountryMatchCriteria is built on each read from the Ids of the current
                // selection.
                return new CountryMatchCriteria
                {
                    CountryIds = _selectedCountries.Select(x => x.Id).ToList()
                };
            }
        }
    }
}
