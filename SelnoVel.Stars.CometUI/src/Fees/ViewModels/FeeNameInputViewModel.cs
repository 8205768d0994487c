/*
 * Holds one fee name entry: a name, a display name and an optional faculty id, plus a header text
 * and an IsSelected switch. Each of the three data setters raises IsValid after its own change
 * notice. GetValidationError requires all three values only while IsSelected is true, so a
 * deselected entry never reports an error. IsSelected re-raises the three data properties, so
 * their errors are read again when the switch flips.
 */
namespace SelnoVel.Stars.CometUI.Fees.ViewModels
{
    public class FeeNameInputViewModel : ViewModelBase
    {
        private string _name;
        private string _displayName;
        private string _headerText;
        private int? _facultyId;

        /// <summary>
        /// Display-only text: it is not validated and does not raise IsValid.
        /// </summary>
        public string HeaderText
        {
            get { return _headerText; }
            set
            {
                if (value == _headerText) return;
                _headerText = value;
                OnPropertyChanged(nameof(HeaderText));
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (value == _name) return;
                _name = value;
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(IsValid));
            }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                if (value == _displayName) return;
                _displayName = value;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(IsValid));
            }
        }

        public int? FacultyId
        {
            get { return _facultyId; }
            set
            {
                if (value == _facultyId) return;
                _facultyId = value;
                OnPropertyChanged(nameof(FacultyId));
                OnPropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Example: with IsSelected true, a Name of "  " returns "Name cannot be empty"; once
        /// IsSelected becomes false, the same Name returns null.
        /// </summary>
        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Name):
                    if (IsSelected && string.IsNullOrWhiteSpace(Name))
                        return "Name cannot be empty";
                    break;
                case nameof(DisplayName):
                    if (IsSelected && string.IsNullOrWhiteSpace(DisplayName))
                        return "Display name cannot be empty";
                    break;
                case nameof(FacultyId):
                    if (IsSelected && !FacultyId.HasValue)
                        return "You must select a faculty";
                    break;
            }

            return null;
        }

        private readonly string[] _validatedPropertyNames =
                                   {
                                       nameof(Name),
                                       nameof(DisplayName),
                                       nameof(FacultyId),
                                   };

        protected override string[] ValidatedPropertyNames
        {
            get { return _validatedPropertyNames; }
        }

        /// <summary>
        /// Starts true, so a newly created entry is validated at once and reports its empty fields.
        /// </summary>
        private bool _isSelected = true;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value == _isSelected) return;
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
                OnPropertyChanged(nameof(Name));
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(FacultyId));
                // IsValid is raised last, so listeners such as
                // FeeNameCollectionInputDialogViewModel, which passes it on, see the state after
                // the switch.
                OnPropertyChanged(nameof(IsValid));
            }
        }
    }
}
