/*
 * Backs an instant search that looks up agents and students from one search string. Each of the
 * two tables is filled by its own stored procedure, P_SEARCH_AGENT_CODE or P_SEARCH_STUDENT_CODE,
 * which takes a single NVarChar @SEARCH_STRING. Each adapter offers Fill, which loads a table the
 * caller already owns, and GetData, which returns a newly made table of that type. Both run
 * command 0. The rows expose each column as a typed property, plus IsNull and SetNull helpers for
 * some of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class InstantSearch : TypedDataSet
    {
        /// <summary>
        /// Both tables are created here and found again later by the names their constructors pass
        /// to the base class.
        /// </summary>
        public InstantSearch() : base("InstantSearch",
            new P_SEARCH_AGENT_CODEDataTable(),
            new P_SEARCH_STUDENT_CODEDataTable())
        {
        }

        /// <summary>
        /// Casts the Tables entry found under "P_SEARCH_AGENT_CODE", the name given in that table's
        /// constructor.
        /// </summary>
        public P_SEARCH_AGENT_CODEDataTable P_SEARCH_AGENT_CODE => (P_SEARCH_AGENT_CODEDataTable)Tables["P_SEARCH_AGENT_CODE"];
        public P_SEARCH_STUDENT_CODEDataTable P_SEARCH_STUDENT_CODE => (P_SEARCH_STUDENT_CODEDataTable)Tables["P_SEARCH_STUDENT_CODE"];

        public partial class P_SEARCH_AGENT_CODEDataTable : TypedDataTable<P_SEARCH_AGENT_CODERow>
        {
            public P_SEARCH_AGENT_CODEDataTable() : base("P_SEARCH_AGENT_CODE") { }

            /// <summary>
            /// No Key call is made here, unlike the LangClasses tables, and this table offers no
            /// FindBy method. Agent rows are reached by walking Rows.
            /// </summary>
            protected override void InitClass()
            {
                Column("AGENT_NO", typeof(int));
                Column("AGENT_CODE", typeof(string));
                Column("AGENT_NAME", typeof(string));
                Column("CUSTOMER_NO", typeof(int));
                Column("EMAIL", typeof(string));
                Column("MM_NAME", typeof(string));
                Column("NOTES", typeof(string));
            }

            /// <summary>
            /// Ensures rows created by this table are P_SEARCH_AGENT_CODERow, so casts from Rows
            /// succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_SEARCH_AGENT_CODERow(builder);

            /// <summary>
            /// Each accessor looks the column up by name on every call. DataColumnCollection's
            /// string indexer returns null for an unknown name, so a column renamed in InitClass
            /// but not here yields null.
            /// </summary>
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_CODEColumn => Columns["AGENT_CODE"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn MM_NAMEColumn => Columns["MM_NAME"];
            public DataColumn NOTESColumn => Columns["NOTES"];
        }

        public partial class P_SEARCH_AGENT_CODERow : TypedDataRow
        {
            internal P_SEARCH_AGENT_CODERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Properties read through GetValue&lt;T&gt; by column name and write through the row
            /// indexer, using the types given in InitClass: int for the numbers and string for the
            /// rest.
            /// </summary>
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_CODE { get => GetValue<string>("AGENT_CODE"); set => this["AGENT_CODE"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public string MM_NAME { get => GetValue<string>("MM_NAME"); set => this["MM_NAME"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            /// <summary>
            /// Null helpers cover only some columns. AGENT_NO and CUSTOMER_NO can be both tested
            /// and cleared, AGENT_NAME and EMAIL can only be tested, and AGENT_CODE, MM_NAME and
            /// NOTES have none.
            /// </summary>
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Convert.DBNull is DBNull.Value, the value a DataRow holds for a database null.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class P_SEARCH_STUDENT_CODEDataTable : TypedDataTable<P_SEARCH_STUDENT_CODERow>
        {
            public P_SEARCH_STUDENT_CODEDataTable() : base("P_SEARCH_STUDENT_CODE") { }

            /// <summary>
            /// STUD_NO appears twice: once as an int and once as a string in STUD_NO_TEXT. A caller
            /// can compare or display either form without converting.
            /// </summary>
            protected override void InitClass()
            {
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("CUSTOMER_NO", typeof(int));
            }

            /// <summary>
            /// Ensures rows created by this table are P_SEARCH_STUDENT_CODERow, so casts from Rows
            /// succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_SEARCH_STUDENT_CODERow(builder);

            /// <summary>
            /// Looked up by name on each call, as in the agent table, so these names must stay in
            /// step with InitClass.
            /// </summary>
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
        }

        public partial class P_SEARCH_STUDENT_CODERow : TypedDataRow
        {
            internal P_SEARCH_STUDENT_CODERow(DataRowBuilder builder) : base(builder) { }

            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            /// <summary>
            /// Every column but MNAME has an IsNull test, and only CUSTOMER_NO can be set to null.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.InstantSearchTableAdapters
{
    public partial class P_SEARCH_AGENT_CODETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// One command only, so both Fill and GetData below pass index 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_SEARCH_AGENT_CODE", P("@SEARCH_STRING", SqlDbType.NVarChar)),
        };

        /// <summary>
        /// Fill loads into the caller's table; GetData builds and returns a new
        /// P_SEARCH_AGENT_CODEDataTable from the same command and search string.
        /// </summary>
        public virtual int Fill(InstantSearch.P_SEARCH_AGENT_CODEDataTable dataTable, string SEARCH_STRING) => FillWith(0, dataTable, SEARCH_STRING);
        public virtual InstantSearch.P_SEARCH_AGENT_CODEDataTable GetData(string SEARCH_STRING) => GetDataWith<InstantSearch.P_SEARCH_AGENT_CODEDataTable>(0, SEARCH_STRING);
    }

    public partial class P_SEARCH_STUDENT_CODETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Mirrors the agent adapter: one procedure with a single NVarChar search string at index
        /// 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_SEARCH_STUDENT_CODE", P("@SEARCH_STRING", SqlDbType.NVarChar)),
        };

        /// <summary>
        /// Same split as the agent adapter: Fill loads a caller's table, and GetData returns a new
        /// one.
        /// </summary>
        public virtual int Fill(InstantSearch.P_SEARCH_STUDENT_CODEDataTable dataTable, string SEARCH_STRING) => FillWith(0, dataTable, SEARCH_STRING);
        public virtual InstantSearch.P_SEARCH_STUDENT_CODEDataTable GetData(string SEARCH_STRING) => GetDataWith<InstantSearch.P_SEARCH_STUDENT_CODEDataTable>(0, SEARCH_STRING);
    }
}
