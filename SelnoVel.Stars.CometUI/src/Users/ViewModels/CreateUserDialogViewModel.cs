/*
 * Holds the fields typed into a create-user form and checks them. Each setter stores a changed
 * value and raises a change notice. GetValidationError maps a property name to a message, or to
 * null when the value is acceptable. ValidatedPropertyNames lists the three names that are
 * checked.
 */
using System.ComponentModel.DataAnnotations;

namespace SelnoVel.Stars.CometUI.Users.ViewModels
{
    public class CreateUserDialogViewModel : DialogViewModel
    {
        private string _lastName;
        private string _firstName;
        private string _email;

        public string Email
        {
            get { return _email; }
            set
            {
                if (value == _email)
                    return;
                _email = value;
                this.OnPropertyChanged(nameof(Email));
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value == _firstName)
                    return;
                _firstName = value;
                this.OnPropertyChanged(nameof(FirstName));
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value == _lastName)
                    return;
                _lastName = value;
                this.OnPropertyChanged(nameof(LastName));
            }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Email):
                    // Emptiness is checked first, so a blank field reports the required message
                    // instead of the format message.
                    if (string.IsNullOrEmpty(this.Email))
                        return "Email is required.";
                    if (!new EmailAddressAttribute().IsValid(this.Email))
                        return "Please enter a valid email.";
                    break;
                    
                case nameof(FirstName):
                    // Whitespace-only names pass, because only null and empty strings are
                    // rejected. The same holds for LastName below.
                    if (string.IsNullOrEmpty(this.FirstName))
                        return "First name is required.";
                    break;

                case nameof(LastName):
                    if (string.IsNullOrEmpty(this.LastName))
                        return "Last name is required.";
                    break;
            }

            return null;
        }

        /// <summary>
        /// Each listed name needs a matching case in GetValidationError. A name without one falls
        /// through to null and always passes.
        /// </summary>
        protected override string[] ValidatedPropertyNames { get; } = new string[]
            {
                nameof(Email), nameof(FirstName), nameof(LastName)
            };

    }
}
