/*
 * Loads one transfer row and its student assignments into the controls, then writes both back only
 * when OK is clicked. The constructor and the OK handler both read the current assignments through
 * Assignments(). That query is matched on the transfer's TOUR_GROUP_AIRPORT_ID and skips Deleted
 * rows. Cancel leaves every row as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Edits one airport transfer of a tour group and which of the group's students take it.
    /// OK writes the transfer into its row and adds or removes the students' assignment rows
    /// (TOUR_GROUP_AIRPORT_STUDENTS); the caller saves the DataSet.
    /// </summary>
    public partial class TourGroupAirportDialog : Form
    {
        private readonly TourGroupDetail _tourGroupDetail;
        private readonly TourGroupDetail.TOUR_GROUP_AIRPORTRow _airport;

        public TourGroupAirportDialog(TourGroupDetail tourGroupDetail, TourGroupDetail.TOUR_GROUP_AIRPORTRow airport)
        {
            InitializeComponent();
            _tourGroupDetail = tourGroupDetail;
            _airport = airport;
            dateTransfer.Value = airport.APU_DATE;
            textFlight.Text = airport.FLIGHT;
            textPickUpBy.Text = airport.PU_BY;
            textFrom.Text = airport.PU_FROM;
            textTo.Text = airport.PU_TO;
            textNotes.Text = airport.NOTES;

            // Students who already have a live assignment row for this transfer start ticked.
            var assigned = Assignments().Select(a => a.TOUR_GROUP_STUDENT_ID).ToList();
            listStudents.DisplayMember = "Value";
            // Deleted students are left out, so they cannot be ticked again.
            foreach (var student in tourGroupDetail.TOUR_GROUP_STUDENTS.Where(s => s.RowState != System.Data.DataRowState.Deleted))
                listStudents.Items.Add(new KeyValuePair<int, string>(student.TOUR_GROUP_STUDENT_ID, Util.FormatName(student.FNAME, null, student.LNAME)),
                    assigned.Contains(student.TOUR_GROUP_STUDENT_ID));
        }

        /// <summary>
        /// ToList takes a snapshot, so the OK handler can delete rows while looping over the result
        /// without changing the sequence it walks.
        /// </summary>
        private IEnumerable<TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSRow> Assignments() =>
            _tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS.Where(a => a.RowState != System.Data.DataRowState.Deleted && a.TOUR_GROUP_AIRPORT_ID == _airport.TOUR_GROUP_AIRPORT_ID).ToList();

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _airport.APU_DATE = dateTransfer.Value;
            _airport.FLIGHT = textFlight.Text;
            _airport.PU_BY = textPickUpBy.Text;
            _airport.PU_FROM = textFrom.Text;
            _airport.PU_TO = textTo.Text;
            _airport.NOTES = textNotes.Text;

            // The ticked list is reconciled with the stored rows. For example, if students 1 and 2
            // are assigned and 2 and 3 are ticked, the row for 1 is deleted, 2 is kept and a row
            // is added for 3.
            var ticked = listStudents.CheckedItems.Cast<KeyValuePair<int, string>>().Select(s => s.Key).ToList();
            foreach (var assignment in Assignments().Where(a => !ticked.Contains(a.TOUR_GROUP_STUDENT_ID)))
                assignment.Delete();
            // This re-query runs after the deletions, so it sees only the kept assignments.
            var assigned = Assignments().Select(a => a.TOUR_GROUP_STUDENT_ID).ToList();
            foreach (var studentId in ticked.Where(id => !assigned.Contains(id)))
            {
                var assignment = (TourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTSRow)_tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS.NewRow();
                assignment.TOUR_GROUP_AIRPORT_ID = _airport.TOUR_GROUP_AIRPORT_ID;
                assignment.TOUR_GROUP_STUDENT_ID = studentId;
                _tourGroupDetail.TOUR_GROUP_AIRPORT_STUDENTS.Rows.Add(assignment);
            }
            // The OK button has no DialogResult of its own, so the dialog closes only here, after
            // the rows are updated.
            DialogResult = DialogResult.OK;
        }
    }
}
