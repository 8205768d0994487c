/*
 * Holds the data for maintaining language classes: class types, the class list for a date and
 * session, rooms and teachers. CLASS_TYPE, ROOM and TEACHER are read with plain SELECTs ordered by
 * description or code, and ROOM and TEACHER can also be sent back through Update. The class list
 * comes from the P_LIST_LANG_CLASSES_NEW procedure. Creating, changing and deleting a class, and
 * getting the unassigned count, go through stored procedures on QueriesTableAdapter rather than
 * through a table update. Each table pairs with an adapter whose SELECT column list matches the
 * table's InitClass columns in name and order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class LangClasses : TypedDataSet
    {
        /// <summary>
        /// All four tables are registered here, and each property casts the Tables entry found
        /// under the name that table's constructor passes on.
        /// </summary>
        public LangClasses() : base("LangClasses",
            new CLASS_TYPEDataTable(),
            new P_LIST_LANG_CLASSES_NEWDataTable(),
            new ROOMDataTable(),
            new TEACHERDataTable())
        {
        }

        public CLASS_TYPEDataTable CLASS_TYPE => (CLASS_TYPEDataTable)Tables["CLASS_TYPE"];
        public P_LIST_LANG_CLASSES_NEWDataTable P_LIST_LANG_CLASSES_NEW => (P_LIST_LANG_CLASSES_NEWDataTable)Tables["P_LIST_LANG_CLASSES_NEW"];
        public ROOMDataTable ROOM => (ROOMDataTable)Tables["ROOM"];
        public TEACHERDataTable TEACHER => (TEACHERDataTable)Tables["TEACHER"];

        public partial class CLASS_TYPEDataTable : TypedDataTable<CLASS_TYPERow>
        {
            public CLASS_TYPEDataTable() : base("CLASS_TYPE") { }

            /// <summary>
            /// FindByCLASS_TYPE_NO calls Rows.Find, which needs a primary key on the table and
            /// throws if none is set. CLASS_TYPE_NO is the column given to Key here. The three
            /// columns match the SELECT in CLASS_TYPETableAdapter in name and order.
            /// </summary>
            protected override void InitClass()
            {
                Key(false, Column("CLASS_TYPE_NO", typeof(int)));
                Column("CLASS_TYPE_DESC", typeof(string));
                // STATUS is a short here and in ROOM, and the row properties read it back as
                // short. TEACHER uses an int STATUS_NO instead.
                Column("STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CLASS_TYPERow(builder);

            public DataColumn CLASS_TYPE_NOColumn => Columns["CLASS_TYPE_NO"];
            public DataColumn CLASS_TYPE_DESCColumn => Columns["CLASS_TYPE_DESC"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            /// <summary>
            /// Rows.Find returns null when no row has that number, so this returns null too;
            /// callers must check before using the row.
            /// </summary>
            public CLASS_TYPERow FindByCLASS_TYPE_NO(int CLASS_TYPE_NO) => (CLASS_TYPERow)Rows.Find(new object[] { CLASS_TYPE_NO });
        }

        public partial class CLASS_TYPERow : TypedDataRow
        {
            internal CLASS_TYPERow(DataRowBuilder builder) : base(builder) { }

            public int CLASS_TYPE_NO { get => GetValue<int>("CLASS_TYPE_NO"); set => this["CLASS_TYPE_NO"] = value; }
            public string CLASS_TYPE_DESC { get => GetValue<string>("CLASS_TYPE_DESC"); set => this["CLASS_TYPE_DESC"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            /// <summary>
            /// Every CLASS_TYPE column has an IsNull test, but only CLASS_TYPE_NO and
            /// CLASS_TYPE_DESC can be set to null; STATUS cannot.
            /// </summary>
            public bool IsCLASS_TYPE_NONull() => IsNull("CLASS_TYPE_NO");
            public void SetCLASS_TYPE_NONull() => this["CLASS_TYPE_NO"] = Convert.DBNull;
            public bool IsCLASS_TYPE_DESCNull() => IsNull("CLASS_TYPE_DESC");
            public void SetCLASS_TYPE_DESCNull() => this["CLASS_TYPE_DESC"] = Convert.DBNull;
            public bool IsSTATUSNull() => IsNull("STATUS");
        }

        public partial class P_LIST_LANG_CLASSES_NEWDataTable : TypedDataTable<P_LIST_LANG_CLASSES_NEWRow>
        {
            public P_LIST_LANG_CLASSES_NEWDataTable() : base("P_LIST_LANG_CLASSES_NEW") { }

            /// <summary>
            /// These columns take the names the procedure returns. They carry the class's room and
            /// teacher details flattened into each row, so no lookup in ROOM or TEACHER is needed
            /// to display a class.
            /// </summary>
            protected override void InitClass()
            {
                // CLASS_NO is the column given to Key, the one FindByCLASS_NO below looks up
                // through Rows.Find.
                Key(false, Column("CLASS_NO", typeof(int)));
                Column("CLASS_CODE", typeof(string));
                Column("SESSION_NO", typeof(int));
                Column("LEVEL_NO", typeof(int));
                Column("LEVEL_NAME", typeof(string));
                Column("ROOM_NO", typeof(int));
                Column("ROOM_CODE", typeof(string));
                Column("ROOM_DESC", typeof(string));
                // This table calls the capacity ROOM_CAP, while ROOMDataTable calls it
                // ROOM_CAPACITY; code copying between the two must map the names.
                Column("ROOM_CAP", typeof(int));
                Column("STUD_COUNT", typeof(int));
                Column("TEACHER_CODE", typeof(string));
                Column("TEACHER_EMAIL", typeof(string));
                // TEACHER_LEVEL is decimal here but short in TEACHERDataTable. Copying a value
                // from this row into a TEACHER row needs an explicit cast, and a fractional value
                // would be cut off.
                Column("TEACHER_LEVEL", typeof(decimal));
            }

            /// <summary>
            /// Ensures rows created by this table, including those from NewRow, are
            /// P_LIST_LANG_CLASSES_NEWRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_LANG_CLASSES_NEWRow(builder);

            public DataColumn CLASS_NOColumn => Columns["CLASS_NO"];
            public DataColumn CLASS_CODEColumn => Columns["CLASS_CODE"];
            public DataColumn SESSION_NOColumn => Columns["SESSION_NO"];
            public DataColumn LEVEL_NOColumn => Columns["LEVEL_NO"];
            public DataColumn LEVEL_NAMEColumn => Columns["LEVEL_NAME"];
            public DataColumn ROOM_NOColumn => Columns["ROOM_NO"];
            public DataColumn ROOM_CODEColumn => Columns["ROOM_CODE"];
            public DataColumn ROOM_DESCColumn => Columns["ROOM_DESC"];
            public DataColumn ROOM_CAPColumn => Columns["ROOM_CAP"];
            public DataColumn STUD_COUNTColumn => Columns["STUD_COUNT"];
            public DataColumn TEACHER_CODEColumn => Columns["TEACHER_CODE"];
            public DataColumn TEACHER_EMAILColumn => Columns["TEACHER_EMAIL"];
            public DataColumn TEACHER_LEVELColumn => Columns["TEACHER_LEVEL"];

            /// <summary>
            /// NewRow returns a typed row because of NewRowFromBuilder above. The row stays
            /// detached from the table until AddP_LIST_LANG_CLASSES_NEWRow adds it. These two
            /// helpers appear on this table and on no other table in this file.
            /// </summary>
            public P_LIST_LANG_CLASSES_NEWRow NewP_LIST_LANG_CLASSES_NEWRow() => (P_LIST_LANG_CLASSES_NEWRow)NewRow();
            public void AddP_LIST_LANG_CLASSES_NEWRow(P_LIST_LANG_CLASSES_NEWRow row) => Rows.Add(row);
            /// <summary>
            /// Returns null when no class has that number, as Rows.Find does.
            /// </summary>
            public P_LIST_LANG_CLASSES_NEWRow FindByCLASS_NO(int CLASS_NO) => (P_LIST_LANG_CLASSES_NEWRow)Rows.Find(new object[] { CLASS_NO });
        }

        public partial class P_LIST_LANG_CLASSES_NEWRow : TypedDataRow
        {
            internal P_LIST_LANG_CLASSES_NEWRow(DataRowBuilder builder) : base(builder) { }

            public int CLASS_NO { get => GetValue<int>("CLASS_NO"); set => this["CLASS_NO"] = value; }
            public string CLASS_CODE { get => GetValue<string>("CLASS_CODE"); set => this["CLASS_CODE"] = value; }
            public int SESSION_NO { get => GetValue<int>("SESSION_NO"); set => this["SESSION_NO"] = value; }
            public int LEVEL_NO { get => GetValue<int>("LEVEL_NO"); set => this["LEVEL_NO"] = value; }
            public string LEVEL_NAME { get => GetValue<string>("LEVEL_NAME"); set => this["LEVEL_NAME"] = value; }
            public int ROOM_NO { get => GetValue<int>("ROOM_NO"); set => this["ROOM_NO"] = value; }
            public string ROOM_CODE { get => GetValue<string>("ROOM_CODE"); set => this["ROOM_CODE"] = value; }
            public string ROOM_DESC { get => GetValue<string>("ROOM_DESC"); set => this["ROOM_DESC"] = value; }
            public int ROOM_CAP { get => GetValue<int>("ROOM_CAP"); set => this["ROOM_CAP"] = value; }
            public int STUD_COUNT { get => GetValue<int>("STUD_COUNT"); set => this["STUD_COUNT"] = value; }
            public string TEACHER_CODE { get => GetValue<string>("TEACHER_CODE"); set => this["TEACHER_CODE"] = value; }
            public string TEACHER_EMAIL { get => GetValue<string>("TEACHER_EMAIL"); set => this["TEACHER_EMAIL"] = value; }
            public decimal TEACHER_LEVEL { get => GetValue<decimal>("TEACHER_LEVEL"); set => this["TEACHER_LEVEL"] = value; }
            /// <summary>
            /// Null helpers vary by column. LEVEL_NO, ROOM_NO, ROOM_CODE, ROOM_DESC, TEACHER_CODE
            /// and TEACHER_LEVEL have both. CLASS_NO and TEACHER_EMAIL can only be tested, and
            /// LEVEL_NAME and ROOM_CAP can only be cleared. CLASS_CODE, SESSION_NO and STUD_COUNT
            /// have neither.
            /// </summary>
            public bool IsCLASS_NONull() => IsNull("CLASS_NO");
            public bool IsLEVEL_NONull() => IsNull("LEVEL_NO");
            public void SetLEVEL_NONull() => this["LEVEL_NO"] = Convert.DBNull;
            public void SetLEVEL_NAMENull() => this["LEVEL_NAME"] = Convert.DBNull;
            public bool IsROOM_NONull() => IsNull("ROOM_NO");
            public void SetROOM_NONull() => this["ROOM_NO"] = Convert.DBNull;
            public bool IsROOM_CODENull() => IsNull("ROOM_CODE");
            public void SetROOM_CODENull() => this["ROOM_CODE"] = Convert.DBNull;
            public bool IsROOM_DESCNull() => IsNull("ROOM_DESC");
            public void SetROOM_DESCNull() => this["ROOM_DESC"] = Convert.DBNull;
            public void SetROOM_CAPNull() => this["ROOM_CAP"] = Convert.DBNull;
            public bool IsTEACHER_CODENull() => IsNull("TEACHER_CODE");
            public void SetTEACHER_CODENull() => this["TEACHER_CODE"] = Convert.DBNull;
            public bool IsTEACHER_EMAILNull() => IsNull("TEACHER_EMAIL");
            public bool IsTEACHER_LEVELNull() => IsNull("TEACHER_LEVEL");
            public void SetTEACHER_LEVELNull() => this["TEACHER_LEVEL"] = Convert.DBNull;
        }

        public partial class ROOMDataTable : TypedDataTable<ROOMRow>
        {
            public ROOMDataTable() : base("ROOM") { }

            /// <summary>
            /// Columns mirror the SELECT in ROOMTableAdapter in the same order, and the column list
            /// passed to TableCommands. ROOM_NO is given to Key and used by FindByROOM_NO.
            /// </summary>
            protected override void InitClass()
            {
                Key(false, Column("ROOM_NO", typeof(int)));
                Column("ROOM_CODE", typeof(string));
                Column("ROOM_DESC", typeof(string));
                Column("ROOM_CAPACITY", typeof(int));
                Column("LOCATION_NO", typeof(int));
                Column("STATUS", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ROOMRow(builder);

            public DataColumn ROOM_NOColumn => Columns["ROOM_NO"];
            public DataColumn ROOM_CODEColumn => Columns["ROOM_CODE"];
            public DataColumn ROOM_DESCColumn => Columns["ROOM_DESC"];
            public DataColumn ROOM_CAPACITYColumn => Columns["ROOM_CAPACITY"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn STATUSColumn => Columns["STATUS"];
            /// <summary>
            /// Returns null when no room has that number.
            /// </summary>
            public ROOMRow FindByROOM_NO(int ROOM_NO) => (ROOMRow)Rows.Find(new object[] { ROOM_NO });
        }

        public partial class ROOMRow : TypedDataRow
        {
            internal ROOMRow(DataRowBuilder builder) : base(builder) { }

            public int ROOM_NO { get => GetValue<int>("ROOM_NO"); set => this["ROOM_NO"] = value; }
            public string ROOM_CODE { get => GetValue<string>("ROOM_CODE"); set => this["ROOM_CODE"] = value; }
            public string ROOM_DESC { get => GetValue<string>("ROOM_DESC"); set => this["ROOM_DESC"] = value; }
            public int ROOM_CAPACITY { get => GetValue<int>("ROOM_CAPACITY"); set => this["ROOM_CAPACITY"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            public short STATUS { get => GetValue<short>("STATUS"); set => this["STATUS"] = value; }
            /// <summary>
            /// Every ROOM column has an IsNull test. ROOM_CAPACITY and STATUS are the two that
            /// cannot be set to null.
            /// </summary>
            public bool IsROOM_NONull() => IsNull("ROOM_NO");
            public void SetROOM_NONull() => this["ROOM_NO"] = Convert.DBNull;
            public bool IsROOM_CODENull() => IsNull("ROOM_CODE");
            public void SetROOM_CODENull() => this["ROOM_CODE"] = Convert.DBNull;
            public bool IsROOM_DESCNull() => IsNull("ROOM_DESC");
            public void SetROOM_DESCNull() => this["ROOM_DESC"] = Convert.DBNull;
            public bool IsROOM_CAPACITYNull() => IsNull("ROOM_CAPACITY");
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            public bool IsSTATUSNull() => IsNull("STATUS");
        }

        public partial class TEACHERDataTable : TypedDataTable<TEACHERRow>
        {
            public TEACHERDataTable() : base("TEACHER") { }

            /// <summary>
            /// Columns mirror both teacher SELECTs in the same order. TEACHER_NO is given to Key
            /// and used by FindByTEACHER_NO.
            /// </summary>
            protected override void InitClass()
            {
                Key(false, Column("TEACHER_NO", typeof(int)));
                Column("TEACHER_CODE", typeof(string));
                Column("TEACHER_EMAIL", typeof(string));
                // TEACHER_LEVEL is short here, matching the SmallInt given for it in InitAdapter,
                // and unlike the decimal used in the class list.
                Column("TEACHER_LEVEL", typeof(short));
                Column("STATUS_NO", typeof(int));
                Column("LOCATION_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TEACHERRow(builder);

            public DataColumn TEACHER_NOColumn => Columns["TEACHER_NO"];
            public DataColumn TEACHER_CODEColumn => Columns["TEACHER_CODE"];
            public DataColumn TEACHER_EMAILColumn => Columns["TEACHER_EMAIL"];
            public DataColumn TEACHER_LEVELColumn => Columns["TEACHER_LEVEL"];
            public DataColumn STATUS_NOColumn => Columns["STATUS_NO"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            /// <summary>
            /// Returns null when no teacher has that number.
            /// </summary>
            public TEACHERRow FindByTEACHER_NO(int TEACHER_NO) => (TEACHERRow)Rows.Find(new object[] { TEACHER_NO });
        }

        public partial class TEACHERRow : TypedDataRow
        {
            internal TEACHERRow(DataRowBuilder builder) : base(builder) { }

            public int TEACHER_NO { get => GetValue<int>("TEACHER_NO"); set => this["TEACHER_NO"] = value; }
            public string TEACHER_CODE { get => GetValue<string>("TEACHER_CODE"); set => this["TEACHER_CODE"] = value; }
            public string TEACHER_EMAIL { get => GetValue<string>("TEACHER_EMAIL"); set => this["TEACHER_EMAIL"] = value; }
            public short TEACHER_LEVEL { get => GetValue<short>("TEACHER_LEVEL"); set => this["TEACHER_LEVEL"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            /// <summary>
            /// STATUS_NO is the one TEACHER column with no null helpers; TEACHER_EMAIL can only be
            /// tested.
            /// </summary>
            public bool IsTEACHER_NONull() => IsNull("TEACHER_NO");
            public void SetTEACHER_NONull() => this["TEACHER_NO"] = Convert.DBNull;
            public bool IsTEACHER_CODENull() => IsNull("TEACHER_CODE");
            public void SetTEACHER_CODENull() => this["TEACHER_CODE"] = Convert.DBNull;
            public bool IsTEACHER_EMAILNull() => IsNull("TEACHER_EMAIL");
            public bool IsTEACHER_LEVELNull() => IsNull("TEACHER_LEVEL");
            public void SetTEACHER_LEVELNull() => this["TEACHER_LEVEL"] = Convert.DBNull;
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.LangClassesTableAdapters
{
    public partial class CLASS_TYPETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// A single SELECT, and this adapter defines no InitAdapter or Update, so class types are
        /// only read through it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CLASS_TYPE_NO, CLASS_TYPE_DESC, STATUS FROM CLASS_TYPE ORDER BY CLASS_TYPE_DESC"),
        };

        /// <summary>
        /// Fill and GetData both run command 0: Fill loads a caller-owned table, and GetData
        /// returns a new one.
        /// </summary>
        public virtual int Fill(LangClasses.CLASS_TYPEDataTable dataTable) => FillWith(0, dataTable);
        public virtual LangClasses.CLASS_TYPEDataTable GetData() => GetDataWith<LangClasses.CLASS_TYPEDataTable>(0);
    }

    public partial class P_LIST_LANG_CLASSES_NEWTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Takes a date, one session number and a location. The order matches the Fill and GetData
        /// arguments below.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_LANG_CLASSES_NEW", P("@AS_OF_DATE", SqlDbType.DateTime), P("@SESSION_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// AS_OF_DATE is a non-nullable DateTime while SESSION_NO and LOCATION_NO are nullable, so
        /// a date must always be given.
        /// </summary>
        public virtual int Fill(LangClasses.P_LIST_LANG_CLASSES_NEWDataTable dataTable, DateTime AS_OF_DATE, int? SESSION_NO, int? LOCATION_NO) => FillWith(0, dataTable, AS_OF_DATE, SESSION_NO, LOCATION_NO);
        public virtual LangClasses.P_LIST_LANG_CLASSES_NEWDataTable GetData(DateTime AS_OF_DATE, int? SESSION_NO, int? LOCATION_NO) => GetDataWith<LangClasses.P_LIST_LANG_CLASSES_NEWDataTable>(0, AS_OF_DATE, SESSION_NO, LOCATION_NO);
    }

    public partial class ROOMTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Ordered by ROOM_CODE. The column list matches ROOMDataTable and the column list in
        /// InitAdapter.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ROOM_NO, ROOM_CODE, ROOM_DESC, ROOM_CAPACITY, LOCATION_NO, STATUS FROM ROOM ORDER BY ROOM_CODE"),
        };

        /// <summary>
        /// TableCommands gets the table name, ROOM_NO named apart, and each column paired with a
        /// SQL type matching its CLR type in ROOMDataTable: int to Int, string to NVarChar and
        /// short to SmallInt. Adding a column means changing the SELECT, InitClass and this list
        /// together.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "ROOM", "ROOM_NO", true,
            ("ROOM_NO", SqlDbType.Int), ("ROOM_CODE", SqlDbType.NVarChar), ("ROOM_DESC", SqlDbType.NVarChar), ("ROOM_CAPACITY", SqlDbType.Int), ("LOCATION_NO", SqlDbType.Int), ("STATUS", SqlDbType.SmallInt));

        public virtual int Fill(LangClasses.ROOMDataTable dataTable) => FillWith(0, dataTable);
        /// <summary>
        /// Update is offered only on ROOM and TEACHER, the two adapters in this file that override
        /// InitAdapter.
        /// </summary>
        public virtual int Update(LangClasses.ROOMDataTable dataTable) => UpdateRows(dataTable);
        public virtual LangClasses.ROOMDataTable GetData() => GetDataWith<LangClasses.ROOMDataTable>(0);
    }

    public partial class TEACHERTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TEACHER_NO, TEACHER_CODE, TEACHER_EMAIL, TEACHER_LEVEL, STATUS_NO, LOCATION_NO FROM TEACHER ORDER BY TEACHER_CODE"),
            Text("SELECT TEACHER_NO, TEACHER_CODE, TEACHER_EMAIL, TEACHER_LEVEL, STATUS_NO, LOCATION_NO FROM TEACHER WHERE LOCATION_NO = @LOCATION_NO ORDER BY TEACHER_CODE", P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Built like the ROOM call. The column list repeats the SELECT, with TEACHER_LEVEL as
        /// SmallInt to match its short column and STATUS_NO as Int.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "TEACHER", "TEACHER_NO", true,
            ("TEACHER_NO", SqlDbType.Int), ("TEACHER_CODE", SqlDbType.NVarChar), ("TEACHER_EMAIL", SqlDbType.NVarChar), ("TEACHER_LEVEL", SqlDbType.SmallInt), ("STATUS_NO", SqlDbType.Int), ("LOCATION_NO", SqlDbType.Int));

        public virtual int Fill(LangClasses.TEACHERDataTable dataTable) => FillWith(0, dataTable);
        /// <summary>
        /// Only ROOM and TEACHER offer Update here; CLASS_TYPE and the class list do not.
        /// </summary>
        public virtual int Update(LangClasses.TEACHERDataTable dataTable) => UpdateRows(dataTable);
        public virtual LangClasses.TEACHERDataTable GetData() => GetDataWith<LangClasses.TEACHERDataTable>(0);
        /// <summary>
        /// Runs command 1 and returns a new table. No Fill takes a location, so location-filtered
        /// teachers always arrive in a freshly made TEACHERDataTable.
        /// </summary>
        public virtual LangClasses.TEACHERDataTable GetDataByLocation(int LOCATION_NO) => GetDataWith<LangClasses.TEACHERDataTable>(1, LOCATION_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Class changes go through these procedures rather than an adapter's Update. Each method
        /// below passes its own index in this array, so the order here must stay in step with those
        /// calls.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_DELETE_LANG_CLASS", P("@LANG_CLASS_NO", SqlDbType.Int)),
            Procedure("dbo.P_GET_CLASS_UNASSIGNED_COUNT", P("@WEEK_OF", SqlDbType.DateTime), P("@SESSION_NO", SqlDbType.Int)),
            Procedure("dbo.P_INSERT_LANG_CLASS", P("@LANG_CLASS_CODE", SqlDbType.NVarChar), P("@SESSION_NO", SqlDbType.SmallInt), P("@LEVEL_NO", SqlDbType.Int), P("@LOCATION_NO", SqlDbType.Int), P("@ROOM_NO", SqlDbType.Int)),
            Procedure("dbo.P_UPDATE_LANG_CLASS", P("@LANG_CLASS_NO", SqlDbType.Int), P("@LANG_CLASS_CODE", SqlDbType.NVarChar), P("@LEVEL_NO", SqlDbType.Int), P("@ROOM_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Runs command 0 and returns NonQuery's int unchanged.
        /// </summary>
        public virtual int P_DELETE_LANG_CLASS(int? LANG_CLASS_NO) => NonQuery(0, LANG_CLASS_NO);
        public virtual object P_GET_CLASS_UNASSIGNED_COUNT(DateTime? WEEK_OF, int? SESSION_NO) => Scalar(1, WEEK_OF, SESSION_NO);
        /// <summary>
        /// The scalar is unboxed straight to int, so the procedure's first value must come back as
        /// a non-null int; null, DBNull or another numeric type throws. SESSION_NO is a short here
        /// to match the SmallInt parameter, while other commands in this file take it as int.
        /// </summary>
        public virtual int P_INSERT_LANG_CLASS(string LANG_CLASS_CODE, short? SESSION_NO, int? LEVEL_NO, int? LOCATION_NO, int? ROOM_NO) => (int)Scalar(2, LANG_CLASS_CODE, SESSION_NO, LEVEL_NO, LOCATION_NO, ROOM_NO);
        /// <summary>
        /// Takes the class number, code, level and room but no session or location, so those are
        /// not changed through this call.
        /// </summary>
        public virtual int P_UPDATE_LANG_CLASS(int? LANG_CLASS_NO, string LANG_CLASS_CODE, int? LEVEL_NO, int? ROOM_NO) => NonQuery(3, LANG_CLASS_NO, LANG_CLASS_CODE, LEVEL_NO, ROOM_NO);
    }
}
