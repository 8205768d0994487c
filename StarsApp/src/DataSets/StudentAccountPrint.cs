/*
 * Holds the rows for a printed list of student accounts: a CRSE_TYPE table of course type numbers
 * and names, and a DUE table whose rows carry enrolment and student numbers, student and agent
 * names, a course type and an AMOUNT_DUE. Constructing StudentAccountPrint creates both tables,
 * and the two properties below find them again by name. CRSE_TYPETableAdapter fills the first
 * table from one SELECT. DUETableAdapter fills the second from one of four stored procedures,
 * chosen by which FillBySearch method is called. All four procedures take the same as-of date,
 * course type number and location number, so switching between them changes only which procedure
 * runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class StudentAccountPrint : TypedDataSet
    {
        /// <summary>
        /// The two table instances passed here are the ones the accessors below look up by name, so
        /// a new table class needs an instance added to this list as well as its own accessor
        /// property.
        /// </summary>
        public StudentAccountPrint() : base("StudentAccountPrint",
            new CRSE_TYPEDataTable(),
            new DUEDataTable())
        {
        }

        /// <summary>
        /// Tables[name] returns null for a name it does not hold, and casting null succeeds, so a
        /// misspelt name here fails only later, with a NullReferenceException at first use. The
        /// string must equal the name the table class passes to its base constructor.
        /// </summary>
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public DUEDataTable DUE => (DUEDataTable)Tables["DUE"];

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                // CRT_NO is the one column handed to Key in this table; the DUE table below makes
                // no Key call at all.
                Key(false, Column("CRT_NO", typeof(int)));
                Column("CRT_NAME", typeof(string));
            }

            /// <summary>
            /// Every row this table creates, whether through NewRow or while being filled, comes
            /// from this override, which is what lets callers cast any of its rows to CRSE_TYPERow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);

            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
        }

        public partial class CRSE_TYPERow : TypedDataRow
        {
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Both halves of each property go through the column name string, so renaming a column
            /// means changing InitClass, the column accessor and the getter and setter together.
            /// </summary>
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public bool IsCRT_NONull() => IsNull("CRT_NO");
        }

        public partial class DUEDataTable : TypedDataTable<DUERow>
        {
            public DUEDataTable() : base("DUE") { }

            protected override void InitClass()
            {
                // Filled values reach these columns by matching result column names, so each name
                // here has to match what the DUETableAdapter procedures return, for example
                // STUD_NO_TEXT alongside the numeric STUD_NO.
                Column("ENROL_NO", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("AGENT_NO", typeof(int));
                Column("AGENT_CODE", typeof(string));
                Column("AGENT_NAME", typeof(string));
                // CRT_TYPE is declared as short and AMOUNT_DUE as decimal; a value assigned
                // through the row indexer is converted to the column type, and one that cannot be
                // converted throws ArgumentException.
                Column("CRT_TYPE", typeof(short));
                Column("AMOUNT_DUE", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DUERow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_CODEColumn => Columns["AGENT_CODE"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn AMOUNT_DUEColumn => Columns["AMOUNT_DUE"];
        }

        public partial class DUERow : TypedDataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly gets DUE rows only from the table, never by
            /// constructing them.
            /// </summary>
            internal DUERow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_CODE { get => GetValue<string>("AGENT_CODE"); set => this["AGENT_CODE"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public short CRT_TYPE { get => GetValue<short>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public decimal AMOUNT_DUE { get => GetValue<decimal>("AMOUNT_DUE"); set => this["AMOUNT_DUE"] = value; }
            /// <summary>
            /// Null tests cover ENROL_NO, STUD_NO, STUD_NO_TEXT, FNAME, LNAME, AGENT_NO and
            /// AGENT_NAME; MNAME, AGENT_CODE, CRT_TYPE and AMOUNT_DUE have none, so a DBNull there
            /// is seen only through IsNull(string).
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// AGENT_NO is the one DUE column that a typed method can clear; Convert.DBNull is the
            /// same object as DBNull.Value.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
        }
    }
}

namespace SelnoVel.Stars.DataSets.StudentAccountPrintTableAdapters
{
    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The single command sits at position 0, the index Fill and GetData pass. Only CRSE_TYPE
        /// rows whose STATUS equals 0 are returned, sorted by CRT_NAME, so the table arrives in
        /// name order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CRT_NO, CRT_NAME FROM CRSE_TYPE WHERE STATUS = 0 ORDER BY CRT_NAME"),
        };

        /// <summary>
        /// Fill loads into a table the caller supplies, such as StudentAccountPrint.CRSE_TYPE,
        /// while GetData hands back a CRSE_TYPEDataTable; both run the same command.
        /// </summary>
        public virtual int Fill(StudentAccountPrint.CRSE_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual StudentAccountPrint.CRSE_TYPEDataTable GetData() => GetDataWith<StudentAccountPrint.CRSE_TYPEDataTable>(0);
    }

    public partial class DUETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The four commands share one parameter list and differ only in procedure name. Their
        /// positions 0 to 3 are the indexes the FillBySearch methods pass, so inserting or
        /// reordering a command changes which procedure each method runs.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_STUDENT_ACCOUNTS_ALL", P("@AS_OF_DATE", SqlDbType.DateTime), P("@CRT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int)),
            Procedure("dbo.P_LIST_STUDENT_ACCOUNTS_CURRENT", P("@AS_OF_DATE", SqlDbType.DateTime), P("@CRT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int)),
            Procedure("dbo.P_LIST_STUDENT_ACCOUNTS_FUTURE", P("@AS_OF_DATE", SqlDbType.DateTime), P("@CRT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int)),
            Procedure("dbo.P_LIST_STUDENT_ACCOUNTS_PAST", P("@AS_OF_DATE", SqlDbType.DateTime), P("@CRT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// AS_OF_DATE is required while CRT_NO and LOCATION_NO accept null; the three values follow
        /// the order in which the procedure parameters are declared above.
        /// </summary>
        public virtual int FillBySearchAll(StudentAccountPrint.DUEDataTable dataTable, DateTime AS_OF_DATE, int? CRT_NO, int? LOCATION_NO) => FillWith(0, dataTable, AS_OF_DATE, CRT_NO, LOCATION_NO);
        /// <summary>
        /// Index 1 runs P_LIST_STUDENT_ACCOUNTS_CURRENT; FillBySearchFuture and FillBySearchPast
        /// below use 2 and 3 in the same way.
        /// </summary>
        public virtual int FillBySearchCurrent(StudentAccountPrint.DUEDataTable dataTable, DateTime AS_OF_DATE, int? CRT_NO, int? LOCATION_NO) => FillWith(1, dataTable, AS_OF_DATE, CRT_NO, LOCATION_NO);
        public virtual int FillBySearchFuture(StudentAccountPrint.DUEDataTable dataTable, DateTime AS_OF_DATE, int? CRT_NO, int? LOCATION_NO) => FillWith(2, dataTable, AS_OF_DATE, CRT_NO, LOCATION_NO);
        public virtual int FillBySearchPast(StudentAccountPrint.DUEDataTable dataTable, DateTime AS_OF_DATE, int? CRT_NO, int? LOCATION_NO) => FillWith(3, dataTable, AS_OF_DATE, CRT_NO, LOCATION_NO);
    }
}
