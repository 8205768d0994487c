/*
 * Edits a rule criterion that matches the student's visa type, using the same selection pattern as
 * the agent criteria but without a filtered view. Each visa type is wrapped in a
 * SelectionViewModel whose flag is preset from the ids of an existing VisaTypeMatchCriteria.
 * IsSelectedChanged handlers keep _selectedVisaTypes, the description and the IsValid notification
 * current. Criteria emits the selected ids, and SaveState and RestoreSavedState snapshot the
 * selection and reapply it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

using SelnoVel.Stars.Business.FeeRules;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class VisaTypeMatchCriteriaViewModel : CriteriaViewModel
    {
        private ObservableCollection<SelectionViewModel<VisaType>> _visaTypes;
        private List<VisaType> _selectedVisaTypes = new List<VisaType>();
        private List<VisaType> _savedVisaTypes;

        public VisaTypeMatchCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, IEnumerable<VisaType> visaTypes, VisaTypeMatchCriteria visaTypeMatchCriteria)
            : base(editorProvider, "when the student's visa is", "a specific type", null)
        {
            // The collection constructor enumerates at once, so visa types that start selected are
            // collected in input order; a null input gives an empty collection.
            _visaTypes = visaTypes == null ? new ObservableCollection<SelectionViewModel<VisaType>>() :
                new ObservableCollection<SelectionViewModel<VisaType>>(visaTypes.Select(x =>
                {
                    SelectionViewModel<VisaType> vm = new SelectionViewModel<VisaType>(x, visaTypeMatchCriteria != null && visaTypeMatchCriteria.VisaTypeIds.Any(c => x.Id == c));
                    vm.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
                    if (vm.IsSelected) _selectedVisaTypes.Add(vm.Item);
                    return vm;
                }));
            UpdateDescription();
        }

        private void SelectionViewModelOnIsSelectedChanged(object sender, EventArgs eventArgs)
        {
            SelectionViewModel<VisaType> selectionViewModel = (SelectionViewModel<VisaType>)sender;
            // Selection order is kept, so the description lists types in the order they were
            // chosen; Remove drops the first equal entry.
            if (selectionViewModel.IsSelected) _selectedVisaTypes.Add(selectionViewModel.Item);
            else _selectedVisaTypes.Remove(selectionViewModel.Item);
            UpdateDescription();
            // Validity depends on whether anything is selected, so listeners are told to re-check
            // IsValid.
            OnPropertyChanged("IsValid");
        }

        public ObservableCollection<SelectionViewModel<VisaType>> VisaTypes
        {
            get
            {
                return _visaTypes;
            }
            set
            {
                // Handlers move from the old collection and its items to the new one, so only the
                // current wrappers affect the selection.
                if (Equals(value, _visaTypes)) return;
                if (_visaTypes != null)
                {
                    _visaTypes.CollectionChanged -= VisaTypesOnCollectionChanged;
                    foreach (SelectionViewModel<VisaType> x in _visaTypes) x.IsSelectedChanged -= SelectionViewModelOnIsSelectedChanged;
                }

                if (value != null)
                {
                    value.CollectionChanged += VisaTypesOnCollectionChanged;
                    foreach (SelectionViewModel<VisaType> x in value) x.IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
                }

                _visaTypes = value;
                OnPropertyChanged("VisaTypes");
                // The incoming wrappers may already be flagged, so the selected list is rebuilt
                // from their flags.
                ResyncSelectedVisaTypesCollection();
            }
        }

        private void VisaTypesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                // Only the per-item subscriptions follow the adds and removes; _selectedVisaTypes
                // is left as it is.
                foreach (object e in notifyCollectionChangedEventArgs.OldItems) ((SelectionViewModel<VisaType>)e).IsSelectedChanged -= SelectionViewModelOnIsSelectedChanged;
            }

            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (object x in notifyCollectionChangedEventArgs.NewItems) ((SelectionViewModel<VisaType>)x).IsSelectedChanged += SelectionViewModelOnIsSelectedChanged;
            }
        }

        private void ResyncSelectedVisaTypesCollection()
        {
            _selectedVisaTypes = _visaTypes.Where(x => x.IsSelected).Select(x => x.Item).ToList();
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // Two selected types named A and B give A or B; with none selected the default link
            // text returns.
            if (_selectedVisaTypes.Any()) Description.LinkDescription = string.Join(" or ", _selectedVisaTypes.Select(x => x.Name).ToList());
            else Description.LinkDescription = DefaultDescription.LinkDescription;
        }

        public override void Reset()
        {
            // Only clears the flags; the IsSelectedChanged handler is relied on to update the list
            // and the description.
            foreach (SelectionViewModel<VisaType> x in _visaTypes) x.IsSelected = false;
        }

        
        private readonly string[] _validatedPropertyNames = new string[]
        {
            "VisaTypes"
        };

        protected override string[] ValidatedPropertyNames
        {
            get
            {
                return _validatedPropertyNames;
            }
        }


        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "VisaTypes":
                    // Valid only while at least one visa type is selected.
                    if (_selectedVisaTypes.Any()) return null;
                    return "You must select at least one visa type";
            }

            return null;
        }

        public override void SaveState()
        {
            // A copy, so later selection changes leave the snapshot unchanged.
            _savedVisaTypes = _selectedVisaTypes.ToList();
        }

        public override void RestoreSavedState()
        {
            // Needs a prior SaveState, since _savedVisaTypes starts null; membership is decided by
            // VisaType's Equals.
            foreach (SelectionViewModel<VisaType> x in _visaTypes) x.IsSelected = _savedVisaTypes.Contains(x.Item);
        }


        public override Criteria Criteria
        {
            get
            {
                // Ids follow the order of _selectedVisaTypes; an empty selection gives an empty
                // list.
                return new VisaTypeMatchCriteria
                {
                    VisaTypeIds =_selectedVisaTypes.Select(x => x.Id).ToList()
                };
            }
        }
    }
}
