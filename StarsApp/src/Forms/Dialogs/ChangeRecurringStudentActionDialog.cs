using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Changes a student's assignment to a recurring class: add this, future or until a date, or
    /// remove this or future lessons. Starts on the assignment's current option.
    /// </summary>
    public partial class ChangeRecurringStudentActionDialog : Form
    {
        /// <summary>
        /// Cancel until OK is clicked, so closing the window any other way reports Cancel.
        /// </summary>
        public ChangeRecurringStudentActionDialogResult ChangeRecurringStudentActionDialogResult { get; private set; } = ChangeRecurringStudentActionDialogResult.Cancel;

        public DateTime AddUntilDate => dateAddUntil.Value.Date;

        public ChangeRecurringStudentActionDialog(string className, DateTime? classRecurrenceEnd, DateTime classDate, string studentName, int modulesAssigned, int? totalModules, DateTime? studentEndDate, ChangeRecurringStudentActionDialogResult currentSelection, DateTime? assignedUntil, DateTime assignStart, DateTime? exceptionDate)
        {
            InitializeComponent();
            labelClassDesc.Text = className + " is a recurring class" + (classRecurrenceEnd.HasValue ? $" which ends on {classRecurrenceEnd.Value:d}." : ".");
            labelStudentDesc.Text = studentName + " has " + (totalModules.HasValue && totalModules != 0 ? $"{modulesAssigned}/{totalModules}" : modulesAssigned.ToString()) + $" assigned lessons from {assignStart:d}" + (studentEndDate.HasValue ? $" and the enrolment ends on {studentEndDate.Value:d}." : ".");
            // The until date starts at the current end, else the class end, capped at the
            // enrolment end, and never before this class.
            var until = assignedUntil ?? classRecurrenceEnd ?? (exceptionDate ?? classDate);
            if (studentEndDate.HasValue && until > studentEndDate.Value) until = studentEndDate.Value;
            if (until < classDate) until = classDate;
            dateAddUntil.Value = until;
            switch (currentSelection)
            {
                case ChangeRecurringStudentActionDialogResult.AddThis: radioAddThis.Checked = true; break;
                case ChangeRecurringStudentActionDialogResult.AddFuture: radioAddFuture.Checked = true; break;
                case ChangeRecurringStudentActionDialogResult.AddUntil: radioAddUntil.Checked = true; break;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ChangeRecurringStudentActionDialogResult =
                radioAddThis.Checked ? ChangeRecurringStudentActionDialogResult.AddThis :
                radioAddFuture.Checked ? ChangeRecurringStudentActionDialogResult.AddFuture :
                radioAddUntil.Checked ? ChangeRecurringStudentActionDialogResult.AddUntil :
                radioRemoveThis.Checked ? ChangeRecurringStudentActionDialogResult.RemoveThis :
                radioRemoveFuture.Checked ? ChangeRecurringStudentActionDialogResult.RemoveFuture :
                ChangeRecurringStudentActionDialogResult.Cancel;
            DialogResult = DialogResult.OK;
        }

        private void dateAddUntil_ValueChanged(object sender, EventArgs e)
        {
            radioAddUntil.Checked = true;
        }
    }
}
