using System.Windows;
using SelnoVel.Stars.CometUI.Users.ViewModels;
using SelnoVel.Stars.CometUI.Users.Views;

namespace SelnoVel.Stars.CometUI.Users
{
    /// <summary>
    /// Controls, opens and closes the user dialogs. Subclasses decide which window owns them.
    /// </summary>
    public abstract class UsersWindowController
    {
        public abstract void SetWindowOwner(Window window);

        public bool? ShowCreateUserDialog(CreateUserDialogViewModel viewModel)
        {
            var view = new CreateUserDialog(viewModel);
            // The owner is set before ShowDialog, because the dialogs start centred on it.
            SetWindowOwner(view);
            return view.ShowDialog();
        }

        public bool? ShowChooseUserDialog(ChooseUserDialogViewModel viewModel)
        {
            var view = new ChooseUserDialog(viewModel);
            SetWindowOwner(view);
            return view.ShowDialog();
        }
    }
}
