/*
 * Lists the students enrolled in one class with a tick box for each weekday of one week, and saves
 * each tick as an ENROL_ABSENCE row. The constructor builds the grid and button panel in code and
 * defers LoadStudents to the form's Load event. LoadStudents fills _students from the server and
 * then adds the five boolean day columns. buttonOK_Click walks that same table and inserts one row
 * per tick inside one transaction, dating each row from _monday.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Fenneto.Stars;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Records the absences of a language class's students for one week: one row a student, one
    /// tick a day from Monday to Friday. OK saves each tick as an absence of the student's
    /// enrolment on that day.
    /// </summary>
    public class LanguageClassBulkAbsence : Form
    {
        /// <summary>
        /// Each day's position in this array is the offset added to _monday (Mon 0 to Fri 4), so
        /// the order must stay Monday to Friday.
        /// </summary>
        private static readonly string[] Days = { "Mon", "Tue", "Wed", "Thu", "Fri" };
        private readonly DateTime _monday;
        private readonly int _classNo;
        private readonly DataTable _students = new DataTable("LANG_CLASS_STUDENTS");
        private readonly StarsDataGridView dataGrid = new StarsDataGridView();
        private readonly Button buttonOK = new Button { Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly Button buttonCancel = new Button { Text = "Cancel", Dock = DockStyle.Right, Width = 90, DialogResult = DialogResult.Cancel };

        public LanguageClassBulkAbsence(DateTime monday, int classNo, string classCode, string levelName, string roomCode, string teacherCode)
        {
            // The time is dropped so that absence dates fall at midnight. The date is not checked
            // to be a Monday: if a Wednesday is passed, the "Mon" column records Wednesday.
            _monday = monday.Date;
            _classNo = classNo;
            Text = string.Format("Absences for {0} ({1}, {2}, {3}), week of {4:d}", classCode, levelName, roomCode, teacherCode, _monday);
            Size = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = buttonCancel;

            dataGrid.Identifier = StarsDataGridViewIdentifiers.LangClassBulkAbsence;
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(buttonOK);
            buttons.Controls.Add(buttonCancel);
            Controls.Add(dataGrid);
            Controls.Add(buttons);
            buttonOK.Click += buttonOK_Click;
            Load += (sender, e) => LoadStudents();
        }

        private void LoadStudents()
        {
            using (var db = new StarsDB())
            using (SqlCommand command = db.NewCommand("SELECT E.ENROL_NO, S.STUD_NO, S.FNAME + ' ' + S.LNAME AS STUDENT_NAME FROM ENROL E JOIN STUDENT S ON S.STUD_NO = E.STUD_NO WHERE E.CLASS_NO = @CLASS_NO ORDER BY S.LNAME, S.FNAME"))
            {
                command.Parameters.Add("@CLASS_NO", SqlDbType.Int).Value = _classNo;
                new SqlDataAdapter(command).Fill(_students);
            }
            // DefaultValue applies only to rows added later, so the rows already filled are set to
            // false below. Otherwise they would hold DBNull, and the bool cast in buttonOK_Click
            // would throw.
            foreach (string day in Days)
                _students.Columns.Add(day, typeof(bool)).DefaultValue = false;
            foreach (DataRow row in _students.Rows)
                foreach (string day in Days)
                    row[day] = false;
            dataGrid.DataSource = _students;
            // ENROL_NO is hidden but kept in the table because the inserts read it.
            dataGrid.Columns["ENROL_NO"].Visible = false;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits the tick in the cell being edited to the table, so the last click is
            // counted.
            dataGrid.EndEdit();
            using (var db = new StarsDB())
            {
                SqlTransaction transaction = db.BeginTransaction();
                foreach (DataRow row in _students.Rows)
                    for (int day = 0; day < Days.Length; day++)
                    {
                        // For example, a Wednesday tick gives day 2, so the insert is dated
                        // _monday plus two days.
                        if (!(bool)row[Days[day]]) continue;
                        using (SqlCommand insert = db.NewCommand("INSERT INTO ENROL_ABSENCE (ENROL_NO, ABSENCE_DATE, CREATE_DATE) VALUES (@ENROL_NO, @ABSENCE_DATE, GETDATE())"))
                        {
                            insert.Parameters.Add("@ENROL_NO", SqlDbType.Int).Value = row["ENROL_NO"];
                            insert.Parameters.Add("@ABSENCE_DATE", SqlDbType.DateTime).Value = _monday.AddDays(day);
                            insert.ExecuteNonQuery();
                        }
                    }
                // Commit is reached only after every insert has run; an exception skips it and the
                // dialog result.
                transaction.Commit();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
