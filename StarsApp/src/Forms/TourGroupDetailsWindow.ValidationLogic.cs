using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow
    {
        /// <summary>
        /// Validates all input fields to ensure data integrity before saving.
        /// Checks date ranges, required fields, and student information.
        /// </summary>
        /// <returns>True if any validation errors exist; false if all data is valid.</returns>
        private bool HasErrors()
        {
            // Accommodation dates are checked only when accommodation is ticked, and they must
            // differ, with start before end. Course and tour dates may fall on the same day. A
            // location is required only in multi-location setups.
            return dateStart.Value > dateFinish.Value
                || dateCourseStart.Value > dateCourseFinish.Value
                || checkAccommodation.Checked && dateAccomStart.Value >= dateAccomEnd.Value
                || comboCountry.SelectedIndex == -1
                || HasStudentErrors()
                || Globals.Configuration.MultiLocation && comboLocation.SelectedIndex == -1;
        }

        /// <summary>
        /// Validates student records for required information.
        /// Checks for missing date of birth, gender, last name, and first name.
        /// </summary>
        /// <returns>True if any students are missing required information; false otherwise.</returns>
        private bool HasStudentErrors()
        {
            // Deleted rows are skipped because reading fields from a deleted row throws. Any
            // remaining student without a date of birth, gender, last name or first name counts as
            // an error.
            return tourGroupDetail.TOUR_GROUP_STUDENTS
                .Where(r => r.RowState != DataRowState.Deleted)
                .Any(x => (!x.Field<DateTime?>(tourGroupDetail.TOUR_GROUP_STUDENTS.DOBColumn).HasValue
                    || x.Field<string>(tourGroupDetail.TOUR_GROUP_STUDENTS.GENDERColumn).IsNullOrEmpty()
                    || x.Field<string>(tourGroupDetail.TOUR_GROUP_STUDENTS.LNAMEColumn).IsNullOrEmpty())
                    || x.Field<string>(tourGroupDetail.TOUR_GROUP_STUDENTS.FNAMEColumn).IsNullOrEmpty());
        }

        /// <summary>
        /// Intercepts window close events to prompt for unsaved changes.
        /// Provides options to save, discard, or continue editing.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // When the form is not in editing mode it closes without any prompt.
            if (editing)
            {
                // Validation runs and unbound values and pending row edits are committed first, so
                // HasErrors and HasChanges see what is on screen.
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                SaveUnboundControls();
                ((DataRowView)tOURGROUPSBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();

                if (tOURGROUPSTUDENTSBindingSource.Current != null) 
                    ((DataRowView)tOURGROUPSTUDENTSBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();

                // When there are errors, the only choices are to discard and close or to stay.
                // Saving is not offered.
                if (HasErrors())
                {
                    HighlightErrors();
                    DialogResult result = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?",
                        "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    switch (result)
                    {
                        case DialogResult.Yes: RollbackDataSet(); break;
                        // Cancelling the close keeps the window open so the errors can be fixed.
                        case DialogResult.No: e.Cancel = true; return;
                    }
                }
                else if (tourGroupDetail.HasChanges())
                {
                    DialogResult result = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?",
                        "Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                    switch (result)
                    {
                        // The data is saved, then the window closes.
                        case DialogResult.Yes: UpdateDataSet(); break;
                        case DialogResult.No: RollbackDataSet(); break;
                        case DialogResult.Cancel: e.Cancel = true; return;
                    }
                }
            }
            base.OnClosing(e);
        }
    }
}
