/*
 * Holds student search results in memory. There is one STUDENT table of seventeen columns, typed
 * rows over it, and an adapter whose single command runs the dbo.P_SEARCH_STUDENT stored
 * procedure. A caller creates a StudentSimple, takes its STUDENT table and passes it to
 * StudentSearch with the search terms, and the adapter fills that table. Every typed property
 * reads and writes its column by a name string, so the names in InitClass, the column accessors
 * and the row properties must stay spelled alike. The adapter has no InitAdapter and no Update
 * methods, so it offers no way to save edited rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class StudentSimple : TypedDataSet
    {
        /// <summary>
        /// The single STUDENTDataTable created here is the instance the STUDENT property later
        /// finds under the name "STUDENT".
        /// </summary>
        public StudentSimple() : base("StudentSimple",
            new STUDENTDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by name on every access and casts it. DataTableCollection's string
        /// indexer returns null for a name it does not hold, so this name must match the one
        /// STUDENTDataTable gives its base constructor, or the property returns null.
        /// </summary>
        public STUDENTDataTable STUDENT => (STUDENTDataTable)Tables["STUDENT"];

        public partial class STUDENTDataTable : TypedDataTable<STUDENTRow>
        {
            public STUDENTDataTable() : base("STUDENT") { }

            /// <summary>
            /// Only STUD_NO is wrapped in Key, and it is passed false where every
            /// SystemConfiguration table passes true. The other sixteen columns are plain; Column
            /// returns the column it declares, which is what lets Key take it inline.
            /// </summary>
            protected override void InitClass()
            {
                Key(false, Column("STUD_NO", typeof(int)));
                Column("EXT_STN", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("GENDER", typeof(string));
                Column("DOB", typeof(DateTime));
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                Column("CUSTOM_5", typeof(string));
                Column("CUSTOM_6", typeof(string));
                Column("CUSTOM_7", typeof(string));
                Column("CUSTOM_8", typeof(string));
                Column("CUSTOM_9", typeof(string));
                Column("CUSTOM_10", typeof(string));
            }

            /// <summary>
            /// Overrides the ADO.NET row factory, so every row this table creates, whether through
            /// NewRow or while being filled, is a STUDENTRow; the typed properties and any cast to
            /// STUDENTRow depend on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new STUDENTRow(builder);

            /// <summary>
            /// Each accessor looks its column up by name on every call; DataColumnCollection
            /// returns null for an unknown name, so a column removed from InitClass makes its
            /// accessor return null rather than fail.
            /// </summary>
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn EXT_STNColumn => Columns["EXT_STN"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn GENDERColumn => Columns["GENDER"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn CUSTOM_1Column => Columns["CUSTOM_1"];
            public DataColumn CUSTOM_2Column => Columns["CUSTOM_2"];
            public DataColumn CUSTOM_3Column => Columns["CUSTOM_3"];
            public DataColumn CUSTOM_4Column => Columns["CUSTOM_4"];
            public DataColumn CUSTOM_5Column => Columns["CUSTOM_5"];
            public DataColumn CUSTOM_6Column => Columns["CUSTOM_6"];
            public DataColumn CUSTOM_7Column => Columns["CUSTOM_7"];
            public DataColumn CUSTOM_8Column => Columns["CUSTOM_8"];
            public DataColumn CUSTOM_9Column => Columns["CUSTOM_9"];
            public DataColumn CUSTOM_10Column => Columns["CUSTOM_10"];
        }

        public partial class STUDENTRow : TypedDataRow
        {
            /// <summary>
            /// Internal so that rows come only from the table's NewRowFromBuilder, which is the one
            /// place a DataRowBuilder is supplied.
            /// </summary>
            internal STUDENTRow(DataRowBuilder builder) : base(builder) { }

            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string EXT_STN { get => GetValue<string>("EXT_STN"); set => this["EXT_STN"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string GENDER { get => GetValue<string>("GENDER"); set => this["GENDER"] = value; }
            /// <summary>
            /// DOB is exposed as a non-nullable DateTime, so it cannot itself carry a missing
            /// value; IsDOBNull is the way to tell an empty birth date apart before reading it.
            /// </summary>
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public string CUSTOM_1 { get => GetValue<string>("CUSTOM_1"); set => this["CUSTOM_1"] = value; }
            public string CUSTOM_2 { get => GetValue<string>("CUSTOM_2"); set => this["CUSTOM_2"] = value; }
            public string CUSTOM_3 { get => GetValue<string>("CUSTOM_3"); set => this["CUSTOM_3"] = value; }
            public string CUSTOM_4 { get => GetValue<string>("CUSTOM_4"); set => this["CUSTOM_4"] = value; }
            public string CUSTOM_5 { get => GetValue<string>("CUSTOM_5"); set => this["CUSTOM_5"] = value; }
            public string CUSTOM_6 { get => GetValue<string>("CUSTOM_6"); set => this["CUSTOM_6"] = value; }
            public string CUSTOM_7 { get => GetValue<string>("CUSTOM_7"); set => this["CUSTOM_7"] = value; }
            public string CUSTOM_8 { get => GetValue<string>("CUSTOM_8"); set => this["CUSTOM_8"] = value; }
            public string CUSTOM_9 { get => GetValue<string>("CUSTOM_9"); set => this["CUSTOM_9"] = value; }
            public string CUSTOM_10 { get => GetValue<string>("CUSTOM_10"); set => this["CUSTOM_10"] = value; }
            /// <summary>
            /// Null checks exist for six columns: STUD_NO, EXT_STN, FNAME, LNAME, DOB and CUSTOM_3.
            /// Other columns can still be tested with DataRow.IsNull and their column name.
            /// </summary>
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsEXT_STNNull() => IsNull("EXT_STN");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsCUSTOM_3Null() => IsNull("CUSTOM_3");
            /// <summary>
            /// Convert.DBNull is the same object as DBNull.Value, the marker ADO.NET rows store for
            /// an empty column. CUSTOM_3 is the only column this row class can clear.
            /// </summary>
            public void SetCUSTOM_3Null() => this["CUSTOM_3"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.StudentSimpleTableAdapters
{
    public partial class STUDENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Declares seventeen parameters, and StudentSearch passes its arguments to FillWith in
        /// exactly this order, so a parameter added or moved here must be matched there. NICKNAME
        /// and EMAIL are search inputs with no column in STUDENTDataTable, while GENDER and DOB are
        /// columns the search does not take.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_SEARCH_STUDENT", P("@EXT_STN", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@CUSTOM_1", SqlDbType.NVarChar), P("@CUSTOM_2", SqlDbType.NVarChar), P("@CUSTOM_3", SqlDbType.NVarChar), P("@CUSTOM_4", SqlDbType.NVarChar), P("@CUSTOM_5", SqlDbType.NVarChar), P("@CUSTOM_6", SqlDbType.NVarChar), P("@CUSTOM_7", SqlDbType.NVarChar), P("@CUSTOM_8", SqlDbType.NVarChar), P("@CUSTOM_9", SqlDbType.NVarChar), P("@CUSTOM_10", SqlDbType.NVarChar), P("@LOCATION_NO", SqlDbType.Int), P("@NICKNAME", SqlDbType.NVarChar), P("@EMAIL", SqlDbType.NVarChar)),
        };

        public virtual int StudentSearch(StudentSimple.STUDENTDataTable dataTable, string EXT_STN, string FNAME, string MNAME, string LNAME, string CUSTOM_1, string CUSTOM_2, string CUSTOM_3, string CUSTOM_4, string CUSTOM_5, string CUSTOM_6, string CUSTOM_7, string CUSTOM_8, string CUSTOM_9, string CUSTOM_10, int? LOCATION_NO, string NICKNAME, string EMAIL) => FillWith(0, dataTable, EXT_STN, FNAME, MNAME, LNAME, CUSTOM_1, CUSTOM_2, CUSTOM_3, CUSTOM_4, CUSTOM_5, CUSTOM_6, CUSTOM_7, CUSTOM_8, CUSTOM_9, CUSTOM_10, LOCATION_NO, NICKNAME, EMAIL);
    }
}
