/*
 * Lists all users with their sign-in fields, and reads or clears one user's logged-in flag.
 * UserSimple holds a nine-column USERS table built in InitClass; USERSTableAdapter fills it from
 * USERS, and QueriesTableAdapter runs two single-user statements keyed by USER_NO. The column
 * names are strings repeated in InitClass, the Column properties, the row properties and the
 * SELECT, so they must stay alike in all of them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class UserSimple : TypedDataSet
    {
        public UserSimple() : base("UserSimple",
            new USERSDataTable())
        {
        }

        public USERSDataTable USERS => (USERSDataTable)Tables["USERS"];

        public partial class USERSDataTable : TypedDataTable<USERSRow>
        {
            public USERSDataTable() : base("USERS") { }

            protected override void InitClass()
            {
                Key(false, Column("USER_NO", typeof(int)));
                Column("USER_NAME", typeof(string));
                Column("INIT", typeof(string));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("LAST_LOGON", typeof(string));
                Column("LOCATION_NO", typeof(int));
                Column("STATUS", typeof(short));
                Column("LOGGED_IN", typeof(int));
            }

            /// <summary>
            /// DataTable calls this for each new row, so rows loaded by Fill are USERSRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new USERSRow(builder);

            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn USER_NAMEColumn => Columns["USER_NAME"];
            public DataColumn INITColumn => Columns["INIT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn LAST_LOGONColumn => Columns["LAST_LOGON"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            public DataColumn LOGGED_INColumn => Columns["LOGGED_IN"];
        }

        public partial class USERSRow : TypedDataRow
        {
            internal USERSRow(DataRowBuilder builder) : base(builder) { }

            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public string USER_NAME { get => GetValue<string>("USER_NAME"); set => this["USER_NAME"] = value; }
            public string INIT { get => GetValue<string>("INIT"); set => this["INIT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string LAST_LOGON { get => GetValue<string>("LAST_LOGON"); set => this["LAST_LOGON"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            public int LOGGED_IN { get => GetValue<int>("LOGGED_IN"); set => this["LOGGED_IN"] = value; }
            public bool IsUSER_NONull() => IsNull("USER_NO");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            /// <summary>
            /// Stores DBNull in LOCATION_NO, after which IsLOCATION_NONull returns true.
            /// </summary>
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsSTATUSNull() => IsNull("STATUS");
        }
    }
}

namespace SelnoVel.Stars.DataSets.UserSimpleTableAdapters
{
    public partial class USERSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Command 0 takes no parameters, so Fill and GetData both return every row of USERS,
        /// ordered by USER_NAME.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT USER_NO, USER_NAME, INIT, FNAME, LNAME, LAST_LOGON, LOCATION_NO, STATUS, LOGGED_IN FROM USERS ORDER BY USER_NAME"),
        };

        public virtual int Fill(UserSimple.USERSDataTable dataTable) => FillWith(0, dataTable);
        public virtual UserSimple.USERSDataTable GetData() => GetDataWith<UserSimple.USERSDataTable>(0);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CAST(CASE WHEN LOGGED_IN = 1 THEN 1 ELSE 0 END AS bit) FROM USERS WHERE USER_NO = @USER_NO", P("@USER_NO", SqlDbType.Int)),
            Text("UPDATE USERS SET LOGGED_IN = 0 WHERE USER_NO = @USER_NO", P("@USER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Scalar's result is cast straight to bool, so USER_NO should name an existing user; with
        /// no matching row the query yields no value to cast.
        /// </summary>
        public virtual bool IsUserLoggedIn(int USER_NO) => (bool)Scalar(0, USER_NO);
        /// <summary>
        /// Runs command 1, which sets LOGGED_IN to 0; afterwards IsUserLoggedIn for the same
        /// USER_NO returns false.
        /// </summary>
        public virtual int LogoutUser(int USER_NO) => NonQuery(1, USER_NO);
    }
}
