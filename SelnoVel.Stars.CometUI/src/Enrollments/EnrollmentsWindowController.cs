/*
 * Opens the attendance warning letter dialog modally. ShowRecordAttendanceWarningLetterDialog
 * wraps the view model in its view and has the subclass assign the owner. It then returns the
 * dialog result, which is true when OK is clicked.
 */
using System.Windows;
using SelnoVel.Stars.CometUI.Enrollments.Views;
using SelnoVel.Stars.CometUI.Enrollments.ViewModels;

namespace SelnoVel.Stars.CometUI.Enrollments
{
    /// <summary>
    /// Controls, opens and closes all enrollment related dialogs.
    /// </summary>
    public abstract class EnrollmentsWindowController
    {
        public abstract void SetWindowOwner(Window window);

        public bool? ShowRecordAttendanceWarningLetterDialog(RecordAttendanceWarningLetterDialogViewModel viewModel)
        {
            var view = new RecordAttendanceWarningLetterDialog(viewModel);
            // The owner is set before ShowDialog, which blocks until the window closes.
            SetWindowOwner(view);
            return view.ShowDialog();
        }
    }
}
