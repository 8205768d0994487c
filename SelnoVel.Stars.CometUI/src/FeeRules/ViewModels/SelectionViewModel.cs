/*
 * Pairs an item with a selected flag so lists of choices can be bound. Setting IsSelected raises
 * PropertyChanged and then the IsSelectedChanged event, which lets an owner react without checking
 * property names. The constructor sets both values without raising either notification.
 */
using System;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class SelectionViewModel<T> : ViewModelBase
    {
        public SelectionViewModel()
        {
        }

        public SelectionViewModel(T item, bool isSelected = false) : this()
        {
            _item = item;
            _isSelected = isSelected;
        }

        private T _item;

        public T Item
        {
            get { return _item; }
            set
            {
                // The static Equals handles null on either side, so setting null twice is a no-op.
                if (Equals(value, _item)) return;
                _item = value;
                OnPropertyChanged(nameof(Item));
            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value.Equals(_isSelected))
                    return;
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
                // Raised after PropertyChanged, so handlers already see the new IsSelected value.
                OnIsSelectedChanged();
            }
        }

        public event EventHandler IsSelectedChanged;

        protected virtual void OnIsSelectedChanged()
        {
            var handler = IsSelectedChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null name list and a null error mean that no property here has a validation rule.
        /// </summary>
        protected override string[] ValidatedPropertyNames
        {
            get { return null; }
        }

        protected override string GetValidationError(string propertyName)
        {
            return null;
        }
    }
}
