/*
 * Edits a fee rule criterion that limits matches to a date span, where the lower date is inclusive
 * and the upper date is exclusive, and turns it back into a CreateDateCriteria through the
 * Criteria property. All changes go through the FromDate and ToDate setters, which raise
 * notifications and rebuild the link text of Description. Reset, RestoreSavedState and the
 * IsFromDateSelected and IsToDateSelected switches all use those setters. SaveState copies both
 * dates into separate fields, and RestoreSavedState writes them back when an edit dialog is not
 * confirmed.
 */
using System;
using SelnoVel.Stars.Business.FeeRules;

namespace SelnoVel.Stars.CometUI.FeeRules.ViewModels
{
    public class CreateDateCriteriaViewModel : CriteriaViewModel
    {
        /// <summary>
        /// Snapshot written by SaveState. It stays null until the first save, so restoring without
        /// a prior save clears both dates.
        /// </summary>
        private DateTime? _savedFromDate;
        private DateTime? _savedToDate;
        private DateTime? _toDate;
        private DateTime? _fromDate;
        private readonly string[] _validatedPropertyNames = new string[] { "FromDate", "ToDate" };

        /// <summary>
        /// A null criteria leaves both dates empty, so the link text starts as the default "in a
        /// specific date span" after "offered".
        /// </summary>
        public CreateDateCriteriaViewModel(FeeRuleComponentEditorProvider editorProvider, CreateDateCriteria createDateCriteria) : base(editorProvider, "offered", "in a specific date span")
        {
            if (createDateCriteria != null)
            {
                _fromDate = createDateCriteria.DateAtLeast;
                _toDate = createDateCriteria.DateBefore;
            }

            UpdateDescription();
        }

        /// <summary>
        /// Rebuilds only the link part of the text, formatting dates with the current culture's
        /// short-date pattern. For example, a FromDate alone gives "on or after" that date, and
        /// clearing both dates falls back to the default link text.
        /// </summary>
        private void UpdateDescription()
        {
            if (!FromDate.HasValue && !ToDate.HasValue)
                Description.LinkDescription = DefaultDescription.LinkDescription;
            else if (ToDate.HasValue && !FromDate.HasValue)
                Description.LinkDescription = $"before {ToDate:d}";
            else if (FromDate.HasValue && !ToDate.HasValue)
                Description.LinkDescription = $"on or after {FromDate:d}";
            else if(FromDate.HasValue && ToDate.HasValue)
                Description.LinkDescription = $"on or after {FromDate:d} and before {ToDate:d}";
        }

        public DateTime? FromDate
        {
            get { return _fromDate; }
            set
            {
                // Comparing the nullable values skips notifications and the text rebuild when
                // nothing changed, including null to null.
                if (value.Equals(_fromDate)) return;
                _fromDate = value;
                OnPropertyChanged("FromDate");
                OnPropertyChanged("IsFromDateSelected");
                UpdateDescription();
            }
        }

        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                if (value.Equals(_toDate)) return;
                _toDate = value;
                OnPropertyChanged("ToDate");
                OnPropertyChanged("IsToDateSelected");
                UpdateDescription();
            }
        }

        public override void Reset()
        {
            FromDate = null;
            ToDate = null;
        }

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "FromDate":
                    // Either date alone is accepted. When both dates are set, a From date after
                    // the To date is rejected, and clearing both dates makes both fields report an
                    // error.
                    if (FromDate != null && ToDate != null && FromDate.Value > ToDate.Value)
                        return "Value must be less than maximum date";
                    if (FromDate == null && ToDate == null)
                        return "You must specify at least one criteria";
                    break;
                case "ToDate":
                    if (FromDate != null && ToDate != null && ToDate.Value < FromDate.Value)
                        return "Value cannot be less than minimum date";
                    if (FromDate == null && ToDate == null)
                        return "You must specify at least one criteria";
                    break;
            }

            return null;
        }

        public override void SaveState()
        {
            _savedFromDate = FromDate;
            _savedToDate = ToDate;
        }

        public override void RestoreSavedState()
        {
            // Writes back through the setters so the link text and the selection flags refresh to
            // the restored values.
            FromDate = _savedFromDate;
            ToDate = _savedToDate;
        }

        public bool IsFromDateSelected
        {
            get {return FromDate.HasValue;}
            set
            {
                // Returning early when the selection already matches keeps an existing date from
                // being overwritten with today.
                if (value == FromDate.HasValue) return;
                // Switching on starts the span at today's date. Switching off clears the date,
                // which also rebuilds the description through the FromDate setter.
                FromDate = value ? DateTime.Today : (DateTime?) null;
                OnPropertyChanged("FromDate");
                OnPropertyChanged("IsFromDateSelected");
            }
        }

        public bool IsToDateSelected
        {
            get { return ToDate.HasValue; }
            set
            {
                if (value == ToDate.HasValue) return;
                ToDate = value ? DateTime.Today : (DateTime?) null;
                OnPropertyChanged("ToDate");
                OnPropertyChanged("IsToDateSelected");
            }
        }

        /// <summary>
        /// Builds a new object on each read from the current dates, so later edits do not alter a
        /// criteria that was already handed out.
        /// </summary>
        public override Criteria Criteria
        {
            get
            {
                return new CreateDateCriteria
                {
                    DateAtLeast = FromDate,
                    DateBefore = ToDate
                };
            }
        }
    }
}
