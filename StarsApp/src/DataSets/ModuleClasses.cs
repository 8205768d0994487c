/*
 * Describes a typed ADO.NET DataSet, ModuleClasses, and the SQL Server adapters that fill it and
 * run changes against it. The set holds seven DataTables: five match the column layout of a
 * stored-procedure result, and ROOM and TEACHER match plain SELECT queries. Typed rows read and
 * write those columns by name. Each adapter builds its commands once in InitCommandCollection, and
 * its public methods pass that command's position in the array, plus the arguments, to the shared
 * FillWith, GetDataWith, Scalar or NonQuery helpers. Reads flow from an adapter into one of the
 * tables here. QueriesTableAdapter holds the calls that return no table: one validity check, and
 * inserts, updates and deletes.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ModuleClasses : TypedDataSet
    {
        /// <summary>
        /// Hands the set's name and one new instance of each of the seven table classes to the base
        /// constructor. The getters below find these same instances again by table name. A table
        /// added to this list therefore also needs a getter whose key string equals the name that
        /// table gives its own base constructor.
        /// </summary>
        public ModuleClasses() : base("ModuleClasses",
            new ListModuleClassesOverCapacityByAddingStudentDataTable(),
            new P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable(),
            new P_LIST_ASSIGNABLE_MODULE_STUDDataTable(),
            new P_LIST_MODULE_CLASSES_BY_DAYDataTable(),
            new P_LIST_MODULE_STUDENTS_BY_CLASSDataTable(),
            new ROOMDataTable(),
            new TEACHERDataTable())
        {
        }

        /// <summary>
        /// Each getter looks its table up in Tables by name on every call and casts it to the typed
        /// class. DataTableCollection returns null for a name it does not hold, so a key that
        /// differs from the table's own name gives a null property rather than an exception.
        /// </summary>
        public ListModuleClassesOverCapacityByAddingStudentDataTable ListModuleClassesOverCapacityByAddingStudent => (ListModuleClassesOverCapacityByAddingStudentDataTable)Tables["ListModuleClassesOverCapacityByAddingStudent"];
        public P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable P_GET_MODULE_ASSIGNED_CNT_BY_ST => (P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable)Tables["P_GET_MODULE_ASSIGNED_CNT_BY_ST"];
        public P_LIST_ASSIGNABLE_MODULE_STUDDataTable P_LIST_ASSIGNABLE_MODULE_STUD => (P_LIST_ASSIGNABLE_MODULE_STUDDataTable)Tables["P_LIST_ASSIGNABLE_MODULE_STUD"];
        public P_LIST_MODULE_CLASSES_BY_DAYDataTable P_LIST_MODULE_CLASSES_BY_DAY => (P_LIST_MODULE_CLASSES_BY_DAYDataTable)Tables["P_LIST_MODULE_CLASSES_BY_DAY"];
        public P_LIST_MODULE_STUDENTS_BY_CLASSDataTable P_LIST_MODULE_STUDENTS_BY_CLASS => (P_LIST_MODULE_STUDENTS_BY_CLASSDataTable)Tables["P_LIST_MODULE_STUDENTS_BY_CLASS"];
        public ROOMDataTable ROOM => (ROOMDataTable)Tables["ROOM"];
        public TEACHERDataTable TEACHER => (TEACHERDataTable)Tables["TEACHER"];

        public partial class ListModuleClassesOverCapacityByAddingStudentDataTable : TypedDataTable<ListModuleClassesOverCapacityByAddingStudentRow>
        {
            /// <summary>
            /// This name is the key that ModuleClasses.ListModuleClassesOverCapacityByAddingStudent
            /// uses to find the table, so the two strings must stay identical.
            /// </summary>
            public ListModuleClassesOverCapacityByAddingStudentDataTable() : base("ListModuleClassesOverCapacityByAddingStudent") { }

            /// <summary>
            /// The schema is fixed here rather than read from the procedure. Capacity is a short
            /// while StudentCount is an int, so comparing the two widens Capacity to int; for
            /// example, 20 and 21 compare as 20 &lt; 21.
            /// </summary>
            protected override void InitClass()
            {
                Column("LessonDate", typeof(DateTime));
                Column("Capacity", typeof(short));
                Column("StudentCount", typeof(int));
            }

            /// <summary>
            /// DataTable.NewRow and row loading call NewRowFromBuilder, so this override is what
            /// makes every row in the table an instance of the typed row class. Without it, the
            /// casts to the typed row would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ListModuleClassesOverCapacityByAddingStudentRow(builder);

            /// <summary>
            /// DataColumnCollection returns null for a name it lacks, so these accessors yield null
            /// if the string drifts from the name used in InitClass.
            /// </summary>
            public DataColumn LessonDateColumn => Columns["LessonDate"];
            public DataColumn CapacityColumn => Columns["Capacity"];
            public DataColumn StudentCountColumn => Columns["StudentCount"];
        }

        public partial class ListModuleClassesOverCapacityByAddingStudentRow : TypedDataRow
        {
            /// <summary>
            /// The constructor is internal, so outside this assembly rows come only from the
            /// table's NewRow or from loading, never from a direct new.
            /// </summary>
            internal ListModuleClassesOverCapacityByAddingStudentRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property goes through the row indexer by column name. The string must match the
            /// InitClass name exactly, and the property type must match the declared column type:
            /// DateTime, short, int.
            /// </summary>
            public DateTime LessonDate { get => GetValue<DateTime>("LessonDate"); set => this["LessonDate"] = value; }
            public short Capacity { get => GetValue<short>("Capacity"); set => this["Capacity"] = value; }
            public int StudentCount { get => GetValue<int>("StudentCount"); set => this["StudentCount"] = value; }
        }

        public partial class P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable : TypedDataTable<P_GET_MODULE_ASSIGNED_CNT_BY_STRow>
        {
            public P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable() : base("P_GET_MODULE_ASSIGNED_CNT_BY_ST") { }

            /// <summary>
            /// The three counts come back from P_GET_MODULE_ASSIGNED_CNT_BY_ST for one enrolment.
            /// This adapter's Fill and GetData take only ENROL_NO.
            /// </summary>
            protected override void InitClass()
            {
                Column("MODULES_ASSIGNED", typeof(int));
                Column("TOTAL_MODULES", typeof(int));
                Column("AUTO_ASSIGNED", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_MODULE_ASSIGNED_CNT_BY_STRow(builder);

            public DataColumn MODULES_ASSIGNEDColumn => Columns["MODULES_ASSIGNED"];
            public DataColumn TOTAL_MODULESColumn => Columns["TOTAL_MODULES"];
            public DataColumn AUTO_ASSIGNEDColumn => Columns["AUTO_ASSIGNED"];
        }

        public partial class P_GET_MODULE_ASSIGNED_CNT_BY_STRow : TypedDataRow
        {
            internal P_GET_MODULE_ASSIGNED_CNT_BY_STRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// All three counts are declared as int here. The same-named TOTAL_MODULES in
            /// P_LIST_ASSIGNABLE_MODULE_STUD is a short, so copying between the two tables needs a
            /// conversion one way.
            /// </summary>
            public int MODULES_ASSIGNED { get => GetValue<int>("MODULES_ASSIGNED"); set => this["MODULES_ASSIGNED"] = value; }
            public int TOTAL_MODULES { get => GetValue<int>("TOTAL_MODULES"); set => this["TOTAL_MODULES"] = value; }
            public int AUTO_ASSIGNED { get => GetValue<int>("AUTO_ASSIGNED"); set => this["AUTO_ASSIGNED"] = value; }
        }

        public partial class P_LIST_ASSIGNABLE_MODULE_STUDDataTable : TypedDataTable<P_LIST_ASSIGNABLE_MODULE_STUDRow>
        {
            public P_LIST_ASSIGNABLE_MODULE_STUDDataTable() : base("P_LIST_ASSIGNABLE_MODULE_STUD") { }

            /// <summary>
            /// Columns are declared in the order the assignable-student listing returns them.
            /// END_DATE, CLASS_TYPE_NO, CLASS_TYPE_DESC and MODULE_MINUTES have setters to DBNull
            /// below, so code reading these rows should expect them to be empty.
            /// </summary>
            protected override void InitClass()
            {
                Column("ENROL_NO", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("COURSE_NAME", typeof(string));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("CLASS_TYPE_NO", typeof(int));
                Column("CLASS_TYPE_DESC", typeof(string));
                Column("MODULE_MINUTES", typeof(int));
                Column("MODULES_ASSIGNED", typeof(int));
                Column("MODULES_AUTO_ASSIGNED", typeof(int));
                // Declared as short, unlike TOTAL_MODULES in P_GET_MODULE_ASSIGNED_CNT_BY_ST,
                // which is int.
                Column("TOTAL_MODULES", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_ASSIGNABLE_MODULE_STUDRow(builder);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn CLASS_TYPE_NOColumn => Columns["CLASS_TYPE_NO"];
            public DataColumn CLASS_TYPE_DESCColumn => Columns["CLASS_TYPE_DESC"];
            public DataColumn MODULE_MINUTESColumn => Columns["MODULE_MINUTES"];
            public DataColumn MODULES_ASSIGNEDColumn => Columns["MODULES_ASSIGNED"];
            public DataColumn MODULES_AUTO_ASSIGNEDColumn => Columns["MODULES_AUTO_ASSIGNED"];
            public DataColumn TOTAL_MODULESColumn => Columns["TOTAL_MODULES"];
            /// <summary>
            /// DataRowCollection.Remove takes the row out of the table entirely instead of marking
            /// it Deleted. Afterwards the row no longer takes part in change tracking for this
            /// table.
            /// </summary>
            public void RemoveP_LIST_ASSIGNABLE_MODULE_STUDRow(P_LIST_ASSIGNABLE_MODULE_STUDRow row) => Rows.Remove(row);
        }

        public partial class P_LIST_ASSIGNABLE_MODULE_STUDRow : TypedDataRow
        {
            internal P_LIST_ASSIGNABLE_MODULE_STUDRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ENROL_NO carries the same value that the adapters and QueriesTableAdapter take as
            /// their ENROL_NO argument.
            /// </summary>
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int CLASS_TYPE_NO { get => GetValue<int>("CLASS_TYPE_NO"); set => this["CLASS_TYPE_NO"] = value; }
            public string CLASS_TYPE_DESC { get => GetValue<string>("CLASS_TYPE_DESC"); set => this["CLASS_TYPE_DESC"] = value; }
            public int MODULE_MINUTES { get => GetValue<int>("MODULE_MINUTES"); set => this["MODULE_MINUTES"] = value; }
            public int MODULES_ASSIGNED { get => GetValue<int>("MODULES_ASSIGNED"); set => this["MODULES_ASSIGNED"] = value; }
            public int MODULES_AUTO_ASSIGNED { get => GetValue<int>("MODULES_AUTO_ASSIGNED"); set => this["MODULES_AUTO_ASSIGNED"] = value; }
            public short TOTAL_MODULES { get => GetValue<short>("TOTAL_MODULES"); set => this["TOTAL_MODULES"] = value; }
            /// <summary>
            /// These checks test the stored value for DBNull through DataRow.IsNull. Call them
            /// before relying on the matching typed getter for a column the listing may leave
            /// empty.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsEND_DATENull() => IsNull("END_DATE");
            /// <summary>
            /// Convert.DBNull is DBNull.Value. Writing it through the indexer is the way to empty
            /// END_DATE, because the typed DateTime setter cannot hold null.
            /// </summary>
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsCLASS_TYPE_NONull() => IsNull("CLASS_TYPE_NO");
            public void SetCLASS_TYPE_NONull() => this["CLASS_TYPE_NO"] = Convert.DBNull;
            public bool IsCLASS_TYPE_DESCNull() => IsNull("CLASS_TYPE_DESC");
            public void SetCLASS_TYPE_DESCNull() => this["CLASS_TYPE_DESC"] = Convert.DBNull;
            public void SetMODULE_MINUTESNull() => this["MODULE_MINUTES"] = Convert.DBNull;
        }

        public partial class P_LIST_MODULE_CLASSES_BY_DAYDataTable : TypedDataTable<P_LIST_MODULE_CLASSES_BY_DAYRow>
        {
            public P_LIST_MODULE_CLASSES_BY_DAYDataTable() : base("P_LIST_MODULE_CLASSES_BY_DAY") { }

            /// <summary>
            /// One row per module class occurrence on a day. The same layout also receives the
            /// date-range procedure used by FillDateRange, so that procedure's result must fit
            /// these columns too.
            /// </summary>
            protected override void InitClass()
            {
                // This identifier is the MODULE_LESSON_ID that FillById, the students-by-class
                // adapter and most of the QueriesTableAdapter commands take.
                Column("MODULE_LESSON_ID", typeof(int));
                Column("CLASS_DATE", typeof(DateTime));
                Column("NAME", typeof(string));
                Column("CLASS_TYPE_NO", typeof(int));
                Column("ROOM_NO", typeof(int));
                Column("TEACHER_NO", typeof(int));
                Column("TEACHER_CODE", typeof(string));
                Column("START_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                // START_TIME and END_TIME are TimeSpan values, matching the SqlDbType.Time
                // parameters used when lessons and exceptions are written back.
                Column("START_TIME", typeof(TimeSpan));
                Column("END_TIME", typeof(TimeSpan));
                // Shares its name with the @EXCEPTION_FOR_DATE parameter of the lesson-exception
                // insert and update procedures in QueriesTableAdapter.
                Column("EXCEPTION_FOR_DATE", typeof(DateTime));
                Column("CAPACITY", typeof(short));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_MODULE_CLASSES_BY_DAYRow(builder);

            public DataColumn MODULE_LESSON_IDColumn => Columns["MODULE_LESSON_ID"];
            public DataColumn CLASS_DATEColumn => Columns["CLASS_DATE"];
            public DataColumn NAMEColumn => Columns["NAME"];
            public DataColumn CLASS_TYPE_NOColumn => Columns["CLASS_TYPE_NO"];
            public DataColumn ROOM_NOColumn => Columns["ROOM_NO"];
            public DataColumn TEACHER_NOColumn => Columns["TEACHER_NO"];
            public DataColumn TEACHER_CODEColumn => Columns["TEACHER_CODE"];
            public DataColumn START_DATEColumn => Columns["START_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn START_TIMEColumn => Columns["START_TIME"];
            public DataColumn END_TIMEColumn => Columns["END_TIME"];
            public DataColumn EXCEPTION_FOR_DATEColumn => Columns["EXCEPTION_FOR_DATE"];
            public DataColumn CAPACITYColumn => Columns["CAPACITY"];

            /// <summary>
            /// Because NewRowFromBuilder is overridden, NewRow returns the typed row, so this cast
            /// holds. The new row stays detached until it is passed to the Add method below.
            /// </summary>
            public P_LIST_MODULE_CLASSES_BY_DAYRow NewP_LIST_MODULE_CLASSES_BY_DAYRow() => (P_LIST_MODULE_CLASSES_BY_DAYRow)NewRow();
            /// <summary>
            /// DataRowCollection.Add attaches the row with RowState Added. Such a row has no
            /// Original version until its changes are accepted.
            /// </summary>
            public void AddP_LIST_MODULE_CLASSES_BY_DAYRow(P_LIST_MODULE_CLASSES_BY_DAYRow row) => Rows.Add(row);
            /// <summary>
            /// Like the removal on the assignable-student table, this drops the row from the
            /// collection rather than marking it Deleted.
            /// </summary>
            public void RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(P_LIST_MODULE_CLASSES_BY_DAYRow row) => Rows.Remove(row);
        }

        public partial class P_LIST_MODULE_CLASSES_BY_DAYRow : TypedDataRow
        {
            internal P_LIST_MODULE_CLASSES_BY_DAYRow(DataRowBuilder builder) : base(builder) { }

            public int MODULE_LESSON_ID { get => GetValue<int>("MODULE_LESSON_ID"); set => this["MODULE_LESSON_ID"] = value; }
            public DateTime CLASS_DATE { get => GetValue<DateTime>("CLASS_DATE"); set => this["CLASS_DATE"] = value; }
            public string NAME { get => GetValue<string>("NAME"); set => this["NAME"] = value; }
            public int CLASS_TYPE_NO { get => GetValue<int>("CLASS_TYPE_NO"); set => this["CLASS_TYPE_NO"] = value; }
            public int ROOM_NO { get => GetValue<int>("ROOM_NO"); set => this["ROOM_NO"] = value; }
            public int TEACHER_NO { get => GetValue<int>("TEACHER_NO"); set => this["TEACHER_NO"] = value; }
            public string TEACHER_CODE { get => GetValue<string>("TEACHER_CODE"); set => this["TEACHER_CODE"] = value; }
            public DateTime START_DATE { get => GetValue<DateTime>("START_DATE"); set => this["START_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public TimeSpan START_TIME { get => GetValue<TimeSpan>("START_TIME"); set => this["START_TIME"] = value; }
            public TimeSpan END_TIME { get => GetValue<TimeSpan>("END_TIME"); set => this["END_TIME"] = value; }
            public DateTime EXCEPTION_FOR_DATE { get => GetValue<DateTime>("EXCEPTION_FOR_DATE"); set => this["EXCEPTION_FOR_DATE"] = value; }
            public short CAPACITY { get => GetValue<short>("CAPACITY"); set => this["CAPACITY"] = value; }
            /// <summary>
            /// Only some columns have IsNull or SetNull helpers. For example, EXCEPTION_FOR_DATE
            /// can be tested for DBNull here but has no setter to clear it.
            /// </summary>
            public bool IsNAMENull() => IsNull("NAME");
            public bool IsCLASS_TYPE_NONull() => IsNull("CLASS_TYPE_NO");
            public void SetCLASS_TYPE_NONull() => this["CLASS_TYPE_NO"] = Convert.DBNull;
            public bool IsROOM_NONull() => IsNull("ROOM_NO");
            public void SetROOM_NONull() => this["ROOM_NO"] = Convert.DBNull;
            public bool IsTEACHER_NONull() => IsNull("TEACHER_NO");
            public void SetTEACHER_NONull() => this["TEACHER_NO"] = Convert.DBNull;
            public bool IsTEACHER_CODENull() => IsNull("TEACHER_CODE");
            public void SetTEACHER_CODENull() => this["TEACHER_CODE"] = Convert.DBNull;
            public bool IsSTART_DATENull() => IsNull("START_DATE");
            public void SetSTART_DATENull() => this["START_DATE"] = Convert.DBNull;
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsEXCEPTION_FOR_DATENull() => IsNull("EXCEPTION_FOR_DATE");
            public bool IsCAPACITYNull() => IsNull("CAPACITY");
            public void SetCAPACITYNull() => this["CAPACITY"] = Convert.DBNull;
        }

        public partial class P_LIST_MODULE_STUDENTS_BY_CLASSDataTable : TypedDataTable<P_LIST_MODULE_STUDENTS_BY_CLASSRow>
        {
            public P_LIST_MODULE_STUDENTS_BY_CLASSDataTable() : base("P_LIST_MODULE_STUDENTS_BY_CLASS") { }

            /// <summary>
            /// Lists the students assigned to one class on one date. The table offers NewRow and
            /// Add helpers, so rows can also be built in memory and appended.
            /// </summary>
            protected override void InitClass()
            {
                Column("ENROL_NO", typeof(int));
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                // ASSIGN_START and ASSIGN_END bound a student's assignment. ASSIGN_END can be
                // DBNull, which the SetASSIGN_ENDNull helper and OldASSIGN_END both allow for.
                Column("ASSIGN_START", typeof(DateTime));
                Column("ASSIGN_END", typeof(DateTime));
                // ABSENCE_COUNTED is a short here, while the absence procedures in
                // QueriesTableAdapter take a bool COUNTED, so code moving the value between them
                // has to convert it.
                Column("ABSENCE_COUNTED", typeof(short));
                Column("MNAME", typeof(string));
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("COURSE_NAME", typeof(string));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("CLASS_TYPE_NO", typeof(int));
                Column("CLASS_TYPE_DESC", typeof(string));
                Column("MODULE_MINUTES", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_MODULE_STUDENTS_BY_CLASSRow(builder);
            /// <summary>
            /// Returns a detached typed row; pass it to AddP_LIST_MODULE_STUDENTS_BY_CLASSRow to
            /// attach it.
            /// </summary>
            public P_LIST_MODULE_STUDENTS_BY_CLASSRow NewP_LIST_MODULE_STUDENTS_BY_CLASSRow() => (P_LIST_MODULE_STUDENTS_BY_CLASSRow)NewRow();
            public void AddP_LIST_MODULE_STUDENTS_BY_CLASSRow(P_LIST_MODULE_STUDENTS_BY_CLASSRow row) => Rows.Add(row);

            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn ASSIGN_STARTColumn => Columns["ASSIGN_START"];
            public DataColumn ASSIGN_ENDColumn => Columns["ASSIGN_END"];
            public DataColumn ABSENCE_COUNTEDColumn => Columns["ABSENCE_COUNTED"];
        }

        public partial class P_LIST_MODULE_STUDENTS_BY_CLASSRow : TypedDataRow
        {
            internal P_LIST_MODULE_STUDENTS_BY_CLASSRow(DataRowBuilder builder) : base(builder) { }

            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            /// <summary>
            /// ASSIGN_START is part of how QueriesTableAdapter addresses a student assignment.
            /// P_DELETE_MODULE_STUDENT takes it, and P_UPDATE_MODULE_STUDENT takes an old and a new
            /// value of it.
            /// </summary>
            public DateTime ASSIGN_START { get => GetValue<DateTime>("ASSIGN_START"); set => this["ASSIGN_START"] = value; }
            public DateTime ASSIGN_END { get => GetValue<DateTime>("ASSIGN_END"); set => this["ASSIGN_END"] = value; }
            public short ABSENCE_COUNTED { get => GetValue<short>("ABSENCE_COUNTED"); set => this["ABSENCE_COUNTED"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int CLASS_TYPE_NO { get => GetValue<int>("CLASS_TYPE_NO"); set => this["CLASS_TYPE_NO"] = value; }
            public string CLASS_TYPE_DESC { get => GetValue<string>("CLASS_TYPE_DESC"); set => this["CLASS_TYPE_DESC"] = value; }
            public int MODULE_MINUTES { get => GetValue<int>("MODULE_MINUTES"); set => this["MODULE_MINUTES"] = value; }
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            public bool IsCLASS_TYPE_NONull() => IsNull("CLASS_TYPE_NO");
            public void SetCLASS_TYPE_NONull() => this["CLASS_TYPE_NO"] = Convert.DBNull;
            public void SetCLASS_TYPE_DESCNull() => this["CLASS_TYPE_DESC"] = Convert.DBNull;
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            /// <summary>
            /// Used to tell an open-ended assignment, with no end date stored, from one with an end
            /// date.
            /// </summary>
            public bool IsASSIGN_ENDNull() => IsNull("ASSIGN_END");
            public void SetASSIGN_ENDNull() => this["ASSIGN_END"] = Convert.DBNull;

            // The values the row was loaded with, to tell what the window changed.
            public DateTime OldASSIGN_START => (DateTime)this["ASSIGN_START", DataRowVersion.Original];
            /// <summary>
            /// The as operator yields null when the original value is DBNull, so an open-ended
            /// assignment reads as a null DateTime? instead of throwing. Like the other two, this
            /// reads DataRowVersion.Original, which throws VersionNotFoundException for an Added
            /// row that has no original yet.
            /// </summary>
            public DateTime? OldASSIGN_END => this["ASSIGN_END", DataRowVersion.Original] as DateTime?;
            /// <summary>
            /// A direct unboxing cast: a DBNull original value here throws InvalidCastException,
            /// unlike OldASSIGN_END just above.
            /// </summary>
            public short OldABSENCE_COUNTED => (short)this["ABSENCE_COUNTED", DataRowVersion.Original];
        }

        public partial class ROOMDataTable : TypedDataTable<ROOMRow>
        {
            /// <summary>
            /// As with the other tables, this name is the key the ROOM getter on ModuleClasses
            /// uses.
            /// </summary>
            public ROOMDataTable() : base("ROOM") { }

            protected override void InitClass()
            {
                // ROOM_NO is both declared as a column and passed to Key in the same call.
                // ROOM_DESC is declared below but has no column accessor, only a row property.
                Key(false, Column("ROOM_NO", typeof(int)));
                Column("ROOM_CODE", typeof(string));
                Column("ROOM_DESC", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ROOMRow(builder);

            public DataColumn ROOM_NOColumn => Columns["ROOM_NO"];
            public DataColumn ROOM_CODEColumn => Columns["ROOM_CODE"];
        }

        public partial class ROOMRow : TypedDataRow
        {
            internal ROOMRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// ROOM_NO and ROOM_CODE fill from the SELECT lists of ROOMTableAdapter, which name the
            /// same three columns as InitClass.
            /// </summary>
            public int ROOM_NO { get => GetValue<int>("ROOM_NO"); set => this["ROOM_NO"] = value; }
            public string ROOM_CODE { get => GetValue<string>("ROOM_CODE"); set => this["ROOM_CODE"] = value; }
            public string ROOM_DESC { get => GetValue<string>("ROOM_DESC"); set => this["ROOM_DESC"] = value; }
            public bool IsROOM_NONull() => IsNull("ROOM_NO");
            public void SetROOM_NONull() => this["ROOM_NO"] = Convert.DBNull;
            public bool IsROOM_CODENull() => IsNull("ROOM_CODE");
            public void SetROOM_CODENull() => this["ROOM_CODE"] = Convert.DBNull;
        }

        public partial class TEACHERDataTable : TypedDataTable<TEACHERRow>
        {
            public TEACHERDataTable() : base("TEACHER") { }

            protected override void InitClass()
            {
                // TEACHER_NO is set up through Key the same way ROOM_NO is. FindByTEACHER_NO below
                // depends on it, because DataRowCollection.Find searches the table's primary key.
                Key(false, Column("TEACHER_NO", typeof(int)));
                Column("TEACHER_CODE", typeof(string));
                Column("STATUS_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TEACHERRow(builder);

            public DataColumn TEACHER_NOColumn => Columns["TEACHER_NO"];
            public DataColumn TEACHER_CODEColumn => Columns["TEACHER_CODE"];
            /// <summary>
            /// Wraps the number in a one-element key array for Rows.Find. Find returns null when no
            /// row has that TEACHER_NO, so callers must check the result before use.
            /// </summary>
            public TEACHERRow FindByTEACHER_NO(int TEACHER_NO) => (TEACHERRow)Rows.Find(new object[] { TEACHER_NO });
        }

        public partial class TEACHERRow : TypedDataRow
        {
            internal TEACHERRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// STATUS_NO is declared and loaded but has no IsNull helper, so any null handling for
            /// it has to go through the row indexer.
            /// </summary>
            public int TEACHER_NO { get => GetValue<int>("TEACHER_NO"); set => this["TEACHER_NO"] = value; }
            public string TEACHER_CODE { get => GetValue<string>("TEACHER_CODE"); set => this["TEACHER_CODE"] = value; }
            public int STATUS_NO { get => GetValue<int>("STATUS_NO"); set => this["STATUS_NO"] = value; }
            public bool IsTEACHER_NONull() => IsNull("TEACHER_NO");
            public void SetTEACHER_NONull() => this["TEACHER_NO"] = Convert.DBNull;
            public bool IsTEACHER_CODENull() => IsNull("TEACHER_CODE");
            public void SetTEACHER_CODENull() => this["TEACHER_CODE"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.ModuleClassesTableAdapters
{
    public partial class ListModuleClassesOverCapacityByAddingStudentTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// This adapter has one command. Its parameters are listed in the order that GetData passes
        /// its arguments.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.ListModuleClassesOverCapacityByAddingStudent", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@ENROL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// TO_DATE is nullable while FROM_DATE is not, so callers can leave the end of the range
        /// unset. The argument order matches the parameter order of command 0 above.
        /// </summary>
        public virtual ModuleClasses.ListModuleClassesOverCapacityByAddingStudentDataTable GetData(int MODULE_LESSON_ID, DateTime FROM_DATE, DateTime? TO_DATE, int ENROL_NO) => GetDataWith<ModuleClasses.ListModuleClassesOverCapacityByAddingStudentDataTable>(0, MODULE_LESSON_ID, FROM_DATE, TO_DATE, ENROL_NO);
    }

    public partial class P_GET_MODULE_ASSIGNED_CNT_BY_STTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_MODULE_ASSIGNED_CNT_BY_ST", P("@ENROL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill loads into a table the caller supplies, while GetData returns a new one. Both use
        /// command 0 with the single ENROL_NO argument.
        /// </summary>
        public virtual int Fill(ModuleClasses.P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable dataTable, int ENROL_NO) => FillWith(0, dataTable, ENROL_NO);
        public virtual ModuleClasses.P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable GetData(int ENROL_NO) => GetDataWith<ModuleClasses.P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable>(0, ENROL_NO);
    }

    public partial class P_LIST_ASSIGNABLE_MODULE_STUDTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_ASSIGNABLE_MODULE_STUD", P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int)),
        };

        public virtual int Fill(ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDDataTable dataTable, DateTime FROM_DATE, DateTime TO_DATE, int? LOCATION_NO) => FillWith(0, dataTable, FROM_DATE, TO_DATE, LOCATION_NO);
        public virtual ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDDataTable GetData(DateTime FROM_DATE, DateTime TO_DATE, int? LOCATION_NO) => GetDataWith<ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDDataTable>(0, FROM_DATE, TO_DATE, LOCATION_NO);
    }

    public partial class P_LIST_MODULE_CLASSES_BY_DAYTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_MODULE_CLASSES_BY_DAY", P("@CLASS_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int)),
            Procedure("dbo.P_LIST_MODULE_CLASSES_BY_DAY", P("@CLASS_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int), P("@MODULE_LESSON_ID", SqlDbType.Int)),
            Procedure("dbo.P_LIST_MODULE_CLASSES_BY_DATES", P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Command 0 receives one day and an optional location.
        /// </summary>
        public virtual int Fill(ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYDataTable dataTable, DateTime CLASS_DATE, int? LOCATION_NO) => FillWith(0, dataTable, CLASS_DATE, LOCATION_NO);
        /// <summary>
        /// Command 1 uses the same procedure narrowed to one MODULE_LESSON_ID. Its arguments run in
        /// the order CLASS_DATE, LOCATION_NO, MODULE_LESSON_ID, matching its parameter list.
        /// </summary>
        public virtual int FillById(ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYDataTable dataTable, DateTime CLASS_DATE, int? LOCATION_NO, int MODULE_LESSON_ID) => FillWith(1, dataTable, CLASS_DATE, LOCATION_NO, MODULE_LESSON_ID);
        /// <summary>
        /// Command 2 takes a FROM_DATE to TO_DATE range and loads the result into the same by-day
        /// table layout.
        /// </summary>
        public virtual int FillDateRange(ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYDataTable dataTable, DateTime FROM_DATE, DateTime TO_DATE, int? LOCATION_NO) => FillWith(2, dataTable, FROM_DATE, TO_DATE, LOCATION_NO);
    }

    public partial class P_LIST_MODULE_STUDENTS_BY_CLASSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure takes the class identifier and one date. Both Fill and GetData pass them
        /// in that order to command 0.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_MODULE_STUDENTS_BY_CLASS", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@CLASS_DATE", SqlDbType.DateTime)),
        };

        public virtual int Fill(ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSDataTable dataTable, int MODULE_LESSON_ID, DateTime CLASS_DATE) => FillWith(0, dataTable, MODULE_LESSON_ID, CLASS_DATE);
        public virtual ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSDataTable GetData(int MODULE_LESSON_ID, DateTime CLASS_DATE) => GetDataWith<ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSDataTable>(0, MODULE_LESSON_ID, CLASS_DATE);
    }

    public partial class ROOMTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Both queries select the same three columns ordered by ROOM_CODE. The second adds a
        /// LOCATION_NO filter and is reached only through FillByLocation, as command 1.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT ROOM_NO, ROOM_CODE, ROOM_DESC FROM ROOM ORDER BY ROOM_CODE"),
            Text("SELECT ROOM_NO, ROOM_CODE, ROOM_DESC FROM ROOM WHERE LOCATION_NO = @LOCATION_NO ORDER BY ROOM_CODE", P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Fill and GetData both use command 0, the unfiltered query over all rooms.
        /// </summary>
        public virtual int Fill(ModuleClasses.ROOMDataTable dataTable) => FillWith(0, dataTable);
        public virtual ModuleClasses.ROOMDataTable GetData() => GetDataWith<ModuleClasses.ROOMDataTable>(0);
        public virtual int FillByLocation(ModuleClasses.ROOMDataTable dataTable, int? LOCATION_NO) => FillWith(1, dataTable, LOCATION_NO);
    }

    public partial class TEACHERTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Like ROOMTableAdapter, this has an unfiltered query at 0 and a location-filtered query
        /// at 1. Both return TEACHER_NO, TEACHER_CODE and STATUS_NO ordered by code.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT TEACHER_NO, TEACHER_CODE, STATUS_NO FROM TEACHER ORDER BY TEACHER_CODE"),
            Text("SELECT TEACHER_NO, TEACHER_CODE, STATUS_NO FROM TEACHER WHERE LOCATION_NO = @LOCATION_NO ORDER BY TEACHER_CODE", P("@LOCATION_NO", SqlDbType.Int)),
        };

        public virtual int Fill(ModuleClasses.TEACHERDataTable dataTable) => FillWith(0, dataTable);
        public virtual ModuleClasses.TEACHERDataTable GetData() => GetDataWith<ModuleClasses.TEACHERDataTable>(0);
        public virtual int FillByLocation(ModuleClasses.TEACHERDataTable dataTable, int? LOCATION_NO) => FillWith(1, dataTable, LOCATION_NO);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fourteen commands, numbered 0 to 13 in the order listed. Each method below names its
        /// command by that position and passes its arguments in the order of that command's
        /// parameters. Inserting or reordering an entry shifts every later number, so the methods
        /// must be updated with it.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT dbo.IsModuleLessonValidForEnrolSession(@ENROL_NO, @CLASS_DATE, @START_TIME, @END_TIME)", P("@ENROL_NO", SqlDbType.Int), P("@CLASS_DATE", SqlDbType.DateTime), P("@START_TIME", SqlDbType.Time), P("@END_TIME", SqlDbType.Time)),
            Procedure("dbo.P_DELETE_MODULE_ABSENCE", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@LESSON_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_DELETE_MODULE_CLASS", P("@MODULE_LESSON_ID", SqlDbType.Int)),
            Procedure("dbo.P_DELETE_MODULE_LESSON_AFTER", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@CLASS_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_DELETE_MODULE_STUDENT", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@ASSIGN_START", SqlDbType.DateTime)),
            Procedure("dbo.P_INSERT_MODULE_ABSENCE", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@LESSON_DATE", SqlDbType.DateTime), P("@COUNTED", SqlDbType.Bit)),
            Procedure("dbo.P_INSERT_MODULE_LESSON", P("@NAME", SqlDbType.NVarChar), P("@DAY_OF_WEEK", SqlDbType.SmallInt), P("@START_DATE", SqlDbType.DateTime), P("@END_DATE", SqlDbType.DateTime), P("@ROOM_NO", SqlDbType.Int), P("@TEACHER_NO", SqlDbType.Int), P("@START_TIME", SqlDbType.Time), P("@END_TIME", SqlDbType.Time), P("@CLASS_TYPE_NO", SqlDbType.Int), P("@CAPACITY", SqlDbType.SmallInt)),
            Procedure("dbo.P_INSERT_MODULE_LESSON_EXCEPTIO", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@EXCEPTION_FOR_DATE", SqlDbType.DateTime), P("@CLASS_DATE", SqlDbType.DateTime), P("@ROOM_NO", SqlDbType.Int), P("@TEACHER_NO", SqlDbType.Int), P("@START_TIME", SqlDbType.Time), P("@END_TIME", SqlDbType.Time), P("@NAME", SqlDbType.NVarChar), P("@CLASS_TYPE_NO", SqlDbType.Int), P("@CAPACITY", SqlDbType.SmallInt)),
            Procedure("dbo.P_INSERT_MODULE_STUDENT", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@ASSIGN_START", SqlDbType.DateTime), P("@ASSIGN_END", SqlDbType.DateTime)),
            Procedure("dbo.P_INSERT_MODULE_STUDENT_EXCEPT", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@LESSON_DATE", SqlDbType.DateTime)),
            Procedure("dbo.P_UPDATE_MODULE_ABSENCE_COUNTED", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@LESSON_DATE", SqlDbType.DateTime), P("@COUNTED", SqlDbType.Bit)),
            Procedure("dbo.P_UPDATE_MODULE_LESSON", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@NAME", SqlDbType.NVarChar), P("@DAY_OF_WEEK", SqlDbType.SmallInt), P("@START_DATE", SqlDbType.DateTime), P("@END_DATE", SqlDbType.DateTime), P("@ROOM_NO", SqlDbType.Int), P("@TEACHER_NO", SqlDbType.Int), P("@START_TIME", SqlDbType.Time), P("@END_TIME", SqlDbType.Time), P("@CLASS_DATE", SqlDbType.DateTime), P("@CLASS_TYPE_NO", SqlDbType.Int), P("@CAPACITY", SqlDbType.SmallInt)),
            Procedure("dbo.P_UPDATE_MODULE_LESSON_EXCEPTIO", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@EXCEPTION_FOR_DATE", SqlDbType.DateTime), P("@CLASS_DATE", SqlDbType.DateTime), P("@ROOM_NO", SqlDbType.Int), P("@TEACHER_NO", SqlDbType.Int), P("@START_TIME", SqlDbType.Time), P("@END_TIME", SqlDbType.Time), P("@NAME", SqlDbType.NVarChar), P("@CLASS_TYPE_NO", SqlDbType.Int), P("@CAPACITY", SqlDbType.SmallInt)),
            Procedure("dbo.P_UPDATE_MODULE_STUDENT", P("@MODULE_LESSON_ID", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int), P("@OLD_ASSIGN_START", SqlDbType.DateTime), P("@ASSIGN_START", SqlDbType.DateTime), P("@ASSIGN_END", SqlDbType.DateTime)),
        };

        /// <summary>
        /// Command 0 is a SELECT of a scalar function. Unboxing to bool throws if Scalar returns
        /// anything other than a boxed bool, such as null or DBNull.
        /// </summary>
        public virtual bool IsModuleLessonValidForEnrolSession(int ENROL_NO, DateTime CLASS_DATE, TimeSpan START_TIME, TimeSpan END_TIME) => (bool)Scalar(0, ENROL_NO, CLASS_DATE, START_TIME, END_TIME);
        /// <summary>
        /// An absence is addressed by the triple MODULE_LESSON_ID, ENROL_NO and LESSON_DATE, the
        /// same triple that the insert (5) and counted-update (10) commands take.
        /// </summary>
        public virtual int P_DELETE_MODULE_ABSENCE(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? LESSON_DATE) => NonQuery(1, MODULE_LESSON_ID, ENROL_NO, LESSON_DATE);
        public virtual int P_DELETE_MODULE_CLASS(int? MODULE_LESSON_ID) => NonQuery(2, MODULE_LESSON_ID);
        /// <summary>
        /// Takes a lesson identifier and a CLASS_DATE, following the parameter list of command 3.
        /// </summary>
        public virtual int P_DELETE_MODULE_LESSON_AFTER(int? MODULE_LESSON_ID, DateTime? CLASS_DATE) => NonQuery(3, MODULE_LESSON_ID, CLASS_DATE);
        /// <summary>
        /// A student assignment is addressed by lesson, enrolment and ASSIGN_START. This
        /// ASSIGN_START has to be the stored start date, not an edited one.
        /// </summary>
        public virtual int P_DELETE_MODULE_STUDENT(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? ASSIGN_START) => NonQuery(4, MODULE_LESSON_ID, ENROL_NO, ASSIGN_START);
        public virtual int P_INSERT_MODULE_ABSENCE(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? LESSON_DATE, bool? COUNTED) => NonQuery(5, MODULE_LESSON_ID, ENROL_NO, LESSON_DATE, COUNTED);
        /// <summary>
        /// Unlike the other inserts, this one runs through Scalar and unboxes to int. A null or
        /// non-int result would make this cast throw.
        /// </summary>
        public virtual int P_INSERT_MODULE_LESSON(string NAME, short? DAY_OF_WEEK, DateTime? START_DATE, DateTime? END_DATE, int? ROOM_NO, int? TEACHER_NO, TimeSpan? START_TIME, TimeSpan? END_TIME, int? CLASS_TYPE_NO, short? CAPACITY) => (int)Scalar(6, NAME, DAY_OF_WEEK, START_DATE, END_DATE, ROOM_NO, TEACHER_NO, START_TIME, END_TIME, CLASS_TYPE_NO, CAPACITY);
        /// <summary>
        /// Argument order differs from P_INSERT_MODULE_LESSON. Here NAME comes after END_TIME,
        /// following command 7's parameter list, so the two cannot be filled from one shared
        /// argument list.
        /// </summary>
        public virtual int P_INSERT_MODULE_LESSON_EXCEPTIO(int? MODULE_LESSON_ID, DateTime? EXCEPTION_FOR_DATE, DateTime? CLASS_DATE, int? ROOM_NO, int? TEACHER_NO, TimeSpan? START_TIME, TimeSpan? END_TIME, string NAME, int? CLASS_TYPE_NO, short? CAPACITY) => NonQuery(7, MODULE_LESSON_ID, EXCEPTION_FOR_DATE, CLASS_DATE, ROOM_NO, TEACHER_NO, START_TIME, END_TIME, NAME, CLASS_TYPE_NO, CAPACITY);
        public virtual int P_INSERT_MODULE_STUDENT(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? ASSIGN_START, DateTime? ASSIGN_END) => NonQuery(8, MODULE_LESSON_ID, ENROL_NO, ASSIGN_START, ASSIGN_END);
        /// <summary>
        /// Command 9 takes the same lesson, enrolment and date triple as the absence commands,
        /// passing the date as LESSON_DATE.
        /// </summary>
        public virtual int P_INSERT_MODULE_STUDENT_EXCEPT(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? LESSON_DATE) => NonQuery(9, MODULE_LESSON_ID, ENROL_NO, LESSON_DATE);
        public virtual int P_UPDATE_MODULE_ABSENCE_COUNTED(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? LESSON_DATE, bool? COUNTED) => NonQuery(10, MODULE_LESSON_ID, ENROL_NO, LESSON_DATE, COUNTED);
        /// <summary>
        /// The result is cast to int? rather than int, so a null reference from Scalar becomes null
        /// instead of throwing. CLASS_DATE here is an extra parameter that the insert at 6 does not
        /// have.
        /// </summary>
        public virtual int? P_UPDATE_MODULE_LESSON(int? MODULE_LESSON_ID, string NAME, short? DAY_OF_WEEK, DateTime? START_DATE, DateTime? END_DATE, int? ROOM_NO, int? TEACHER_NO, TimeSpan? START_TIME, TimeSpan? END_TIME, DateTime? CLASS_DATE, int? CLASS_TYPE_NO, short? CAPACITY) => (int?)Scalar(11, MODULE_LESSON_ID, NAME, DAY_OF_WEEK, START_DATE, END_DATE, ROOM_NO, TEACHER_NO, START_TIME, END_TIME, CLASS_DATE, CLASS_TYPE_NO, CAPACITY);
        /// <summary>
        /// Same argument order as the exception insert at 7, including NAME after END_TIME.
        /// </summary>
        public virtual int P_UPDATE_MODULE_LESSON_EXCEPTIO(int? MODULE_LESSON_ID, DateTime? EXCEPTION_FOR_DATE, DateTime? CLASS_DATE, int? ROOM_NO, int? TEACHER_NO, TimeSpan? START_TIME, TimeSpan? END_TIME, string NAME, int? CLASS_TYPE_NO, short? CAPACITY) => NonQuery(12, MODULE_LESSON_ID, EXCEPTION_FOR_DATE, CLASS_DATE, ROOM_NO, TEACHER_NO, START_TIME, END_TIME, NAME, CLASS_TYPE_NO, CAPACITY);
        /// <summary>
        /// OLD_ASSIGN_START identifies the existing assignment, and ASSIGN_START and ASSIGN_END are
        /// the new values. The OldASSIGN_START property on the students-by-class row has the
        /// matching DateTime type for the first of these.
        /// </summary>
        public virtual int P_UPDATE_MODULE_STUDENT(int? MODULE_LESSON_ID, int? ENROL_NO, DateTime? OLD_ASSIGN_START, DateTime? ASSIGN_START, DateTime? ASSIGN_END) => NonQuery(13, MODULE_LESSON_ID, ENROL_NO, OLD_ASSIGN_START, ASSIGN_START, ASSIGN_END);
    }
}
