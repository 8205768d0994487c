using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace SelnoVel.Stars
{
	/// <summary>
	/// Resolves, applies and persists the agency-defined fields that live on LANG_CLASS (start/finish
	/// date + time, and up to ten custom fields). The configured label text is what lets the field be
	/// shown on the class list grid without modelling each column separately.
	/// </summary>
	public static class ClassInformationStore
	{
		/// <summary>
		/// The number of free-text custom fields the schema provides. How many of those are actually
		/// labelled is up to the agency configuration.
		/// </summary>
		public const int CustomFieldCount = 10;
		
		/// <summary>
		/// The four date/time column names are grid column names. The database columns are
		/// START_DATE, FINISH_DATE, START_TIME and FINISH_TIME without the CI_ prefix.
		/// </summary>
		public const string ColStartDate = "CI_START_DATE";
		public const string ColFinishDate = "CI_FINISH_DATE";
		public const string ColStartTime = "CI_START_TIME";
		public const string ColFinishTime = "CI_FINISH_TIME";
		
		/// <summary>
		/// Grid column name for custom field n, e.g. ColCustom(3) is "CI_CUSTOM_3".
		/// </summary>
		public static string ColCustom(int n) => "CI_CUSTOM_" + n;
		
		/// <summary>
		/// Whether the schema already has the columns this feature persists into. False when the columns
		/// are missing or the check fails, in which case nothing is read from or written to them.
		/// </summary>
		private static bool? _schemaAvailable;
		public static bool SchemaAvailable
		{
			get {
				// The result is cached for the life of the process, whether true or false, so a
				// failed check is not retried until restart.
				if (_schemaAvailable != null) return _schemaAvailable.Value;
				
				try {
					using (var sdb = new StarsDB(true))
					using (var cmd = sdb.NewCommand("SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID('dbo.LANG_CLASS') AND name IN ('START_DATE','FINISH_DATE','START_TIME','FINISH_TIME','CUSTOM_1','CUSTOM_10')")) {
						cmd.CommandTimeout = 0;
						_schemaAvailable = Convert.ToInt32(cmd.ExecuteScalar()) == 6;
					}
				} catch (Exception ex) {
					ErrorLog.DumpException(ex, "ClassInformationStore.SchemaAvailable");
					// Any failure turns the feature off rather than letting Load or Save hit
					// missing columns.
					_schemaAvailable = false;
				}
				
				return _schemaAvailable.Value;
			}
		}
		
		/// <summary>
		/// The agency's own label for custom field 1-10. Empty string when the agency has not defined
		/// that field, which is how "not configured" is represented.
		/// </summary>
		public static string CustomLabel(int n)
		{
			var cf = Globals.Configuration == null ? null : Globals.Configuration.CustomFields;
			// With no configuration loaded, every field reads as not configured.
			if (cf == null || cf.Class == null) return "";
			
			string v;
			switch (n) {
				case  1: v = cf.Class.Field1;  break;
				case  2: v = cf.Class.Field2;  break;
				case  3: v = cf.Class.Field3;  break;
				case  4: v = cf.Class.Field4;  break;
				case  5: v = cf.Class.Field5;  break;
				case  6: v = cf.Class.Field6;  break;
				case  7: v = cf.Class.Field7;  break;
				case  8: v = cf.Class.Field8;  break;
				case  9: v = cf.Class.Field9;  break;
				case 10: v = cf.Class.Field10; break;
				// Numbers outside 1-10 read as not configured.
				default: v = "";               break;
			}
			
			// Trimming means a whitespace-only label also counts as not configured.
			return (v ?? "").Trim();
		}
		
		/// <summary>
		/// The agency's label for custom field 1-10, or "Custom n" where it has none.
		/// </summary>
		public static string CustomHeader(int n)
		{
			var label = CustomLabel(n);
			// E.g. an unlabelled field 3 gets the header "Custom 3".
			return label.Length > 0 ? label : "Custom " + n;
		}
		
		private static string SelectList()
		{
			// The order here fixes the ordinals ReadInto uses: dates and times first, then
			// CUSTOM_1..CUSTOM_10 at offsets 4 to 13.
			var sb = new StringBuilder("START_DATE, FINISH_DATE, START_TIME, FINISH_TIME");
			for (int i = 1; i <= CustomFieldCount; i++) sb.Append(", CUSTOM_").Append(i);
			return sb.ToString();
		}
		
		// ------------------------------------------------------------------
		// Read / write
		// ------------------------------------------------------------------

		/// <summary>
		/// The class's start/finish date and time and custom fields. Every property comes back empty on
		/// an installation without the schema change.
		/// </summary>
		public static ClassInformation Load(int classNo)
		{
			var info = new ClassInformation();
			// Without the schema the caller gets an object whose properties are all null, not an
			// exception.
			if (!SchemaAvailable) return info;
			
			using (var sdb = new StarsDB(true))
			using (var cmd = sdb.NewCommand("SELECT " + SelectList() + " FROM dbo.LANG_CLASS WHERE LANG_CLASS_NO = @NO")) {
				cmd.CommandTimeout = 0;
				cmd.Parameters.AddWithValue("@NO", classNo);
				using (var r = cmd.ExecuteReader()) {
					// If no row has this class number, info stays empty.
					if (r.Read()) ReadInto(info, r, 0);
				}
			}
			
			return info;
		}
		
		/// <summary>
		/// Reads a row whose columns follow the SELECT list above, starting at
		/// <paramref name="offset"/>. Used both by <see cref="Load"/> (offset 0) and by
		/// <see cref="FillClassListColumns"/>, where the class number occupies column 0.
		/// </summary>
		private static void ReadInto(ClassInformation info, IDataRecord r, int offset)
		{
			info.StartDate    = r.IsDBNull(offset    ) ? (DateTime?)null : r.GetDateTime(offset    );
			info.FinishDate   = r.IsDBNull(offset + 1) ? (DateTime?)null : r.GetDateTime(offset + 1);
			// The TIME columns come back as TimeSpan, so they are read with GetValue and a cast.
			info.StartTime    = r.IsDBNull(offset + 2) ? (TimeSpan?)null : (TimeSpan)r.GetValue(offset + 2);
			info.FinishTime   = r.IsDBNull(offset + 3) ? (TimeSpan?)null : (TimeSpan)r.GetValue(offset + 3);
			
			// With offset 1 (the class list query), CUSTOM_10 is at ordinal 1 + 4 + 9 = 14.
			for (int i = 0; i < CustomFieldCount; i++)
				info.Custom[i] = r.IsDBNull(offset + 4 + i) ? null : r.GetString(offset + 4 + i);
		}
		
		/// <summary>
		/// Writes the whole block back. Unconditional across the ten custom columns (an empty
		/// string/null writes NULL).
		/// </summary>
		public static void Save(int classNo, ClassInformation info)
		{
			if (!SchemaAvailable || info == null) return;
			
			var sb = new StringBuilder("UPDATE dbo.LANG_CLASS SET START_DATE = @SD, FINISH_DATE = @FD, START_TIME = @ST, FINISH_TIME = @FT");
			// Every custom column is assigned, so a field left blank in info clears what was
			// stored.
			for (int i = 1; i <= CustomFieldCount; i++) sb.Append(", CUSTOM_").Append(i).Append(" = @C").Append(i);
			sb.Append(" WHERE LANG_CLASS_NO = @NO");
			
			using (var sdb = new StarsDB(true))
			using (var cmd = sdb.NewCommand(sb.ToString())) {
				cmd.CommandTimeout = 0;
				// SqlDbType.Date keeps only the date part of StartDate and FinishDate.
				cmd.Parameters.Add("@SD", SqlDbType.Date).Value      = (object)info.StartDate  ?? DBNull.Value;
				cmd.Parameters.Add("@FD", SqlDbType.Date).Value      = (object)info.FinishDate ?? DBNull.Value;
				cmd.Parameters.Add("@ST", SqlDbType.Time).Value      = (object)info.StartTime  ?? DBNull.Value;
				cmd.Parameters.Add("@FT", SqlDbType.Time).Value      = (object)info.FinishTime ?? DBNull.Value;
				
				for (int i = 1; i <= CustomFieldCount; i++) {
					var v = info.Custom[i - 1];
					
					// Stored values are trimmed. A null, empty or whitespace-only value becomes
					// NULL.
					cmd.Parameters.Add("@C" + i, SqlDbType.NVarChar, 255).Value =
					    !string.IsNullOrWhiteSpace(v) ? (object)v.Trim() : DBNull.Value;
				}
				
				cmd.Parameters.AddWithValue("@NO", classNo);
				// An unknown class number updates zero rows and raises no error.
				cmd.ExecuteNonQuery();
			}
		}
		
		// ------------------------------------------------------------------
		// Class list grid: columns
		// ------------------------------------------------------------------

		/// <summary>
		/// Adds the display columns to the table if they are missing and refreshes their captions.
		/// </summary>
		public static void EnsureColumns(DataTable table)
		{
			if (table == null) return;
			
			AddCol(table, ColStartDate,  typeof(DateTime), "Class Start Date");
			AddCol(table, ColFinishDate, typeof(DateTime), "Class Finish Date");
			// The time columns are strings because Apply stores them already formatted by
			// FormatTime.
			AddCol(table, ColStartTime,  typeof(string),   "Class Start Time");
			AddCol(table, ColFinishTime, typeof(string),   "Class Finish Time");
			
			for (int i = 1; i <= CustomFieldCount; i++)
				AddCol(table, ColCustom(i), typeof(string), CustomHeader(i));
		}
		
		private static void AddCol(DataTable t, string name, Type type, string caption)
		{
			// An existing column keeps its type; only its caption is changed.
			if (!t.Columns.Contains(name)) {
				var c = new DataColumn(name, type) { AllowDBNull = true };
				t.Columns.Add(c);
			}
			t.Columns[name].Caption = caption;
		}

		/// <summary>
		/// Populates the class list columns from LANG_CLASS directly. This is purely display data:
		/// nothing is saved from the grid.
		/// </summary>
		public static void FillClassListColumns(DataTable table)
		{
			if (table == null) return;
			EnsureColumns(table);
			// The columns are added even when there is nothing to fill, so the grid layout is the
			// same with or without the schema.
			if (!SchemaAvailable || table.Rows.Count == 0 || !table.Columns.Contains("CLASS_NO")) return;
			
			// Several rows can share a class number, so group them before querying (one round trip
			// rather than one per row).
			var byClass = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<DataRow>>();
			foreach (DataRow row in table.Rows) {
				// Reading a Deleted row's values throws, and rows without a class number have
				// nothing to look up.
				if (row.RowState == DataRowState.Deleted || row["CLASS_NO"] is DBNull) continue;
				var no = Convert.ToInt32(row["CLASS_NO"]);
				System.Collections.Generic.List<DataRow> rows;
				if (!byClass.TryGetValue(no, out rows)) byClass[no] = rows = new System.Collections.Generic.List<DataRow>();
				rows.Add(row);
			}
			// Returning here avoids sending an empty "IN ()", which is not valid SQL.
			if (byClass.Count == 0) return;
			
			try {
				using (var sdb = new StarsDB(true))
				using (var cmd = sdb.NewCommand(
					"SELECT LANG_CLASS_NO, " + SelectList()
					+ " FROM dbo.LANG_CLASS WHERE LANG_CLASS_NO IN (" + string.Join(",", byClass.Keys) + ")")) {
					cmd.CommandTimeout = 0;
					using (var r = cmd.ExecuteReader()) {
						while (r.Read()) {
							System.Collections.Generic.List<DataRow> rows;
							// Rows whose class has no LANG_CLASS row keep whatever the columns
							// already held.
							if (!byClass.TryGetValue(r.GetInt32(0), out rows)) continue;
							
							var info = new ClassInformation();
							ReadInto(info, r, 1);
							foreach (var row in rows) Apply(row, info);
						}
					}
				}
			} catch (Exception ex) {
				// A failure here leaves the grid showing blank columns rather than failing the whole load.
				ErrorLog.DumpException(ex, "ClassInformationStore.FillClassListColumns");
			}
		}

		/// <summary>
		/// Writes a row's display columns in one place.
		/// </summary>
		public static void Apply(DataRow row, ClassInformation info)
		{
			// The ColStartDate check stands in for EnsureColumns having run on this table.
			if (row == null || info == null || !row.Table.Columns.Contains(ColStartDate)) return;
			
			row[ColStartDate]  = (object)info.StartDate  ?? DBNull.Value;
			row[ColFinishDate] = (object)info.FinishDate ?? DBNull.Value;
			row[ColStartTime]  = info.StartTime  != null ? (object)FormatTime(info.StartTime.Value)  : DBNull.Value;
			row[ColFinishTime] = info.FinishTime != null ? (object)FormatTime(info.FinishTime.Value) : DBNull.Value;
			
			for (int i = 1; i <= CustomFieldCount; i++)
				row[ColCustom(i)] = !string.IsNullOrWhiteSpace(info.Custom[i - 1]) ? (object)info.Custom[i - 1] : DBNull.Value;
		}
		
		/// <summary>Time-of-day to its short form (e.g. "5:30 PM").</summary>
		public static string FormatTime(TimeSpan t) => DateTime.Today.Add(t).ToShortTimeString();
	}
}
