/*
 * Holds the teacher assignments of one language class in memory, typed for the LANG_CLASS_TEACHER
 * table, and moves them to and from SQL Server. The adapter's Fill loads the class's rows whose
 * date range covers an apply date. The caller then edits those rows, and
 * CalculateFromAndToDatesFromRowEdits stamps each added or modified row with the class number and
 * pulls its dates into line with the apply date. Update then hands the changes to the adapter set
 * up in InitAdapter. Using the same apply date for the fill and for the date calculation keeps
 * every edited row inside the window the fill query selects.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class LanguageClassDetails : TypedDataSet
    {
        /// <summary>
        /// The table created here is the one the LANG_CLASS_TEACHER property later finds by name,
        /// so the name passed to its base constructor and the string in that property have to stay
        /// equal.
        /// </summary>
        public LanguageClassDetails() : base("LanguageClassDetails",
            new LANG_CLASS_TEACHERDataTable())
        {
        }

        /// <summary>
        /// Tables[...] returns null when no table carries that name, and the cast passes the null
        /// on, so a mismatched name surfaces as a NullReferenceException in the caller rather than
        /// here.
        /// </summary>
        public LANG_CLASS_TEACHERDataTable LANG_CLASS_TEACHER => (LANG_CLASS_TEACHERDataTable)Tables["LANG_CLASS_TEACHER"];

        public partial class LANG_CLASS_TEACHERDataTable : TypedDataTable<LANG_CLASS_TEACHERRow>
        {
            public LANG_CLASS_TEACHERDataTable() : base("LANG_CLASS_TEACHER") { }

            protected override void InitClass()
            {
                // Only LANG_CLASS_TEACHER_NO is passed to Key; the row class offers null checks
                // for TEACHER_NO, FROM_DATE and TO_DATE among the other columns.
                Key(true, Column("LANG_CLASS_TEACHER_NO", typeof(int)));
                Column("LANG_CLASS_NO", typeof(int));
                Column("TEACHER_NO", typeof(int));
                Column("FROM_DATE", typeof(DateTime));
                Column("TO_DATE", typeof(DateTime));
                // The seven weekday hour columns run Sunday to Saturday, in the same order as in
                // the SELECT and in the column list of InitAdapter.
                Column("SUN_HOURS", typeof(decimal));
                Column("MON_HOURS", typeof(decimal));
                Column("TUE_HOURS", typeof(decimal));
                Column("WED_HOURS", typeof(decimal));
                Column("THU_HOURS", typeof(decimal));
                Column("FRI_HOURS", typeof(decimal));
                Column("SAT_HOURS", typeof(decimal));
            }

            /// <summary>
            /// Every row this table creates, whether through NewRow or an adapter fill, is a
            /// LANG_CLASS_TEACHERRow, which is what lets the foreach in
            /// CalculateFromAndToDatesFromRowEdits and the cast in OnRowChanged treat each row as
            /// that type without an InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LANG_CLASS_TEACHERRow(builder);

            public event LANG_CLASS_TEACHERRowChangeEventHandler LANG_CLASS_TEACHERRowChanged;
            /// <summary>
            /// The base handler runs first, so plain RowChanged subscribers see the change before
            /// the typed event fires; the typed event carries the same DataRowAction (Add, Change,
            /// Commit and so on) and is raised only when it has a subscriber.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e) { base.OnRowChanged(e); LANG_CLASS_TEACHERRowChanged?.Invoke(this, new LANG_CLASS_TEACHERRowChangeEvent((LANG_CLASS_TEACHERRow)e.Row, e.Action)); }

            /// <summary>
            /// Each column property looks the column up by name on every call; DataColumnCollection
            /// returns null for an unknown name, so a misspelled string here yields null rather
            /// than an exception.
            /// </summary>
            public DataColumn LANG_CLASS_TEACHER_NOColumn => Columns["LANG_CLASS_TEACHER_NO"];
            public DataColumn LANG_CLASS_NOColumn => Columns["LANG_CLASS_NO"];
            public DataColumn TEACHER_NOColumn => Columns["TEACHER_NO"];
            public DataColumn FROM_DATEColumn => Columns["FROM_DATE"];
            public DataColumn TO_DATEColumn => Columns["TO_DATE"];
            public DataColumn SUN_HOURSColumn => Columns["SUN_HOURS"];
            public DataColumn MON_HOURSColumn => Columns["MON_HOURS"];
            public DataColumn TUE_HOURSColumn => Columns["TUE_HOURS"];
            public DataColumn WED_HOURSColumn => Columns["WED_HOURS"];
            public DataColumn THU_HOURSColumn => Columns["THU_HOURS"];
            public DataColumn FRI_HOURSColumn => Columns["FRI_HOURS"];
            public DataColumn SAT_HOURSColumn => Columns["SAT_HOURS"];

            /// <summary>
            /// Gives the teacher rows added or edited in the dialog the class and the dates they run
            /// over: from the apply date on (or from their earlier start), open-ended when their end
            /// fell before it.
            /// </summary>
            public void CalculateFromAndToDatesFromRowEdits(int classNo, DateTime applyDate)
            {
                foreach (LANG_CLASS_TEACHERRow row in this)
                {
                    // Only rows added or changed since the last accept are touched. Leaving
                    // Unchanged rows alone keeps them out of the next Update, because writing any
                    // value would mark them Modified, and skipping Deleted rows avoids reading
                    // their current values, which throws DeletedRowInaccessibleException.
                    if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                        continue;
                    // Each edited row gets the class number passed in, so a new row added without
                    // one is tied to the class being saved.
                    row.LANG_CLASS_NO = classNo;
                    // The start moves back to the apply date when it is missing or later than it,
                    // and an earlier start is kept. With applyDate 1 March: a null start becomes 1
                    // March, 10 March becomes 1 March, and 1 February stays.
                    if (row.IsFROM_DATENull() || row.FROM_DATE > applyDate)
                        row.FROM_DATE = applyDate;
                    // With applyDate 1 March, an end of 15 February is cleared and an end of 31
                    // March stays. After both steps each edited row has FROM_DATE on or before
                    // applyDate and TO_DATE null or on or after it, the same test the fill query
                    // applies.
                    if (!row.IsTO_DATENull() && row.TO_DATE < applyDate)
                        row.SetTO_DATENull();
                }
            }
        }

        public partial class LANG_CLASS_TEACHERRow : TypedDataRow
        {
            internal LANG_CLASS_TEACHERRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The typed properties read through GetValue&lt;T&gt; and write through the DataRow
            /// indexer, so each set raises RowChanged, and with it LANG_CLASS_TEACHERRowChanged,
            /// and turns an Unchanged row into a Modified one.
            /// </summary>
            public int LANG_CLASS_TEACHER_NO { get => GetValue<int>("LANG_CLASS_TEACHER_NO"); set => this["LANG_CLASS_TEACHER_NO"] = value; }
            public int LANG_CLASS_NO { get => GetValue<int>("LANG_CLASS_NO"); set => this["LANG_CLASS_NO"] = value; }
            public int TEACHER_NO { get => GetValue<int>("TEACHER_NO"); set => this["TEACHER_NO"] = value; }
            public DateTime FROM_DATE { get => GetValue<DateTime>("FROM_DATE"); set => this["FROM_DATE"] = value; }
            public DateTime TO_DATE { get => GetValue<DateTime>("TO_DATE"); set => this["TO_DATE"] = value; }
            public decimal SUN_HOURS { get => GetValue<decimal>("SUN_HOURS"); set => this["SUN_HOURS"] = value; }
            public decimal MON_HOURS { get => GetValue<decimal>("MON_HOURS"); set => this["MON_HOURS"] = value; }
            public decimal TUE_HOURS { get => GetValue<decimal>("TUE_HOURS"); set => this["TUE_HOURS"] = value; }
            public decimal WED_HOURS { get => GetValue<decimal>("WED_HOURS"); set => this["WED_HOURS"] = value; }
            public decimal THU_HOURS { get => GetValue<decimal>("THU_HOURS"); set => this["THU_HOURS"] = value; }
            public decimal FRI_HOURS { get => GetValue<decimal>("FRI_HOURS"); set => this["FRI_HOURS"] = value; }
            public decimal SAT_HOURS { get => GetValue<decimal>("SAT_HOURS"); set => this["SAT_HOURS"] = value; }
            public bool IsTEACHER_NONull() => IsNull("TEACHER_NO");
            public void SetTEACHER_NONull() => this["TEACHER_NO"] = Convert.DBNull;
            public bool IsFROM_DATENull() => IsNull("FROM_DATE");
            public bool IsTO_DATENull() => IsNull("TO_DATE");
            /// <summary>
            /// Writes Convert.DBNull, the same value as DBNull.Value; this is how
            /// CalculateFromAndToDatesFromRowEdits clears an end date.
            /// </summary>
            public void SetTO_DATENull() => this["TO_DATE"] = Convert.DBNull;
        }

        public delegate void LANG_CLASS_TEACHERRowChangeEventHandler(object sender, LANG_CLASS_TEACHERRowChangeEvent e);

        public class LANG_CLASS_TEACHERRowChangeEvent : EventArgs
        {
            public LANG_CLASS_TEACHERRowChangeEvent(LANG_CLASS_TEACHERRow row, DataRowAction action) { Row = row; Action = action; }

            public LANG_CLASS_TEACHERRow Row { get; }
            public DataRowAction Action { get; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.LanguageClassDetailsTableAdapters
{
    public partial class LANG_CLASS_TEACHERTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LANG_CLASS_TEACHER_NO, LANG_CLASS_NO, TEACHER_NO, FROM_DATE, TO_DATE, SUN_HOURS, MON_HOURS, TUE_HOURS, WED_HOURS, THU_HOURS, FRI_HOURS, SAT_HOURS FROM LANG_CLASS_TEACHER WHERE LANG_CLASS_NO = @LANG_CLASS_NO AND (FROM_DATE IS NULL OR FROM_DATE <= @APPLY_DATE) AND (TO_DATE IS NULL OR TO_DATE >= @APPLY_DATE)", P("@LANG_CLASS_NO", SqlDbType.Int), P("@APPLY_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// The column list repeats the twelve columns of InitClass in the same order, each paired
        /// with the SqlDbType that matches its .NET type: int as Int, DateTime as DateTime and
        /// decimal as Decimal.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "LANG_CLASS_TEACHER", "LANG_CLASS_TEACHER_NO", true,
            ("LANG_CLASS_TEACHER_NO", SqlDbType.Int), ("LANG_CLASS_NO", SqlDbType.Int), ("TEACHER_NO", SqlDbType.Int), ("FROM_DATE", SqlDbType.DateTime), ("TO_DATE", SqlDbType.DateTime), ("SUN_HOURS", SqlDbType.Decimal), ("MON_HOURS", SqlDbType.Decimal), ("TUE_HOURS", SqlDbType.Decimal), ("WED_HOURS", SqlDbType.Decimal), ("THU_HOURS", SqlDbType.Decimal), ("FRI_HOURS", SqlDbType.Decimal), ("SAT_HOURS", SqlDbType.Decimal));

        /// <summary>
        /// The leading 0 picks the command at that position in InitCommandCollection; the arguments
        /// follow the order of its parameters, class number first and apply date second.
        /// </summary>
        public virtual int Fill(LanguageClassDetails.LANG_CLASS_TEACHERDataTable dataTable, int LANG_CLASS_NO, DateTime APPLY_DATE) => FillWith(0, dataTable, LANG_CLASS_NO, APPLY_DATE);
        public virtual LanguageClassDetails.LANG_CLASS_TEACHERDataTable GetData(int LANG_CLASS_NO, DateTime APPLY_DATE) => GetDataWith<LanguageClassDetails.LANG_CLASS_TEACHERDataTable>(0, LANG_CLASS_NO, APPLY_DATE);
        public virtual int Update(LanguageClassDetails.LANG_CLASS_TEACHERDataTable dataTable) => UpdateRows(dataTable);
        /// <summary>
        /// Only the dataset's LANG_CLASS_TEACHER table is passed on.
        /// </summary>
        public virtual int Update(LanguageClassDetails dataSet) => UpdateRows(dataSet.LANG_CLASS_TEACHER);
        /// <summary>
        /// A single row is wrapped in a one-element array, so it takes the same path as the array
        /// overload.
        /// </summary>
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }
}
