/*
 * Asks how to add a student to a recurring class: to this instance only, by automatically filling
 * the schedule, or up to a chosen date. The constructor writes the description labels and seeds
 * the date picker. OK turns the checked radio button into the result property, which callers read
 * together with AddUntilDate after the dialog closes. Two flags stop event feedback between the
 * date picker and the "until" radio button.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
   public partial class AddRecurringStudentActionDialog : Form
   {
      /// <summary>
      /// Starts as Cancel; only the OK handler sets it to one of the three add choices.
      /// </summary>
      public AddRecurringStudentActionDialogResult AddRecurringStudentActionDialogResult { get; private set; }
      public DateTime AddUntilDate
      {
         // The time of day is dropped, so callers get a date only.
         get { return dateAddUntil.Value.Date; }
      }

      private AddRecurringStudentActionDialog()
      {
         InitializeComponent();
         RepositionControls();
         AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.Cancel;
      }

      public AddRecurringStudentActionDialog(String className, DateTime? classRecurrenceEnd, String studentName, Int32 modulesAssigned, Int32 totalModules, DateTime? studentEndDate) : this()
      {
         // With no recurrence end the text ends "is a recurring class."; otherwise the short date
         // is appended.
         labelClassDesc.Text = className + " is a recurring class" + (classRecurrenceEnd.HasValue ? String.Format(" which ends on {0:d}.", classRecurrenceEnd.Value) : ".");
         // When totalModules is 0 only the count appears, e.g. "3 assigned lessons"; otherwise
         // "3/10 assigned lessons".
         labelStudentDesc.Text = studentName + " has " + (totalModules != 0 ? String.Format("{0}/{1}", modulesAssigned, totalModules) : modulesAssigned.ToString()) + " assigned lessons" + (studentEndDate.HasValue ? String.Format(" and the enrolment ends on {0:d}.", studentEndDate.Value) : ".");
         // Seeding the picker here must not count as a user choice, so ValueChanged is told to
         // skip checking radioAddUntil.
         manuallySettingDate = true;
         dateAddUntil.Value = classRecurrenceEnd ?? DateTime.Today;
         // Clamps the default to the enrolment end; class ending 30 June with enrolment ending 31
         // May gives 31 May.
         if (studentEndDate != null && dateAddUntil.Value > studentEndDate)
         {
            dateAddUntil.Value = studentEndDate.Value;
         }
         manuallySettingDate = false;
      }

      private void RepositionControls()
      {
         // Each row's width is its radio button plus the companion control plus the margins
         // between them.
         var radioAddUntilWidth = dateAddUntil.Width + radioAddUntil.Width + radioAddUntil.Margin.Right + dateAddUntil.Margin.Left;

         var radioAddFutureWidth = linkWhatIsAutoAdd.Width + radioAddFuture.Width + radioAddFuture.Margin.Right + linkWhatIsAutoAdd.Margin.Left;

         var radioGroupWidth = radioAddUntilWidth < radioAddFutureWidth ? radioAddFutureWidth : radioAddUntilWidth;

         // Centres the wider row in the form using integer division; form width 675 and group
         // width 400 gives 337 - 200 = 137.
         var radioX = Width / 2 - radioGroupWidth / 2;
         radioAddFuture.Left = radioX;
         radioAddThis.Left = radioX;
         radioAddUntil.Left = radioX;
         // Companion controls sit just right of their radio buttons, separated by both controls'
         // margins.
         linkWhatIsAutoAdd.Left = radioAddFuture.Right + radioAddFuture.Margin.Right + linkWhatIsAutoAdd.Margin.Left;
         dateAddUntil.Left = radioAddUntil.Right + radioAddUntil.Margin.Right + dateAddUntil.Margin.Left;
      }

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         RepositionControls();
      }

      /// <summary>
      /// Set while code checks radioAddUntil, so focus is not moved to the date picker.
      /// </summary>
      private Boolean manuallyCheckingAddUntil = false;
      private Boolean manuallySettingDate = false;

      private void buttonOK_Click(object sender, EventArgs e)
      {
         if (radioAddThis.Checked)
         {
            AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddThis;
         }
         else if (radioAddFuture.Checked)
         {
            AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddFuture;
         }
         else if (radioAddUntil.Checked)
         {
            AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddUntil;
         }
         DialogResult = DialogResult.OK;
         Close();
      }

      private void buttonCancel_Click(object sender, EventArgs e)
      {
         AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.Cancel;
         DialogResult = DialogResult.Cancel;
         Close();
      }

      private void radioAddUntil_CheckedChanged(object sender, EventArgs e)
      {
         // Only a user's selection of "until" moves focus into the date picker.
         if (!manuallyCheckingAddUntil && radioAddUntil.Checked)
         {
            dateAddUntil.Focus();
         }
      }

      private void dateAddUntil_ValueChanged(object sender, EventArgs e)
      {
         // A date the user picks implies the "until" choice, so that radio button is checked.
         if (!manuallySettingDate)
         {
            manuallyCheckingAddUntil = true;
            radioAddUntil.Checked = true;
            manuallyCheckingAddUntil = false;
         }
      }

      private void linkWhatIsAutoAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         var text = @"Stars can save you time by automatically filling a student's schedule for you.

Classes will be dynamically assigned until either the maximum number of modules or the enrolment's end date is reached. You can also automatically fill multiple classes simultaneously and they will be assigned in date order.

Note: Any non-automatic assignments take precedence over the automatic schedule, even if they occur late in the enrolment. This means you can still use this feature for complicated courses which include workshops, seminars, or final projects.";
         MessageBox.Show(this, text, "Automatically Fill Schedule", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      private void radioAddFuture_SizeChanged(object sender, EventArgs e)
      {
         // Keeps the link 3 pixels right of the auto-sized radio button when its width changes.
         linkWhatIsAutoAdd.Left = radioAddFuture.Left + radioAddFuture.Width + 3;
      }

      private void radioAddUntil_SizeChanged(object sender, EventArgs e)
      {
         // Keeps the picker 6 pixels right of the auto-sized radio button when its width changes.
         dateAddUntil.Left = radioAddUntil.Left + radioAddUntil.Width + 6;
      }
   }
}
