/*
 * Edits a course-length criterion as an optional lower and upper bound in weeks, either of which
 * may be left empty. The constructor copies the bounds from an existing CourseWeeksCriteria. Each
 * setter keeps the readable description in step through UpdateDescription, and GetValidationError
 * checks the two bounds against each other. SaveState and RestoreSavedState keep a snapshot so an
 * edit can be undone, and Criteria turns the current bounds back into a new business object.
 */
using System;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class CourseWeeksCriteriaViewModel : CriteriaViewModel
    {
        private int? _rangeFrom;
        private int? _rangeTo;
        /// <summary>
        /// Snapshot taken by SaveState and read back by RestoreSavedState; both stay null until the
        /// first save.
        /// </summary>
        private int? _savedRangeFrom;
        private int? _savedRangeTo;
        /// <summary>
        /// Both bounds are validated, because the rule for each one reads the other.
        /// </summary>
        private readonly string[] _validatedPropertyNames = { nameof(RangeFrom), nameof(RangeTo) };

        public CourseWeeksCriteriaViewModel(
            FeeRuleComponentEditorProvider editorProvider,
            CourseWeeksCriteria courseWeeksCriteria)
            : base(editorProvider, "with a length of", "a specific range of", "weeks")
        {
            // The fields are set directly rather than through the setters, so no change
            // notifications fire while the object is being built. A null criteria leaves both
            // bounds empty, which gives the default description.
            if (courseWeeksCriteria != null)
            {
                _rangeFrom = courseWeeksCriteria.WeeksAtLeast;
                _rangeTo = courseWeeksCriteria.WeeksAtMost;
            }
            // Needed because the setters, which normally refresh the description, were bypassed
            // above.
            UpdateDescription();
        }

        /// <summary>
        /// Chooses the wording from which bounds are set. Neither gives the default text, one gives
        /// "at most" or "at least", and both give "between". For example, From 2 and To 4 yields
        /// "between 2 and 4", with the unit word pluralised from the upper bound 4.
        /// </summary>
        private void UpdateDescription()
        {
            if (!RangeFrom.HasValue && !RangeTo.HasValue)
            {
                Description.LinkDescription = DefaultDescription.LinkDescription;
                Description.DescriptionAfterLink = DefaultDescription.DescriptionAfterLink;
            }
            else if (RangeTo.HasValue && !RangeFrom.HasValue)
            {
                Description.LinkDescription = $"at most {RangeTo}";
                Description.DescriptionAfterLink = Utilities.SmartPlural(RangeTo.Value, "week");
            }
            else if (RangeFrom.HasValue && !RangeTo.HasValue)
            {
                Description.LinkDescription = $"at least {RangeFrom}";
                Description.DescriptionAfterLink = Utilities.SmartPlural(RangeFrom.Value, "week");
            }
            else if (RangeFrom.HasValue && RangeTo.HasValue)
            {
                Description.LinkDescription = $"between {RangeFrom} and {RangeTo}";
                Description.DescriptionAfterLink = Utilities.SmartPlural(RangeTo.Value, "week");
            }
        }

        public int? RangeFrom
        {
            get { return _rangeFrom; }
            set
            {
                // Nullable Equals treats two nulls as equal, so clearing a bound that is already
                // empty does nothing.
                if (value.Equals(_rangeFrom))
                    return;
                _rangeFrom = value;
                // Both bounds are announced because the validation of RangeTo depends on
                // RangeFrom. IsRangeFromSelected follows from whether the value is null, so it is
                // announced too.
                OnPropertyChanged(nameof(RangeFrom));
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
                OnPropertyChanged(nameof(RangeFrom));
                OnPropertyChanged(nameof(RangeTo));
                OnPropertyChanged(nameof(IsRangeToSelected));
                UpdateDescription();
            }
        }

        /// <summary>
        /// Goes through the setters, so notifications fire and the description returns to the
        /// default text.
        /// </summary>
        public override void Reset()
        {
            RangeFrom = null;
            RangeTo = null;
        }

        protected override string[] ValidatedPropertyNames => _validatedPropertyNames;

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(RangeFrom):
                    // A null bound makes this lifted comparison false, so only a set value of zero
                    // or less is rejected here.
                    if (RangeFrom <= 0)
                        return "Number of weeks must be non-negative";
                    // Missing bounds are replaced by 0 and Int32.MaxValue, so the check only fails
                    // when both are set. From 5 with To 3 fails; From 5 with To empty compares 5
                    // against Int32.MaxValue and passes.
                    if ((RangeFrom ?? 0) > (RangeTo ?? Int32.MaxValue))
                        return "Value must be less than maximum number of weeks";
                    // Reached with an error only when neither bound is set. The same check appears
                    // under RangeTo so that both fields show it.
                    if (RangeFrom == null && RangeTo == null)
                        return "You must specify at least one criteria";
                    break;
                case nameof(RangeTo):
                    if (RangeTo <= 0)
                        return "Number of weeks must be non-negative";
                    // Mirrors the RangeFrom check, so an inverted range is flagged on both fields.
                    if ((RangeTo ?? Int32.MaxValue) < (RangeFrom ?? 0))
                        return "Value cannot be less than minimum number of weeks";
                    if (RangeFrom == null && RangeTo == null)
                        return "You must specify at least one criteria";
                    break;
            }

            return null;
        }

        public override void SaveState()
        {
            // Captures the values only; no notifications are raised.
            _savedRangeFrom = RangeFrom;
            _savedRangeTo = RangeTo;
        }

        public override void RestoreSavedState()
        {
            // Restored through the setters so that bindings, validation and the description all
            // update; RangeFrom is set before RangeTo.
            RangeFrom = _savedRangeFrom;
            RangeTo = _savedRangeTo;
        }

        /// <summary>
        /// Maps a selection toggle onto the nullable bound. Ticking it gives the bound a starting
        /// value of 1, and unticking it clears the bound.
        /// </summary>
        public bool IsRangeFromSelected
        {
            get { return RangeFrom != null; }
            set
            {
                if (value.Equals(RangeFrom != null))
                    return;
                RangeFrom = value ? 1 : (int?)null;
                OnPropertyChanged(nameof(RangeFrom));
                OnPropertyChanged(nameof(IsRangeFromSelected));
            }
        }

        public bool IsRangeToSelected
        {
            get { return RangeTo != null; }
            set
            {
                if (value.Equals(RangeTo != null))
                    return;
                RangeTo = value ? 1 : (int?) null;
                OnPropertyChanged(nameof(RangeTo));
                OnPropertyChanged(nameof(IsRangeToSelected));
            }
        }

        /// <summary>
        /// Builds a new CourseWeeksCriteria on every read, so changes to the returned object do not
        /// reach this view model.
        /// </summary>
        public override Criteria Criteria => new CourseWeeksCriteria { WeeksAtLeast = RangeFrom, WeeksAtMost = RangeTo };
    }
}
