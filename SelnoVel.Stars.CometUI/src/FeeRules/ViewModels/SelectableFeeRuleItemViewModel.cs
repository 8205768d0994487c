/*
 * Wraps a fee rule component with a selection flag. Changing IsSelected raises the
 * IsSelectedChanged event first and then PropertyChanged. The constructor sets the flag directly,
 * so no event fires at creation. Validity follows the wrapped component's IsValid.
 */
using System;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class SelectableFeeRuleItemViewModel : ViewModelBase
    {
        private bool _isSelected;

        public event EventHandler IsSelectedChanged;

        private FeeRuleComponentViewModel _feeRuleComponentViewModel;

        public SelectableFeeRuleItemViewModel(bool isSelected, FeeRuleComponentViewModel feeRuleComponentViewModel)
        {
            _isSelected = isSelected;
            _feeRuleComponentViewModel = feeRuleComponentViewModel;
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Equal values return early, so IsSelectedChanged fires only on a real change.
                if (value.Equals(_isSelected)) return;
                _isSelected = value;
                OnIsSelectedChanged();
                OnPropertyChanged();
            }
        }

        public FeeRuleComponentViewModel FeeRuleComponentViewModel
        {
            get { return _feeRuleComponentViewModel; }
            set
            {
                if (Equals(value, _feeRuleComponentViewModel)) return;
                _feeRuleComponentViewModel = value;
                OnPropertyChanged();
            }
        }

        protected virtual void OnIsSelectedChanged()
        {
            // Copying the delegate first avoids invoking a handler list that another thread
            // empties between the check and the call.
            var handler = IsSelectedChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// A single validated name, matched by nameof in GetValidationError.
        /// </summary>
        private readonly string[] _validatedPropertyNames = { nameof(FeeRuleComponentViewModel) };

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(FeeRuleComponentViewModel):
                    // Reports an error whenever the wrapped component is invalid.
                    return FeeRuleComponentViewModel.IsValid ? null : "Fee rule is not valid.";
            }
            return null;
        }
    }
}
