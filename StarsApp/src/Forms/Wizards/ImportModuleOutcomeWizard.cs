/*
 * Imports module outcomes from a chosen Excel sheet into the enrolment records. The constructor
 * lists the workbook's sheets, and picking a sheet loads it into _sheet and offers its column
 * names in the five column combos. The import then reads those combos and walks _sheet row by row,
 * so a sheet must be loaded before Import is pressed. Each row's student number and module code
 * are looked up among enrolled modules, and only a single match is written. Rows with a bad
 * outcome, no finish date or no single match are listed in textResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Records module outcomes from an Excel sheet, in the manner of ImportDiaryEntriesWizard: one
    /// row gives a student number, a module code, an AVETMISS outcome code and the finish (and
    /// optionally start) date. Each row is matched to the student's enrolled module and written
    /// by P_SET_ENROL_MODULE_OUTCOME; rows that match no single enrolled module are reported.
    /// </summary>
    public partial class ImportModuleOutcomeWizard : Form
    {
        private const string NotInFile = "(not in file)";
        private readonly string _filepath;
        private DataTable _sheet = new DataTable();

        public ImportModuleOutcomeWizard(string filepath)
        {
            _filepath = filepath;
            InitializeComponent();
            textFile.Text = Path.GetFileName(filepath);
            comboSheet.SelectedValueChanged += comboSheet_SelectedValueChanged;
            // The OLE DB schema table of the workbook supplies one TABLE_NAME per sheet for
            // comboSheet; with exactly one sheet it is selected at once, which loads it.
            using (var connection = new OleDbConnection(ExcelConnectionString(filepath)))
            {
                connection.Open();
                foreach (DataRow row in connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
                    comboSheet.Items.Add(row["TABLE_NAME"].ToString());
            }
            if (comboSheet.Items.Count == 1) comboSheet.SelectedIndex = 0;
        }

        /// <summary>HDR=YES: row 1 is the header; IMEX=1: every column read as text.</summary>
        private static string ExcelConnectionString(string filepath) =>
            "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath + ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1;\"";

        private void comboSheet_SelectedValueChanged(object sender, EventArgs e)
        {
            var dataset = new DataSet();
            using (var connection = new OleDbConnection(ExcelConnectionString(_filepath)))
            using (var adapter = new OleDbDataAdapter("Select * From [" + comboSheet.Text.Replace("]", "]]") + "]", connection))
                adapter.Fill(dataset);
            _sheet = dataset.Tables[0];
            foreach (var combo in new[] { comboStudentNo, comboModule, comboOutcome, comboStarted, comboFinished })
            {
                combo.Items.Clear();
                if (combo == comboStarted) combo.Items.Add(NotInFile);
                foreach (DataColumn column in _sheet.Columns) combo.Items.Add(column.ColumnName);
                // Started defaults to "(not in file)" because it is optional; the other four start
                // unselected so the user has to choose them.
                combo.SelectedIndex = combo == comboStarted ? 0 : -1;
            }
            textResult.Text = _sheet.Rows.Count + " row(s) found in the sheet.";
        }

        /// <summary>
        /// Gives -1 when nothing is chosen or "(not in file)" is chosen, and IndexOf also gives -1
        /// for a name not in the sheet, so callers only test for a negative index.
        /// </summary>
        private int ColumnIndex(ComboBox combo) =>
            combo.SelectedIndex < 0 || combo.Text == NotInFile ? -1 : _sheet.Columns.IndexOf(combo.Text);

        /// <summary>
        /// A missing column (-1) and a DBNull cell both read as "", so later parsing sees empty
        /// text rather than null.
        /// </summary>
        private static string Cell(DataRow row, int column) =>
            column < 0 || row[column] == DBNull.Value ? "" : row[column].ToString().Trim();

        private void buttonImport_Click(object sender, EventArgs e)
        {
            int student = ColumnIndex(comboStudentNo), module = ColumnIndex(comboModule), outcome = ColumnIndex(comboOutcome),
                started = ColumnIndex(comboStarted), finished = ColumnIndex(comboFinished);
            if (student < 0 || module < 0 || outcome < 0 || finished < 0)
            {
                MessageBox.Show(this, "Please choose the Student No, module code, outcome and finish date columns.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var problems = new List<string>();
            // fileRow starts at 1 because HDR=YES makes sheet row 1 the header: the first data row
            // is counted as row 2 in problem messages.
            int recorded = 0, fileRow = 1;
            // One database connection and one adapter serve every row; db runs the lookup query
            // and adapter runs the stored procedure.
            using (var db = new StarsDB())
            using (var adapter = new QueriesTableAdapter().NoTimeout())
            {
                foreach (DataRow row in _sheet.Rows)
                {
                    fileRow++;
                    var studentNo = Cell(row, student);
                    // A blank student number skips the row silently, without a problem entry.
                    if (studentNo.Length == 0) continue;
                    // The outcome must parse as a short and be a defined value of
                    // OutcomeIdentifierNational; for example "abc", or a number that is not a
                    // member, is reported and the row skipped.
                    if (!short.TryParse(Cell(row, outcome), out var outcomeCode) || !Enum.IsDefined(typeof(OutcomeIdentifierNational), outcomeCode))
                    {
                        problems.Add($"Row {fileRow}: unknown outcome \"{Cell(row, outcome)}\".");
                        continue;
                    }
                    if (!DateTime.TryParse(Cell(row, finished), out var finishDate))
                    {
                        problems.Add($"Row {fileRow}: no finish date.");
                        continue;
                    }
                    // The start date is null when Started is "(not in file)" (Cell gives "") or
                    // when the cell does not parse as a date.
                    DateTime? startDate = DateTime.TryParse(Cell(row, started), out var start) ? start : (DateTime?)null;

                    // The student's enrolled module with that code; none or several is reported.
                    var matches = new List<(int enrolNo, int courseModuleId)>();
                    // TOP 2 is enough to tell exactly one match from several without reading every
                    // row.
                    using (SqlCommand command = db.NewCommand(
                        "SELECT TOP 2 ECM.ENROL_NO, ECM.COURSE_MODULE_ID FROM ENROL_COURSE_MODULES ECM " +
                        "INNER JOIN COURSE_MODULES CM ON CM.COURSE_MODULE_ID = ECM.COURSE_MODULE_ID " +
                        "INNER JOIN ENROL E ON E.ENROL_NO = ECM.ENROL_NO " +
                        "INNER JOIN STUDENT S ON S.STUD_NO = E.STUD_NO " +
                        "INNER JOIN CUSTOMER C ON C.CUSTOMER_NO = S.CUSTOMER_NO " +
                        "WHERE C.CODE = @code AND CM.CODE = @module"))
                    {
                        command.Parameters.Add("@code", SqlDbType.NVarChar, 20).Value = studentNo;
                        command.Parameters.Add("@module", SqlDbType.NVarChar, 50).Value = Cell(row, module);
                        using (var reader = command.ExecuteReader())
                            while (reader.Read()) matches.Add((reader.GetInt32(0), reader.GetInt32(1)));
                    }
                    // Zero matches and two or more matches are both refused, so an outcome is
                    // written only when the student and module code identify one enrolled module.
                    if (matches.Count != 1)
                    {
                        problems.Add($"Row {fileRow}: student {studentNo} has {(matches.Count == 0 ? "no" : "more than one")} enrolled module {Cell(row, module)}.");
                        continue;
                    }
                    adapter.P_SET_ENROL_MODULE_OUTCOME(matches[0].enrolNo, matches[0].courseModuleId, finishDate, outcomeCode, Globals.CurrentUser.UserNo, startDate, true);
                    recorded++;
                }
            }
            // The count of recorded outcomes is followed by one line per problem row.
            textResult.Text = recorded + " outcome(s) recorded." + Environment.NewLine + string.Join(Environment.NewLine, problems);
        }
    }
}
