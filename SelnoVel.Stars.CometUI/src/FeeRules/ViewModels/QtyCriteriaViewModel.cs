/*
 * Edits a fee rule condition that a quantity lies in an optional inclusive range. Each bound
 * setter raises changes for both bounds, because each bound's validation reads the other, and for
 * its Is…Selected flag, then rebuilds the link text. The flags let a checkbox turn a bound on at 1
 * or off. Validation wants positive values, an ordered pair when both are set, and at least one
 * bound; SaveState and RestoreSavedState copy and reapply both bounds.
 */
using System;
using System.ComponentModel;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class QtyCriteriaViewModel : CriteriaViewModel
    {
        private int? _rangeFrom;
        private int? _rangeTo;

        public QtyCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, QtyCriteria qtyCriteria) : base(editorProvider, "with a quantity", "in a specific range of values")
        {
            if (qtyCriteria != null)
            {
                // Fields are assigned directly, avoiding notifications before the description is
                // built.
                _rangeFrom = qtyCriteria.QtyAtLeast;
                _rangeTo = qtyCriteria.QtyAtMost;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // For example, only RangeTo 10 gives "at most 10"; 2 and 10 give "between 2 and 10";
            // with neither set the default text returns.
            if (!RangeFrom.HasValue && !RangeTo.HasValue)
            {
                Description.LinkDescription = DefaultDescription.LinkDescription;
            }
            else if (RangeTo.HasValue && !RangeFrom.HasValue)
            {
                Description.LinkDescription = $"at most {RangeTo}";
            }
            else if (RangeFrom.HasValue && !RangeTo.HasValue)
            {
                Description.LinkDescription = $"at least {RangeFrom}";
            }
            else if (RangeFrom.HasValue && RangeTo.HasValue)
            {
                Description.LinkDescription = $"between {RangeFrom} and {RangeTo}";
            }
        }

        public int? RangeFrom
        {
            get { return _rangeFrom; }
            set
            {
                if (value.Equals(_rangeFrom))
                    return;
                _rangeFrom = value;
                OnPropertyChanged();
                // RangeTo is announced too because its ordering check reads RangeFrom.
                OnPropertyChanged(nameof(RangeTo));
                OnPropertyChanged(nameof(IsRangeFromSelected));
                UpdateDescription();
            }
        }

        public int? RangeTo
        {
            get { return _rangeTo; }
            set
            {
                if (value.Equals(_rangeTo))
                    return;
                _rangeTo = value;
                // RangeFrom is announced too because its ordering check reads RangeTo.
                OnPropertyChanged(nameof(RangeFrom));
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsRangeToSelected));
                UpdateDescription();
            }
        }

        public override void Reset()
        {
            RangeFrom = null;
            RangeTo = null;
        }

        private readonly string[] _validatedPropertyNames = { nameof(RangeFrom), nameof(RangeTo) };

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(RangeFrom):
                    // Zero and negative values fail, so a set bound must be 1 or more.
                    if (RangeFrom != null && RangeFrom <= 0)
                        return "Quantity must be non-negative";

                    // Checked only when both bounds are set, and equal bounds pass; for example, 5
                    // and 3 put an error on both fields.
                    if (RangeFrom > RangeTo && RangeFrom != null && RangeTo != null)
                        return "Value must be less than maximum quantity";

                    // At least one bound is required.
                    if (RangeFrom == null && RangeTo == null)
                        return "You must specify at least one criteria";
                    break;
                case nameof(RangeTo):
                    if (RangeTo != null && RangeTo <= 0)
                        return "Quantity must be non-negative";

                    if (RangeFrom > RangeTo && RangeFrom != null && RangeTo != null)
                        return "Value cannot be less than minimum quantity";

                    if (RangeFrom == null && RangeTo == null)
                        return "You must specify at least one criteria";
                    break;
            }
            return null;
        }

        private int? _savedRangeFrom;
        private int? _savedRangeTo;

        public override void SaveState()
        {
            _savedRangeFrom = RangeFrom;
            _savedRangeTo = RangeTo;
        }

        public override void RestoreSavedState()
        {
            RangeFrom = _savedRangeFrom;
            RangeTo = _savedRangeTo;
        }

        public bool IsRangeFromSelected
        {
            get
            {
                return RangeFrom != null;
            }
            set
            {
                if (value.Equals(RangeFrom != null))
                    return;
                // 1 is the smallest value that the positivity check accepts.
                RangeFrom = value ? 1 : (int?)null;
                OnPropertyChanged(nameof(RangeFrom));
                OnPropertyChanged(nameof(IsRangeFromSelected));
            }
        }
        
        public bool IsRangeToSelected
        {
            get
            {
                return RangeTo != null;
            }
            set
            {
                if (value.Equals(RangeTo != null))
                    return;
                RangeTo = value ? 1 : (int?)null;
                OnPropertyChanged(nameof(RangeTo));
                OnPropertyChanged(nameof(IsRangeToSelected));
            }
        }

        public override Criteria Criteria
        {
            get
            {
                // Bounds are copied as they are, with null leaving that side open.
                return new QtyCriteria
                {
                    QtyAtLeast = RangeFrom,
                    QtyAtMost = RangeTo
                };
            }
        }
    }
}
