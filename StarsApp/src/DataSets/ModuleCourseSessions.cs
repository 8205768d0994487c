/*
 * Models module sessions and their weekly time slots as a parent table and a child table, joined
 * by a named relation. Adapters read and save each table through SQL text. The two table adapters
 * each run one ordered SELECT for Fill and GetData and send every Update overload to UpdateRows.
 * QueriesTableAdapter inserts a single session and returns its new identity, and
 * TableAdapterManager groups the two table adapters so a whole dataset can be saved in one call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ModuleCourseSessions : TypedDataSet
    {
        public ModuleCourseSessions() : base("ModuleCourseSessions",
            new ModuleSessionDataTable(),
            new ModuleSession_TimesDataTable())
        {
            // GetModuleSession_TimesRows and the ModuleSessionRow property look up this relation
            // name, so it must stay identical in all three places. The call runs after the base
            // constructor has added both tables, because it reads their column accessors.
            Relate("FK_ModuleSession_Times_ModuleSession", ModuleSession.IdColumn, ModuleSession_Times.ModuleSessionIdColumn);
        }

        public ModuleSessionDataTable ModuleSession => (ModuleSessionDataTable)Tables["ModuleSession"];
        public ModuleSession_TimesDataTable ModuleSession_Times => (ModuleSession_TimesDataTable)Tables["ModuleSession_Times"];

        public partial class ModuleSessionDataTable : TypedDataTable<ModuleSessionRow>
        {
            public ModuleSessionDataTable() : base("ModuleSession") { }

            protected override void InitClass()
            {
                // The column names here are also the strings used by the column accessors and row
                // properties below, so a rename has to be repeated in each place.
                Key(true, Column("Id", typeof(int)));
                Column("Name", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ModuleSessionRow(builder);

            public DataColumn IdColumn => Columns["Id"];
            public DataColumn NameColumn => Columns["Name"];
        }

        public partial class ModuleSessionRow : TypedDataRow
        {
            internal ModuleSessionRow(DataRowBuilder builder) : base(builder) { }

            public int Id { get => GetValue<int>("Id"); set => this["Id"] = value; }
            public string Name { get => GetValue<string>("Name"); set => this["Name"] = value; }
            /// <summary>
            /// Returns the child time rows reached through the relation registered in the dataset
            /// constructor.
            /// </summary>
            public ModuleSession_TimesRow[] GetModuleSession_TimesRows() => ChildRows<ModuleSession_TimesRow>("FK_ModuleSession_Times_ModuleSession");
        }

        public partial class ModuleSession_TimesDataTable : TypedDataTable<ModuleSession_TimesRow>
        {
            public ModuleSession_TimesDataTable() : base("ModuleSession_Times") { }

            protected override void InitClass()
            {
                Key(true, Column("Id", typeof(int)));
                Column("ModuleSessionId", typeof(string));
                Column("DayOfWeek", typeof(short));
                Column("FromTime", typeof(TimeSpan));
                Column("ToTime", typeof(TimeSpan));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ModuleSession_TimesRow(builder);

            public DataColumn IdColumn => Columns["Id"];
            public DataColumn ModuleSessionIdColumn => Columns["ModuleSessionId"];
            public DataColumn DayOfWeekColumn => Columns["DayOfWeek"];
            public DataColumn FromTimeColumn => Columns["FromTime"];
            public DataColumn ToTimeColumn => Columns["ToTime"];
        }

        public partial class ModuleSession_TimesRow : TypedDataRow
        {
            internal ModuleSession_TimesRow(DataRowBuilder builder) : base(builder) { }

            public int Id { get => GetValue<int>("Id"); set => this["Id"] = value; }
            public string ModuleSessionId { get => GetValue<string>("ModuleSessionId"); set => this["ModuleSessionId"] = value; }
            public short DayOfWeek { get => GetValue<short>("DayOfWeek"); set => this["DayOfWeek"] = value; }
            public TimeSpan FromTime { get => GetValue<TimeSpan>("FromTime"); set => this["FromTime"] = value; }
            public TimeSpan ToTime { get => GetValue<TimeSpan>("ToTime"); set => this["ToTime"] = value; }
            /// <summary>
            /// The getter follows the named relation to the parent session. The setter finds that
            /// relation in this table's ParentRelations and points the row at the given session.
            /// </summary>
            public ModuleSessionRow ModuleSessionRow { get => ParentRow<ModuleSessionRow>("FK_ModuleSession_Times_ModuleSession"); set => SetParentRow(value, Table.ParentRelations["FK_ModuleSession_Times_ModuleSession"]); }
        }
    }
}

namespace SelnoVel.Stars.DataSets.ModuleCourseSessionsTableAdapters
{
    public partial class ModuleSessionTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT Id, Name FROM ModuleSession ORDER BY Name"),
        };

        /// <summary>
        /// The column list mirrors InitClass, pairing each column with its SQL type, so a column
        /// added to one should be added to the other.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ModuleSession", "Id", true,
            ("Id", SqlDbType.Int), ("Name", SqlDbType.NVarChar));

        /// <summary>
        /// Fill and GetData both pass 0, which lines up with the only SELECT in
        /// InitCommandCollection. Fill loads a table the caller supplies, while GetData returns a
        /// table of the given type.
        /// </summary>
        public virtual int Fill(ModuleCourseSessions.ModuleSessionDataTable dataTable) => FillWith(0, dataTable);
        public virtual ModuleCourseSessions.ModuleSessionDataTable GetData() => GetDataWith<ModuleCourseSessions.ModuleSessionDataTable>(0);
        public virtual int Update(ModuleCourseSessions.ModuleSessionDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(ModuleCourseSessions dataSet) => UpdateRows(dataSet.ModuleSession);
        /// <summary>
        /// A single row is wrapped in a one-element array so it takes the same path as the array
        /// overload.
        /// </summary>
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class ModuleSession_TimesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Ordering by session, then day, then start time keeps each session's slots together and
        /// in time order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT Id, ModuleSessionId, DayOfWeek, FromTime, ToTime FROM ModuleSession_Times ORDER BY ModuleSessionId, DayOfWeek, FromTime"),
        };

        /// <summary>
        /// FromTime and ToTime are sent as SQL time values to match their TimeSpan columns, and
        /// DayOfWeek as smallint to match its short column.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ModuleSession_Times", "Id", true,
            ("Id", SqlDbType.Int), ("ModuleSessionId", SqlDbType.NVarChar), ("DayOfWeek", SqlDbType.SmallInt), ("FromTime", SqlDbType.Time), ("ToTime", SqlDbType.Time));

        public virtual int Fill(ModuleCourseSessions.ModuleSession_TimesDataTable dataTable) => FillWith(0, dataTable);
        public virtual ModuleCourseSessions.ModuleSession_TimesDataTable GetData() => GetDataWith<ModuleCourseSessions.ModuleSession_TimesDataTable>(0);
        public virtual int Update(ModuleCourseSessions.ModuleSession_TimesDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(ModuleCourseSessions dataSet) => UpdateRows(dataSet.ModuleSession_Times);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("INSERT INTO ModuleSession (Name) VALUES (@Name); SET @Id = SCOPE_IDENTITY()", P("@Name", SqlDbType.NVarChar), Out("@Id", SqlDbType.Int, ParameterDirection.Output)),
        };

        public virtual int InsertModuleSession(string Name, out int? Id)
        {
            // Name is the only input value. The server fills @Id, so it can only be read once the
            // command has run, which is why the lookup comes after NonQuery.
            int result = NonQuery(0, Name);
            Id = (int?)ParameterValue(0, "@Id");
            return result;
        }
    }

    public partial class TableAdapterManager : TypedTableAdapterManager
    {
        public ModuleSessionTableAdapter ModuleSessionTableAdapter { get; set; }
        public ModuleSession_TimesTableAdapter ModuleSession_TimesTableAdapter { get; set; }

        /// <summary>
        /// ModuleSession is listed before ModuleSession_Times, putting the parent table ahead of
        /// the child table that points at it through ModuleSessionId.
        /// </summary>
        public int UpdateAll(ModuleCourseSessions dataSet) => UpdateAll(
            Managed(ModuleSessionTableAdapter, dataSet.ModuleSession),
            Managed(ModuleSession_TimesTableAdapter, dataSet.ModuleSession_Times));
    }
}
