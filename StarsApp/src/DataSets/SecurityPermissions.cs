/*
 * Holds the security groups and the groups held by one user, and runs dbo.P_SET_PERMISSION and
 * dbo.P_CLEAR_PERMISSION for a group and a user. SECURITY_GROUP is read whole, sorted by PARENT_NO
 * and then SECURITY_GROUP_NO. USER_ROLE is read for a single USER_NO, and its key spans USER_NO
 * and SECURITY_GROUP_NO together. The USER_ROLE adapter only reads, and changes go through
 * QueriesTableAdapter's two procedures.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class SecurityPermissions : TypedDataSet
    {
        public SecurityPermissions() : base("SecurityPermissions",
            new SECURITY_GROUPDataTable(),
            new USER_ROLEDataTable())
        {
        }

        public SECURITY_GROUPDataTable SECURITY_GROUP => (SECURITY_GROUPDataTable)Tables["SECURITY_GROUP"];
        public USER_ROLEDataTable USER_ROLE => (USER_ROLEDataTable)Tables["USER_ROLE"];

        public partial class SECURITY_GROUPDataTable : TypedDataTable<SECURITY_GROUPRow>
        {
            public SECURITY_GROUPDataTable() : base("SECURITY_GROUP") { }

            protected override void InitClass()
            {
                // Column returns the new column, so the key can be set inline on
                // SECURITY_GROUP_NO. The row tests NAME and PARENT_NO for NULL, but not
                // SECURITY_GROUP_NO.
                Key(false, Column("SECURITY_GROUP_NO", typeof(int)));
                Column("NAME", typeof(string));
                Column("PARENT_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new SECURITY_GROUPRow(builder);

            public DataColumn SECURITY_GROUP_NOColumn => Columns["SECURITY_GROUP_NO"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn PARENT_NOColumn => Columns["PARENT_NO"];
        }

        public partial class SECURITY_GROUPRow : TypedDataRow
        {
            internal SECURITY_GROUPRow(DataRowBuilder builder) : base(builder) { }

            public int SECURITY_GROUP_NO { get => GetValue<int>("SECURITY_GROUP_NO"); set => this["SECURITY_GROUP_NO"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public int PARENT_NO { get => GetValue<int>("PARENT_NO"); set => this["PARENT_NO"] = value; }
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsPARENT_NONull() => IsNull("PARENT_NO");
        }

        public partial class USER_ROLEDataTable : TypedDataTable<USER_ROLERow>
        {
            public USER_ROLEDataTable() : base("USER_ROLE") { }

            protected override void InitClass()
            {
                Column("USER_NO", typeof(int));
                Column("SECURITY_GROUP_NO", typeof(int));
                // Both columns must already exist before Key looks them up through Columns[...].
                // The key covers the pair, not USER_NO alone.
                Key(false, Columns["USER_NO"], Columns["SECURITY_GROUP_NO"]);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new USER_ROLERow(builder);

            public DataColumn USER_NOColumn => Columns["USER_NO"];
            public DataColumn SECURITY_GROUP_NOColumn => Columns["SECURITY_GROUP_NO"];

            /// <summary>
            /// NewUSER_ROLERow gives a detached row, as DataTable.NewRow does. The row joins the
            /// table only when AddUSER_ROLERow adds it, so set USER_NO and SECURITY_GROUP_NO in
            /// between.
            /// </summary>
            public USER_ROLERow NewUSER_ROLERow() => (USER_ROLERow)NewRow();
            public void AddUSER_ROLERow(USER_ROLERow row) => Rows.Add(row);
        }

        public partial class USER_ROLERow : TypedDataRow
        {
            internal USER_ROLERow(DataRowBuilder builder) : base(builder) { }

            public int USER_NO { get => GetValue<int>("USER_NO"); set => this["USER_NO"] = value; }
            public int SECURITY_GROUP_NO { get => GetValue<int>("SECURITY_GROUP_NO"); set => this["SECURITY_GROUP_NO"] = value; }
            public bool IsUSER_NONull() => IsNull("USER_NO");
        }
    }
}

namespace SelnoVel.Stars.DataSets.SecurityPermissionsTableAdapters
{
    public partial class SECURITY_GROUPTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// An ascending ORDER BY in SQL Server puts NULLs first, so groups with no PARENT_NO load
        /// first, then the rest by PARENT_NO and SECURITY_GROUP_NO. For example, group 5 with no
        /// parent, then 2 and 3 with parent 1, load as 5, 2, 3.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT SECURITY_GROUP_NO, NAME, PARENT_NO FROM SECURITY_GROUP ORDER BY PARENT_NO, SECURITY_GROUP_NO"),
        };

        public virtual int Fill(SecurityPermissions.SECURITY_GROUPDataTable dataTable) => FillWith(0, dataTable);
        public virtual SecurityPermissions.SECURITY_GROUPDataTable GetData() => GetDataWith<SecurityPermissions.SECURITY_GROUPDataTable>(0);
    }

    public partial class USER_ROLETableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT USER_NO, SECURITY_GROUP_NO FROM USER_ROLE WHERE USER_NO = @USER_NO", P("@USER_NO", SqlDbType.Int)),
        };

        public virtual int Fill(SecurityPermissions.USER_ROLEDataTable dataTable, int USER_NO) => FillWith(0, dataTable, USER_NO);
        public virtual SecurityPermissions.USER_ROLEDataTable GetData(int USER_NO) => GetDataWith<SecurityPermissions.USER_ROLEDataTable>(0, USER_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The position in this array is the index the two methods below pass to NonQuery. Index 0
        /// runs P_CLEAR_PERMISSION and index 1 runs P_SET_PERMISSION, so reordering the array swaps
        /// what the methods do.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_CLEAR_PERMISSION", P("@SECURITY_GROUP_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
            Procedure("dbo.P_SET_PERMISSION", P("@SECURITY_GROUP_NO", SqlDbType.Int), P("@USER_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Both methods pass SECURITY_GROUP_NO and then USER_NO, the order in which each
        /// procedure's parameters are declared above.
        /// </summary>
        public virtual int P_CLEAR_PERMISSION(int? SECURITY_GROUP_NO, int? USER_NO) => NonQuery(0, SECURITY_GROUP_NO, USER_NO);
        public virtual int P_SET_PERMISSION(int? SECURITY_GROUP_NO, int? USER_NO) => NonQuery(1, SECURITY_GROUP_NO, USER_NO);
    }
}
