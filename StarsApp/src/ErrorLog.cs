/*
 * Records failures in two places: each public method appends a timestamped block to a per-user
 * Error.log under a lock, then passes similar details to WriteToDatabase. That call queues
 * WriteToDatabaseCore on the thread pool and returns at once, so a logging caller never waits on
 * the database. Inside the queued work an AsyncLocal flag is raised, so any entry logged from
 * within that insert is written to the file but not queued again. A failed file write shows a
 * message box only in an interactive session; a failed database write is discarded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
	/// <summary>
	/// Diagnostic writer used by Stars itself.
	///
	/// Errors go to a local log file and, in the background, to the central error log through
	/// dbo.ERROR_LOG_INSERT. Both sinks are best-effort; the database sink swallows its own failures.
	/// </summary>
	internal static class ErrorLog
	{
		/// <summary>
		/// Resolved once when the class is first used; Application.UserAppDataPath is a per-user
		/// folder, so each Windows user keeps a separate log.
		/// </summary>
		private static string LogFilePath = System.IO.Path.GetFullPath(
			System.IO.Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "Error.log"));

		/// <summary>
		/// Like DumpException, but it also writes the command text and each parameter as "name" =
		/// "value", and sends both to the database as the SQL command and parameter list.
		/// </summary>
		public static void DumpDbException(Exception exception, SqlCommand cmd, string loggedFrom)
		{
			try {
				// Locking on the type serialises appends from all threads, so two entries never
				// interleave in the file.
				lock (typeof(ErrorLog)) {
					using (var sw = new StreamWriter(LogFilePath, true)) {
						sw.WriteLine();
						// Each entry starts with the current time converted to UTC in the "r"
						// pattern, which always ends in GMT.
						sw.WriteLine("***Error occurred on {0:r}:", DateTime.Now.ToUniversalTime());
						sw.WriteLine(GetCurrentUserString());
						sw.WriteLine("Logged from: {0}", loggedFrom);
						WriteContextInfo(sw);
						sw.WriteLine("Command info follows:");
						sw.WriteLine(cmd.CommandText);
						foreach (SqlParameter p in cmd.Parameters)
							sw.WriteLine("\"{0}\" = \"{1}\"", p.ParameterName, p.Value);
						sw.WriteLine("Exception info follows:");
						sw.WriteLine(exception.ToString());
						sw.Close();
					}
				}
			} catch {
				// Reached if the file cannot be opened or any write throws; the prompt appears
				// only when a user session can see it, and the database write below still runs.
				if (Environment.UserInteractive)
					MessageBox.Show("An error has occurred writing to the logfile.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// With a null exception the type falls back to "SqlException", which DeriveCategory
			// maps to Database unless loggedFrom matches an earlier rule.
			WriteToDatabase(exception?.GetType().Name ?? "SqlException", loggedFrom,
				exception != null ? exception.Message : null, exception != null ? exception.ToString() : null,
				cmd != null ? cmd.CommandText : null, FormatSqlParameters(cmd));
		}

		public static void DumpException(Exception exception, string loggedFrom)
		{
			try {
				lock (typeof(ErrorLog)) {
					using (var sw = new StreamWriter(LogFilePath, true)) {
						sw.WriteLine();
						sw.WriteLine("***Error occurred on {0:r}:", DateTime.Now.ToUniversalTime());
						sw.WriteLine(GetCurrentUserString());
						sw.WriteLine("Logged from: {0}", loggedFrom);
						WriteContextInfo(sw);
						sw.WriteLine("Exception info follows:");
						sw.WriteLine(exception.ToString());
						sw.Close();
					}
				}
			} catch (Exception) {
				if (Environment.UserInteractive)
					MessageBox.Show("An error has occurred writing to the logfile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			WriteToDatabase(exception?.GetType().Name ?? "Exception", loggedFrom,
				exception != null ? exception.Message : null, exception != null ? exception.ToString() : null, null, null);
		}

		private static string GetCurrentUserString()
		{
			if (Globals.CurrentUser == null) return "Logged in as: (No login information)";
			return "Logged in as: " + Globals.CurrentUser.UserName;
		}

		public static void DumpUserException(StarsDB.UserException exception, string loggedFrom)
		{
			try {
				lock (typeof(ErrorLog)) {
					using (var sw = new StreamWriter(LogFilePath, true)) {
						sw.WriteLine();
						sw.WriteLine("***Error occurred on {0:r}:", DateTime.Now.ToUniversalTime());
						sw.WriteLine(GetCurrentUserString());
						sw.WriteLine("Logged from: {0}", loggedFrom);
						WriteContextInfo(sw);
						sw.WriteLine("Exception info follows:");
						sw.WriteLine(exception.ToString());
						sw.Close();
					}
				}
			} catch {
				if (Environment.UserInteractive)
					MessageBox.Show("An error has occurred writing to the logfile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// Always typed "UserException", which matches no category rule by itself, so the
			// category comes from loggedFrom or the message.
			WriteToDatabase("UserException", loggedFrom, exception?.Message,
				exception != null ? exception.ToString() : null, null, null);
		}

		public static void WriteError(string errorText, string loggedFrom)
		{
			try {
				lock (typeof(ErrorLog)) {
					using (var sw = new StreamWriter(LogFilePath, true)) {
						sw.WriteLine();
						sw.WriteLine("***Error occurred on {0:r}:", DateTime.Now.ToUniversalTime());
						sw.WriteLine(GetCurrentUserString());
						sw.WriteLine("Logged from: {0}", loggedFrom);
						WriteContextInfo(sw);
						sw.WriteLine("Error info follows:");
						sw.WriteLine(errorText);
						sw.Close();
					}
				}
			} catch {
				if (Environment.UserInteractive)
					MessageBox.Show("An error has occurred writing to the logfile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// The error text doubles as the message, and no stack trace is sent.
			WriteToDatabase("WriteError", loggedFrom, errorText, null, null, null);
		}

		public static void DumpDataError(DataGridViewDataErrorEventArgs e, DataGridView dataGridView, string loggedFrom)
		{
			try {
				lock (typeof(ErrorLog)) {
					using (var sw = new StreamWriter(LogFilePath, true)) {
						sw.WriteLine();
						sw.WriteLine("***Error occurred on {0:r}:", DateTime.Now.ToUniversalTime());
						sw.WriteLine(GetCurrentUserString());
						sw.WriteLine("Logged from: {0}", loggedFrom);
						WriteContextInfo(sw);
						sw.WriteLine("DataGridView: {0}", dataGridView.Name);
						sw.WriteLine("Context: {0}", e.Context.ToString());
						sw.Write("Cell Headers: ");
						foreach (DataGridViewColumn column in dataGridView.Columns)
							sw.Write("{0};", column.HeaderText);
						sw.WriteLine("<END>");
						sw.WriteLine("Affected Column ({0}): {1}", e.ColumnIndex, dataGridView.Columns[e.ColumnIndex].HeaderText);
						sw.Write("Affected Row ({0},{1}): ", e.RowIndex, dataGridView.Rows[e.RowIndex].IsNewRow ? "New" : "Not New");
						foreach (DataGridViewCell cell in dataGridView.Rows[e.RowIndex].Cells)
							sw.Write("{0};", cell.Value?.ToString());
						sw.WriteLine("<END>");
						sw.WriteLine("Exception info follows:");
						sw.WriteLine(e.Exception.ToString());
						sw.Close();
					}
				}
			} catch {
				if (Environment.UserInteractive)
					MessageBox.Show("An error has occurred writing to the logfile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			// The database record recomputes the header with its own range check, so an
			// out-of-range ColumnIndex yields an empty column name.
			var columnHeader = (e == null || dataGridView == null || e.ColumnIndex < 0 || e.ColumnIndex >= dataGridView.Columns.Count)
				? "" : dataGridView.Columns[e.ColumnIndex].HeaderText;

			WriteToDatabase("DataError", loggedFrom, e?.Exception?.Message, e?.Exception?.ToString(), null,
				string.Format("DataGridView: {0}; Context: {1}; Column: {2}; Row: {3}",
					dataGridView?.Name, e?.Context, columnHeader, e?.RowIndex));
		}

		/// <summary>
		/// Swallows any failure, so a throwing ErrorContext leaves the entry without context rather
		/// than losing it.
		/// </summary>
		private static void WriteContextInfo(StreamWriter fs)
		{
			try {
				var context = ErrorContext.GetContextString();
				if (!string.IsNullOrWhiteSpace(context)) {
					fs.WriteLine("Context info:");
					fs.Write(context);
				}
			} catch {
			}
		}

		// Set while an entry is being written to the database: StarsDB logs its own connection
		// failures, and those are not written to the database again.
		private static readonly System.Threading.AsyncLocal<bool> _writingToDatabase = new System.Threading.AsyncLocal<bool>();

		private static void WriteToDatabase(string errorType, string loggedFrom, string message, string stackTrace, string sqlCommand, string sqlParameters)
		{
			// The flag is raised only inside the queued insert, and AsyncLocal values flow into
			// work started from that context, so a failure logged during the insert sees true and
			// stops here.
			if (_writingToDatabase.Value)
				return;
			try {
				// The task is not awaited; the caller continues at once and the task's outcome is
				// never observed.
				Task.Run(() => WriteToDatabaseCore(errorType, loggedFrom, message, stackTrace, sqlCommand, sqlParameters));
			} catch {
			}
		}

		private static void WriteToDatabaseCore(string errorType, string loggedFrom, string message, string stackTrace, string sqlCommand, string sqlParameters)
		{
			// Setting the flag inside the task changes only this asynchronous flow, so the
			// caller's own later errors are still queued.
			_writingToDatabase.Value = true;
			try {
				// The message is cut to its first 2000 characters; for example, a 2500-character
				// message keeps characters 0 to 1999.
				if (message != null && message.Length > 2000) message = message.Substring(0, 2000);

				var category = DeriveCategory(loggedFrom, errorType, message);
				var context = SafeGetContextString();

				int? userNo = null;
				string userName = null;
				// A throw while reading the current user leaves both values null rather than
				// aborting the insert.
				try {
					if (Globals.CurrentUser != null) {
						userNo = Globals.CurrentUser.UserNo;
						userName = Globals.CurrentUser.UserName;
					}
				} catch {
				}

				var version = SafeGetStarsVersion();
				var machineName = SafeGetMachineName();

				using (var sdb = new StarsDB(true))
				using (var cmd = sdb.NewCommand("dbo.ERROR_LOG_INSERT")) {
					cmd.CommandType = CommandType.StoredProcedure;
					cmd.CommandTimeout = 0;
					// Each null argument is sent as DBNull, so the procedure receives SQL NULL
					// rather than a missing parameter.
					cmd.Parameters.AddWithValue("@USER_NO",        (object)userNo      ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@USER_NAME",      (object)userName    ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@STARS_VERSION",  (object)version     ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@LOGGED_FROM",    (object)loggedFrom  ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@ERROR_TYPE",     (object)errorType   ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@ERROR_CATEGORY", (object)category    ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@MESSAGE",        (object)message     ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@STACK_TRACE",    (object)stackTrace  ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@CONTEXT_INFO",   (object)context     ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@SQL_COMMAND",    (object)sqlCommand  ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@SQL_PARAMETERS", (object)sqlParameters ?? DBNull.Value);
					cmd.Parameters.AddWithValue("@MACHINE_NAME",   (object)machineName ?? DBNull.Value);
					cmd.ExecuteNonQuery();
				}
			} catch {
			}
		}

		/// <summary>
		/// The first matching rule wins and each Contains is case-sensitive. A loggedFrom of "Word
		/// login" gives Login, not Templates, while "Login screen" falls through to the later
		/// tests.
		/// </summary>
		private static string DeriveCategory(string loggedFrom, string errorType, string message)
		{
			if (loggedFrom != null && loggedFrom.Contains("login")) return "Login";
			if (loggedFrom != null && loggedFrom.Contains("RestoreSettings")) return "Settings";
			if (loggedFrom != null && loggedFrom.Contains("UI thread")) return "UIThread";
			// Only this rule and the Network rule look beyond loggedFrom, so a SqlException whose
			// loggedFrom mentions login or RestoreSettings is still filed under those.
			if (errorType != null && errorType.Contains("SqlException")) return "Database";
			if (message != null && message.Contains("remote name could not be resolved")) return "Network";
			if (loggedFrom != null && loggedFrom.Contains("Word")) return "Templates";
			if (loggedFrom != null && loggedFrom.Contains("Bad Email")) return "Bad Email";
			if (loggedFrom != null && loggedFrom.Contains("Email Merge")) return "Email";
			if (loggedFrom != null && loggedFrom.Contains("Holiday")) return "HolidayMismatch";
			return "General";
		}

		/// <summary>
		/// Returns null for a missing command or an empty parameter list, so the column stays NULL
		/// instead of holding an empty string.
		/// </summary>
		private static string FormatSqlParameters(SqlCommand cmd)
		{
			if (cmd == null || cmd.Parameters.Count == 0) return null;

			try {
				var sb = new StringBuilder();
				foreach (SqlParameter p in cmd.Parameters) {
					sb.AppendFormat("\"{0}\" = \"{1}\"", p.ParameterName, p.Value);
					sb.AppendLine();
				}
				return sb.ToString();
			} catch {
				return null;
			}
		}

		/// <summary>
		/// These helpers turn any exception into null, so one failing lookup only blanks its own
		/// column.
		/// </summary>
		private static string SafeGetContextString()
		{
			try {
				return ErrorContext.GetContextString();
			} catch {
				return null;
			}
		}

		private static string SafeGetStarsVersion()
		{
			try {
				return Application.ProductVersion;
			} catch {
				return null;
			}
		}

		private static string SafeGetMachineName()
		{
			try {
				return Environment.MachineName;
			} catch {
				return null;
			}
		}
	}
}
