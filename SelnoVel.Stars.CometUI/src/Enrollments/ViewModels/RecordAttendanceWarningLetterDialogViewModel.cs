/*
 * Backs the attendance warning letter dialog in one of two modes chosen by Levels. With a
 * non-empty Levels list, the user picks a WarningLevelItem, and ResolvedLevel, Description and
 * validation all come from that selection. With Levels null or empty, the user types LetterLevel
 * directly. Setters raise notifications for each dependent computed property, since those have no
 * storage of their own.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SelnoVel.Stars.CometUI.Enrollments.ViewModels
{
    public class RecordAttendanceWarningLetterDialogViewModel : DialogViewModel
    {
        /// <summary>
        /// A configured warning level; DisplayText combines its number and a shortened description
        /// for list display.
        /// </summary>
        public class WarningLevelItem
        {
            private const int DescPreviewMax = 60;

            public int? LevelNumber { get; set; }
            public string Description { get; set; }

            public string DisplayText
            {
                get
                {
                    var hasNumber = LevelNumber.HasValue;
                    var hasDesc = !string.IsNullOrWhiteSpace(Description);
                    // Example: level 2 with description "  Late\n arrivals " shows "2 — Late
                    // arrivals". No number shows only the short text, and neither number nor text
                    // yields an empty string.
                    if (hasNumber && hasDesc)
                        return LevelNumber.Value + " — " + ShortDescription();
                    if (hasNumber)
                        return LevelNumber.Value.ToString();
                    return ShortDescription();
                }
            }

            private string ShortDescription()
            {
                if (string.IsNullOrWhiteSpace(Description))
                    return string.Empty;
                // Collapses runs of whitespace, line breaks included, to single spaces. A
                // 75-character result keeps its first 60 characters, drops trailing spaces and
                // adds an ellipsis.
                var flat = Regex.Replace(Description.Trim(), @"\s+", " ");
                return flat.Length <= DescPreviewMax ? flat : flat.Substring(0, DescPreviewMax).TrimEnd() + "…";
            }
        }

        private int? _letterLevel;
        private IList<WarningLevelItem> _levels;
        private WarningLevelItem _selectedLevel;

        public int? LetterLevel
        {
            get { return _letterLevel; }
            set
            {
                if (value == _letterLevel) return;
                _letterLevel = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsValid));
            }
        }

        public IList<WarningLevelItem> Levels
        {
            get { return _levels; }
            set
            {
                _levels = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(HasConfiguredLevels));
                OnPropertyChanged(nameof(IsFreeNumberInput));
                OnPropertyChanged(nameof(IsValid));
            }
        }

        public bool HasConfiguredLevels
        {
            // Decides the mode: true only for a non-null list with at least one item.
            get { return _levels != null && System.Linq.Enumerable.Count(_levels) > 0; }
        }

        public bool IsFreeNumberInput
        {
            get { return !HasConfiguredLevels; }
        }

        public WarningLevelItem SelectedLevel
        {
            get { return _selectedLevel; }
            set
            {
                // Reference check, so an equal but distinct item still counts as a new selection.
                if (ReferenceEquals(value, _selectedLevel)) return;
                _selectedLevel = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Description));
                OnPropertyChanged(nameof(ResolvedLevel));
                OnPropertyChanged(nameof(IsValid));
            }
        }

        public string Description
        {
            get { return HasConfiguredLevels ? _selectedLevel?.Description : null; }
        }

        public int? ResolvedLevel
        {
            get
            {
                // In list mode, no selection gives null and a selected item without a number gives
                // 0; in free mode the typed value passes through.
                if (HasConfiguredLevels)
                    return _selectedLevel?.LevelNumber.GetValueOrDefault();
                return LetterLevel;
            }
        }

        protected override string[] ValidatedPropertyNames
        {
            // Only the input of the active mode is validated, so the hidden input reports no
            // error.
            get { return HasConfiguredLevels ? new[] { nameof(SelectedLevel) } : new[] { nameof(LetterLevel) }; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(LetterLevel):
                    if (LetterLevel == null) return "Enter a value";
                    // Zero is accepted; only negative numbers fail.
                    if (LetterLevel < 0) return "Level must be non-negative";
                    break;
                case nameof(SelectedLevel):
                    if (SelectedLevel == null) return "Select a warning level";
                    break;
            }
            return null;
        }
    }
}
