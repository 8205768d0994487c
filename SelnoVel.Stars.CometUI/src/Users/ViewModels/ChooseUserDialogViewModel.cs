/*
 * Backs a dialog where one user is picked from a list. The constructor copies the given users into
 * an observable collection and treats null as empty. SelectedUser is the only property named for
 * validation, and it fails while nothing is selected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SelnoVel.Stars.CometUI.Users.Models;

namespace SelnoVel.Stars.CometUI.Users.ViewModels
{
    public class ChooseUserDialogViewModel : DialogViewModel
    {
        public ChooseUserDialogViewModel(IEnumerable<UserModel> users)
        {
            this.Users = users == null
                             ? new ObservableCollection<UserModel>()
                             : new ObservableCollection<UserModel>(users);
        }

        public ObservableCollection<UserModel> Users { get; private set; }

        protected override string[] ValidatedPropertyNames { get; } = new string[]
            {
                nameof(SelectedUser)
            };

        private UserModel _selectedUser;
        public UserModel SelectedUser
        {
            get { return _selectedUser; }
            set
            {
                // object.Equals handles null on either side, so choosing the same user again
                // raises no change notice.
                if (object.Equals(value, _selectedUser))
                    return;
                _selectedUser = value;
                this.OnPropertyChanged(nameof(SelectedUser));
            }
        }

        private string _instructions;

        /// <summary>
        /// Optional instructions to display at the top of the dialog, letting the user know why they're being asked
        /// to select a user.
        /// </summary>
        public string Instructions
        {
            get { return _instructions; }
            // Unlike SelectedUser, this setter raises no change notice.
            set { _instructions = value; }
        }

        protected override string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SelectedUser):
                    // Null means no choice has been made yet. Any non-null user passes, even one
                    // that is not in Users.
                    if (this.SelectedUser == null)
                        return "Please select a user.";
                    break;
            }

            return null;
        }

    }
}
