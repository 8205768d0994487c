/*
 * Edits a fee rule condition on a course start window with an optional inclusive lower bound and
 * an optional exclusive upper bound. Setting either bound raises a change for that bound and its
 * matching Is…Selected flag, then rebuilds the link text. The flags let a checkbox switch a bound
 * on (at today) or off. Validation needs at least one bound and, when both exist, an ordered pair.
 */
using System;
using System.ComponentModel;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class CourseStartDateCriteriaViewModel : CriteriaViewModel
    {
        private DateTime? _fromDate;
        private DateTime? _toDate;

        public CourseStartDateCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, CourseStartDateCriteria courseStartDateCriteria) : base(editorProvider, "starting", "in a specific date span")
        {
            if (courseStartDateCriteria != null)
            {
                // Fields are set directly so no change notifications fire during construction; the
                // description is then built once.
                _fromDate = courseStartDateCriteria.DateAtLeast;
                _toDate = courseStartDateCriteria.DateBefore;
            }
            UpdateDescription();
        }

        private void UpdateDescription()
        {
            // The text follows the Criteria mapping: FromDate is inclusive and ToDate exclusive.
            // For example, 1 March to 1 April reads "on or after" the first date "and before" the
            // second, each in the current culture's short date format.
            if (!FromDate.HasValue && !ToDate.HasValue)
                Description.LinkDescription = DefaultDescription.LinkDescription;
            else if (ToDate.HasValue && !FromDate.HasValue)
                Description.LinkDescription = $"before {ToDate:d}";
            else if (FromDate.HasValue && !ToDate.HasValue)
                Description.LinkDescription = $"on or after {FromDate:d}";
            else if (FromDate.HasValue && ToDate.HasValue)
                Description.LinkDescription = $"on or after {FromDate:d} and before {ToDate:d}";
        }

        public DateTime? FromDate
        {
            get { return _fromDate; }
            set
            {
                // Nullable Equals treats two nulls as equal, so clearing a bound that is already
                // empty does nothing.
                if (value.Equals(_fromDate))
                    return;
                _fromDate = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsFromDateSelected));
                UpdateDescription();
            }
        }

        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                if (value.Equals(_toDate))
                    return;
                _toDate = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsToDateSelected));
                UpdateDescription();
            }
        }

        public override void Reset()
        {
            // Clearing goes through the setters, so notifications and the description update as
            // well.
            FromDate = null;
            ToDate = null;
        }
        
        private readonly string[] _validatedPropertyNames = {nameof(FromDate), nameof(ToDate)};

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(FromDate):
                    // Lifted comparisons are false when either side is null, so order is checked
                    // only when both dates exist; equal dates pass.
                    if (FromDate > ToDate && FromDate != null && ToDate != null)
                        return "Value must be less than maximum date";
                    // With both bounds empty, each field shows the same error.
                    if (FromDate == null && ToDate == null)
                        return "You must specify at least one criteria";
                    break;
                case nameof(ToDate):
                    if (ToDate < FromDate && FromDate != null && ToDate != null)
                        return "Value cannot be less than minimum date";
                    if (FromDate == null && ToDate == null)
                        return "You must specify at least one criteria";
                    break;
            }
            return null;
        }

        private DateTime? _savedFromDate;
        private DateTime? _savedToDate;

        public override void SaveState()
        {
            _savedFromDate = FromDate;
            _savedToDate = ToDate;
        }

        public override void RestoreSavedState()
        {
            // Before any SaveState the saved fields are null, so restoring then clears both
            // bounds.
            FromDate = _savedFromDate;
            ToDate = _savedToDate;
        }
        
        public bool IsFromDateSelected
        {
            get
            {
                return FromDate != null;
            }
            set
            {
                if (value.Equals(FromDate != null))
                    return;
                // Ticking starts the bound at today's date; unticking clears it.
                FromDate = value ? DateTime.Today : (DateTime?) null;
                OnPropertyChanged(nameof(FromDate));
                OnPropertyChanged(nameof(IsFromDateSelected));
            }
        }

        public bool IsToDateSelected
        {
            get
            {
                return ToDate != null;
            }
            set
            {
                if (value.Equals(ToDate != null))
                    return;
                ToDate = value ? DateTime.Today : (DateTime?) null;
                OnPropertyChanged(nameof(ToDate));
                OnPropertyChanged(nameof(IsToDateSelected));
            }
        }

        public override Criteria Criteria
        {
            get
            {
                // DateAtLeast and DateBefore take the bounds as they are, null included.
                return new CourseStartDateCriteria
                {
                    DateAtLeast = FromDate,                
                    DateBefore = ToDate
                };
            }
        }
    }
}
