using System.Windows;
using SelnoVel.Stars.CometUI.NotificationFeed.Views;
using SelnoVel.Stars.CometUI.NotificationFeed.ViewModels;

namespace SelnoVel.Stars.CometUI.NotificationFeed
{

    /// <summary>
    /// Used to drive the NotificationFeedWindow. Tests can stub this.
    /// </summary>
    public abstract class NotificationFeedWindowController
    {

        /// <summary>
        /// Presents a dialog to show the specified notification item.
        /// </summary>
        public bool? ShowNotificationFeedItemDialog(NotificationFeedItemDialogViewModel viewModel)
        {
            // A new dialog is built for each call, because a WPF window cannot be shown again once
            // it has closed.
            var dialog = new NotificationFeedItemDialog(viewModel);
            // The owner has to be set before ShowDialog, because CenterOwner and modality use it
            // when the window opens.
            SetWindowOwner(dialog);
            return dialog.ShowDialog();
        }

        /// <summary>
        /// Sets the owner of the specified dialog window.
        /// </summary>
        public abstract void SetWindowOwner(Window window);

    }
}
