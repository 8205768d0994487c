/*
 * Hosts the warning letter view model as DataContext; OK closes the window with a true result.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.Enrollments.ViewModels;

namespace SelnoVel.Stars.CometUI.Enrollments.Views
{
    public partial class RecordAttendanceWarningLetterDialog : Window
    {
        private RecordAttendanceWarningLetterDialog()
        {
            InitializeComponent();
        }

        public RecordAttendanceWarningLetterDialog(RecordAttendanceWarningLetterDialogViewModel viewModel) : this()
        {
            DataContext = viewModel;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
