/*
 * Checks the attendance warning-letter dialog in its two modes, and the email check of the
 * create-user dialog, by driving each view model only through its public properties. When levels
 * are configured, validity depends on which item is chosen. With no level list, a number is typed
 * freely and must not be negative. The email message is read through IDataErrorInfo by property
 * name, the way a WPF binding asks for errors.
 */
using SelnoVel.Stars.CometUI.Enrollments.ViewModels;
using SelnoVel.Stars.CometUI.Users.ViewModels;
using Xunit;
using Level = SelnoVel.Stars.CometUI.Enrollments.ViewModels.RecordAttendanceWarningLetterDialogViewModel.WarningLevelItem;

namespace CometUI.Tests
{
    public class DialogViewModelTests
    {
        [Fact]
        public void WarningLetterWithConfiguredLevelsResolvesTheChosenOne()
        {
            // As LanguageEnrolmentSearchWindow fills it from ATTENDANCE_WARNING_LEVEL.
            var dialog = new RecordAttendanceWarningLetterDialogViewModel
            {
                DialogTitle = "Record Warning Letter",
                Levels = new[] { new Level { LevelNumber = 1, Description = "First   warning" }, new Level { Description = "Final" } },
            };
            // No level is selected yet, so the dialog is not valid.
            Assert.False(dialog.IsValid);
            dialog.SelectedLevel = dialog.Levels[0];
            Assert.True(dialog.IsValid);
            // The expected tuple holds the resolved level number, the description exactly as
            // given, and the display text. In the display text the number and description are
            // joined by a dash and the repeated spaces are collapsed to one.
            Assert.Equal((1, "First   warning", "1 — First warning"), (dialog.ResolvedLevel, dialog.Description, dialog.SelectedLevel.DisplayText));
            dialog.SelectedLevel = dialog.Levels[1];
            // The second level never set LevelNumber, so the int default of 0 is what resolves.
            Assert.Equal(0, dialog.ResolvedLevel);
        }

        [Fact]
        public void WarningLetterWithoutLevelsTakesANonNegativeNumber()
        {
            // No Levels are set, which leaves the dialog in free-number mode: -1 is rejected while
            // 0 passes, so zero is the lowest accepted level.
            var dialog = new RecordAttendanceWarningLetterDialogViewModel { LetterLevel = -1 };
            Assert.True(dialog.IsFreeNumberInput);
            Assert.False(dialog.IsValid);
            dialog.LetterLevel = 0;
            Assert.True(dialog.IsValid);
            Assert.Equal(0, dialog.ResolvedLevel);
        }

        [Fact]
        public void CreateUserEmailIsRequiredThenWellFormed()
        {
            var dialog = new CreateUserDialogViewModel { FirstName = "A", LastName = "B" };
            var errors = (System.ComponentModel.IDataErrorInfo)dialog;
            // A missing email gives the required message; a non-empty value that is not well
            // formed gives the second message.
            Assert.Equal("Email is required.", errors[nameof(dialog.Email)]);
            dialog.Email = "not-an-address";
            Assert.Equal("Please enter a valid email.", errors[nameof(dialog.Email)]);
        }
    }
}
