/*
 * Imports student data from a spreadsheet into the database in two stages. The constructor loads
 * every sheet into a DataSet, and CreateOptionsModel picks one sheet, asking a TableSelectNeeded
 * handler when there are several, then lists its columns with the actions the user's permissions
 * allow and the mappings remembered from the last import. DoImport converts and checks every row
 * before any write, raising DataImportError for each problem, then runs updates and inserts in a
 * transaction that restarts whenever a student fails. DoImport reads the sheet CreateOptionsModel
 * chose, so that call must come first; mappings are saved only after a commit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using SelnoVel.Stars.CometUI.DataImport.Models;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars.DataImport
{
    /// <summary>
    /// Holds the loaded workbook and the selected sheet between calls, and owns the DataSet that
    /// Dispose releases.
    /// </summary>
    internal class ExcelStudentImport : IDisposable
    {
        /// <summary>
        /// Every sheet read from the file, one DataTable per sheet, filled once in the constructor
        /// and disposed in Dispose.
        /// </summary>
        private readonly DataSet _data;
        /// <summary>
        /// Sheet chosen by CreateOptionsModel; it stays null until that call returns options, and
        /// DoImport iterates its rows.
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// Strips sheet-name decoration to get a display name. The last alternative matches any
        /// string, so every name matches and at least one capture group succeeds. Examples:
        /// "[Sheet1$]" matches the first alternative with group 1 = Sheet1; "Sheet1$" fails the
        /// bracketed forms and matches the third, giving group 3 = Sheet1; "Sheet1" falls through
        /// to the last, giving group 4 = Sheet1.
        /// </summary>
        private static readonly Regex TableNameRegex = new Regex(@"^\[(.*)\$]$|^\[(.*)\$]$|^(.*)\$$|^(.*)$", RegexOptions.Compiled);

        /// <summary>
        /// Reads the whole file up front through ExcelDataExtractor; nothing else in this class
        /// touches the file afterwards.
        /// </summary>
        public ExcelStudentImport(string path)
        {
            var ele = new ExcelDataExtractor(path);
            _data = ele.ExtractData();
        }

        /// <summary>
        /// Raised only when the file holds more than one sheet; a handler sets SelectedTable, and
        /// leaving it null makes CreateOptionsModel return null.
        /// </summary>
        public event EventHandler<TableSelectEventArgs> TableSelectNeeded;
        /// <summary>
        /// Raised for row conversion and validation problems, missing student numbers and database
        /// failures; the handler's ContinueAnyway decides between dropping the affected student and
        /// aborting DoImport with false.
        /// </summary>
        public event EventHandler<StudentDataImportErrorEventArgs> DataImportError;

        protected void OnTableSelectNeeded(TableSelectEventArgs args)
        {
            TableSelectNeeded?.Invoke(this, args);
        }

        protected void OnDataImportError(StudentDataImportErrorEventArgs args)
        {
            // With no subscriber the args come back unchanged, so whatever ContinueAnyway held
            // when the args were built decides whether DoImport continues.
            DataImportError?.Invoke(this, args);
        }

        /// <summary>
        /// Creates the data model for the options window.
        /// </summary>
        public ExcelImportOptions CreateOptionsModel()
        {
            // An empty workbook yields null, the same result as a cancelled sheet choice, so
            // callers get no options in both cases.
            if (_data.Tables.Count == 0)
                return null;

            if (_data.Tables.Count > 1)
            {
                // surface a UI for multiple tables
                var input = _data.Tables.Cast<DataTable>()
                    .Select(t => Tuple.Create(TableNameRegex.Match(t.TableName).Groups.Cast<Group>().Skip(1).First(g => g.Success).Value, t))
                    .ToList();
                // Each choice pairs the cleaned sheet name from TableNameRegex with its DataTable;
                // Skip(1) drops group 0, the whole match, so First returns the first capture group
                // that matched.
                var e = new TableSelectEventArgs(input);
                OnTableSelectNeeded(e);
                if (e.SelectedTable == null)
                    return null;
                // Item2 of the chosen pair is the DataTable; Item1 was only the display name.
                _dataTable = e.SelectedTable.Item2;
            }
            else
            {
                // A single sheet is taken without raising TableSelectNeeded.
                _dataTable = _data.Tables[0];
            }

            // Every column starts on the Ignore action, and its display name replaces each '#' in
            // the caption with '.', so a caption "Student #" shows as "Student ."; remembered
            // mappings are matched against this replaced name, not the raw caption.
            var columns = new List<IExcelImportColumn>();
            foreach (DataColumn col in _dataTable.Columns)
            {
                columns.Add(new ExcelImportColumn
                {
                    Name = col.Caption.Replace('#', '.'),
                    DataColumn = col,
                    ImportAction = ExcelImportIgnoreColumnAction.Instance,
                });
            }

            // The visa-type lookup is read from configuration once here and shared by the visa
            // type action; the offered actions reflect the current user's permissions at this
            // moment.
            var options = new ExcelImportOptions(columns, GetImportActions(new ExcelImportStringLookupConverter(GetVisaTypeLookup())));

            // Applied after all columns default to Ignore, so only columns whose name was
            // remembered change.
            LoadRecentlyUsedDefaults(options);
            return options;
        }

        /// <summary>
        /// Restores the last saved choices onto fresh options. The student-number list is stored
        /// newest first, so the first stored name matching a current column, ignoring case, wins:
        /// with stored ["Stud No", "ID"] and columns "ID" and "stud no", "stud no" is chosen.
        /// Column actions are matched first by column name and then by action display name.
        /// </summary>
        private static void LoadRecentlyUsedDefaults(ExcelImportOptions options)
        {
            if (Properties.Settings.Default.ExcelImportRecentStudentNumberColumns != null)
            {
                foreach (string col in Properties.Settings.Default.ExcelImportRecentStudentNumberColumns)
                {
                    var c = options.Columns.FirstOrDefault(x => x.Name.Equals(col, StringComparison.CurrentCultureIgnoreCase));
                    if (c != null)
                    {
                        options.MatchStudentNumberColumn = c;
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(Properties.Settings.Default.ExcelImportRecentColumnActions))
            {
                // The stored list is keyed case-insensitively by column name, the same comparer
                // SaveRecentlyUsedDefaults uses when building it.
                var recent = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ExcelImportRecentColumnAction>>(Properties.Settings.Default.ExcelImportRecentColumnActions)
                    .ToDictionary(
                        x => x.ColumnName,
                        x => x,
                        StringComparer.CurrentCultureIgnoreCase
                    );
                // Actions are looked up by display name; grouping keeps only the first action for
                // each display name, so two actions sharing a display name do not make
                // ToDictionary throw.
                var ia = options.AvailableActions.GroupBy(x => x.DisplayName).ToDictionary(x => x.Key, x => x.First());
                foreach (var col in options.Columns)
                {
                    if (recent.TryGetValue(col.Name, out ExcelImportRecentColumnAction r))
                    {
                        // An empty stored action means the column was explicitly left on Ignore.
                        if (string.IsNullOrEmpty(r.MapToAction))
                        {
                            col.ImportAction = ExcelImportIgnoreColumnAction.Instance;
                        }
                        else
                        {
                            // A stored display name not present among the available actions leaves
                            // the column on Ignore.
                            if (ia.TryGetValue(r.MapToAction, out IExcelImportAction action))
                            {
                                col.ImportAction = action;
                            }
                        }
                    }
                }
            }

            // Restored unconditionally, so the setting's current value replaces whatever the
            // options held.
            options.ClearOutExistingDataIfExcelCellIsEmpty = Properties.Settings.Default.ExcelImportClearOutExistingDataIfExcelCellIsEmpty;
        }

        /// <summary>
        /// Records this import's choices for the next CreateOptionsModel: the chosen student-number
        /// column goes to the front of its list, each mapped column's action display name is
        /// stored, and the clear-out flag is copied. Called only from DoImport after a commit, so
        /// cancelled or failed imports leave the settings untouched.
        /// </summary>
        private static void SaveRecentlyUsedDefaults(ExcelImportOptions options)
        {
            // student #
            if (options.MatchStudentNumberColumn != null && !String.IsNullOrEmpty(options.MatchStudentNumberColumn.Name))
            {
                if (Properties.Settings.Default.ExcelImportRecentStudentNumberColumns == null)
                    Properties.Settings.Default.ExcelImportRecentStudentNumberColumns = new System.Collections.Specialized.StringCollection();
                // Removes any existing entry equal ignoring case before inserting at the front, so
                // the list holds no case variants of one name. Example: ["ID", "Stud No"] with
                // choice "stud no" becomes ["stud no", "ID"]. When nothing matches, FirstOrDefault
                // gives null and Remove finds nothing to remove.
                Properties.Settings.Default.ExcelImportRecentStudentNumberColumns.Remove(Properties.Settings.Default.ExcelImportRecentStudentNumberColumns.Cast<string>().FirstOrDefault(x => x.Equals(options.MatchStudentNumberColumn.Name, StringComparison.CurrentCultureIgnoreCase)));
                Properties.Settings.Default.ExcelImportRecentStudentNumberColumns.Insert(0, options.MatchStudentNumberColumn.Name);
            }

            // actions
            Dictionary<string, ExcelImportRecentColumnAction> recent;
            // Starts from the stored mappings, so columns absent from this sheet keep their
            // remembered actions.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.ExcelImportRecentColumnActions))
            {
                recent = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ExcelImportRecentColumnAction>>(Properties.Settings.Default.ExcelImportRecentColumnActions)
                    .ToDictionary(
                        x => x.ColumnName,
                        x => x,
                        StringComparer.CurrentCultureIgnoreCase
                    );
            }
            else
            {
                recent = new Dictionary<string, ExcelImportRecentColumnAction>(StringComparer.CurrentCultureIgnoreCase);
            }

            foreach (var col in options.Columns)
            {
                // Ignore or no action deletes the stored mapping, so this method never writes an
                // empty MapToAction; other actions are stored by display name, the key
                // LoadRecentlyUsedDefaults matches on.
                if (col.ImportAction == null || col.ImportAction == ExcelImportIgnoreColumnAction.Instance)
                {
                    recent.Remove(col.Name);
                }
                else
                {
                    if (recent.TryGetValue(col.Name, out ExcelImportRecentColumnAction r))
                    {
                        r.MapToAction = col.ImportAction.DisplayName;
                    }
                    else
                    {
                        // New entries use the column name as shown in the options, which is the
                        // name after '#' replacement.
                        recent.Add(col.Name, new ExcelImportRecentColumnAction { ColumnName = col.Name, MapToAction = col.ImportAction.DisplayName });
                    }
                }
            }

            Properties.Settings.Default.ExcelImportClearOutExistingDataIfExcelCellIsEmpty = options.ClearOutExistingDataIfExcelCellIsEmpty;
            // Stored as a JSON list of entries; the dictionary keys are not serialized separately,
            // since ColumnName inside each entry carries them.
            Properties.Settings.Default.ExcelImportRecentColumnActions = Newtonsoft.Json.JsonConvert.SerializeObject(recent.Values.ToList());
            // Persists all three settings together.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Performs the student data import.
        /// </summary>
        public bool DoImport(ExcelImportOptions options)
        {
            if (options == null)
                throw new ArgumentNullException(nameof(options));

            // Validate returns null when the options are acceptable; any other result aborts with
            // an exception before anything is read or written.
            if (options.Validate() != null)
                throw new InvalidOperationException("model is not valid");

            var importRows = new List<ExcelImportDataRow>();

            // collect data
            var studentSelectColumns = options.Columns.Where(x => x.ImportAction is ExcelImportStudentFieldAction).ToList();
            // Columns are split by action type into four lists; visa and eCoE actions share the
            // FROM_DATE and TO_DATE column names, so keeping them apart is what lets their dates
            // be checked separately below.
            var createStudentContactColumns = options.Columns.Where(x => x.ImportAction is ExcelImportCreateStudentContactAction).ToList();
            var createStudentVisaColumns = options.Columns.Where(x => x.ImportAction is ExcelImportCreateStudentVisaAction).ToList();
            var createStudentCoeColumns = options.Columns.Where(x => x.ImportAction is ExcelImportCreateStudentCoeAction).ToList();
            // Rows without a student number are counted and reported once after the scan rather
            // than per row.
            var emptyStudentNoRowCount = 0;
            // First stage: builds one ExcelImportDataRow per usable row without touching the
            // database, so returning false anywhere in this loop leaves the database unchanged.
            foreach (DataRow row in _dataTable.Rows)
            {
                var studentNo = row.ReadValueAsString(options.MatchStudentNumberColumn.DataColumn);
                if (string.IsNullOrWhiteSpace(studentNo))
                {
                    emptyStudentNoRowCount++;
                    continue;
                }

                // The student number is trimmed for matching against CUSTOMER.CODE; blank and
                // whitespace-only numbers were already skipped.
                var importRow = new ExcelImportDataRow
                {
                    StudentNo = studentNo.Trim()
                };

                // Errors for this row are collected across all columns so the handler sees them
                // together instead of stopping at the first.
                var errors = new List<string>();
                foreach (var col in studentSelectColumns)
                {
                    var action = (ExcelImportStudentFieldAction)col.ImportAction;
                    object value;
                    try
                    {
                        // A converter exception becomes a row error naming the raw cell and the
                        // action, and only that column is skipped; the remaining columns of the
                        // row are still checked.
                        value = action.ValueConverter.Convert(row[col.DataColumn]);
                    }
                    catch
                    {
                        errors.Add($"Invalid value '{row[col.DataColumn]}' for {action.DisplayName}");
                        continue;
                    }

                    // Only student-field updates honour ClearOutExistingDataIfExcelCellIsEmpty.
                    // When it is false, a null or empty value is dropped so the existing database
                    // value stays; when true, it is kept and written, with null sent as DBNull.
                    // For example an empty Mobile cell leaves MOBILE unchanged by default but
                    // clears it with the flag set.
                    if (!options.ClearOutExistingDataIfExcelCellIsEmpty && ((value is string v && string.IsNullOrEmpty(v)) || value == null))
                        continue;

                    // Student fields keep their target table so the write stage can group them
                    // into one UPDATE per table.
                    importRow.StudentFields.Add(new ColumnNameAndValue(action.TableName, action.ColumnName, value));
                }

                foreach (var col in createStudentContactColumns)
                {
                    var action = (ExcelImportCreateStudentContactAction)col.ImportAction;
                    object value;
                    try
                    {
                        value = action.ValueConverter.Convert(row[col.DataColumn]);
                    }
                    catch
                    {
                        errors.Add($"Invalid value '{row[col.DataColumn]}' for {action.DisplayName}");
                        continue;
                    }

                    // New contact, visa and eCoE records skip only null values; an empty string
                    // returned by the converter is still inserted.
                    if (value == null)
                        continue;

                    // Contact fields carry only a column name because they all go into
                    // STU_CONTACT.
                    importRow.CreateStudentContactFields.Add(new ColumnNameAndValue(action.ColumnName, value));
                }

                foreach (var col in createStudentVisaColumns)
                {
                    var action = (ExcelImportCreateStudentVisaAction)col.ImportAction;
                    object value;
                    try
                    {
                        value = action.ValueConverter.Convert(row[col.DataColumn]);
                    }
                    catch
                    {
                        errors.Add($"Invalid value '{row[col.DataColumn]}' for {action.DisplayName}");
                        continue;
                    }

                    if (value == null)
                        continue;

                    importRow.CreateStudentVisaFields.Add(new ColumnNameAndValue(action.ColumnName, value));
                }

                foreach (var col in createStudentCoeColumns)
                {
                    var action = (ExcelImportCreateStudentCoeAction)col.ImportAction;
                    object value;
                    try
                    {
                        value = action.ValueConverter.Convert(row[col.DataColumn]);
                    }
                    catch
                    {
                        errors.Add($"Invalid value '{row[col.DataColumn]}' for {action.DisplayName}");
                        continue;
                    }

                    if (value == null)
                        continue;

                    importRow.CreateStudentCoeFields.Add(new ColumnNameAndValue(action.ColumnName, value));
                }

                // validate eCoE/visa dates
                if (importRow.CreateStudentVisaFields.Any())
                {
                    // SingleOrDefault finds each value by column name, and the as casts turn a
                    // missing column or a value of another type into null. Comparisons on nullable
                    // values are false when either side is null, so the order check fires only
                    // when both dates exist.
                    var typeNo = importRow.CreateStudentVisaFields.SingleOrDefault(x => x.ColumnName.Equals("TYPE_NO"))?.Value as int?;
                    var fromDate = importRow.CreateStudentVisaFields.SingleOrDefault(x => x.ColumnName.Equals("FROM_DATE"))?.Value as DateTime?;
                    var toDate = importRow.CreateStudentVisaFields.SingleOrDefault(x => x.ColumnName.Equals("TO_DATE"))?.Value as DateTime?;
                    if (toDate < fromDate)
                        errors.Add("Visa to date is before visa from date");
                    // Visa dates are optional but must come as a pair, while a visa type is
                    // required whenever any visa column produced a value.
                    if (toDate.HasValue && !fromDate.HasValue)
                        errors.Add("Visa from date is required when to date is specified");
                    if (!toDate.HasValue && fromDate.HasValue)
                        errors.Add("Visa to date is required when from date is specified");
                    if (!typeNo.HasValue)
                        errors.Add($"Visa type is required");
                }

                if (importRow.CreateStudentCoeFields.Any())
                {
                    var fromDate = importRow.CreateStudentCoeFields.SingleOrDefault(x => x.ColumnName.Equals("FROM_DATE"))?.Value as DateTime?;
                    var toDate = importRow.CreateStudentCoeFields.SingleOrDefault(x => x.ColumnName.Equals("TO_DATE"))?.Value as DateTime?;
                    if (toDate < fromDate)
                        errors.Add("eCoE to date is before eCoE from date");
                    // Unlike visa dates, both eCoE dates are required whenever any eCoE column
                    // produced a value.
                    if (!fromDate.HasValue)
                        errors.Add("eCoE from date is required");
                    if (!toDate.HasValue)
                        errors.Add("eCoE to date is required");
                }

                // A row with errors is never queued; ContinueAnyway only chooses between dropping
                // it and aborting with false, and since nothing has been written yet, aborting
                // needs no rollback.
                if (errors.Any())
                {
                    var errorArgs = new StudentDataImportErrorEventArgs(importRow.StudentNo, errors);
                    OnDataImportError(errorArgs);
                    if (!errorArgs.ContinueAnyway)
                        return false;
                }
                else
                {
                    importRows.Add(importRow);
                }
            }

            if (emptyStudentNoRowCount > 0)
            {
                // Raised once, with a null student number, after all rows; declining it aborts
                // even when every numbered row was valid.
                var errorArgs = new StudentDataImportErrorEventArgs(null, new[] { "Some rows do not have a student number and will be skipped." });
                OnDataImportError(errorArgs);
                if (!errorArgs.ContinueAnyway)
                    return false;
            }

            // Read once so every statement in the import stamps the same user number.
            var userNo = GetUserNo();

            using (StarsDB db = new StarsDB(true))
            {
                // Student numbers whose writes failed; it outlives each transaction so every later
                // pass skips them.
                var missingStudnos = new HashSet<string>();

                // Each pass runs the remaining rows in one transaction. When a student fails and
                // the handler continues, the pass ends, the student joins missingStudnos and a new
                // pass starts from the first row, redoing earlier students' writes. Each restart
                // adds a number not yet in the set, because such rows are skipped, so restarts are
                // bounded by the distinct student numbers. Example: rows A, B, C with B missing
                // run A, fail at B, then rerun A and C and commit.
                while (true)
                {
                    using (db.BeginTransaction())
                    {
                        // Set when a failure ends the pass; it tells both the row loop and the
                        // pass loop to stop and retry.
                        var cleared = false;

                        foreach (var row in importRows)
                        {

                            if (missingStudnos.Contains(row.StudentNo))
                                continue;

                            // Checks the student exists before any write, so a wrong number is
                            // reported as not found rather than as a failed update.
                            using (var cmd = db.NewCommand("select 1 from STUDENT join CUSTOMER on STUDENT.CUSTOMER_NO = CUSTOMER.CUSTOMER_NO where CUSTOMER.CODE = @sno"))
                            {
                                cmd.Parameters.AddWithValue("sno", row.StudentNo);
                                var r = cmd.ExecuteScalar();
                                // ExecuteScalar returns null when the query yields no row, which
                                // here means no student has this code.
                                if (r == null)
                                {
                                    var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Student not found (check student number)." });
                                    OnDataImportError(errorArgs);
                                    if (!errorArgs.ContinueAnyway)
                                        return false;
                                    // Rolls back this pass's writes for the earlier rows; they are
                                    // repeated in the next pass.
                                    db.Transaction.Rollback();
                                    missingStudnos.Add(row.StudentNo);
                                    cleared = true;
                                    break;
                                }
                            }

                            // USER_NO and the current UTC time as WHO_DATE are appended, so
                            // STUDENT is updated even when no STUDENT column was mapped, and
                            // fields are grouped into one UPDATE per table. Example: Email then
                            // Custom 1 give UPDATE [STUDENT] SET [EMAIL] = @p0, [USER_NO] = @p1,
                            // [WHO_DATE] = @p2 and UPDATE [CUSTOMER] SET [CUSTOM_1] = @p0, each
                            // joined to the student by CUSTOMER.CODE.
                            var tableGroups = row.StudentFields.Concat(new[] { new ColumnNameAndValue("STUDENT", "USER_NO", userNo), new ColumnNameAndValue("STUDENT", "WHO_DATE", DateTime.UtcNow) }).GroupBy(x => x.TableName);

                            foreach (var tg in tableGroups)
                            {
                                using (var cmd = db.NewCommand())
                                {
                                    var sets = new List<string>();
                                    // Parameter numbers restart at p0 for each table because every
                                    // table gets its own command; identifiers are bracket-quoted
                                    // and null values sent as DBNull.
                                    foreach (var item in tg.Select((x, i) => new { CommandSnippet = $"{QuoteIdentifier(x.ColumnName)} = @p{i}", ParamName = $"p{i}", Value = x.Value ?? DBNull.Value }))
                                    {
                                        sets.Add(item.CommandSnippet);
                                        cmd.Parameters.AddWithValue(item.ParamName, item.Value);
                                    }

                                    // The UPDATE ... FROM join limits the update to rows joined to
                                    // the student with this code, which is why sno is added after
                                    // the numbered parameters.
                                    cmd.CommandText = $"UPDATE {QuoteIdentifier(tg.Key)} SET {string.Join(", ", sets)} FROM STUDENT JOIN CUSTOMER ON STUDENT.CUSTOMER_NO = CUSTOMER.CUSTOMER_NO WHERE CUSTOMER.CODE = @sno";
                                    cmd.Parameters.AddWithValue("sno", row.StudentNo);

                                    try
                                    {
                                        // Exactly one affected row is required; zero rows or
                                        // several students sharing the code both count as a
                                        // failure.
                                        if (cmd.ExecuteNonQuery() != 1)
                                        {
                                            var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I101: Import failed." });
                                            OnDataImportError(errorArgs);
                                            if (!errorArgs.ContinueAnyway)
                                                return false;
                                            db.Transaction.Rollback();
                                            missingStudnos.Add(row.StudentNo);
                                            cleared = true;
                                            break;
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        // Logs the command for diagnosis and shows the first SQL
                                        // Server error message when the exception is a
                                        // SqlException, otherwise the exception's own message.
                                        ErrorLog.DumpDbException(e, cmd, "Excel import");
                                        var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I102: Import failed. " + ((e as System.Data.SqlClient.SqlException)?.Errors?.Cast<System.Data.SqlClient.SqlError>()?.Select(x => x.Message)?.FirstOrDefault() ?? e.Message) });
                                        OnDataImportError(errorArgs);
                                        if (!errorArgs.ContinueAnyway)
                                            return false;
                                        missingStudnos.Add(row.StudentNo);
                                        cleared = true;
                                        break;
                                    }
                                }
                            }

                            // The breaks above leave only the per-table loop; this one leaves the
                            // row loop so the pass can restart.
                            if (cleared)
                                break;

                            // Inserts one contact by selecting the student's STUD_NO in the same
                            // statement, so the row count reflects how many students matched the
                            // code and the != 1 check treats zero or several as failure.
                            if (row.CreateStudentContactFields.Any())
                            {
                                using (var cmd = db.NewCommand())
                                {
                                    var names = new List<string>();
                                    var tokens = new List<string>();
                                    foreach (var item in row.CreateStudentContactFields.Select((x, i) => new { ColumnName = QuoteIdentifier(x.ColumnName), ParamName = $"p{i}", Value = x.Value ?? DBNull.Value }))
                                    {
                                        names.Add(item.ColumnName);
                                        tokens.Add($"@{item.ParamName}");
                                        cmd.Parameters.AddWithValue(item.ParamName, item.Value);
                                    }

                                    // Column names and value tokens are built in the same order,
                                    // so the i-th name lines up with @p i.
                                    cmd.CommandText = $"INSERT INTO STU_CONTACT(STUD_NO, {string.Join(", ", names)}) SELECT STUDENT.STUD_NO, {string.Join(", ", tokens)} FROM STUDENT JOIN CUSTOMER ON STUDENT.CUSTOMER_NO = CUSTOMER.CUSTOMER_NO WHERE CUSTOMER.CODE = @sno";
                                    cmd.Parameters.AddWithValue("sno", row.StudentNo);

                                    try
                                    {
                                        if (cmd.ExecuteNonQuery() != 1)
                                        {
                                            var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I103: Import failed." });
                                            OnDataImportError(errorArgs);
                                            if (!errorArgs.ContinueAnyway)
                                                return false;
                                            db.Transaction.Rollback();
                                            missingStudnos.Add(row.StudentNo);
                                            cleared = true;
                                            // Inside the row loop, this break ends the row loop
                                            // directly, unlike the per-table update above.
                                            break;
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        ErrorLog.DumpDbException(e, cmd, "Excel import");
                                        var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I104: Import failed. " + ((e as System.Data.SqlClient.SqlException)?.Errors?.Cast<System.Data.SqlClient.SqlError>()?.Select(x => x.Message)?.FirstOrDefault() ?? e.Message) });
                                        OnDataImportError(errorArgs);
                                        if (!errorArgs.ContinueAnyway)
                                            return false;
                                        missingStudnos.Add(row.StudentNo);
                                        cleared = true;
                                        break;
                                    }
                                }
                            }

                            // Creates one CUSTOMER_VISA record keyed by the student's CUSTOMER_NO
                            // and stamped with the importing user through @uno.
                            if (row.CreateStudentVisaFields.Any())
                            {
                                using (var cmd = db.NewCommand())
                                {
                                    var names = new List<string>();
                                    var tokens = new List<string>();
                                    foreach (var item in row.CreateStudentVisaFields.Select((x, i) => new { ColumnName = QuoteIdentifier(x.ColumnName), ParamName = $"p{i}", Value = x.Value ?? DBNull.Value }))
                                    {
                                        names.Add(item.ColumnName);
                                        tokens.Add($"@{item.ParamName}");
                                        cmd.Parameters.AddWithValue(item.ParamName, item.Value);
                                    }

                                    cmd.CommandText = $"INSERT INTO CUSTOMER_VISA(CUSTOMER_NO, USER_NO, {string.Join(", ", names)}) SELECT CUSTOMER.CUSTOMER_NO, @uno, {string.Join(", ", tokens)} FROM STUDENT JOIN CUSTOMER ON STUDENT.CUSTOMER_NO = CUSTOMER.CUSTOMER_NO WHERE CUSTOMER.CODE = @sno";
                                    cmd.Parameters.AddWithValue("sno", row.StudentNo);
                                    cmd.Parameters.AddWithValue("uno", userNo);

                                    try
                                    {
                                        if (cmd.ExecuteNonQuery() != 1)
                                        {
                                            var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I105: Import failed." });
                                            OnDataImportError(errorArgs);
                                            if (!errorArgs.ContinueAnyway)
                                                return false;
                                            db.Transaction.Rollback();
                                            missingStudnos.Add(row.StudentNo);
                                            cleared = true;
                                            break;
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        ErrorLog.DumpDbException(e, cmd, "Excel import");
                                        var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I106: Import failed. " + ((e as System.Data.SqlClient.SqlException)?.Errors?.Cast<System.Data.SqlClient.SqlError>()?.Select(x => x.Message)?.FirstOrDefault() ?? e.Message) });
                                        OnDataImportError(errorArgs);
                                        if (!errorArgs.ContinueAnyway)
                                            return false;
                                        missingStudnos.Add(row.StudentNo);
                                        cleared = true;
                                        break;
                                    }
                                }
                            }

                            // Creates one ATTEND_TRACKING record for the student's STUD_NO with
                            // the importing user as creator and a fixed status of 1.
                            if (row.CreateStudentCoeFields.Any())
                            {
                                using (var cmd = db.NewCommand())
                                {
                                    var names = new List<string>();
                                    var tokens = new List<string>();
                                    foreach (var item in row.CreateStudentCoeFields.Select((x, i) => new { ColumnName = QuoteIdentifier(x.ColumnName), ParamName = $"p{i}", Value = x.Value ?? DBNull.Value }))
                                    {
                                        names.Add(item.ColumnName);
                                        tokens.Add($"@{item.ParamName}");
                                        cmd.Parameters.AddWithValue(item.ParamName, item.Value);
                                    }

                                    cmd.CommandText = $"INSERT INTO ATTEND_TRACKING(STUD_NO, CREATE_USER_NO, STATUS_NO, {string.Join(", ", names)}) SELECT STUDENT.STUD_NO, @uno, 1, {string.Join(", ", tokens)} FROM STUDENT JOIN CUSTOMER ON STUDENT.CUSTOMER_NO = CUSTOMER.CUSTOMER_NO WHERE CUSTOMER.CODE = @sno";
                                    cmd.Parameters.AddWithValue("sno", row.StudentNo);
                                    cmd.Parameters.AddWithValue("uno", userNo);

                                    try
                                    {
                                        if (cmd.ExecuteNonQuery() != 1)
                                        {
                                            var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I107: Import failed." });
                                            OnDataImportError(errorArgs);
                                            if (!errorArgs.ContinueAnyway)
                                                return false;
                                            db.Transaction.Rollback();
                                            missingStudnos.Add(row.StudentNo);
                                            cleared = true;
                                            break;
                                        }
                                    }
                                    catch (System.Exception e)
                                    {
                                        ErrorLog.DumpDbException(e, cmd, "Excel import");
                                        var errorArgs = new StudentDataImportErrorEventArgs(row.StudentNo, new[] { "Error I108: Import failed. " + ((e as System.Data.SqlClient.SqlException)?.Errors?.Cast<System.Data.SqlClient.SqlError>()?.Select(x => x.Message)?.FirstOrDefault() ?? e.Message) });
                                        OnDataImportError(errorArgs);
                                        if (!errorArgs.ContinueAnyway)
                                            return false;
                                        missingStudnos.Add(row.StudentNo);
                                        cleared = true;
                                        break;
                                    }
                                }
                            }
                        }

                        // A failed pass abandons this transaction; continue leaves the using block
                        // and starts a fresh pass.
                        if (cleared)
                        {
                            continue;
                        }

                        // Reached only after a full pass without failure, so every queued row
                        // except the skipped students is written together. With no queued rows the
                        // empty transaction still commits and the call returns true.
                        db.Transaction.Commit();

                        // Saving after the commit keeps settings from recording a mapping whose
                        // import did not complete.
                        SaveRecentlyUsedDefaults(options);

                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the DataSet read in the constructor, which also holds the table chosen by
        /// CreateOptionsModel.
        /// </summary>
        public void Dispose()
        {
            _data.Dispose();
        }

        /// <summary>
        /// Bracket-quotes a SQL Server identifier, doubling any ']' so it cannot end the quote
        /// early: "A]B" becomes "[A]]B]". A null identifier gives "[]" because concatenating null
        /// adds nothing.
        /// </summary>
        private static string QuoteIdentifier(string identifier)
        {
            return "[" + identifier?.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Builds the action list offered for each column. Ignore is always first; each other
        /// action appears only when the current user holds its permission: student modify for
        /// student and customer fields, and separate permissions for new contacts, visas and eCoE
        /// records. Student-field actions name a table and column to update, while the create
        /// actions name only a column of the table DoImport inserts into.
        /// </summary>
        private static List<IExcelImportAction> GetImportActions(IExcelImportValueConverter visaTypeLookup)
        {
            var o = new List<IExcelImportAction>
            {
                ExcelImportIgnoreColumnAction.Instance
            };
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Email", TableName = "STUDENT", ColumnName = "EMAIL", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Mobile", TableName = "STUDENT", ColumnName = "MOBILE", ValueConverter = new ExcelImportStringValueConverter(30, "") });
            // Custom field display names come from configuration, so the names shown and stored in
            // settings follow that configuration.
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(1), TableName = "CUSTOMER", ColumnName = "CUSTOM_1", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(2), TableName = "CUSTOMER", ColumnName = "CUSTOM_2", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(3), TableName = "CUSTOMER", ColumnName = "CUSTOM_3", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(4), TableName = "CUSTOMER", ColumnName = "CUSTOM_4", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(5), TableName = "CUSTOMER", ColumnName = "CUSTOM_5", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(6), TableName = "CUSTOMER", ColumnName = "CUSTOM_6", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(7), TableName = "CUSTOMER", ColumnName = "CUSTOM_7", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(8), TableName = "CUSTOMER", ColumnName = "CUSTOM_8", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(9), TableName = "CUSTOMER", ColumnName = "CUSTOM_9", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = GetStudentCustomFieldName(10), TableName = "CUSTOMER", ColumnName = "CUSTOM_10", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Local Address - Line 1", TableName = "STUDENT", ColumnName = "LADDR1", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Local Address - Line 2", TableName = "STUDENT", ColumnName = "LADDR2", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Local Address - Line 3", TableName = "STUDENT", ColumnName = "LADDR3", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Local Address - City", TableName = "STUDENT", ColumnName = "LSUB", ValueConverter = new ExcelImportStringValueConverter(50, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Local Address - State", TableName = "STUDENT", ColumnName = "LSTATE", ValueConverter = new ExcelImportStringValueConverter(20, "") });
            if (Globals.HasPermission(Permissions.StudentModify)) o.Add(new ExcelImportStudentFieldAction() { DisplayName = "Local Address - Postcode", TableName = "STUDENT", ColumnName = "LPCODE", ValueConverter = new ExcelImportStringValueConverter(10, "") });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Name", ColumnName = "NAME", ValueConverter = new ExcelImportStringValueConverter(100) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Contact Info", ColumnName = "CONTACT_INFO", ValueConverter = new ExcelImportStringValueConverter(50) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Address 1", ColumnName = "ADDRESS1", ValueConverter = new ExcelImportStringValueConverter(50) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Address 2", ColumnName = "ADDRESS2", ValueConverter = new ExcelImportStringValueConverter(50) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - City", ColumnName = "SUBURB", ValueConverter = new ExcelImportStringValueConverter(50) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - State", ColumnName = "STATE", ValueConverter = new ExcelImportStringValueConverter(20) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Postcode", ColumnName = "POSTCODE", ValueConverter = new ExcelImportStringValueConverter(10) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Phone 1", ColumnName = "PHONE1", ValueConverter = new ExcelImportStringValueConverter(30) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Phone 2", ColumnName = "PHONE2", ValueConverter = new ExcelImportStringValueConverter(30) });
            if (Globals.HasPermission(Permissions.StudentContactsNew)) o.Add(new ExcelImportCreateStudentContactAction { DisplayName = "Student Contact (New) - Email", ColumnName = "EMAIL", ValueConverter = new ExcelImportStringValueConverter(50) });
            // The visa type is converted through the name-to-id lookup from GetVisaTypeLookup
            // rather than a string converter.
            if (Globals.HasPermission(Permissions.StudentVisaNew)) o.Add(new ExcelImportCreateStudentVisaAction { DisplayName = "Student Visa (New) - Type", ColumnName = "TYPE_NO", ValueConverter = visaTypeLookup });
            if (Globals.HasPermission(Permissions.StudentVisaNew)) o.Add(new ExcelImportCreateStudentVisaAction { DisplayName = "Student Visa (New) - Visa No", ColumnName = "CODE", ValueConverter = new ExcelImportStringValueConverter(50) });
            if (Globals.HasPermission(Permissions.StudentVisaNew)) o.Add(new ExcelImportCreateStudentVisaAction { DisplayName = "Student Visa (New) - From Date", ColumnName = "FROM_DATE", ValueConverter = new ExcelImportDateTimeValueConverter() });
            if (Globals.HasPermission(Permissions.StudentVisaNew)) o.Add(new ExcelImportCreateStudentVisaAction { DisplayName = "Student Visa (New) - To Date", ColumnName = "TO_DATE", ValueConverter = new ExcelImportDateTimeValueConverter() });
            // eCoE actions reuse the CODE, FROM_DATE and TO_DATE column names of the visa actions;
            // DoImport keeps them apart by action type.
            if (Globals.HasPermission(Permissions.StudentCOENew)) o.Add(new ExcelImportCreateStudentCoeAction { DisplayName = "Student eCoE (New) - eCoE No", ColumnName = "CODE", ValueConverter = new ExcelImportStringValueConverter(20) });
            if (Globals.HasPermission(Permissions.StudentCOENew)) o.Add(new ExcelImportCreateStudentCoeAction { DisplayName = "Student eCoE (New) - From Date", ColumnName = "FROM_DATE", ValueConverter = new ExcelImportDateTimeValueConverter() });
            if (Globals.HasPermission(Permissions.StudentCOENew)) o.Add(new ExcelImportCreateStudentCoeAction { DisplayName = "Student eCoE (New) - To Date", ColumnName = "TO_DATE", ValueConverter = new ExcelImportDateTimeValueConverter() });
            return o;
        }

        /// <summary>
        /// Maps visa type names to ids ignoring case, for converting visa type cells; two names
        /// equal ignoring case would make ToDictionary throw.
        /// </summary>
        private static Dictionary<string, object> GetVisaTypeLookup()
        {
            return Globals.Configuration.VisaTypeCollectionDataProvider.GetData().ToDictionary(x => x.Name, x => (object)x.Id, StringComparer.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Returns the configured label of student custom field 1 to 10; any other index throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static string GetStudentCustomFieldName(int index)
        {
            switch (index)
            {
                case 1:
                    return Globals.Configuration.CustomFields.Student.Field1;
                case 2:
                    return Globals.Configuration.CustomFields.Student.Field2;
                case 3:
                    return Globals.Configuration.CustomFields.Student.Field3;
                case 4:
                    return Globals.Configuration.CustomFields.Student.Field4;
                case 5:
                    return Globals.Configuration.CustomFields.Student.Field5;
                case 6:
                    return Globals.Configuration.CustomFields.Student.Field6;
                case 7:
                    return Globals.Configuration.CustomFields.Student.Field7;
                case 8:
                    return Globals.Configuration.CustomFields.Student.Field8;
                case 9:
                    return Globals.Configuration.CustomFields.Student.Field9;
                case 10:
                    return Globals.Configuration.CustomFields.Student.Field10;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        /// <summary>
        /// The current user's number, written to STUDENT.USER_NO, CUSTOMER_VISA.USER_NO and
        /// ATTEND_TRACKING.CREATE_USER_NO.
        /// </summary>
        private static int GetUserNo()
        {
            return Globals.CurrentUser.UserNo;
        }
    }
}
