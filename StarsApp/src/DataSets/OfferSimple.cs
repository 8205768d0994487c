/*
 * Holds two tables, an agent list and a flat offer search result, plus the adapters that load them
 * from the database. Each table declares its columns in InitClass and creates its own typed row
 * class through NewRowFromBuilder. Each also exposes column properties and row accessors that read
 * and write by column name. The agent adapter runs one SELECT ordered by agent name, while the
 * offer adapter picks one of four search procedures by position, all writing into the same
 * OFFER_SIMPLE table type. Callers create the dataset, then hand its AGENT or OFFER_SIMPLE table
 * to the matching adapter's Fill method.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class OfferSimple : TypedDataSet
    {
        /// <summary>
        /// The properties below find these tables by the names each table passes to its base
        /// constructor, "AGENT" and "OFFER_SIMPLE", so those strings must stay in step.
        /// </summary>
        public OfferSimple() : base("OfferSimple",
            new AGENTDataTable(),
            new OFFER_SIMPLEDataTable())
        {
        }

        /// <summary>
        /// Returns null rather than throwing if no table of that name is in the set:
        /// DataTableCollection yields null for unknown names, and a cast of null succeeds.
        /// </summary>
        public AGENTDataTable AGENT => (AGENTDataTable)Tables["AGENT"];
        public OFFER_SIMPLEDataTable OFFER_SIMPLE => (OFFER_SIMPLEDataTable)Tables["OFFER_SIMPLE"];

        public partial class AGENTDataTable : TypedDataTable<AGENTRow>
        {
            public AGENTDataTable() : base("AGENT") { }

            /// <summary>
            /// Every column name here is spelled again in the column properties and in the row
            /// accessors, so renaming one means changing all three places. The SELECT in
            /// AGENTTableAdapter asks for these same six names.
            /// </summary>
            protected override void InitClass()
            {
                // AGENT_NO is the only column passed to Key, and FindByAGENT_NO looks rows up by
                // that single value.
                Key(false, Column("AGENT_NO", typeof(int)));
                Column("AGENT_NAME", typeof(string));
                Column("CODE", typeof(string));
                Column("CUSTOMER_NO", typeof(int));
                Column("MM_NAME", typeof(string));
                Column("NOTES", typeof(string));
            }

            /// <summary>
            /// Makes the table create AGENTRow instances, which is what lets FindByAGENT_NO cast
            /// its result and lets callers use the typed row properties.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENTRow(builder);

            /// <summary>
            /// Each column property looks its column up by name on every call, so it returns null
            /// if InitClass did not add that column.
            /// </summary>
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn CUSTOMER_NOColumn => Columns["CUSTOMER_NO"];
            public DataColumn MM_NAMEColumn => Columns["MM_NAME"];
            public DataColumn NOTESColumn => Columns["NOTES"];
            /// <summary>
            /// Rows.Find searches on the table's primary key and returns null when no row has the
            /// value. For example, FindByAGENT_NO(42) on a table without agent 42 gives null, so
            /// callers must check the result; the one-element array fits a key of a single column.
            /// </summary>
            public AGENTRow FindByAGENT_NO(int AGENT_NO) => (AGENTRow)Rows.Find(new object[] { AGENT_NO });
        }

        public partial class AGENTRow : TypedDataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows from the table's NewRow, which
            /// goes through NewRowFromBuilder.
            /// </summary>
            internal AGENTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Getters read through GetValue&lt;T&gt; by column name and setters write through the
            /// indexer. An int property has no way to signal a missing value, so call
            /// IsAGENT_NONull before trusting the number.
            /// </summary>
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            public int CUSTOMER_NO { get => GetValue<int>("CUSTOMER_NO"); set => this["CUSTOMER_NO"] = value; }
            public string MM_NAME { get => GetValue<string>("MM_NAME"); set => this["MM_NAME"] = value; }
            public string NOTES { get => GetValue<string>("NOTES"); set => this["NOTES"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Stores DBNull, the way to clear AGENT_NO, since the int setter cannot take null.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsCUSTOMER_NONull() => IsNull("CUSTOMER_NO");
            public void SetCUSTOMER_NONull() => this["CUSTOMER_NO"] = Convert.DBNull;
        }

        public partial class OFFER_SIMPLEDataTable : TypedDataTable<OFFER_SIMPLERow>
        {
            public OFFER_SIMPLEDataTable() : base("OFFER_SIMPLE") { }

            protected override void InitClass()
            {
                // OFFER_NO is the only column passed to Key here.
                Key(false, Column("OFFER_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                // STUD_NO holds the number as an int, while STUD_NO_TEXT holds a string; the
                // searches filter on @STUD_NO_TEXT, an NVarChar parameter.
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("EMAIL", typeof(string));
                Column("AGENT_NO", typeof(int));
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_EMAIL", typeof(string));
                Column("EMP_FullName", typeof(string));
                Column("EMP_EMAIL", typeof(string));
            }

            /// <summary>
            /// Rows this table builds are OFFER_SIMPLERow, so casting members of Rows to that type
            /// succeeds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFER_SIMPLERow(builder);

            public DataColumn OFFER_NOColumn => Columns["OFFER_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn AGENT_EMAILColumn => Columns["AGENT_EMAIL"];
            public DataColumn EMP_FullNameColumn => Columns["EMP_FullName"];
            public DataColumn EMP_EMAILColumn => Columns["EMP_EMAIL"];
        }

        public partial class OFFER_SIMPLERow : TypedDataRow
        {
            internal OFFER_SIMPLERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Every column has an Is...Null check below, but only AGENT_NO has a Set...Null. Read
            /// the int values OFFER_NO, STUD_NO and AGENT_NO only after their Is...Null check
            /// returns false.
            /// </summary>
            public int OFFER_NO { get => GetValue<int>("OFFER_NO"); set => this["OFFER_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string AGENT_EMAIL { get => GetValue<string>("AGENT_EMAIL"); set => this["AGENT_EMAIL"] = value; }
            public string EMP_FullName { get => GetValue<string>("EMP_FullName"); set => this["EMP_FullName"] = value; }
            public string EMP_EMAIL { get => GetValue<string>("EMP_EMAIL"); set => this["EMP_EMAIL"] = value; }
            public bool IsOFFER_NONull() => IsNull("OFFER_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Stores DBNull, since the int AGENT_NO setter cannot express the absence of an agent.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsAGENT_EMAILNull() => IsNull("AGENT_EMAIL");
            public bool IsEMP_FullNameNull() => IsNull("EMP_FullName");
            public bool IsEMP_EMAILNull() => IsNull("EMP_EMAIL");
        }
    }
}

namespace SelnoVel.Stars.DataSets.OfferSimpleTableAdapters
{
    public partial class AGENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// A single fixed query that selects the six columns under the same names as
        /// AGENTDataTable's schema, ordered by AGENT_NAME.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO, AGENT_NAME, CODE, CUSTOMER_NO, MM_NAME, NOTES FROM AGENT ORDER BY AGENT_NAME"),
        };

        /// <summary>
        /// Both members use command 0, the only one. Fill loads into a table the caller owns and
        /// returns the int from FillWith, while GetData hands back a table typed as AGENTDataTable
        /// instead.
        /// </summary>
        public virtual int Fill(OfferSimple.AGENTDataTable dataTable) => FillWith(0, dataTable);
        public virtual OfferSimple.AGENTDataTable GetData() => GetDataWith<OfferSimple.AGENTDataTable>(0);
    }

    public partial class OFFER_SIMPLETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_SEARCH_OFFER", P("@STUD_NO_TEXT", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@STATUS_NO", SqlDbType.Int), P("@AGENT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int), P("@COUNTRY_NO", SqlDbType.Int)),
            Procedure("dbo.P_SEARCH_OFFER_BY_OFFER_DATE", P("@STUD_NO_TEXT", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@STATUS_NO", SqlDbType.Int), P("@AGENT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int), P("@COUNTRY_NO", SqlDbType.Int)),
            Procedure("dbo.P_SEARCH_OFFER_BY_PRODUCT_DATE", P("@STUD_NO_TEXT", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@STATUS_NO", SqlDbType.Int), P("@AGENT_NO", SqlDbType.Int), P("@PRODUCT_TYPE_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int), P("@COUNTRY_NO", SqlDbType.Int)),
            Procedure("dbo.P_SEARCH_OFFER_BY_PRODUCT_START_DATE", P("@STUD_NO_TEXT", SqlDbType.NVarChar), P("@FNAME", SqlDbType.NVarChar), P("@MNAME", SqlDbType.NVarChar), P("@LNAME", SqlDbType.NVarChar), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@STATUS_NO", SqlDbType.Int), P("@AGENT_NO", SqlDbType.Int), P("@PRODUCT_TYPE_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int), P("@COUNTRY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Searches with no date range: the student number text and name parts, plus four nullable
        /// integer filters, passed in the procedure's declared parameter order.
        /// </summary>
        public virtual int FillBySearch(OfferSimple.OFFER_SIMPLEDataTable dataTable, string STUD_NO_TEXT, string FNAME, string MNAME, string LNAME, int? STATUS_NO, int? AGENT_NO, int? LOCATION_NO, int? COUNTRY_NO) => FillWith(0, dataTable, STUD_NO_TEXT, FNAME, MNAME, LNAME, STATUS_NO, AGENT_NO, LOCATION_NO, COUNTRY_NO);
        public virtual int FillBySearchOfferDate(OfferSimple.OFFER_SIMPLEDataTable dataTable, string STUD_NO_TEXT, string FNAME, string MNAME, string LNAME, DateTime FROM_DATE, DateTime TO_DATE, int? STATUS_NO, int? AGENT_NO, int? LOCATION_NO, int? COUNTRY_NO) => FillWith(1, dataTable, STUD_NO_TEXT, FNAME, MNAME, LNAME, FROM_DATE, TO_DATE, STATUS_NO, AGENT_NO, LOCATION_NO, COUNTRY_NO);
        /// <summary>
        /// Same arguments as FillBySearchOfferDate plus PRODUCT_TYPE_NO, placed between AGENT_NO
        /// and LOCATION_NO as in procedure 2's parameter list.
        /// </summary>
        public virtual int FillBySearchProductDate(OfferSimple.OFFER_SIMPLEDataTable dataTable, string STUD_NO_TEXT, string FNAME, string MNAME, string LNAME, DateTime FROM_DATE, DateTime TO_DATE, int? STATUS_NO, int? AGENT_NO, int? PRODUCT_TYPE_NO, int? LOCATION_NO, int? COUNTRY_NO) => FillWith(2, dataTable, STUD_NO_TEXT, FNAME, MNAME, LNAME, FROM_DATE, TO_DATE, STATUS_NO, AGENT_NO, PRODUCT_TYPE_NO, LOCATION_NO, COUNTRY_NO);
        /// <summary>
        /// Same argument list as FillBySearchProductDate; only the index differs, and 3 selects the
        /// product start date procedure.
        /// </summary>
        public virtual int FillBySearchProductStartDate(OfferSimple.OFFER_SIMPLEDataTable dataTable, string STUD_NO_TEXT, string FNAME, string MNAME, string LNAME, DateTime FROM_DATE, DateTime TO_DATE, int? STATUS_NO, int? AGENT_NO, int? PRODUCT_TYPE_NO, int? LOCATION_NO, int? COUNTRY_NO) => FillWith(3, dataTable, STUD_NO_TEXT, FNAME, MNAME, LNAME, FROM_DATE, TO_DATE, STATUS_NO, AGENT_NO, PRODUCT_TYPE_NO, LOCATION_NO, COUNTRY_NO);
    }
}
