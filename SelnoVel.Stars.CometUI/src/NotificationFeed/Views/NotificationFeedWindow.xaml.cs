/*
 * User control for the notification feed. Chaining to the private constructor loads its XAML
 * before the given view model becomes the binding DataContext.
 */
using System.Windows.Controls;
using SelnoVel.Stars.CometUI.NotificationFeed.ViewModels;

namespace SelnoVel.Stars.CometUI.NotificationFeed.Views
{
    public partial class NotificationFeedWindow : UserControl
    {

        public NotificationFeedWindow(NotificationFeedWindowViewModel viewModel) : this()
        {
            this.DataContext = viewModel;
        }

        private NotificationFeedWindow()
        {
            this.InitializeComponent();
        }
    }
}
