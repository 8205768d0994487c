using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    // What the report DataSets beside this file share: the report table whose columns are those
    // its procedure returns, the faculty list (CRSE_TYPE) behind the report windows' faculty box,
    // and the FieldGrouping the results and survey reports pivot on.

    /// <summary>
    /// A report table the code reads no column of: it is handed to the report viewer and the
    /// Excel export as it comes, and Fill adds the columns the procedure returns.
    /// </summary>
    public class ReportDataTable : TypedDataTable<ReportRow>
    {
        public ReportDataTable(string name) : base(name) { }

        protected override void InitClass() { }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReportRow(builder);
    }

    public class ReportRow : TypedDataRow
    {
        internal ReportRow(DataRowBuilder builder) : base(builder) { }
    }

    /// <summary>A report row whose text columns read as null where the procedure returned NULL.</summary>
    public abstract class ReportDataRow : TypedDataRow
    {
        protected ReportDataRow(DataRowBuilder builder) : base(builder) { }

        protected string GetText(string column) => IsNull(column) ? null : (string)this[column];
    }

    /// <summary>The faculty list of a report window's faculty box, filtered there by LOCATION_NO.</summary>
    public abstract class ReportFacultyDataTable<TRow> : TypedDataTable<TRow> where TRow : ReportFacultyRow
    {
        protected ReportFacultyDataTable() : base("CRSE_TYPE") { }

        protected override void InitClass()
        {
            Column("CRT_NO", typeof(int));
            Column("CRT_NAME", typeof(string));
            Column("LOCATION_NO", typeof(int));
        }

        public DataColumn CRT_NOColumn => Columns["CRT_NO"];
        public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
        public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
    }

    public class ReportFacultyDataTable : ReportFacultyDataTable<ReportFacultyRow>
    {
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ReportFacultyRow(builder);
    }

    public class ReportFacultyRow : TypedDataRow
    {
        protected internal ReportFacultyRow(DataRowBuilder builder) : base(builder) { }

        public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
        public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
        public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
    }

    /// <summary>
    /// Reads the faculties. The windows whose faculty box starts at "(All)" set it with
    /// SelectedValue = DBNull.Value, so their list begins with that row, which has no CRT_NO and
    /// no LOCATION_NO and so stays in every location's filter.
    /// </summary>
    public abstract class ReportFacultyTableAdapter : TypedTableAdapter
    {
        private const string Faculties = "SELECT CRT_NO, CRT_NAME, LOCATION_NO FROM CRSE_TYPE";

        private const string AllFirst = "SELECT CRT_NO, CRT_NAME, LOCATION_NO FROM (SELECT CAST(NULL AS int) AS CRT_NO, '(All)' AS CRT_NAME, CAST(NULL AS int) AS LOCATION_NO UNION ALL ";

        private const string AllFirstOrder = ") AS FACULTIES ORDER BY CASE WHEN CRT_NO IS NULL THEN 0 ELSE 1 END, CRT_NAME";

        protected const int WithAll = 0, FacultiesOnly = 1, NonTourGroupWithAll = 2;

        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text(AllFirst + Faculties + AllFirstOrder),
            Text(Faculties + " ORDER BY CRT_NAME"),
            // CRT_TYPE 3 is FacultyType.TourGroup.
            Text(AllFirst + Faculties + " WHERE CRT_TYPE <> 3" + AllFirstOrder),
        };
    }

    internal static class FieldGroupings
    {
        /// <summary>
        /// Numbers the fields 1, 2, ... by FIELD_NAME in the order the rows bring them and writes
        /// the number to FieldGrouping, so that a field of the same name in several result or
        /// survey types gets one column of the pivot.
        /// </summary>
        internal static void Assign(DataTable table)
        {
            var numbers = new Dictionary<string, int>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                string name = row.IsNull("FIELD_NAME") ? "" : (string)row["FIELD_NAME"];
                if (!numbers.TryGetValue(name, out int number))
                    numbers.Add(name, number = numbers.Count + 1);
                row["FieldGrouping"] = number;
            }
        }
    }
}
