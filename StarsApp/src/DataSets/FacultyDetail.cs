/*
 * Holds one course-type record in a typed ADO.NET data set and moves it to and from the CRSE_TYPE
 * database table. The data set creates a single CRSE_TYPEDataTable. Its InitClass declares the
 * columns and the CRT_NO key, and its rows expose each column as a typed property.
 * CRSE_TYPETableAdapter fills that table with the row matching one CRT_NO, and its Update
 * overloads hand changed rows to UpdateRows after InitAdapter has set up the adapter. Column names
 * are repeated as strings in the table, the row class and the adapter, so a rename has to be made
 * in all three places.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class FacultyDetail : TypedDataSet
    {
        /// <summary>
        /// The name each table passes to its base constructor, here CRSE_TYPE, is the same string
        /// the property below uses to find the table in Tables.
        /// </summary>
        public FacultyDetail() : base("FacultyDetail",
            new CRSE_TYPEDataTable())
        {
        }

        /// <summary>
        /// The table is looked up by name on every call rather than cached. The cast holds because
        /// the constructor registered a CRSE_TYPEDataTable under this name.
        /// </summary>
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];

        public partial class CRSE_TYPEDataTable : TypedDataTable<CRSE_TYPERow>
        {
            public CRSE_TYPEDataTable() : base("CRSE_TYPE") { }

            protected override void InitClass()
            {
                // CRT_NO is the key column. The true flag here matches the true passed for the
                // same key to TableCommands in CRSE_TYPETableAdapter.
                Key(true, Column("CRT_NO", typeof(int)));
                Column("CRT_NAME", typeof(string));
                Column("CRT_TYPE", typeof(short));
                Column("AVETMISS_ENABLE", typeof(bool));
                Column("COMPANY_NO", typeof(int));
                Column("HRS_WEEK", typeof(decimal));
                Column("LOCATION_NO", typeof(int));
                Column("PROVIDER_CODE", typeof(string));
                Column("PROVIDER_NAME", typeof(string));
                Column("STATUS", typeof(short));
                Column("USER_NO", typeof(int));
                Column("WHO_DATE", typeof(DateTime));
                Column("WEB_OFFER_TEMPLATE", typeof(string));
                Column("WEB_OFFER_TEMPLATE_AZURE_BLOB_ID", typeof(Guid));
                Column("WEB_OFFER_AGENT_TEMPLATE", typeof(string));
                Column("WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID", typeof(Guid));
            }

            /// <summary>
            /// ADO.NET's NewRow builds each row through this override, which is what lets
            /// NewCRSE_TYPERow cast its result to CRSE_TYPERow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);

            public DataColumn CRT_NOColumn => Columns["CRT_NO"];
            public DataColumn CRT_NAMEColumn => Columns["CRT_NAME"];
            public DataColumn CRT_TYPEColumn => Columns["CRT_TYPE"];
            public DataColumn AVETMISS_ENABLEColumn => Columns["AVETMISS_ENABLE"];
            public DataColumn COMPANY_NOColumn => Columns["COMPANY_NO"];
            public DataColumn HRS_WEEKColumn => Columns["HRS_WEEK"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn PROVIDER_CODEColumn => Columns["PROVIDER_CODE"];
            public DataColumn PROVIDER_NAMEColumn => Columns["PROVIDER_NAME"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn WHO_DATEColumn => Columns["WHO_DATE"];
            public DataColumn WEB_OFFER_TEMPLATEColumn => Columns["WEB_OFFER_TEMPLATE"];
            public DataColumn WEB_OFFER_TEMPLATE_AZURE_BLOB_IDColumn => Columns["WEB_OFFER_TEMPLATE_AZURE_BLOB_ID"];
            public DataColumn WEB_OFFER_AGENT_TEMPLATEColumn => Columns["WEB_OFFER_AGENT_TEMPLATE"];
            public DataColumn WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_IDColumn => Columns["WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID"];

            /// <summary>
            /// The returned row is detached and belongs to no row collection until AddCRSE_TYPERow
            /// puts it into Rows.
            /// </summary>
            public CRSE_TYPERow NewCRSE_TYPERow() => (CRSE_TYPERow)NewRow();
            /// <summary>
            /// Rows.Add attaches the row with state Added. The row must have come from this table's
            /// NewRow.
            /// </summary>
            public void AddCRSE_TYPERow(CRSE_TYPERow row) => Rows.Add(row);
        }

        public partial class CRSE_TYPERow : TypedDataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created only through NewRowFromBuilder,
            /// using a DataRowBuilder that ADO.NET supplies.
            /// </summary>
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter reads through GetValue with the column's declared type, and each setter
            /// writes the row indexer by column name. The string must therefore name a column
            /// declared in InitClass.
            /// </summary>
            public int CRT_NO { get => GetValue<int>("CRT_NO"); set => this["CRT_NO"] = value; }
            public string CRT_NAME { get => GetValue<string>("CRT_NAME"); set => this["CRT_NAME"] = value; }
            public short CRT_TYPE { get => GetValue<short>("CRT_TYPE"); set => this["CRT_TYPE"] = value; }
            public bool AVETMISS_ENABLE { get => GetValue<bool>("AVETMISS_ENABLE"); set => this["AVETMISS_ENABLE"] = value; }
            public int COMPANY_NO { get => GetValue<int>("COMPANY_NO"); set => this["COMPANY_NO"] = value; }
            public decimal HRS_WEEK { get => GetValue<decimal>("HRS_WEEK"); set => this["HRS_WEEK"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public string PROVIDER_CODE { get => GetValue<string>("PROVIDER_CODE"); set => this["PROVIDER_CODE"] = value; }
            public string PROVIDER_NAME { get => GetValue<string>("PROVIDER_NAME"); set => this["PROVIDER_NAME"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public DateTime WHO_DATE { get => GetValue<DateTime>("WHO_DATE"); set => this["WHO_DATE"] = value; }
            public string WEB_OFFER_TEMPLATE { get => GetValue<string>("WEB_OFFER_TEMPLATE"); set => this["WEB_OFFER_TEMPLATE"] = value; }
            public Guid WEB_OFFER_TEMPLATE_AZURE_BLOB_ID { get => GetValue<Guid>("WEB_OFFER_TEMPLATE_AZURE_BLOB_ID"); set => this["WEB_OFFER_TEMPLATE_AZURE_BLOB_ID"] = value; }
            public string WEB_OFFER_AGENT_TEMPLATE { get => GetValue<string>("WEB_OFFER_AGENT_TEMPLATE"); set => this["WEB_OFFER_AGENT_TEMPLATE"] = value; }
            public Guid WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID { get => GetValue<Guid>("WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID"); set => this["WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID"] = value; }
            /// <summary>
            /// Typed null checks exist for only some columns, and only HRS_WEEK and LOCATION_NO
            /// have setters to null. Other columns can be tested with IsNull and the column name.
            /// </summary>
            public bool IsCRT_NONull() => IsNull("CRT_NO");
            public bool IsHRS_WEEKNull() => IsNull("HRS_WEEK");
            /// <summary>
            /// Writes Convert.DBNull, the ADO.NET marker for a database NULL, because the decimal
            /// property cannot hold null.
            /// </summary>
            public void SetHRS_WEEKNull() => this["HRS_WEEK"] = Convert.DBNull;
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsSTATUSNull() => IsNull("STATUS");
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsWEB_OFFER_TEMPLATENull() => IsNull("WEB_OFFER_TEMPLATE");
            public bool IsWEB_OFFER_TEMPLATE_AZURE_BLOB_IDNull() => IsNull("WEB_OFFER_TEMPLATE_AZURE_BLOB_ID");
            public bool IsWEB_OFFER_AGENT_TEMPLATENull() => IsNull("WEB_OFFER_AGENT_TEMPLATE");
            public bool IsWEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_IDNull() => IsNull("WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID");
        }
    }
}

namespace SelnoVel.Stars.DataSets.FacultyDetailTableAdapters
{
    public partial class CRSE_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The only command, at index 0, selects every declared column for one CRT_NO. Fill and
        /// GetData both pass 0 to reach it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CRT_NO, CRT_NAME, CRT_TYPE, AVETMISS_ENABLE, COMPANY_NO, HRS_WEEK, LOCATION_NO, PROVIDER_CODE, PROVIDER_NAME, STATUS, USER_NO, WHO_DATE, WEB_OFFER_TEMPLATE, WEB_OFFER_TEMPLATE_AZURE_BLOB_ID, WEB_OFFER_AGENT_TEMPLATE, WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID FROM CRSE_TYPE WHERE CRT_NO = @CRT_NO", P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Gives TableCommands the table name, the key column, the key flag, and each column with
        /// its SQL type in InitClass order. A column added to InitClass must also be listed here to
        /// be part of what TableCommands sets up.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "CRSE_TYPE", "CRT_NO", true,
            ("CRT_NO", SqlDbType.Int), ("CRT_NAME", SqlDbType.NVarChar), ("CRT_TYPE", SqlDbType.SmallInt), ("AVETMISS_ENABLE", SqlDbType.Bit), ("COMPANY_NO", SqlDbType.Int), ("HRS_WEEK", SqlDbType.Decimal), ("LOCATION_NO", SqlDbType.Int), ("PROVIDER_CODE", SqlDbType.NVarChar), ("PROVIDER_NAME", SqlDbType.NVarChar), ("STATUS", SqlDbType.SmallInt), ("USER_NO", SqlDbType.Int), ("WHO_DATE", SqlDbType.DateTime), ("WEB_OFFER_TEMPLATE", SqlDbType.NVarChar), ("WEB_OFFER_TEMPLATE_AZURE_BLOB_ID", SqlDbType.UniqueIdentifier), ("WEB_OFFER_AGENT_TEMPLATE", SqlDbType.NVarChar), ("WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID", SqlDbType.UniqueIdentifier));

        /// <summary>
        /// Fill loads into a table the caller supplies and returns FillWith's int result. GetData
        /// instead returns a new table of the type named in its generic argument.
        /// </summary>
        public virtual int Fill(FacultyDetail.CRSE_TYPEDataTable dataTable, int CRT_NO) => FillWith(0, dataTable, CRT_NO);
        public virtual FacultyDetail.CRSE_TYPEDataTable GetData(int CRT_NO) => GetDataWith<FacultyDetail.CRSE_TYPEDataTable>(0, CRT_NO);
        /// <summary>
        /// All four Update overloads end in UpdateRows. The data set overload passes only its
        /// CRSE_TYPE table, and a single row is wrapped in a one-element array.
        /// </summary>
        public virtual int Update(FacultyDetail.CRSE_TYPEDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(FacultyDetail dataSet) => UpdateRows(dataSet.CRSE_TYPE);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }
}
