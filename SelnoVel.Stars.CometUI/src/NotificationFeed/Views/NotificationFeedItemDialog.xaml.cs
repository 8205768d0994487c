/*
 * Window that shows one notification item. Chaining to the private constructor loads the XAML
 * before the view model becomes the DataContext.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.NotificationFeed.ViewModels;

namespace SelnoVel.Stars.CometUI.NotificationFeed.Views
{
    public partial class NotificationFeedItemDialog : Window
    {

        public NotificationFeedItemDialog(NotificationFeedItemDialogViewModel viewModel) : this()
        {
            this.DataContext = viewModel;
        }

        private NotificationFeedItemDialog()
        {
            this.InitializeComponent();
        }
    }
}
