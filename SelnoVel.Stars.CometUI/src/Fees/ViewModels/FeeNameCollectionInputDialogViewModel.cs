/*
 * View model for a dialog that collects several fee names; the dialog counts as valid only when
 * every item does. The FeeNameInputViewModels setter and the CollectionChanged handler keep a
 * PropertyChanged subscription on each item. ItemOnPropertyChanged passes an item's IsValid change
 * on as this view model's own IsValid change. GetValidationError then reports an error for the
 * collection whenever any item is invalid. Faculties is held alongside the items and is not
 * validated.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using SelnoVel.Stars.CometUI.Fees.Models;

namespace SelnoVel.Stars.CometUI.Fees.ViewModels
{
    public class FeeNameCollectionInputDialogViewModel : DialogViewModel
    {
        private ObservableCollection<FeeNameInputViewModel> _feeNameInputViewModels;
        private ObservableCollection<Faculty> _faculties;

        private readonly string[] _validatedPropertyNames =
                                   {
                                       nameof(FeeNameInputViewModels)
                                   };

        public FeeNameCollectionInputDialogViewModel()
        {
            FeeNameInputViewModels = new ObservableCollection<FeeNameInputViewModel>();
            Faculties = new ObservableCollection<Faculty>();
        }

        public ObservableCollection<FeeNameInputViewModel> FeeNameInputViewModels
        {
            get { return _feeNameInputViewModels; }
            set
            {
                // Assigning the same instance again returns early, which also keeps handlers from
                // being attached twice.
                if (Equals(value, _feeNameInputViewModels)) return;

                // Detaching from the old collection and its items stops them from raising IsValid
                // on this view model after the collection is replaced.
                if (_feeNameInputViewModels != null)
                {
                    _feeNameInputViewModels.CollectionChanged -= FeeNameInputViewModelsOnCollectionChanged;
                    foreach (var feeNameInputViewModel in _feeNameInputViewModels)
                        feeNameInputViewModel.PropertyChanged -= ItemOnPropertyChanged;
                }

                _feeNameInputViewModels = value;

                // A null collection is allowed and simply gets no handlers.
                if (_feeNameInputViewModels != null)
                {
                    _feeNameInputViewModels.CollectionChanged += FeeNameInputViewModelsOnCollectionChanged;
                    foreach (var feeNameInputViewModel in _feeNameInputViewModels)
                        feeNameInputViewModel.PropertyChanged += ItemOnPropertyChanged;
                }

                OnPropertyChanged(nameof(FeeNameInputViewModels));
                // IsValid is raised because swapping the list can change whether any invalid item
                // is present.
                OnPropertyChanged(nameof(IsValid));
            }
        }

        private void FeeNameInputViewModelsOnCollectionChanged(object sender,
            NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            switch (notifyCollectionChangedEventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                // Move is not listed, so reordering items neither touches handlers nor raises
                // IsValid.
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    // OldItems or NewItems is null for actions that carry no items of that kind,
                    // such as OldItems on Add, hence the checks.
                    if (notifyCollectionChangedEventArgs.OldItems != null)
                        foreach (var oldItem in notifyCollectionChangedEventArgs.OldItems.Cast<FeeNameInputViewModel>())
                            oldItem.PropertyChanged -= ItemOnPropertyChanged;
                    if (notifyCollectionChangedEventArgs.NewItems != null)
                        foreach (var newItem in notifyCollectionChangedEventArgs.NewItems.Cast<FeeNameInputViewModel>())
                            newItem.PropertyChanged += ItemOnPropertyChanged;
                    OnPropertyChanged(nameof(IsValid));
                    break;
            }
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only an item's IsValid notification is passed on; Name, DisplayName and FacultyId
            // each raise IsValid too, so any edit to them reaches here.
            if (propertyChangedEventArgs.PropertyName == nameof(IsValid))
                OnPropertyChanged(nameof(IsValid));
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        public ObservableCollection<Faculty> Faculties
        {
            get { return _faculties; }
            set
            {
                if (Equals(value, _faculties)) return;
                _faculties = value;
                OnPropertyChanged(nameof(Faculties));
            }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(FeeNameInputViewModels):
                    // Example: with three items, one of them invalid (for instance a selected item
                    // with a blank Name), Any finds it and the error string is returned. A null or
                    // empty collection yields no error.
                    if (FeeNameInputViewModels != null && FeeNameInputViewModels.Any(x => !x.IsValid))
                        return "One or more fee names are not valid";
                    break;
            }

            return null;
        }
    }
}
