using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.Forms.Dialogs;
using Xunit;

namespace Dialogs.Tests
{
    public class DialogResultTests
    {
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Form form, string button)
        {
            form.Show();
            Find<Button>(form, button).PerformClick();
        }

        [Fact]
        public void EmailTarget_answers_the_clicked_target_and_Cancel_when_closed()
        {
            using (var dialog = new EmailTargetDialog("&Agent", "&Student", "&Counselor", EmailTargetResult.Target2))
            {
                Assert.Equal(EmailTargetResult.Cancel, dialog.Result);
                Click(dialog, "buttonTarget3");
                Assert.Equal(EmailTargetResult.Target3, dialog.Result);
            }
            using (var dialog = new EmailTargetDialog("&Agent", "&Student", null, EmailTargetResult.Target1))
            {
                dialog.Show();
                Assert.False(Find<Button>(dialog, "buttonTarget3").Visible);
            }
        }

        [Fact]
        public void ChangeRecurring_starts_on_the_current_choice_and_caps_the_until_date_at_the_enrolment_end()
        {
            var classDate = new DateTime(2026, 3, 10);
            using (var dialog = new ChangeRecurringStudentActionDialog("Class", new DateTime(2026, 6, 30), classDate, "Ann Lee", 3, 10,
                new DateTime(2026, 5, 15), ChangeRecurringStudentActionDialogResult.AddFuture, null, classDate, null))
            {
                Assert.Equal(new DateTime(2026, 5, 15), dialog.AddUntilDate);
                Assert.Equal(ChangeRecurringStudentActionDialogResult.Cancel, dialog.ChangeRecurringStudentActionDialogResult);
                Click(dialog, "buttonOK");
                Assert.Equal(ChangeRecurringStudentActionDialogResult.AddFuture, dialog.ChangeRecurringStudentActionDialogResult);
            }
        }

        [Fact]
        public void ModuleOutcome_gives_back_the_outcome_and_no_start_date_when_none_was_set()
        {
            using (var dialog = new ModuleOutcomeDialog(null, new DateTime(2026, 2, 1), OutcomeIdentifierNational.CreditTransfer))
            {
                dialog.Show();
                Assert.Equal(OutcomeIdentifierNational.CreditTransfer, dialog.AvetmissOutcome);
                Assert.Null(dialog.DateStarted);
                Assert.Equal(new DateTime(2026, 2, 1), dialog.DateFinished);
            }
        }
    }
}
