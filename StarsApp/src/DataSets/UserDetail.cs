/*
 * Gives typed access to one user's row in USERS: the data set holds a single nine-column USERS
 * table, each row is a USERSRow with typed properties, and USERSTableAdapter loads the rows for a
 * given USER_NO and sends edits back. The column names are strings repeated in InitClass, the
 * Column properties, the row properties and the adapter's SELECT and column list, so a column
 * added or renamed must change in all of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class UserDetail : TypedDataSet
    {
        public UserDetail() : base("UserDetail",
            new USERSDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by name and casts it, so this string must stay equal to the "USERS"
        /// that USERSDataTable passes to its base.
        /// </summary>
        public USERSDataTable USERS => (USERSDataTable)Tables["USERS"];

        public partial class USERSDataTable : TypedDataTable<USERSRow>
        {
            public USERSDataTable() : base("USERS") { }

            protected override void InitClass()
            {
                // USER_NO is both created and handed to Key, and it is the column the adapter's
                // SELECT filters on.
                Key(false, Column("USER_NO", typeof(int)));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("Email", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("DEFAULT_ALL_LOCATION", typeof(bool));
                Column("RESTRICT_LOCATION", typeof(short));
                Column("ROLE_TEMPLATE_NO", typeof(int));
                Column("DASHBOARD_TYPE", typeof(string));
            }

            /// <summary>
            /// DataTable calls this for each new row, so rows made by NewRow or loaded by Fill are
            /// USERSRow and the typed properties below work on them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new USERSRow(builder);

            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn EmailColumn => Columns["Email"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn DEFAULT_ALL_LOCATIONColumn => Columns["DEFAULT_ALL_LOCATION"];
            public DataColumn RESTRICT_LOCATIONColumn => Columns["RESTRICT_LOCATION"];
            public DataColumn ROLE_TEMPLATE_NOColumn => Columns["ROLE_TEMPLATE_NO"];
            public DataColumn DASHBOARD_TYPEColumn => Columns["DASHBOARD_TYPE"];
        }

        public partial class USERSRow : TypedDataRow
        {
            internal USERSRow(DataRowBuilder builder) : base(builder) { }

            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string Email { get => GetValue<string>("Email"); set => this["Email"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public bool DEFAULT_ALL_LOCATION { get => GetValue<bool>("DEFAULT_ALL_LOCATION"); set => this["DEFAULT_ALL_LOCATION"] = value; }
            public short RESTRICT_LOCATION { get => GetValue<short>("RESTRICT_LOCATION"); set => this["RESTRICT_LOCATION"] = value; }
            public int ROLE_TEMPLATE_NO { get => GetValue<int>("ROLE_TEMPLATE_NO"); set => this["ROLE_TEMPLATE_NO"] = value; }
            public string DASHBOARD_TYPE { get => GetValue<string>("DASHBOARD_TYPE"); set => this["DASHBOARD_TYPE"] = value; }
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// Stores DBNull in LOCATION_NO, after which IsLOCATION_NONull returns true; it is the
            /// only column here with a setter of this kind.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsROLE_TEMPLATE_NONull() => IsNull("ROLE_TEMPLATE_NO");
        }
    }
}

namespace SelnoVel.Stars.DataSets.UserDetailTableAdapters
{
    public partial class USERSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT USER_NO, FNAME, LNAME, Email, LOCATION_NO, DEFAULT_ALL_LOCATION, RESTRICT_LOCATION, ROLE_TEMPLATE_NO, DASHBOARD_TYPE FROM USERS WHERE USER_NO = @USER_NO", P("@USER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Lists the same nine columns as InitClass, with SQL types matching the DataColumn types
        /// (int as Int, string as NVarChar, bool as Bit, short as SmallInt); a type changed in one
        /// place needs the same change in the other.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "USERS", "USER_NO", false,
            ("USER_NO", SqlDbType.Int), ("FNAME", SqlDbType.NVarChar), ("LNAME", SqlDbType.NVarChar), ("Email", SqlDbType.NVarChar), ("LOCATION_NO", SqlDbType.Int), ("DEFAULT_ALL_LOCATION", SqlDbType.Bit), ("RESTRICT_LOCATION", SqlDbType.SmallInt), ("ROLE_TEMPLATE_NO", SqlDbType.Int), ("DASHBOARD_TYPE", SqlDbType.NVarChar));

        public virtual int Fill(UserDetail.USERSDataTable dataTable, int USER_NO) => FillWith(0, dataTable, USER_NO);
        public virtual UserDetail.USERSDataTable GetData(int USER_NO) => GetDataWith<UserDetail.USERSDataTable>(0, USER_NO);
        public virtual int Update(UserDetail.USERSDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(UserDetail dataSet) => UpdateRows(dataSet.USERS);
        /// <summary>
        /// A single row is wrapped in a one-element array so that every Update overload ends in
        /// UpdateRows; the data set overload passes only its USERS table.
        /// </summary>
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }
}
