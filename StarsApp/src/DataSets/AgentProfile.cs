/*
 * Defines an in-memory typed DataSet for one agent's profile data, plus SQL Server table adapters
 * that fill its tables. The AgentProfile constructor gives the base class one instance of each of
 * its twelve table classes. Each named property later looks its table up by name and casts it back
 * to its typed class. Each table class declares its columns in InitClass and creates its own typed
 * row in NewRowFromBuilder, and each row property reads and writes its column by name through the
 * base row. Each adapter builds its SqlCommand list in InitCommandCollection, and its Fill and
 * GetData methods run command 0 with the caller's arguments; QueriesTableAdapter instead runs
 * single-value procedures by index.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class AgentProfile : TypedDataSet
    {
        /// <summary>
        /// Passes the dataset name and one new instance of each table class to the base. The name
        /// each table class hands to its own base constructor is the key the properties below look
        /// up, so a new table needs an entry here, a matching name in its constructor, and a
        /// property.
        /// </summary>
        public AgentProfile() : base("AgentProfile",
            new AGENTDataTable(),
            new AGENT_CATEGORYDataTable(),
            new AGENT_COMMISSIONDataTable(),
            new AGENT_EMPSDataTable(),
            new DUEDataTable(),
            new ENROLDataTable(),
            new OFFERDataTable(),
            new P_AGENT_ENROL_COUNT_BY_MONTHDataTable(),
            new P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable(),
            new P_CHANGES_IN_PERIOD_REPORTDataTable(),
            new P_GET_AGENT_COMMISSION_PAID_DUEDataTable(),
            new P_GET_AGENT_COMMISSION_PAID_PERDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by its name and casts it. The DataTableCollection indexer yields null
        /// for an unknown name, so a renamed table makes this property return null. A table of a
        /// different class stored under this name makes the cast throw.
        /// </summary>
        public AGENTDataTable AGENT => (AGENTDataTable)Tables["AGENT"];
        public AGENT_CATEGORYDataTable AGENT_CATEGORY => (AGENT_CATEGORYDataTable)Tables["AGENT_CATEGORY"];
        public AGENT_COMMISSIONDataTable AGENT_COMMISSION => (AGENT_COMMISSIONDataTable)Tables["AGENT_COMMISSION"];
        public AGENT_EMPSDataTable AGENT_EMPS => (AGENT_EMPSDataTable)Tables["AGENT_EMPS"];
        public DUEDataTable DUE => (DUEDataTable)Tables["DUE"];
        public ENROLDataTable ENROL => (ENROLDataTable)Tables["ENROL"];
        public OFFERDataTable OFFER => (OFFERDataTable)Tables["OFFER"];
        /// <summary>
        /// Tables whose names start with P_ carry the name of the stored procedure their adapter
        /// below runs, not the name of a database table.
        /// </summary>
        public P_AGENT_ENROL_COUNT_BY_MONTHDataTable P_AGENT_ENROL_COUNT_BY_MONTH => (P_AGENT_ENROL_COUNT_BY_MONTHDataTable)Tables["P_AGENT_ENROL_COUNT_BY_MONTH"];
        public P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable P_AGENT_ENROL_COUNT_BY_OFFER_MO => (P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable)Tables["P_AGENT_ENROL_COUNT_BY_OFFER_MO"];
        public P_CHANGES_IN_PERIOD_REPORTDataTable P_CHANGES_IN_PERIOD_REPORT => (P_CHANGES_IN_PERIOD_REPORTDataTable)Tables["P_CHANGES_IN_PERIOD_REPORT"];
        public P_GET_AGENT_COMMISSION_PAID_DUEDataTable P_GET_AGENT_COMMISSION_PAID_DUE => (P_GET_AGENT_COMMISSION_PAID_DUEDataTable)Tables["P_GET_AGENT_COMMISSION_PAID_DUE"];
        public P_GET_AGENT_COMMISSION_PAID_PERDataTable P_GET_AGENT_COMMISSION_PAID_PER => (P_GET_AGENT_COMMISSION_PAID_PERDataTable)Tables["P_GET_AGENT_COMMISSION_PAID_PER"];

        public partial class AGENTDataTable : TypedDataTable<AGENTRow>
        {
            /// <summary>
            /// The name passed to the base must equal the string the AGENT property uses to look
            /// this table up.
            /// </summary>
            public AGENTDataTable() : base("AGENT") { }

            /// <summary>
            /// Declares no columns, so AGENTRow has no column properties and values are reached
            /// only through the base DataRow indexer.
            /// </summary>
            protected override void InitClass()
            {
            }

            /// <summary>
            /// Overrides DataTable's row factory, so rows created through this table's NewRow are
            /// AGENTRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENTRow(builder);

        }

        public partial class AGENTRow : TypedDataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only from the table's factory,
            /// which supplies the DataRowBuilder.
            /// </summary>
            internal AGENTRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class AGENT_CATEGORYDataTable : TypedDataTable<AGENT_CATEGORYRow>
        {
            public AGENT_CATEGORYDataTable() : base("AGENT_CATEGORY") { }

            protected override void InitClass()
            {
                // Declared in the same order as the SELECT list in AGENT_CATEGORYTableAdapter,
                // AGENT_NO then CATEGORY_NO, both as int.
                Column("AGENT_NO", typeof(int));
                Column("CATEGORY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_CATEGORYRow(builder);

            /// <summary>
            /// The Columns indexer returns null for a name it does not hold, so these accessors
            /// only work while the names in InitClass stay the same.
            /// </summary>
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn CATEGORY_NOColumn => Columns["CATEGORY_NO"];
        }

        public partial class AGENT_CATEGORYRow : TypedDataRow
        {
            internal AGENT_CATEGORYRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Reads by column name through GetValue&lt;int&gt;. When the stored value may be
            /// DBNull, check IsAGENT_NONull first. CATEGORY_NO has no null helpers on this row
            /// class.
            /// </summary>
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public int CATEGORY_NO { get => GetValue<int>("CATEGORY_NO"); set => this["CATEGORY_NO"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Convert.DBNull is DBNull.Value, the value a DataRow uses to mark a missing field.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
        }

        public partial class AGENT_COMMISSIONDataTable : TypedDataTable<AGENT_COMMISSIONRow>
        {
            public AGENT_COMMISSIONDataTable() : base("AGENT_COMMISSION") { }

            /// <summary>
            /// Declares no columns; AGENT_COMMISSIONRow exposes no typed properties for the SELECT
            /// * result.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_COMMISSIONRow(builder);

        }

        public partial class AGENT_COMMISSIONRow : TypedDataRow
        {
            internal AGENT_COMMISSIONRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class AGENT_EMPSDataTable : TypedDataTable<AGENT_EMPSRow>
        {
            public AGENT_EMPSDataTable() : base("AGENT_EMPS") { }

            protected override void InitClass()
            {
                // Five columns in the same order as the adapter's SELECT list. The two keys are
                // int and the name and email fields are string.
                Column("EMP_NO", typeof(int));
                Column("AGENT_NO", typeof(int));
                Column("FIRST_NAME", typeof(string));
                Column("LAST_NAME", typeof(string));
                Column("EMAIL", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENT_EMPSRow(builder);

            public DataColumn EMP_NOColumn => Columns["EMP_NO"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn FIRST_NAMEColumn => Columns["FIRST_NAME"];
            public DataColumn LAST_NAMEColumn => Columns["LAST_NAME"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
        }

        public partial class AGENT_EMPSRow : TypedDataRow
        {
            internal AGENT_EMPSRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each setter writes through the base DataRow indexer, which checks the value against
            /// the column's declared type.
            /// </summary>
            public int EMP_NO { get => GetValue<int>("EMP_NO"); set => this["EMP_NO"] = value; }
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string FIRST_NAME { get => GetValue<string>("FIRST_NAME"); set => this["FIRST_NAME"] = value; }
            public string LAST_NAME { get => GetValue<string>("LAST_NAME"); set => this["LAST_NAME"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            /// <summary>
            /// AGENT_NO can be both tested for DBNull and cleared to it. FIRST_NAME, LAST_NAME and
            /// EMAIL can only be tested, and EMP_NO has no null helper.
            /// </summary>
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsFIRST_NAMENull() => IsNull("FIRST_NAME");
            public bool IsLAST_NAMENull() => IsNull("LAST_NAME");
            public bool IsEMAILNull() => IsNull("EMAIL");
        }

        public partial class DUEDataTable : TypedDataTable<DUERow>
        {
            public DUEDataTable() : base("DUE") { }

            protected override void InitClass()
            {
                // Both amounts are decimal, so currency values keep exact base-10 digits and do
                // not pick up binary rounding.
                Column("TOTAL_AMOUNT", typeof(decimal));
                Column("TUITION_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new DUERow(builder);

            public DataColumn TOTAL_AMOUNTColumn => Columns["TOTAL_AMOUNT"];
            public DataColumn TUITION_AMOUNTColumn => Columns["TUITION_AMOUNT"];
        }

        public partial class DUERow : TypedDataRow
        {
            internal DUERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These columns have no null helpers, so a caller has no typed way to test for DBNull
            /// before reading them.
            /// </summary>
            public decimal TOTAL_AMOUNT { get => GetValue<decimal>("TOTAL_AMOUNT"); set => this["TOTAL_AMOUNT"] = value; }
            public decimal TUITION_AMOUNT { get => GetValue<decimal>("TUITION_AMOUNT"); set => this["TUITION_AMOUNT"] = value; }
        }

        public partial class ENROLDataTable : TypedDataTable<ENROLRow>
        {
            public ENROLDataTable() : base("ENROL") { }

            /// <summary>
            /// Declares no columns, so ENROLRow offers only the base row's indexer for the fields
            /// of the SELECT * query.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ENROLRow(builder);

        }

        public partial class ENROLRow : TypedDataRow
        {
            internal ENROLRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class OFFERDataTable : TypedDataTable<OFFERRow>
        {
            public OFFERDataTable() : base("OFFER") { }

            /// <summary>
            /// Declares no columns, so OFFERRow has no typed properties.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new OFFERRow(builder);

        }

        public partial class OFFERRow : TypedDataRow
        {
            internal OFFERRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class P_AGENT_ENROL_COUNT_BY_MONTHDataTable : TypedDataTable<P_AGENT_ENROL_COUNT_BY_MONTHRow>
        {
            public P_AGENT_ENROL_COUNT_BY_MONTHDataTable() : base("P_AGENT_ENROL_COUNT_BY_MONTH") { }

            /// <summary>
            /// Declares no columns, so P_AGENT_ENROL_COUNT_BY_MONTHRow has no typed properties for
            /// the procedure's result.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_AGENT_ENROL_COUNT_BY_MONTHRow(builder);

        }

        public partial class P_AGENT_ENROL_COUNT_BY_MONTHRow : TypedDataRow
        {
            internal P_AGENT_ENROL_COUNT_BY_MONTHRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable : TypedDataTable<P_AGENT_ENROL_COUNT_BY_OFFER_MORow>
        {
            public P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable() : base("P_AGENT_ENROL_COUNT_BY_OFFER_MO") { }

            /// <summary>
            /// Declares no columns, so its row class has no typed properties for the procedure's
            /// result.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_AGENT_ENROL_COUNT_BY_OFFER_MORow(builder);

        }

        public partial class P_AGENT_ENROL_COUNT_BY_OFFER_MORow : TypedDataRow
        {
            internal P_AGENT_ENROL_COUNT_BY_OFFER_MORow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class P_CHANGES_IN_PERIOD_REPORTDataTable : TypedDataTable<P_CHANGES_IN_PERIOD_REPORTRow>
        {
            public P_CHANGES_IN_PERIOD_REPORTDataTable() : base("P_CHANGES_IN_PERIOD_REPORT") { }

            /// <summary>
            /// Declares no columns, so P_CHANGES_IN_PERIOD_REPORTRow has no typed properties.
            /// </summary>
            protected override void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_CHANGES_IN_PERIOD_REPORTRow(builder);

        }

        public partial class P_CHANGES_IN_PERIOD_REPORTRow : TypedDataRow
        {
            internal P_CHANGES_IN_PERIOD_REPORTRow(DataRowBuilder builder) : base(builder) { }

        }

        public partial class P_GET_AGENT_COMMISSION_PAID_DUEDataTable : TypedDataTable<P_GET_AGENT_COMMISSION_PAID_DUERow>
        {
            public P_GET_AGENT_COMMISSION_PAID_DUEDataTable() : base("P_GET_AGENT_COMMISSION_PAID_DUE") { }

            protected override void InitClass()
            {
                // Three decimal columns. CRED_AMOUNT and PAID_AMOUNT are also declared, with the
                // same names and type, in P_GET_AGENT_COMMISSION_PAID_PERDataTable.
                Column("COMM_DUE", typeof(decimal));
                Column("CRED_AMOUNT", typeof(decimal));
                Column("PAID_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_AGENT_COMMISSION_PAID_DUERow(builder);

            public DataColumn COMM_DUEColumn => Columns["COMM_DUE"];
            public DataColumn CRED_AMOUNTColumn => Columns["CRED_AMOUNT"];
            public DataColumn PAID_AMOUNTColumn => Columns["PAID_AMOUNT"];
        }

        public partial class P_GET_AGENT_COMMISSION_PAID_DUERow : TypedDataRow
        {
            internal P_GET_AGENT_COMMISSION_PAID_DUERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// All three amounts are read through GetValue&lt;decimal&gt;. This row class has no
            /// null helpers.
            /// </summary>
            public decimal COMM_DUE { get => GetValue<decimal>("COMM_DUE"); set => this["COMM_DUE"] = value; }
            public decimal CRED_AMOUNT { get => GetValue<decimal>("CRED_AMOUNT"); set => this["CRED_AMOUNT"] = value; }
            public decimal PAID_AMOUNT { get => GetValue<decimal>("PAID_AMOUNT"); set => this["PAID_AMOUNT"] = value; }
        }

        public partial class P_GET_AGENT_COMMISSION_PAID_PERDataTable : TypedDataTable<P_GET_AGENT_COMMISSION_PAID_PERRow>
        {
            public P_GET_AGENT_COMMISSION_PAID_PERDataTable() : base("P_GET_AGENT_COMMISSION_PAID_PER") { }

            protected override void InitClass()
            {
                // Only the credited and paid amounts are declared here. COMM_DUE appears only in
                // the PAID_DUE table.
                Column("CRED_AMOUNT", typeof(decimal));
                Column("PAID_AMOUNT", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_AGENT_COMMISSION_PAID_PERRow(builder);

            public DataColumn CRED_AMOUNTColumn => Columns["CRED_AMOUNT"];
            public DataColumn PAID_AMOUNTColumn => Columns["PAID_AMOUNT"];
        }

        public partial class P_GET_AGENT_COMMISSION_PAID_PERRow : TypedDataRow
        {
            internal P_GET_AGENT_COMMISSION_PAID_PERRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These decimal properties mirror the columns of the same name on the PAID_DUE row,
            /// but the two row classes are separate types.
            /// </summary>
            public decimal CRED_AMOUNT { get => GetValue<decimal>("CRED_AMOUNT"); set => this["CRED_AMOUNT"] = value; }
            public decimal PAID_AMOUNT { get => GetValue<decimal>("PAID_AMOUNT"); set => this["PAID_AMOUNT"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.AgentProfileTableAdapters
{
    public partial class AGENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 is a parameterised text query. AGENT_NO is sent as an Int parameter, not
        /// spliced into the SQL text. With SELECT *, the columns returned depend on the database
        /// table.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT * FROM AGENT WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill loads rows into a table the caller supplies and returns FillWith's int. GetData
        /// returns a table of the given class. Both run command 0 with AGENT_NO.
        /// </summary>
        public virtual int Fill(AgentProfile.AGENTDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.AGENTDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.AGENTDataTable>(0, AGENT_NO);
    }

    public partial class AGENT_CATEGORYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The SELECT names the same two columns that AGENT_CATEGORYDataTable declares, in the same
        /// order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO, CATEGORY_NO FROM AGENT_CATEGORY WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.AGENT_CATEGORYDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.AGENT_CATEGORYDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.AGENT_CATEGORYDataTable>(0, AGENT_NO);
    }

    public partial class AGENT_COMMISSIONTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 filters AGENT_COMMISSION by AGENT_NO through an Int parameter.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT * FROM AGENT_COMMISSION WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.AGENT_COMMISSIONDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.AGENT_COMMISSIONDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.AGENT_COMMISSIONDataTable>(0, AGENT_NO);
    }

    public partial class AGENT_EMPSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Rows come back sorted by first name, then last name, so callers get the staff list in
        /// that order without sorting it themselves.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT EMP_NO, AGENT_NO, FIRST_NAME, LAST_NAME, EMAIL FROM AGENT_EMPS WHERE AGENT_NO = @AGENT_NO ORDER BY FIRST_NAME, LAST_NAME", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.AGENT_EMPSDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.AGENT_EMPSDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.AGENT_EMPSDataTable>(0, AGENT_NO);
    }

    public partial class DUETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Runs a stored procedure rather than a text query. DUEDataTable declares TOTAL_AMOUNT and
        /// TUITION_AMOUNT for its rows.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_AGENT_DUE_TOTALS", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.DUEDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.DUEDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.DUEDataTable>(0, AGENT_NO);
    }

    public partial class ENROLTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 filters ENROL by AGENT_NO through an Int parameter and selects every column.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT * FROM ENROL WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.ENROLDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.ENROLDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.ENROLDataTable>(0, AGENT_NO);
    }

    public partial class OFFERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 filters OFFER by AGENT_NO through an Int parameter and selects every column.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT * FROM OFFER WHERE AGENT_NO = @AGENT_NO", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.OFFERDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.OFFERDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.OFFERDataTable>(0, AGENT_NO);
    }

    public partial class P_AGENT_ENROL_COUNT_BY_MONTHTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Parameters are declared in the order AGENT_NO, FROM_DATE, TO_DATE, the same order Fill
        /// and GetData list their values.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_AGENT_ENROL_COUNT_BY_MONTH", P("@AGENT_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// Both dates are non-nullable DateTime, so every call must supply a full range along with
        /// the agent number.
        /// </summary>
        public virtual int Fill(AgentProfile.P_AGENT_ENROL_COUNT_BY_MONTHDataTable dataTable, int AGENT_NO, DateTime FROM_DATE, DateTime TO_DATE) => FillWith(0, dataTable, AGENT_NO, FROM_DATE, TO_DATE);
        public virtual AgentProfile.P_AGENT_ENROL_COUNT_BY_MONTHDataTable GetData(int AGENT_NO, DateTime FROM_DATE, DateTime TO_DATE) => GetDataWith<AgentProfile.P_AGENT_ENROL_COUNT_BY_MONTHDataTable>(0, AGENT_NO, FROM_DATE, TO_DATE);
    }

    public partial class P_AGENT_ENROL_COUNT_BY_OFFER_MOTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Same three parameters, in the same order, as the monthly enrolment count procedure.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_AGENT_ENROL_COUNT_BY_OFFER_MO", P("@AGENT_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime)),
        };

        public virtual int Fill(AgentProfile.P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable dataTable, int AGENT_NO, DateTime FROM_DATE, DateTime TO_DATE) => FillWith(0, dataTable, AGENT_NO, FROM_DATE, TO_DATE);
        public virtual AgentProfile.P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable GetData(int AGENT_NO, DateTime FROM_DATE, DateTime TO_DATE) => GetDataWith<AgentProfile.P_AGENT_ENROL_COUNT_BY_OFFER_MODataTable>(0, AGENT_NO, FROM_DATE, TO_DATE);
    }

    public partial class P_CHANGES_IN_PERIOD_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Five parameters. Here the dates come first, while in the other dated procedures AGENT_NO
        /// leads. The Fill and GetData arguments follow this same order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_CHANGES_IN_PERIOD_REPORT", P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@CRT_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int), P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// CRT_NO, LOCATION_NO and AGENT_NO are int?, so a caller may pass null for any of them,
        /// while the two dates are always required.
        /// </summary>
        public virtual int Fill(AgentProfile.P_CHANGES_IN_PERIOD_REPORTDataTable dataTable, DateTime FROM_DATE, DateTime TO_DATE, int? CRT_NO, int? LOCATION_NO, int? AGENT_NO) => FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO, AGENT_NO);
        public virtual AgentProfile.P_CHANGES_IN_PERIOD_REPORTDataTable GetData(DateTime FROM_DATE, DateTime TO_DATE, int? CRT_NO, int? LOCATION_NO, int? AGENT_NO) => GetDataWith<AgentProfile.P_CHANGES_IN_PERIOD_REPORTDataTable>(0, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO, AGENT_NO);
    }

    public partial class P_GET_AGENT_COMMISSION_PAID_DUETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// One Int parameter. The result rows land in a table that declares COMM_DUE, CRED_AMOUNT
        /// and PAID_AMOUNT.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_AGENT_COMMISSION_PAID_DUE", P("@AGENT_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AgentProfile.P_GET_AGENT_COMMISSION_PAID_DUEDataTable dataTable, int AGENT_NO) => FillWith(0, dataTable, AGENT_NO);
        public virtual AgentProfile.P_GET_AGENT_COMMISSION_PAID_DUEDataTable GetData(int AGENT_NO) => GetDataWith<AgentProfile.P_GET_AGENT_COMMISSION_PAID_DUEDataTable>(0, AGENT_NO);
    }

    public partial class P_GET_AGENT_COMMISSION_PAID_PERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Parameters are declared in the order AGENT_NO, FROM_DATE, TO_DATE, matching the order of
        /// the Fill and GetData arguments.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_AGENT_COMMISSION_PAID_PER", P("@AGENT_NO", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// The date range is required. The returned table declares only CRED_AMOUNT and
        /// PAID_AMOUNT.
        /// </summary>
        public virtual int Fill(AgentProfile.P_GET_AGENT_COMMISSION_PAID_PERDataTable dataTable, int AGENT_NO, DateTime FROM_DATE, DateTime TO_DATE) => FillWith(0, dataTable, AGENT_NO, FROM_DATE, TO_DATE);
        public virtual AgentProfile.P_GET_AGENT_COMMISSION_PAID_PERDataTable GetData(int AGENT_NO, DateTime FROM_DATE, DateTime TO_DATE) => GetDataWith<AgentProfile.P_GET_AGENT_COMMISSION_PAID_PERDataTable>(0, AGENT_NO, FROM_DATE, TO_DATE);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Holds three single-value procedures. Each command's position in this array is the index
        /// its wrapper method passes to Scalar, so reordering the entries changes which procedure
        /// each method runs.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_AGENT_AVG_BOOKING_LAG", P("@AGENT_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_INCENTIVE_DUE", P("@AGENT_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_AGENT_INCENTIVE_PAID", P("@AGENT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Runs command 0 and returns Scalar's untyped object, so the caller must convert the
        /// result. AGENT_NO is int? here, while the table adapters take a plain int.
        /// </summary>
        public virtual object P_GET_AGENT_AVG_BOOKING_LAG(int? AGENT_NO) => Scalar(0, AGENT_NO);
        /// <summary>
        /// Runs command 1, the incentive-due procedure, and returns Scalar's result unconverted.
        /// </summary>
        public virtual object P_GET_AGENT_INCENTIVE_DUE(int? AGENT_NO) => Scalar(1, AGENT_NO);
        /// <summary>
        /// Runs command 2, the incentive-paid procedure, and returns Scalar's result unconverted.
        /// </summary>
        public virtual object P_GET_AGENT_INCENTIVE_PAID(int? AGENT_NO) => Scalar(2, AGENT_NO);
    }
}
