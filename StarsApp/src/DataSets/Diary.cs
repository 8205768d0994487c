/*
 * Models diary entries and the students listed for an agent, and wraps the SQL that reads and
 * writes them. DIARYTableAdapter loads entries in one of two ways: for one agent, by joining AGENT
 * on CUSTOMER_NO, or for a single DIARY_NO. QueriesTableAdapter runs the stored procedures that
 * insert, update and delete entries and handle their attention users. Each adapter's methods pick
 * a command by its position in InitCommandCollection. The order of that array and the indexes
 * passed to FillWith, GetDataWith, NonQuery, Scalar and ParameterValue therefore have to change
 * together. DIARYRow.HasChanges tells whether an edited row really differs from what was loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class Diary : TypedDataSet
    {
        public Diary() : base("Diary",
            new AgentStudentDiaryDataTable(),
            new DIARYDataTable())
        {
        }

        public AgentStudentDiaryDataTable AgentStudentDiary => (AgentStudentDiaryDataTable)Tables["AgentStudentDiary"];
        public DIARYDataTable DIARY => (DIARYDataTable)Tables["DIARY"];

        public partial class AgentStudentDiaryDataTable : TypedDataTable<AgentStudentDiaryRow>
        {
            public AgentStudentDiaryDataTable() : base("AgentStudentDiary") { }

            protected override void InitClass()
            {
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AgentStudentDiaryRow(builder);

            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
        }

        public partial class AgentStudentDiaryRow : TypedDataRow, IStudentDiaryRow
        {
            internal AgentStudentDiaryRow(DataRowBuilder builder) : base(builder) { }

            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            /// <summary>
            /// FormattedStudentLine below treats a null FNAME or LNAME as absent and trims the
            /// joined names. With STUD_NO_TEXT "1024", FNAME "Ann" and LNAME null, the part after "
            /// - " is ("Ann " + "").Trim(), giving "1024 - Ann". With both names null it is "1024 -
            /// ".
            /// </summary>
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");

            /// <summary>The student the entry is about: number and name.</summary>
            public string FormattedStudentLine => STUD_NO_TEXT + " - " + ((IsNull("FNAME") ? "" : FNAME + " ") + (IsNull("LNAME") ? "" : LNAME)).Trim();
        }

        public partial class DIARYDataTable : TypedDataTable<DIARYRow>
        {
            public DIARYDataTable() : base("DIARY") { }

            /// <summary>
            /// The column names match the nine columns both DIARYTableAdapter SELECTs return. A new
            /// column needs adding here, to both queries and to the row class. It also needs adding
            /// to the P_INSERT_DIARY and P_UPDATE_DIARY parameters if it is to be saved.
            /// </summary>
            protected override void InitClass()
            {
                Key(false, Column("DIARY_NO", typeof(int)));
                Column("DIARY_DATE", typeof(DateTime));
                Column("ATTENTION", typeof(bool));
                Column("SUMMARY", typeof(string));
                Column("NOTES", typeof(string));
                Column("USER_NO", typeof(int));
                Column("CATEGORY_NO", typeof(int));
                Column("CUSTOMER_NO", typeof(int));
                Column("WHO_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DIARYRow(builder);

            public DataColumn DIARY_NOColumn => Columns["DIARY_NO"];
            public DataColumn DIARY_DATEColumn => Columns["DIARY_DATE"];
            public DataColumn ATTENTIONColumn => Columns["ATTENTION"];
            public DataColumn SUMMARYColumn => Columns["SUMMARY"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn CATEGORY_NOColumn => Columns["CATEGORY_NO"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn WHO_DATEColumn => Columns["WHO_DATE"];

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so the cast to DIARYRow holds. The
            /// row stays detached until AddDIARYRow, and until then HasChanges reports false for
            /// it, because it is neither Added nor has an Original version.
            /// </summary>
            public DIARYRow NewDIARYRow() => (DIARYRow)NewRow();
            public void AddDIARYRow(DIARYRow row) => Rows.Add(row);
        }

        public partial class DIARYRow : TypedDataRow
        {
            internal DIARYRow(DataRowBuilder builder) : base(builder) { }

            public int DIARY_NO { get => GetValue<int>("DIARY_NO"); set => this["DIARY_NO"] = value; }
            public DateTime DIARY_DATE { get => GetValue<DateTime>("DIARY_DATE"); set => this["DIARY_DATE"] = value; }
            public bool ATTENTION { get => GetValue<bool>("ATTENTION"); set => this["ATTENTION"] = value; }
            public string SUMMARY { get => GetValue<string>("SUMMARY"); set => this["SUMMARY"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public int CATEGORY_NO { get => GetValue<int>("CATEGORY_NO"); set => this["CATEGORY_NO"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public DateTime WHO_DATE { get => GetValue<DateTime>("WHO_DATE"); set => this["WHO_DATE"] = value; }
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;

            /// <summary>Whether a column's value differs from the one the row was loaded with; a new row has changes.</summary>
            public bool HasChanges()
            {
                // An added row has no Original version, so it has to be answered here. Otherwise
                // the version check below would report a brand-new row as unchanged.
                if (RowState == DataRowState.Added)
                    return true;
                // A row that is not Added and has no Original version, such as one never added to
                // a table, counts as unchanged.
                if (!HasVersion(DataRowVersion.Original))
                    return false;
                // Compares every column with object.Equals, so boxed numbers and dates compare by
                // value and DBNull equals DBNull. For example, SUMMARY loaded as "Call back" and
                // changed to "Called" gives true. Changing it back to "Call back" gives false,
                // even though RowState is still Modified. That difference is what this method adds
                // over RowState.
                foreach (DataColumn column in Table.Columns)
                    if (!Equals(this[column, DataRowVersion.Original], this[column]))
                        return true;
                return false;
            }
        }
    }
}

namespace SelnoVel.Stars.DataSets.DiaryTableAdapters
{
    public partial class AgentStudentDiaryTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// There is a single command at index 0, and both Fill and GetData use it with the one
        /// AGENT_NO argument.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_AGENT_STUDENT_DIARY", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// AGENT_NO is a plain int in both methods, unlike the nullable arguments of the query
        /// methods, so no null agent can be passed.
        /// </summary>
        public virtual int Fill(Diary.AgentStudentDiaryDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual Diary.AgentStudentDiaryDataTable GetData(int AGENT_NO) => GetDataWith<Diary.AgentStudentDiaryDataTable>(0, AGENT_NO);
    }

    public partial class DIARYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Index 0 lists an agent's entries: the DIARY rows whose CUSTOMER_NO equals that AGENT
        /// row's CUSTOMER_NO, with the newest DIARY_DATE first. Index 1 fetches one entry by
        /// DIARY_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT D.DIARY_NO, D.DIARY_DATE, D.ATTENTION, D.SUMMARY, D.NOTES, D.USER_NO, D.CATEGORY_NO, D.CUSTOMER_NO, D.WHO_DATE FROM DIARY D INNER JOIN AGENT A ON A.CUSTOMER_NO = D.CUSTOMER_NO WHERE A.AGENT_NO = @AGENT_NO ORDER BY D.DIARY_DATE DESC", P("@AGENT_NO", SqlDbType.Int)),
            Text("SELECT D.DIARY_NO, D.DIARY_DATE, D.ATTENTION, D.SUMMARY, D.NOTES, D.USER_NO, D.CATEGORY_NO, D.CUSTOMER_NO, D.WHO_DATE FROM DIARY D WHERE D.DIARY_NO = @DIARY_NO", P("@DIARY_NO", SqlDbType.Int)),
        };

        public virtual int FillByAgent(Diary.DIARYDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual int FillByDiaryNo(Diary.DIARYDataTable dataTable, int DIARY_NO) => FillWith(1, dataTable, DIARY_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The methods below reach these commands by index 0 to 7 in exactly this order, so
        /// inserting or removing a command shifts every later index.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.GetDiaryAttentionUsers", P("@DIARY_NO", SqlDbType.Int)),
            Procedure("dbo.GetMyAttentionItems", P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_DIARY", P("@DIARY_NO", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_DIARY_ATTENTION_USER", P("@DIARY_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_DIARY", P("@DIARY_DATE", SqlDbType.DateTime), P("@ATTENTION", SqlDbType.Bit), P("@SUMMARY", SqlDbType.NVarChar), P("@NOTES", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@CATEGORY_NO", SqlDbType.Int), P("@CUSTOMER_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_DIARY_ATTENTION_USER", P("@DIARY_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int), P("@CREATE_USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_DIARY_BY_STUD_NO", P("@DIARY_DATE", SqlDbType.DateTime), P("@ATTENTION", SqlDbType.Bit), P("@SUMMARY", SqlDbType.NVarChar), P("@NOTES", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@CATEGORY_NO", SqlDbType.Int), P("@STUD_NO", SqlDbType.Int), Out("@DIARY_NO", SqlDbType.Int, ParameterDirection.Output)),
            Procedure("dbo.P_UPDATE_DIARY", P("@DIARY_NO", SqlDbType.Int), P("@DIARY_DATE", SqlDbType.DateTime), P("@ATTENTION", SqlDbType.Bit), P("@SUMMARY", SqlDbType.NVarChar), P("@NOTES", SqlDbType.NVarChar), P("@USER_NO", SqlDbType.Int), P("@CATEGORY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Both return an untyped DataTable, so their columns are whatever the procedure returns.
        /// No typed table in this DataSet describes them.
        /// </summary>
        public virtual DataTable GetDiaryAttentionUsers(int DIARY_NO) => GetDataWith<DataTable>(0, DIARY_NO);
        public virtual DataTable GetMyAttentionItems(int USER_NO) => GetDataWith<DataTable>(1, USER_NO);
        public virtual int P_DELETE_DIARY(int? DIARY_NO) => NonQuery(2, DIARY_NO);
        public virtual int P_DELETE_DIARY_ATTENTION_USER(int? DIARY_NO, int? USER_NO) => NonQuery(3, DIARY_NO, USER_NO);
        /// <summary>
        /// Unlike the other inserts here, this one goes through Scalar and casts the result to int,
        /// returning that value rather than a row count.
        /// </summary>
        public virtual int P_INSERT_DIARY(DateTime? DIARY_DATE, bool? ATTENTION, string SUMMARY, string NOTES, int? USER_NO, int? CATEGORY_NO, int? CUSTOMER_NO) => (int)Scalar(4, DIARY_DATE, ATTENTION, SUMMARY, NOTES, USER_NO, CATEGORY_NO, CUSTOMER_NO);
        public virtual int P_INSERT_DIARY_ATTENTION_USER(int? DIARY_NO, int? USER_NO, int? CREATE_USER_NO) => NonQuery(5, DIARY_NO, USER_NO, CREATE_USER_NO);
        public virtual int P_INSERT_DIARY_BY_STUD_NO(DateTime? DIARY_DATE, bool? ATTENTION, string SUMMARY, string NOTES, int? USER_NO, int? CATEGORY_NO, int? STUD_NO, out int? DIARY_NO)
        {
            // Only the seven input values are passed. @DIARY_NO is declared on command 6 with
            // ParameterDirection.Output, and its value is read back afterwards.
            int result = NonQuery(6, DIARY_DATE, ATTENTION, SUMMARY, NOTES, USER_NO, CATEGORY_NO, STUD_NO);
            // Reads @DIARY_NO from the same command 6 after it has run, so this line has to stay
            // after the NonQuery call.
            DIARY_NO = (int?)ParameterValue(6, "@DIARY_NO");
            return result;
        }
        /// <summary>
        /// DIARY_NO comes first to name the entry. The remaining values are the P_INSERT_DIARY
        /// fields without CUSTOMER_NO, which this procedure does not take.
        /// </summary>
        public virtual int P_UPDATE_DIARY(int? DIARY_NO, DateTime? DIARY_DATE, bool? ATTENTION, string SUMMARY, string NOTES, int? USER_NO, int? CATEGORY_NO) => NonQuery(7, DIARY_NO, DIARY_DATE, ATTENTION, SUMMARY, NOTES, USER_NO, CATEGORY_NO);
    }
}
