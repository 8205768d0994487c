/*
 * Lets a user pick an Excel workbook or CSV file, reads one sheet into a DataTable, and maps its
 * columns to diary fields through dropdowns that are pre-filled by matching header names. On
 * Import, each data row is checked against the database by student number, its subject is
 * shortened, and its category and date are resolved. Problems are gathered into a report that is
 * shown before anything is saved. After the user confirms, all resolved rows are inserted through
 * P_INSERT_DIARY inside one transaction, so either every row is saved or none are. _selectedSheet
 * is the shared state: LoadSheet replaces it, ColumnIndex and the import read it, and a committed
 * import sets _imported so the button then only closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Imports diary entries from an Excel or CSV file: one row of the file
    /// becomes one diary entry for the student it names. A modal one-file
    /// import; nothing is saved until Import is clicked and confirmed.
    /// Every entry is written by P_INSERT_DIARY.
    /// </summary>
    public class ImportDiaryEntriesWizard : Form
    {
        /// <summary>Longer subjects are shortened to this length (and reported).</summary>
        private const int SummaryMaxLength = 100;

        /// <summary>Dropdown value meaning "this spreadsheet has no such column".</summary>
        private const string NotInFile = "(not in file)";

        #region Quickstart

        /// <summary>Asks for a file, opens the wizard as a modal window over the form that asked.</summary>
        public static void Launch(IWin32Window owner)
        {
            // The first filter entry offers both Excel extensions and .csv together. The
            // constructor later picks the reader only from whether the extension is .csv, so any
            // other chosen file goes through the Excel provider.
            using (var dialog = new OpenFileDialog
            {
                ShowReadOnly = false,
                ShowHelp = false,
                AutoUpgradeEnabled = true,
                Filter = "Excel or CSV|*.xlsx;*.xls;*.csv|Excel Workbook|*.xlsx;*.xls|CSV file|*.csv",
                Multiselect = false,
                Title = "Import Diary Entries",
                ValidateNames = true,
                SupportMultiDottedExtensions = true
            })
            {
                // Cancelling the file dialog ends here and no wizard is created.
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return;
                // The constructor already reads the file (the sheet list for Excel, the whole file
                // for CSV). An unreadable, locked or malformed file therefore throws here and is
                // reported below, instead of opening an empty wizard.
                try
                {
                    using (var wizard = new ImportDiaryEntriesWizard(dialog.FileName))
                        wizard.ShowDialog(owner);
                }
                catch (Exception x)
                {
                    ErrorLog.DumpException(x, "ImportDiaryEntriesWizard open");
                    MessageBox.Show(
                        owner,
                        "Stars couldn't read that file: " + x.Message + "\n\nIf it is an Excel file, make sure it is closed in Excel and try again.",
                        "Import Diary Entries",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// Kept so that each sheet change can reopen the workbook, since no connection stays open
        /// between reads.
        /// </summary>
        private readonly string _filepath;
        /// <summary>
        /// Decided once from the extension; when true, reading goes through ReadCsv and the sheet
        /// dropdown is disabled.
        /// </summary>
        private readonly bool _isCsv;
        /// <summary>
        /// The OLE DB Tables schema rowset for a workbook; only its third column, TABLE_NAME, is
        /// used to fill the sheet dropdown. It stays an empty table for CSV files.
        /// </summary>
        private DataTable _sheets = new DataTable();
        /// <summary>
        /// Starts empty, so ColumnIndex and the import loop find no columns or rows until LoadSheet
        /// runs.
        /// </summary>
        private DataTable _selectedSheet = new DataTable();
        /// <summary>
        /// Set only after a committed import; from then on the button, relabelled Close, just
        /// closes the form, so the same rows are not inserted twice from this window.
        /// </summary>
        private bool _imported;

        public ImportDiaryEntriesWizard(string filepath)
        {
            _filepath = filepath;
            _isCsv = string.Equals(Path.GetExtension(filepath), ".csv", StringComparison.OrdinalIgnoreCase);
            InitializeComponent();

            this.textFile.Text = Path.GetFileName(filepath);

            // The Diary Category is the fallback for rows whose Category column
            // is missing/unknown — those are reported in the result, not blocked.
            Globals.Configuration.BindCategoryComboBox(this.comboDefaultCategory, 3, false, "(All)");
            // When the bound list has items but nothing is selected, the first item is chosen.
            // With an empty list the selection stays at -1, and the import refuses to run because
            // SelectedValue is then null.
            if (this.comboDefaultCategory.Items.Count > 0)
            {
                if (this.comboDefaultCategory.SelectedIndex < 0)
                    this.comboDefaultCategory.SelectedIndex = 0;
            }

            // The handler is attached before the SelectedIndex assignments below, so those
            // assignments raise it. For a one-sheet workbook, setting index 0 is what loads that
            // sheet; the CSV branch returns early from the handler and loads its table directly.
            this.comboSheet.SelectedValueChanged += new EventHandler(this.ComboSheet_SelectedValueChanged);

            if (_isCsv)
            {
                // A CSV has no sheets, so the file name is listed as the only entry and the
                // dropdown is disabled.
                this.comboSheet.Items.Add(Path.GetFileName(filepath));
                this.comboSheet.SelectedIndex = 0;
                this.comboSheet.Enabled = false;
                LoadSheet(ReadCsv(filepath));
            }
            else
            {
                // For a workbook with several sheets nothing is preselected, so the mapping
                // dropdowns stay empty until the user picks a sheet.
                _sheets = ListExcelSheets(filepath);
                foreach (DataRow row in _sheets.Rows)
                    this.comboSheet.Items.Add(row[2].ToString());
                if (_sheets.Rows.Count == 1)
                {
                    this.comboSheet.SelectedIndex = 0;
                    this.comboSheet.Enabled = false;
                }
            }
        }

        #region One sheet in, one DataTable out

        /// <summary>HDR=YES: row 1 is the header; IMEX=1: every column read as text.</summary>
        private static string ExcelConnectionString(string filepath)
        {
            // The file path becomes the Data Source of the ACE OLE DB provider, which has to be
            // installed on the machine for any Excel read to work.
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filepath +
                   ";Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1;\"";
        }

        private static DataTable ListExcelSheets(string filepath)
        {
            using (var connection = new OleDbConnection(ExcelConnectionString(filepath)))
            {
                connection.Open();
                // The returned schema table is detached data, so it stays usable after the
                // connection is disposed.
                return connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            }
        }

        private static DataTable ReadExcelSheet(string filepath, string sheetname)
        {
            var dataset = new DataSet();
            using (var connection = new OleDbConnection(ExcelConnectionString(filepath)))
            {
                connection.Open();
                // Sheet names from the schema table, such as Sheet1$, are wrapped in brackets so
                // that names containing spaces still form a valid table reference.
                using (var adapter = new OleDbDataAdapter("Select * From [" + sheetname + "]", connection))
                    adapter.Fill(dataset);
            }
            // Filling from a single SELECT produces exactly one table, which is read back as
            // Tables[0].
            return dataset.Tables[0];
        }

        /// <summary>
        /// Every file is a worksheet to Stars: row 1 the headers, rows 2+ the
        /// data. The column mapping dropdowns read .Columns.
        /// </summary>
        private static DataTable ReadCsv(string filepath)
        {
            var table = new DataTable();
            // The third argument enables encoding detection from a byte-order mark; UTF-8 is used
            // otherwise.
            using (var parser = new TextFieldParser(filepath, Encoding.UTF8, true))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                // Whitespace is kept while parsing; header names are trimmed below, and data cells
                // are trimmed later by Cell.
                parser.TrimWhiteSpace = false;

                // An empty file gives no headers, so the returned table has no columns and no
                // rows.
                var fields = parser.EndOfData ? new string[0] : parser.ReadFields();
                for (int i = 0; i < fields.Length; i++)
                {
                    // A blank header cell gets a positional name: an empty third heading becomes
                    // "Column 3".
                    var name = (fields[i] ?? "").Trim();
                    if (name.Length == 0)
                        name = "Column " + (i + 1);
                    // Duplicate header text cannot both be selectable in a dropdown bound to DataColumns.
                    var baseName = name;
                    // Repeated headers get a counter starting at 2, so Date, Date, Date become
                    // Date, Date (2), Date (3). The loop keeps counting if a generated name is
                    // itself already taken.
                    for (var n = 2; table.Columns.Contains(name); n++)
                        name = baseName + " (" + n + ")";
                    table.Columns.Add(name, typeof(string));
                }

                while (!parser.EndOfData)
                {
                    var cells = parser.ReadFields();
                    // Rows whose cells are all empty or whitespace are dropped here, before the
                    // import loop ever sees them.
                    if (cells == null || cells.All(string.IsNullOrWhiteSpace))
                        continue;
                    var row = table.NewRow();
                    // Each row is fitted to the header width: a short row is padded with empty
                    // strings, and cells beyond the last header are discarded.
                    for (int i = 0; i < table.Columns.Count; i++)
                        row[i] = i < cells.Length ? cells[i] : "";
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        #endregion

        #region Convert

        /// <summary>
        /// Fires on every selection change, including the programmatic one in the constructor. An
        /// Excel sheet is re-read from disk each time, and a failed read leaves the previous sheet
        /// and its mappings in place.
        /// </summary>
        private void ComboSheet_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_isCsv)
                return; // the single "sheet" loaded in the constructor
            try
            {
                // comboSheet.Text is the sheet name as listed from the schema table, and it is
                // passed straight into the bracketed SELECT.
                LoadSheet(ReadExcelSheet(_filepath, this.comboSheet.Text));
            }
            catch (Exception x)
            {
                ErrorLog.DumpException(x, "ImportDiaryEntriesWizard sheet");
                MessageBox.Show(
                    this,
                    "Stars couldn't read that sheet: " + x.Message,
                    "Import Diary Entries",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the columns into the mapping dropdowns and pre-selects each one
        /// by header name — so a file that already uses this wording (or a close
        /// variant) needs no fiddling.
        /// </summary>
        private void LoadSheet(DataTable sheet)
        {
            _selectedSheet = sheet;
            foreach (var combo in new[] { this.comboStudentNo, this.comboSubject, this.comboNotes, this.comboCategory, this.comboDate })
            {
                combo.Items.Clear();
                // Only the optional fields get "(not in file)" at index 0. Student No lists just
                // the columns and starts unselected at -1, so it must be mapped either by
                // AutoSelect or by the user.
                if (combo != this.comboStudentNo)
                    combo.Items.Add(NotInFile);
                foreach (DataColumn column in _selectedSheet.Columns)
                    combo.Items.Add(column.ColumnName);
                combo.SelectedIndex = combo == this.comboStudentNo ? -1 : 0;
            }
            // Runs after every dropdown is filled and overwrites the defaults above wherever a
            // header matches.
            AutoSelectMappings();
            this.labelRows.Text = _selectedSheet.Rows.Count + " row(s) found in the file.";
            // Any report from an earlier sheet is cleared, because it no longer describes the
            // loaded data.
            this.textResult.Text = "";
        }

        private void AutoSelectMappings()
        {
            // Needles are tried in the order written, so specific wording wins over broad wording.
            // With headers Student and Student No, "student no" selects Student No before
            // "student" is ever tried.
            AutoSelect(this.comboStudentNo, "student no", "student number", "student id", "stud", "student");
            AutoSelect(this.comboSubject, "subject", "summary", "title");
            AutoSelect(this.comboNotes, "note", "comment", "detail", "description");
            AutoSelect(this.comboCategory, "categor", "type");
            AutoSelect(this.comboDate, "diary date", "date");
        }

        /// <summary>
        /// The outer loop runs over needles, not items, so needle order sets the priority. Items
        /// are lowercased before a substring test, so needles must be lowercase, and "date" also
        /// matches a header like Last Updated. When nothing matches, the combo keeps its current
        /// selection.
        /// </summary>
        private static void AutoSelect(ComboBox combo, params string[] needles)
        {
            foreach (var needle in needles)
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    var item = combo.Items[i].ToString();
                    if (item == NotInFile)
                        continue;
                    if (item.ToLowerInvariant().Contains(needle))
                    {
                        combo.SelectedIndex = i;
                        return;
                    }
                }
        }

        /// <summary>-1 when the combo points at "(not in file)" or nothing.</summary>
        private int ColumnIndex(ComboBox combo)
        {
            // DataColumnCollection.IndexOf also returns -1 for a name that is not a column, so
            // every "no column" case becomes -1, which Cell reads as an empty value.
            return combo.SelectedIndex < 0 || combo.Text == NotInFile
                ? -1
                : _selectedSheet.Columns.IndexOf(combo.Text);
        }

        private static string Cell(DataRow dr, int col)
        {
            // A missing column or DBNull gives "", and any other value is trimmed, so callers only
            // need to test Length == 0.
            return col < 0 || dr[col] == DBNull.Value ? "" : (dr[col].ToString() ?? "").Trim();
        }

        /// <summary>
        /// One parsed spreadsheet row, resolved to a student and a category,
        /// ready for P_INSERT_DIARY. Nothing is saved until the user confirms.
        /// </summary>
        private class DiaryImportRow
        {
            /// <summary>
            /// Counted the way the report shows rows: the header is row 1, so the first data row is
            /// 2.
            /// </summary>
            public int FileRow;
            public string StudentNo;
            /// <summary>
            /// The single CUSTOMER_NO returned by the lookup; rows with zero or several matches
            /// never become a DiaryImportRow.
            /// </summary>
            public int CustomerNo;
            public string Summary;
            public string Notes;
            /// <summary>
            /// Either the category matched from the Category column or the default category chosen
            /// on the form.
            /// </summary>
            public int CategoryNo;
            /// <summary>
            /// Parsed from the Date column, or the time of the scan when that cell is blank or
            /// cannot be parsed.
            /// </summary>
            public DateTime DiaryDate;
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // After a committed import the same button acts as Close; it is set that way at the
            // end of this method.
            if (_imported)
            {
                Close();
                return;
            }
            try
            {
                // Student No is the only required mapping; every other column index may be -1 and
                // then reads as empty.
                int studentColumn = ColumnIndex(this.comboStudentNo);
                if (studentColumn < 0)
                {
                    MessageBox.Show(this, "Please choose which column holds the Student No — that is how each entry finds its student.", "Column Mapping", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // SelectedValue is null when nothing is selected. DBNull is rejected as well, so
                // Convert.ToInt32 below never receives it.
                if (this.comboDefaultCategory.SelectedValue == null || this.comboDefaultCategory.SelectedValue == DBNull.Value)
                {
                    MessageBox.Show(this, "Please choose a Diary Category — every diary entry needs one.", "Diary Category", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int defaultCategoryNo = Convert.ToInt32(this.comboDefaultCategory.SelectedValue);

                int subjectColumn = ColumnIndex(this.comboSubject);
                int notesColumn = ColumnIndex(this.comboNotes);
                int categoryColumn = ColumnIndex(this.comboCategory);
                int dateColumn = ColumnIndex(this.comboDate);

                // The system diary categories (LOOKUP_TYPE_NO 3), by name.
                var categoriesByName = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                // Names are trimmed and compared without case. If two category names collide, the
                // first one in LOOKUP_CODE keeps the name, and the later one cannot be reached
                // from the file.
                foreach (SystemConfiguration.LOOKUP_CODERow row in Globals.Configuration.DataTables.LOOKUP_CODE.Where(r => r.LOOKUP_TYPE_NO == 3))
                {
                    var name = ((row["NAME"] as string) ?? "").Trim();
                    if (name.Length > 0 && !categoriesByName.ContainsKey(name))
                        categoriesByName[name] = row.LOOKUP_CODE_NO;
                }

                // rows collects the resolved entries and the other lists feed the report.
                // unknownCategories holds one entry per row, so the same unknown name on three
                // rows counts as 3.
                var rows = new List<DiaryImportRow>();
                var unknownCategories = new List<string>();
                var notFound = new List<string>();
                var ambiguous = new List<string>();
                var blankStudentRows = new List<int>();
                int shortened = 0;
                // One StarsDB serves both the per-row student lookups and the later inserts, and
                // it stays open while the confirmation box is shown.
                using (StarsDB db = new StarsDB(true))
                {
                    int fileRow = 1; // row 1 is the header
                    foreach (DataRow dr in _selectedSheet.Rows)
                    {
                        // Incremented before use, so the first data row reports as 2; the count
                        // follows the rows of the loaded table.
                        fileRow++;
                        string studentNo = Cell(dr, studentColumn);
                        string summary = Cell(dr, subjectColumn);
                        string notes = Cell(dr, notesColumn);
                        string categoryCell = Cell(dr, categoryColumn);
                        string dateCell = Cell(dr, dateColumn);

                        // Only student, subject and notes are checked here, so a row holding
                        // nothing but a category or a date also counts as blank.
                        if (studentNo.Length == 0 && summary.Length == 0 && notes.Length == 0)
                            continue; // a fully blank row

                        // A row with a subject or notes but no student cannot be placed, so its
                        // file row number is reported instead.
                        if (studentNo.Length == 0)
                        {
                            blankStudentRows.Add(fileRow);
                            continue;
                        }

                        // Duplicate student numbers are listed separately — guessing wrongly would put the diary on the wrong student.
                        var customers = new List<int>();
                        // TOP 2 is enough to tell none, one and several matches apart without
                        // reading every duplicate. The code is bound as NVarChar(20), and one
                        // query runs per row.
                        using (SqlCommand command = db.NewCommand(
                            "SELECT TOP 2 S.CUSTOMER_NO FROM STUDENT S INNER JOIN CUSTOMER C ON C.CUSTOMER_NO = S.CUSTOMER_NO WHERE C.CODE = @code"))
                        {
                            // A CommandTimeout of 0 means the command waits without a time limit.
                            command.CommandTimeout = 0;
                            command.Parameters.Add("@code", SqlDbType.NVarChar, 20).Value = studentNo;
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                    customers.Add(reader.GetInt32(0));
                            }
                        }

                        // Each occurrence is listed: if unknown student 1001 appears on two rows,
                        // notFound holds it twice and the report counts 2.
                        if (customers.Count == 0)
                        {
                            notFound.Add(studentNo);
                            continue;
                        }
                        if (customers.Count > 1)
                        {
                            ambiguous.Add(studentNo);
                            continue;
                        }

                        // A 130-character subject keeps its first 100 characters and adds 1 to
                        // shortened. The same length sizes the @SUMMARY parameter below.
                        if (summary.Length > SummaryMaxLength)
                        {
                            summary = summary.Substring(0, SummaryMaxLength);
                            shortened += 1;
                        }

                        // The default category applies when the cell is blank or names no known
                        // category; only the second case is reported.
                        int categoryNo = defaultCategoryNo;
                        if (categoryCell.Length > 0)
                        {
                            int found;
                            if (categoriesByName.TryGetValue(categoryCell, out found))
                                categoryNo = found;
                            else
                                unknownCategories.Add(categoryCell);
                        }

                        // DateTime.TryParse uses the current culture. A cell that fails to parse
                        // falls back to now without appearing in the report.
                        DateTime diaryDate = DateTime.Now;
                        DateTime parsedDate;
                        if (dateCell.Length > 0 && DateTime.TryParse(dateCell, out parsedDate))
                            diaryDate = parsedDate;

                        rows.Add(new DiaryImportRow
                        {
                            FileRow = fileRow,
                            StudentNo = studentNo,
                            CustomerNo = customers[0],
                            Summary = summary,
                            Notes = notes,
                            CategoryNo = categoryNo,
                            DiaryDate = diaryDate
                        });
                    }

                    // The result is reported before anything is written.
                    var problems = new StringBuilder();
                    // skipped counts only rows dropped for student reasons; shortened subjects and
                    // unknown categories are still imported and only reported.
                    var skipped = notFound.Count + ambiguous.Count + blankStudentRows.Count;
                    if (notFound.Count > 0)
                        problems.AppendLine(notFound.Count + " skipped - no student with that number: " + string.Join(", ", notFound));
                    if (ambiguous.Count > 0)
                        problems.AppendLine(ambiguous.Count + " skipped - more than one student has that number: " + string.Join(", ", ambiguous));
                    if (blankStudentRows.Count > 0)
                        problems.AppendLine(blankStudentRows.Count + " skipped - blank Student No on file row(s): " + string.Join(", ", blankStudentRows));
                    if (shortened > 0)
                        problems.AppendLine(shortened + " subject(s) longer than " + SummaryMaxLength + " characters were shortened to fit.");
                    if (unknownCategories.Count > 0)
                        problems.AppendLine(unknownCategories.Count + " row(s) had a Category that is not one of this school's diary categories - the Diary Category chosen above was used instead.");

                    // The report is written to the window before the confirmation box, so the user
                    // can read it while deciding.
                    this.textResult.Text = rows.Count + " entr" + (rows.Count == 1 ? "y" : "ies") + " matched a student and " + (rows.Count == 1 ? "is" : "are") + " ready to import." + Environment.NewLine + problems.ToString();

                    // With nothing resolved the method stops here and nothing is written.
                    if (rows.Count == 0)
                    {
                        MessageBox.Show(this, "Nothing to import - none of the rows matched a student. Check the Student No column mapping.", "Import Diary Entries", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    var prompt = skipped > 0
                        ? skipped + " row(s) will be skipped (listed below). Import the other " + rows.Count + " now?"
                        : "Import " + rows.Count + " diary entr" + (rows.Count == 1 ? "y" : "ies") + " now?";
                    // Answering No leaves the report on screen with nothing saved. Clicking Import
                    // again repeats the whole scan, including every student lookup.
                    if (MessageBox.Show(this, prompt, "Import Diary Entries", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                    int inserted = 0;
                    // Every insert below shares this transaction, so the import is all-or-nothing.
                    SqlTransaction transaction = db.BeginTransaction();
                    try
                    {
                        foreach (DiaryImportRow row in rows)
                        {
                            using (SqlCommand command = db.NewCommand("dbo.P_INSERT_DIARY"))
                            {
                                command.CommandType = CommandType.StoredProcedure;
                                command.Transaction = transaction;
                                command.CommandTimeout = 0;
                                command.Parameters.Add("@DIARY_DATE", SqlDbType.DateTime).Value = row.DiaryDate;
                                // Every imported entry is saved with the attention flag off and
                                // under the current user's number.
                                command.Parameters.Add("@ATTENTION", SqlDbType.Bit).Value = false;
                                command.Parameters.Add("@SUMMARY", SqlDbType.NVarChar, SummaryMaxLength).Value = row.Summary;
                                // Size -1 maps to NVARCHAR(MAX), so notes are passed whole,
                                // without truncation.
                                command.Parameters.Add("@NOTES", SqlDbType.NVarChar, -1).Value = row.Notes;
                                command.Parameters.Add("@USER_NO", SqlDbType.Int).Value = Globals.CurrentUser.UserNo;
                                command.Parameters.Add("@CATEGORY_NO", SqlDbType.Int).Value = row.CategoryNo;
                                command.Parameters.Add("@CUSTOMER_NO", SqlDbType.Int).Value = row.CustomerNo;
                                SqlParameter diaryNo = command.Parameters.Add("@DIARY_NO", SqlDbType.Int);
                                diaryNo.Direction = ParameterDirection.Output;
                                command.ExecuteNonQuery();
                                // On success inserted equals rows.Count, since any failed insert
                                // jumps to the rollback.
                                inserted += 1;
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception x)
                    {
                        // An exception from the rollback is ignored, so the user still sees the
                        // original error rather than the rollback's.
                        try { transaction.Rollback(); } catch { }
                        ErrorLog.DumpException(x, "ImportDiaryEntriesWizard insert");
                        MessageBox.Show(this, "The import hit a snag and nothing was saved (no half-done imports): " + x.Message, "Import Diary Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // After a rollback _imported stays false, so Import can be retried with
                        // the same mapping.
                        return;
                    }

                    this.textResult.Text = inserted + " diary entr" + (inserted == 1 ? "y" : "ies") + " imported." + Environment.NewLine + problems.ToString();
                    // From here on the button only closes the form, and the mapping cannot be
                    // rerun in this window.
                    _imported = true;
                    this.buttonImport.Text = "Close";
                    MessageBox.Show(this, inserted + " diary entr" + (inserted == 1 ? "y" : "ies") + " imported" + (skipped > 0 ? ", " + skipped + " skipped (see the list on the window)." : "."), "Import Complete ✅", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception x)
            {
                // Catches failures outside the insert block, such as a failed student lookup or
                // connection, which happen before any insert is attempted.
                ErrorLog.DumpException(x, "ImportDiaryEntriesWizard");
                MessageBox.Show(this, "The import hit a snag: " + x.Message, "Import Diary Entries", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closing a modal form ends ShowDialog in Launch, whose using block then disposes the
        /// wizard.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Designer

        private TableLayoutPanel tableTop;
        private Label labelFile;
        private TextBox textFile;
        private Label labelSheet;
        private ComboBox comboSheet;
        private Label labelDefaultCategory;
        private ComboBox comboDefaultCategory;
        private Label labelRows;
        private GroupBox groupMapping;
        private TableLayoutPanel tableMapping;
        private Label labelStudentNo;
        private ComboBox comboStudentNo;
        private Label labelSubject;
        private ComboBox comboSubject;
        private Label labelNotes;
        private ComboBox comboNotes;
        private Label labelCategory;
        private ComboBox comboCategory;
        private Label labelDate;
        private ComboBox comboDate;
        private Label labelMappingNote;
        private Label labelResult;
        private TextBox textResult;
        private TableLayoutPanel tableButtons;
        private Button buttonImport;
        private Button buttonCancel;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed here; controls placed on the form are disposed by
        /// the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking is laid out from the last-added control to the first. tableButtons therefore
        /// takes the bottom, tableTop, groupMapping and labelResult stack from the top, and
        /// textResult, added first, fills what is left. The Import and Cancel click handlers are
        /// wired here, and CancelButton makes Escape act like Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableTop = new System.Windows.Forms.TableLayoutPanel();
            this.labelFile = new System.Windows.Forms.Label();
            this.textFile = new System.Windows.Forms.TextBox();
            this.labelSheet = new System.Windows.Forms.Label();
            this.comboSheet = new System.Windows.Forms.ComboBox();
            this.labelDefaultCategory = new System.Windows.Forms.Label();
            this.comboDefaultCategory = new System.Windows.Forms.ComboBox();
            this.labelRows = new System.Windows.Forms.Label();
            this.groupMapping = new System.Windows.Forms.GroupBox();
            this.tableMapping = new System.Windows.Forms.TableLayoutPanel();
            this.labelStudentNo = new System.Windows.Forms.Label();
            this.comboStudentNo = new System.Windows.Forms.ComboBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.comboSubject = new System.Windows.Forms.ComboBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.comboNotes = new System.Windows.Forms.ComboBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.comboCategory = new System.Windows.Forms.ComboBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.comboDate = new System.Windows.Forms.ComboBox();
            this.labelMappingNote = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            this.textResult = new System.Windows.Forms.TextBox();
            this.tableButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonImport = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableTop.SuspendLayout();
            this.groupMapping.SuspendLayout();
            this.tableMapping.SuspendLayout();
            this.tableButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // tableTop
            //
            this.tableTop.ColumnCount = 2;
            this.tableTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTop.Controls.Add(this.labelFile, 0, 0);
            this.tableTop.Controls.Add(this.textFile, 1, 0);
            this.tableTop.Controls.Add(this.labelSheet, 0, 1);
            this.tableTop.Controls.Add(this.comboSheet, 1, 1);
            this.tableTop.Controls.Add(this.labelDefaultCategory, 0, 2);
            this.tableTop.Controls.Add(this.comboDefaultCategory, 1, 2);
            this.tableTop.Controls.Add(this.labelRows, 1, 3);
            this.tableTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableTop.Location = new System.Drawing.Point(12, 12);
            this.tableTop.Name = "tableTop";
            this.tableTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.tableTop.RowCount = 4;
            this.tableTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableTop.Size = new System.Drawing.Size(676, 118);
            this.tableTop.TabIndex = 0;
            this.tableTop.AutoSize = true;
            //
            // labelFile
            //
            this.labelFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFile.AutoSize = true;
            this.labelFile.Name = "labelFile";
            this.labelFile.Text = "File";
            //
            // textFile
            //
            this.textFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textFile.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.textFile.Name = "textFile";
            this.textFile.ReadOnly = true;
            this.textFile.TabIndex = 0;
            this.textFile.TabStop = false;
            //
            // labelSheet
            //
            this.labelSheet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSheet.AutoSize = true;
            this.labelSheet.Name = "labelSheet";
            this.labelSheet.Text = "Sheet";
            //
            // comboSheet
            //
            this.comboSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSheet.FormattingEnabled = true;
            this.comboSheet.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboSheet.Name = "comboSheet";
            this.comboSheet.TabIndex = 1;
            //
            // labelDefaultCategory
            //
            this.labelDefaultCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefaultCategory.AutoSize = true;
            this.labelDefaultCategory.Name = "labelDefaultCategory";
            this.labelDefaultCategory.Text = "Diary Category";
            //
            // comboDefaultCategory
            //
            this.comboDefaultCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDefaultCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDefaultCategory.FormattingEnabled = true;
            this.comboDefaultCategory.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboDefaultCategory.Name = "comboDefaultCategory";
            this.comboDefaultCategory.TabIndex = 2;
            //
            // labelRows
            //
            this.labelRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRows.AutoSize = true;
            this.labelRows.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.labelRows.Name = "labelRows";
            this.labelRows.Text = "";
            //
            // groupMapping
            //
            this.groupMapping.Controls.Add(this.tableMapping);
            this.groupMapping.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupMapping.Name = "groupMapping";
            this.groupMapping.Padding = new System.Windows.Forms.Padding(8, 6, 8, 8);
            this.groupMapping.Size = new System.Drawing.Size(676, 225);
            this.groupMapping.TabIndex = 1;
            this.groupMapping.TabStop = false;
            this.groupMapping.Text = "Column mapping  (Student No is required - every other column may be blank or left out)";
            //
            // tableMapping
            //
            this.tableMapping.ColumnCount = 2;
            this.tableMapping.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMapping.Controls.Add(this.labelStudentNo, 0, 0);
            this.tableMapping.Controls.Add(this.comboStudentNo, 1, 0);
            this.tableMapping.Controls.Add(this.labelSubject, 0, 1);
            this.tableMapping.Controls.Add(this.comboSubject, 1, 1);
            this.tableMapping.Controls.Add(this.labelNotes, 0, 2);
            this.tableMapping.Controls.Add(this.comboNotes, 1, 2);
            this.tableMapping.Controls.Add(this.labelCategory, 0, 3);
            this.tableMapping.Controls.Add(this.comboCategory, 1, 3);
            this.tableMapping.Controls.Add(this.labelDate, 0, 4);
            this.tableMapping.Controls.Add(this.comboDate, 1, 4);
            this.tableMapping.Controls.Add(this.labelMappingNote, 0, 5);
            this.tableMapping.SetColumnSpan(this.labelMappingNote, 2);
            this.tableMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMapping.Name = "tableMapping";
            this.tableMapping.RowCount = 6;
            this.tableMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableMapping.TabIndex = 0;
            //
            // labelMappingNote
            //
            this.labelMappingNote.AutoSize = true;
            this.labelMappingNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMappingNote.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelMappingNote.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.labelMappingNote.Name = "labelMappingNote";
            this.labelMappingNote.Text = "A Category column overrides the Diary Category above only when its value matches one of this school's diary categories.";
            //
            // labelStudentNo
            //
            this.labelStudentNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStudentNo.AutoSize = true;
            this.labelStudentNo.Name = "labelStudentNo";
            this.labelStudentNo.Text = "Student No *";
            //
            // comboStudentNo
            //
            this.comboStudentNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboStudentNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStudentNo.FormattingEnabled = true;
            this.comboStudentNo.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboStudentNo.Name = "comboStudentNo";
            this.comboStudentNo.TabIndex = 0;
            //
            // labelSubject
            //
            this.labelSubject.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSubject.AutoSize = true;
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Text = "Subject";
            //
            // comboSubject
            //
            this.comboSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSubject.FormattingEnabled = true;
            this.comboSubject.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboSubject.Name = "comboSubject";
            this.comboSubject.TabIndex = 1;
            //
            // labelNotes
            //
            this.labelNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNotes.AutoSize = true;
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Text = "Notes";
            //
            // comboNotes
            //
            this.comboNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboNotes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNotes.FormattingEnabled = true;
            this.comboNotes.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboNotes.Name = "comboNotes";
            this.comboNotes.TabIndex = 2;
            //
            // labelCategory
            //
            this.labelCategory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCategory.AutoSize = true;
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Text = "Category (optional)";
            //
            // comboCategory
            //
            this.comboCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.TabIndex = 3;
            //
            // labelDate
            //
            this.labelDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDate.AutoSize = true;
            this.labelDate.Name = "labelDate";
            this.labelDate.Text = "Diary Date (blank = today)";
            //
            // comboDate
            //
            this.comboDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDate.FormattingEnabled = true;
            this.comboDate.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.comboDate.Name = "comboDate";
            this.comboDate.TabIndex = 4;
            //
            // labelResult
            //
            this.labelResult.AutoSize = true;
            this.labelResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelResult.Name = "labelResult";
            this.labelResult.Padding = new System.Windows.Forms.Padding(0, 8, 0, 3);
            this.labelResult.Text = "Result";
            //
            // textResult
            //
            this.textResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textResult.Multiline = true;
            this.textResult.Name = "textResult";
            this.textResult.ReadOnly = true;
            this.textResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textResult.TabIndex = 2;
            this.textResult.TabStop = false;
            //
            // tableButtons
            //
            this.tableButtons.AutoSize = true;
            this.tableButtons.ColumnCount = 3;
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableButtons.Controls.Add(this.buttonImport, 1, 0);
            this.tableButtons.Controls.Add(this.buttonCancel, 2, 0);
            this.tableButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableButtons.Name = "tableButtons";
            this.tableButtons.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.tableButtons.RowCount = 1;
            this.tableButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableButtons.TabIndex = 3;
            //
            // buttonImport
            //
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(150, 30);
            this.buttonImport.TabIndex = 0;
            this.buttonImport.Text = "Import";
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            //
            // buttonCancel
            //
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // ImportDiaryEntriesWizard
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this.textResult);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.groupMapping);
            this.Controls.Add(this.tableTop);
            this.Controls.Add(this.tableButtons);
            this.MinimumSize = new System.Drawing.Size(600, 520);
            this.Name = "ImportDiaryEntriesWizard";
            this.Padding = new System.Windows.Forms.Padding(12);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Diary Entries";
            this.tableTop.ResumeLayout(false);
            this.tableTop.PerformLayout();
            this.groupMapping.ResumeLayout(false);
            this.tableMapping.ResumeLayout(false);
            this.tableMapping.PerformLayout();
            this.tableButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
