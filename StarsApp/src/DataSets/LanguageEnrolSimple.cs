/*
 * Defines an in-memory typed data set with two tables: one wide enrolment table holding student,
 * agent, employee, course, address, attendance-letter and eight numbered language-class slots per
 * row, and a small table of language classes. Each table declares its columns by name in
 * InitClass, and its column properties and row properties find them again by the same strings. A
 * LANG_CLASS adapter fills the class table from a single SELECT ordered by class code. A queries
 * adapter wraps six stored procedures, each keyed by an enrolment number plus a class or session
 * number, a bit value, or letter details. Every adapter method picks its command by position in
 * its InitCommandCollection array, so those arrays and the index numbers in the methods have to
 * change together.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class LanguageEnrolSimple : TypedDataSet
    {
        /// <summary>
        /// The set's name and one new instance of each table go to the base constructor. The
        /// LANGUAGE_ENROL_SIMPLE and LANG_CLASS properties then find these instances by the names
        /// each table passes to its own base constructor.
        /// </summary>
        public LanguageEnrolSimple() : base("LanguageEnrolSimple",
            new LANGUAGE_ENROL_SIMPLEDataTable(),
            new LANG_CLASSDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by name and casts it. The string must equal the name given in
        /// LANGUAGE_ENROL_SIMPLEDataTable's constructor, so renaming the table means changing both
        /// strings together.
        /// </summary>
        public LANGUAGE_ENROL_SIMPLEDataTable LANGUAGE_ENROL_SIMPLE => (LANGUAGE_ENROL_SIMPLEDataTable)Tables["LANGUAGE_ENROL_SIMPLE"];
        /// <summary>
        /// The same name lookup for the class table; the key has to stay equal to the string in
        /// LANG_CLASSDataTable's constructor.
        /// </summary>
        public LANG_CLASSDataTable LANG_CLASS => (LANG_CLASSDataTable)Tables["LANG_CLASS"];

        public partial class LANGUAGE_ENROL_SIMPLEDataTable : TypedDataTable<LANGUAGE_ENROL_SIMPLERow>
        {
            /// <summary>
            /// This table name is the key the data set's LANGUAGE_ENROL_SIMPLE property uses to
            /// find the table.
            /// </summary>
            public LANGUAGE_ENROL_SIMPLEDataTable() : base("LANGUAGE_ENROL_SIMPLE") { }

            /// <summary>
            /// Every column name declared here is repeated in a ...Column property and in a row
            /// property below, so a rename has to touch all three places or the lookups by string
            /// will miss.
            /// </summary>
            protected override void InitClass()
            {
                // ENROL_NO is the only column of this table wrapped in Key, which receives what
                // Column returns. The LANG_CLASS table calls Key on none of its columns.
                Key(false, Column("ENROL_NO", typeof(int)));
                Column("STUD_NO", typeof(int));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                // DOB and Age are stored as separate columns. Nothing in this table derives one
                // from the other, so Age holds whatever value the row was filled with.
                Column("DOB", typeof(DateTime));
                Column("Age", typeof(int));
                Column("EMAIL", typeof(string));
                Column("AGENT_NO", typeof(int));
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_EMAIL", typeof(string));
                Column("EMP_FullName", typeof(string));
                Column("EMP_EMAIL", typeof(string));
                Column("COURSE_NAME", typeof(string));
                // The course length and the start and end dates are also independent columns, and
                // no code here computes one from the others.
                Column("CRSE_LEN", typeof(int));
                Column("ST_DATE", typeof(DateTime));
                Column("END_DATE", typeof(DateTime));
                Column("LOCATION_NO", typeof(int));
                // ARVD, AWARDED and FORM_SIGNED are bool columns. The queries adapter below takes
                // plain enrolment numbers and flag values rather than rows, so calling its mark
                // methods does not change the values held in a loaded row.
                Column("ARVD", typeof(bool));
                Column("AWARDED", typeof(bool));
                Column("FORM_SIGNED", typeof(bool));
                // OVR_ATT is the one decimal column, so its row property below returns decimal,
                // not int.
                Column("OVR_ATT", typeof(decimal));
                Column("L_PH", typeof(string));
                Column("MOBILE", typeof(string));
                Column("LADDR1", typeof(string));
                Column("LADDR2", typeof(string));
                Column("LADDR3", typeof(string));
                Column("LSUB", typeof(string));
                Column("LSTATE", typeof(string));
                Column("LPCODE", typeof(string));
                Column("OADDR1", typeof(string));
                Column("COE_Code", typeof(string));
                // The latest letter is kept as three columns: level, description and date.
                // InsertSentAttendanceLetter below takes values of the same three types, plus a
                // student number and an enrolment number.
                Column("LatestAttendanceLetterLevel", typeof(int));
                Column("LatestAttendanceLetterDesc", typeof(string));
                Column("LatestAttendanceLetterDate", typeof(DateTime));
                Column("TOUR_GROUP_ID", typeof(int));
                // Eight numbered class slots follow. Each has four columns in the same order: a
                // name string, a bool, a session int and a teacher string. Slot 3, for example, is
                // CLASS_3_NAME, CLASS_3_YN, SESSION_3_CLASS and TEACHER_3. Adding a ninth slot
                // means adding its four columns here, four column properties, four row properties
                // and the null helpers.
                Column("CLASS_1_NAME", typeof(string));
                Column("CLASS_1_YN", typeof(bool));
                Column("SESSION_1_CLASS", typeof(int));
                Column("TEACHER_1", typeof(string));
                Column("CLASS_2_NAME", typeof(string));
                Column("CLASS_2_YN", typeof(bool));
                Column("SESSION_2_CLASS", typeof(int));
                Column("TEACHER_2", typeof(string));
                Column("CLASS_3_NAME", typeof(string));
                Column("CLASS_3_YN", typeof(bool));
                Column("SESSION_3_CLASS", typeof(int));
                Column("TEACHER_3", typeof(string));
                Column("CLASS_4_NAME", typeof(string));
                Column("CLASS_4_YN", typeof(bool));
                Column("SESSION_4_CLASS", typeof(int));
                Column("TEACHER_4", typeof(string));
                Column("CLASS_5_NAME", typeof(string));
                Column("CLASS_5_YN", typeof(bool));
                Column("SESSION_5_CLASS", typeof(int));
                Column("TEACHER_5", typeof(string));
                Column("CLASS_6_NAME", typeof(string));
                Column("CLASS_6_YN", typeof(bool));
                Column("SESSION_6_CLASS", typeof(int));
                Column("TEACHER_6", typeof(string));
                Column("CLASS_7_NAME", typeof(string));
                Column("CLASS_7_YN", typeof(bool));
                Column("SESSION_7_CLASS", typeof(int));
                Column("TEACHER_7", typeof(string));
                Column("CLASS_8_NAME", typeof(string));
                Column("CLASS_8_YN", typeof(bool));
                Column("SESSION_8_CLASS", typeof(int));
                Column("TEACHER_8", typeof(string));
            }

            /// <summary>
            /// Overrides the row factory so that new rows of this table are
            /// LANGUAGE_ENROL_SIMPLERow instances. That is what makes the typed properties below
            /// available on them.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LANGUAGE_ENROL_SIMPLERow(builder);

            /// <summary>
            /// Each column property looks its column up by name on every call rather than keeping a
            /// reference. The string must match the name given in InitClass.
            /// </summary>
            public DataColumn ENROL_NOColumn => Columns["ENROL_NO"];
            public DataColumn STUD_NOColumn => Columns["STUD_NO"];
            public DataColumn STUD_NO_TEXTColumn => Columns["STUD_NO_TEXT"];
            public DataColumn FNAMEColumn => Columns["FNAME"];
            public DataColumn MNAMEColumn => Columns["MNAME"];
            public DataColumn LNAMEColumn => Columns["LNAME"];
            public DataColumn DOBColumn => Columns["DOB"];
            public DataColumn AgeColumn => Columns["Age"];
            public DataColumn EMAILColumn => Columns["EMAIL"];
            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn AGENT_EMAILColumn => Columns["AGENT_EMAIL"];
            public DataColumn EMP_FullNameColumn => Columns["EMP_FullName"];
            public DataColumn EMP_EMAILColumn => Columns["EMP_EMAIL"];
            public DataColumn COURSE_NAMEColumn => Columns["COURSE_NAME"];
            public DataColumn CRSE_LENColumn => Columns["CRSE_LEN"];
            public DataColumn ST_DATEColumn => Columns["ST_DATE"];
            public DataColumn END_DATEColumn => Columns["END_DATE"];
            public DataColumn LOCATION_NOColumn => Columns["LOCATION_NO"];
            public DataColumn ARVDColumn => Columns["ARVD"];
            public DataColumn AWARDEDColumn => Columns["AWARDED"];
            public DataColumn FORM_SIGNEDColumn => Columns["FORM_SIGNED"];
            public DataColumn OVR_ATTColumn => Columns["OVR_ATT"];
            public DataColumn L_PHColumn => Columns["L_PH"];
            public DataColumn MOBILEColumn => Columns["MOBILE"];
            public DataColumn LADDR1Column => Columns["LADDR1"];
            public DataColumn LADDR2Column => Columns["LADDR2"];
            public DataColumn LADDR3Column => Columns["LADDR3"];
            public DataColumn LSUBColumn => Columns["LSUB"];
            public DataColumn LSTATEColumn => Columns["LSTATE"];
            public DataColumn LPCODEColumn => Columns["LPCODE"];
            public DataColumn OADDR1Column => Columns["OADDR1"];
            public DataColumn COE_CodeColumn => Columns["COE_Code"];
            public DataColumn LatestAttendanceLetterLevelColumn => Columns["LatestAttendanceLetterLevel"];
            public DataColumn LatestAttendanceLetterDescColumn => Columns["LatestAttendanceLetterDesc"];
            public DataColumn LatestAttendanceLetterDateColumn => Columns["LatestAttendanceLetterDate"];
            public DataColumn TOUR_GROUP_IDColumn => Columns["TOUR_GROUP_ID"];
            /// <summary>
            /// The column properties for the eight class slots follow the same four-per-slot order
            /// as InitClass, from slot 1 down to slot 8.
            /// </summary>
            public DataColumn CLASS_1_NAMEColumn => Columns["CLASS_1_NAME"];
            public DataColumn CLASS_1_YNColumn => Columns["CLASS_1_YN"];
            public DataColumn SESSION_1_CLASSColumn => Columns["SESSION_1_CLASS"];
            public DataColumn TEACHER_1Column => Columns["TEACHER_1"];
            public DataColumn CLASS_2_NAMEColumn => Columns["CLASS_2_NAME"];
            public DataColumn CLASS_2_YNColumn => Columns["CLASS_2_YN"];
            public DataColumn SESSION_2_CLASSColumn => Columns["SESSION_2_CLASS"];
            public DataColumn TEACHER_2Column => Columns["TEACHER_2"];
            public DataColumn CLASS_3_NAMEColumn => Columns["CLASS_3_NAME"];
            public DataColumn CLASS_3_YNColumn => Columns["CLASS_3_YN"];
            public DataColumn SESSION_3_CLASSColumn => Columns["SESSION_3_CLASS"];
            public DataColumn TEACHER_3Column => Columns["TEACHER_3"];
            public DataColumn CLASS_4_NAMEColumn => Columns["CLASS_4_NAME"];
            public DataColumn CLASS_4_YNColumn => Columns["CLASS_4_YN"];
            public DataColumn SESSION_4_CLASSColumn => Columns["SESSION_4_CLASS"];
            public DataColumn TEACHER_4Column => Columns["TEACHER_4"];
            public DataColumn CLASS_5_NAMEColumn => Columns["CLASS_5_NAME"];
            public DataColumn CLASS_5_YNColumn => Columns["CLASS_5_YN"];
            public DataColumn SESSION_5_CLASSColumn => Columns["SESSION_5_CLASS"];
            public DataColumn TEACHER_5Column => Columns["TEACHER_5"];
            public DataColumn CLASS_6_NAMEColumn => Columns["CLASS_6_NAME"];
            public DataColumn CLASS_6_YNColumn => Columns["CLASS_6_YN"];
            public DataColumn SESSION_6_CLASSColumn => Columns["SESSION_6_CLASS"];
            public DataColumn TEACHER_6Column => Columns["TEACHER_6"];
            public DataColumn CLASS_7_NAMEColumn => Columns["CLASS_7_NAME"];
            public DataColumn CLASS_7_YNColumn => Columns["CLASS_7_YN"];
            public DataColumn SESSION_7_CLASSColumn => Columns["SESSION_7_CLASS"];
            public DataColumn TEACHER_7Column => Columns["TEACHER_7"];
            public DataColumn CLASS_8_NAMEColumn => Columns["CLASS_8_NAME"];
            public DataColumn CLASS_8_YNColumn => Columns["CLASS_8_YN"];
            public DataColumn SESSION_8_CLASSColumn => Columns["SESSION_8_CLASS"];
            public DataColumn TEACHER_8Column => Columns["TEACHER_8"];
        }

        public partial class LANGUAGE_ENROL_SIMPLERow : TypedDataRow
        {
            /// <summary>
            /// The constructor is internal, so outside code gets these rows through the table's row
            /// factory above rather than by constructing them.
            /// </summary>
            internal LANGUAGE_ENROL_SIMPLERow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each getter reads through GetValue&lt;T&gt; with the column name, and each setter
            /// writes through the row indexer with the same name. Both strings must be kept equal
            /// and must match InitClass, since a mistyped name only shows up at run time.
            /// </summary>
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public string STUD_NO_TEXT { get => GetValue<string>("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetValue<string>("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetValue<string>("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetValue<string>("LNAME"); set => this["LNAME"] = value; }
            /// <summary>
            /// A DateTime property cannot return null, so a DOB that holds a database null can only
            /// be detected through IsDOBNull below.
            /// </summary>
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public int Age { get => GetValue<int>("Age"); set => this["Age"] = value; }
            public string EMAIL { get => GetValue<string>("EMAIL"); set => this["EMAIL"] = value; }
            /// <summary>
            /// AGENT_NO returns a non-nullable int. Test it with IsAGENT_NONull, and clear it with
            /// SetAGENT_NONull, because the setter itself only accepts an int.
            /// </summary>
            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string AGENT_EMAIL { get => GetValue<string>("AGENT_EMAIL"); set => this["AGENT_EMAIL"] = value; }
            public string EMP_FullName { get => GetValue<string>("EMP_FullName"); set => this["EMP_FullName"] = value; }
            public string EMP_EMAIL { get => GetValue<string>("EMP_EMAIL"); set => this["EMP_EMAIL"] = value; }
            public string COURSE_NAME { get => GetValue<string>("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public int CRSE_LEN { get => GetValue<int>("CRSE_LEN"); set => this["CRSE_LEN"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public DateTime END_DATE { get => GetValue<DateTime>("END_DATE"); set => this["END_DATE"] = value; }
            public int LOCATION_NO { get => GetValue<int>("LOCATION_NO"); set => this["LOCATION_NO"] = value; }
            /// <summary>
            /// ARVD, AWARDED and FORM_SIGNED have no null test or clear helper in this row, unlike
            /// AGENT_NO or END_DATE.
            /// </summary>
            public bool ARVD { get => GetValue<bool>("ARVD"); set => this["ARVD"] = value; }
            public bool AWARDED { get => GetValue<bool>("AWARDED"); set => this["AWARDED"] = value; }
            public bool FORM_SIGNED { get => GetValue<bool>("FORM_SIGNED"); set => this["FORM_SIGNED"] = value; }
            public decimal OVR_ATT { get => GetValue<decimal>("OVR_ATT"); set => this["OVR_ATT"] = value; }
            public string L_PH { get => GetValue<string>("L_PH"); set => this["L_PH"] = value; }
            public string MOBILE { get => GetValue<string>("MOBILE"); set => this["MOBILE"] = value; }
            public string LADDR1 { get => GetValue<string>("LADDR1"); set => this["LADDR1"] = value; }
            public string LADDR2 { get => GetValue<string>("LADDR2"); set => this["LADDR2"] = value; }
            public string LADDR3 { get => GetValue<string>("LADDR3"); set => this["LADDR3"] = value; }
            public string LSUB { get => GetValue<string>("LSUB"); set => this["LSUB"] = value; }
            public string LSTATE { get => GetValue<string>("LSTATE"); set => this["LSTATE"] = value; }
            public string LPCODE { get => GetValue<string>("LPCODE"); set => this["LPCODE"] = value; }
            public string OADDR1 { get => GetValue<string>("OADDR1"); set => this["OADDR1"] = value; }
            public string COE_Code { get => GetValue<string>("COE_Code"); set => this["COE_Code"] = value; }
            /// <summary>
            /// The three latest-letter properties are typed int, string and DateTime. The null
            /// helpers below cover only the level (a test) and the description (a clear).
            /// </summary>
            public int LatestAttendanceLetterLevel { get => GetValue<int>("LatestAttendanceLetterLevel"); set => this["LatestAttendanceLetterLevel"] = value; }
            public string LatestAttendanceLetterDesc { get => GetValue<string>("LatestAttendanceLetterDesc"); set => this["LatestAttendanceLetterDesc"] = value; }
            public DateTime LatestAttendanceLetterDate { get => GetValue<DateTime>("LatestAttendanceLetterDate"); set => this["LatestAttendanceLetterDate"] = value; }
            public int TOUR_GROUP_ID { get => GetValue<int>("TOUR_GROUP_ID"); set => this["TOUR_GROUP_ID"] = value; }
            /// <summary>
            /// The slot properties repeat one pattern eight times. The getter and setter of each
            /// must name the same column, for example "SESSION_1_CLASS" in both parts of
            /// SESSION_1_CLASS.
            /// </summary>
            public string CLASS_1_NAME { get => GetValue<string>("CLASS_1_NAME"); set => this["CLASS_1_NAME"] = value; }
            public bool CLASS_1_YN { get => GetValue<bool>("CLASS_1_YN"); set => this["CLASS_1_YN"] = value; }
            public int SESSION_1_CLASS { get => GetValue<int>("SESSION_1_CLASS"); set => this["SESSION_1_CLASS"] = value; }
            public string TEACHER_1 { get => GetValue<string>("TEACHER_1"); set => this["TEACHER_1"] = value; }
            public string CLASS_2_NAME { get => GetValue<string>("CLASS_2_NAME"); set => this["CLASS_2_NAME"] = value; }
            public bool CLASS_2_YN { get => GetValue<bool>("CLASS_2_YN"); set => this["CLASS_2_YN"] = value; }
            public int SESSION_2_CLASS { get => GetValue<int>("SESSION_2_CLASS"); set => this["SESSION_2_CLASS"] = value; }
            public string TEACHER_2 { get => GetValue<string>("TEACHER_2"); set => this["TEACHER_2"] = value; }
            public string CLASS_3_NAME { get => GetValue<string>("CLASS_3_NAME"); set => this["CLASS_3_NAME"] = value; }
            public bool CLASS_3_YN { get => GetValue<bool>("CLASS_3_YN"); set => this["CLASS_3_YN"] = value; }
            public int SESSION_3_CLASS { get => GetValue<int>("SESSION_3_CLASS"); set => this["SESSION_3_CLASS"] = value; }
            public string TEACHER_3 { get => GetValue<string>("TEACHER_3"); set => this["TEACHER_3"] = value; }
            public string CLASS_4_NAME { get => GetValue<string>("CLASS_4_NAME"); set => this["CLASS_4_NAME"] = value; }
            public bool CLASS_4_YN { get => GetValue<bool>("CLASS_4_YN"); set => this["CLASS_4_YN"] = value; }
            public int SESSION_4_CLASS { get => GetValue<int>("SESSION_4_CLASS"); set => this["SESSION_4_CLASS"] = value; }
            public string TEACHER_4 { get => GetValue<string>("TEACHER_4"); set => this["TEACHER_4"] = value; }
            public string CLASS_5_NAME { get => GetValue<string>("CLASS_5_NAME"); set => this["CLASS_5_NAME"] = value; }
            public bool CLASS_5_YN { get => GetValue<bool>("CLASS_5_YN"); set => this["CLASS_5_YN"] = value; }
            public int SESSION_5_CLASS { get => GetValue<int>("SESSION_5_CLASS"); set => this["SESSION_5_CLASS"] = value; }
            public string TEACHER_5 { get => GetValue<string>("TEACHER_5"); set => this["TEACHER_5"] = value; }
            public string CLASS_6_NAME { get => GetValue<string>("CLASS_6_NAME"); set => this["CLASS_6_NAME"] = value; }
            public bool CLASS_6_YN { get => GetValue<bool>("CLASS_6_YN"); set => this["CLASS_6_YN"] = value; }
            public int SESSION_6_CLASS { get => GetValue<int>("SESSION_6_CLASS"); set => this["SESSION_6_CLASS"] = value; }
            public string TEACHER_6 { get => GetValue<string>("TEACHER_6"); set => this["TEACHER_6"] = value; }
            public string CLASS_7_NAME { get => GetValue<string>("CLASS_7_NAME"); set => this["CLASS_7_NAME"] = value; }
            public bool CLASS_7_YN { get => GetValue<bool>("CLASS_7_YN"); set => this["CLASS_7_YN"] = value; }
            public int SESSION_7_CLASS { get => GetValue<int>("SESSION_7_CLASS"); set => this["SESSION_7_CLASS"] = value; }
            public string TEACHER_7 { get => GetValue<string>("TEACHER_7"); set => this["TEACHER_7"] = value; }
            public string CLASS_8_NAME { get => GetValue<string>("CLASS_8_NAME"); set => this["CLASS_8_NAME"] = value; }
            public bool CLASS_8_YN { get => GetValue<bool>("CLASS_8_YN"); set => this["CLASS_8_YN"] = value; }
            public int SESSION_8_CLASS { get => GetValue<int>("SESSION_8_CLASS"); set => this["SESSION_8_CLASS"] = value; }
            public string TEACHER_8 { get => GetValue<string>("TEACHER_8"); set => this["TEACHER_8"] = value; }
            /// <summary>
            /// Null tests exist only for some columns: ENROL_NO, STUD_NO, STUD_NO_TEXT, FNAME,
            /// LNAME, DOB, EMAIL, the agent and employee fields, END_DATE, LOCATION_NO, the latest
            /// letter level, TOUR_GROUP_ID and each SESSION_n_CLASS. MNAME, ST_DATE, OVR_ATT and
            /// the address columns have none here.
            /// </summary>
            public bool IsENROL_NONull() => IsNull("ENROL_NO");
            public bool IsSTUD_NONull() => IsNull("STUD_NO");
            public bool IsSTUD_NO_TEXTNull() => IsNull("STUD_NO_TEXT");
            public bool IsFNAMENull() => IsNull("FNAME");
            public bool IsLNAMENull() => IsNull("LNAME");
            public bool IsDOBNull() => IsNull("DOB");
            public bool IsEMAILNull() => IsNull("EMAIL");
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so this stores a database null. The int setter
            /// cannot do that, because it only accepts a non-nullable int.
            /// </summary>
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsAGENT_EMAILNull() => IsNull("AGENT_EMAIL");
            public bool IsEMP_FullNameNull() => IsNull("EMP_FullName");
            public bool IsEMP_EMAILNull() => IsNull("EMP_EMAIL");
            /// <summary>
            /// END_DATE can be both tested and cleared, while ST_DATE has neither helper.
            /// </summary>
            public bool IsEND_DATENull() => IsNull("END_DATE");
            public void SetEND_DATENull() => this["END_DATE"] = Convert.DBNull;
            /// <summary>
            /// LOCATION_NO has both a null test and a clear, so it is one of the few ints here that
            /// can be reset without writing a number.
            /// </summary>
            public bool IsLOCATION_NONull() => IsNull("LOCATION_NO");
            public void SetLOCATION_NONull() => this["LOCATION_NO"] = Convert.DBNull;
            /// <summary>
            /// Only the letter level has a null test, and only the letter description can be
            /// cleared. The letter date has neither helper.
            /// </summary>
            public bool IsLatestAttendanceLetterLevelNull() => IsNull("LatestAttendanceLetterLevel");
            public void SetLatestAttendanceLetterDescNull() => this["LatestAttendanceLetterDesc"] = Convert.DBNull;
            /// <summary>
            /// TOUR_GROUP_ID can be tested for null but has no clear helper here.
            /// </summary>
            public bool IsTOUR_GROUP_IDNull() => IsNull("TOUR_GROUP_ID");
            /// <summary>
            /// A slot is cleared by nulling its name, session and teacher; for slot 1 that means
            /// SetCLASS_1_NAMENull, SetSESSION_1_CLASSNull and SetTEACHER_1Null. The CLASS_n_YN
            /// bool has no clear helper, so it keeps its value unless the caller sets it.
            /// </summary>
            public void SetCLASS_1_NAMENull() => this["CLASS_1_NAME"] = Convert.DBNull;
            /// <summary>
            /// IsSESSION_n_CLASSNull is the only null test each slot has. A caller checking whether
            /// a slot is empty can therefore only go by its session column.
            /// </summary>
            public bool IsSESSION_1_CLASSNull() => IsNull("SESSION_1_CLASS");
            public void SetSESSION_1_CLASSNull() => this["SESSION_1_CLASS"] = Convert.DBNull;
            public void SetTEACHER_1Null() => this["TEACHER_1"] = Convert.DBNull;
            /// <summary>
            /// Slots 2 to 8 repeat slot 1's helpers: clear name, test and clear session, clear
            /// teacher.
            /// </summary>
            public void SetCLASS_2_NAMENull() => this["CLASS_2_NAME"] = Convert.DBNull;
            public bool IsSESSION_2_CLASSNull() => IsNull("SESSION_2_CLASS");
            public void SetSESSION_2_CLASSNull() => this["SESSION_2_CLASS"] = Convert.DBNull;
            public void SetTEACHER_2Null() => this["TEACHER_2"] = Convert.DBNull;
            public void SetCLASS_3_NAMENull() => this["CLASS_3_NAME"] = Convert.DBNull;
            public bool IsSESSION_3_CLASSNull() => IsNull("SESSION_3_CLASS");
            public void SetSESSION_3_CLASSNull() => this["SESSION_3_CLASS"] = Convert.DBNull;
            public void SetTEACHER_3Null() => this["TEACHER_3"] = Convert.DBNull;
            public void SetCLASS_4_NAMENull() => this["CLASS_4_NAME"] = Convert.DBNull;
            public bool IsSESSION_4_CLASSNull() => IsNull("SESSION_4_CLASS");
            public void SetSESSION_4_CLASSNull() => this["SESSION_4_CLASS"] = Convert.DBNull;
            public void SetTEACHER_4Null() => this["TEACHER_4"] = Convert.DBNull;
            public void SetCLASS_5_NAMENull() => this["CLASS_5_NAME"] = Convert.DBNull;
            public bool IsSESSION_5_CLASSNull() => IsNull("SESSION_5_CLASS");
            public void SetSESSION_5_CLASSNull() => this["SESSION_5_CLASS"] = Convert.DBNull;
            public void SetTEACHER_5Null() => this["TEACHER_5"] = Convert.DBNull;
            public void SetCLASS_6_NAMENull() => this["CLASS_6_NAME"] = Convert.DBNull;
            public bool IsSESSION_6_CLASSNull() => IsNull("SESSION_6_CLASS");
            public void SetSESSION_6_CLASSNull() => this["SESSION_6_CLASS"] = Convert.DBNull;
            public void SetTEACHER_6Null() => this["TEACHER_6"] = Convert.DBNull;
            public void SetCLASS_7_NAMENull() => this["CLASS_7_NAME"] = Convert.DBNull;
            public bool IsSESSION_7_CLASSNull() => IsNull("SESSION_7_CLASS");
            public void SetSESSION_7_CLASSNull() => this["SESSION_7_CLASS"] = Convert.DBNull;
            public void SetTEACHER_7Null() => this["TEACHER_7"] = Convert.DBNull;
            /// <summary>
            /// Slot 8 is the last slot. Any slot added after it needs the same four helpers added
            /// here.
            /// </summary>
            public void SetCLASS_8_NAMENull() => this["CLASS_8_NAME"] = Convert.DBNull;
            public bool IsSESSION_8_CLASSNull() => IsNull("SESSION_8_CLASS");
            public void SetSESSION_8_CLASSNull() => this["SESSION_8_CLASS"] = Convert.DBNull;
            public void SetTEACHER_8Null() => this["TEACHER_8"] = Convert.DBNull;
        }

        public partial class LANG_CLASSDataTable : TypedDataTable<LANG_CLASSRow>
        {
            /// <summary>
            /// This table name is the key the data set's LANG_CLASS property looks up.
            /// </summary>
            public LANG_CLASSDataTable() : base("LANG_CLASS") { }

            /// <summary>
            /// Declares three columns whose names match the SELECT list in LANG_CLASSTableAdapter.
            /// Renaming one here without changing the query, or the other way round, breaks the
            /// match between them.
            /// </summary>
            protected override void InitClass()
            {
                // No Key call is made here, unlike ENROL_NO in the enrolment table.
                Column("LANG_CLASS_NO", typeof(int));
                Column("LANG_CLASS_CODE", typeof(string));
                // SESSION_NO is an int, the same type as each SESSION_n_CLASS column in the
                // enrolment table.
                Column("SESSION_NO", typeof(int));
            }

            /// <summary>
            /// The same row-factory override, so new rows of this table are LANG_CLASSRow
            /// instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new LANG_CLASSRow(builder);

            /// <summary>
            /// These lookups are by name on each call and have to match the three strings in
            /// InitClass.
            /// </summary>
            public DataColumn LANG_CLASS_NOColumn => Columns["LANG_CLASS_NO"];
            public DataColumn LANG_CLASS_CODEColumn => Columns["LANG_CLASS_CODE"];
            public DataColumn SESSION_NOColumn => Columns["SESSION_NO"];
        }

        public partial class LANG_CLASSRow : TypedDataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are created through the table's factory above.
            /// </summary>
            internal LANG_CLASSRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// All three properties return non-nullable types, and this row has no null helpers. A
            /// null value can only be told apart through the base row's own methods.
            /// </summary>
            public int LANG_CLASS_NO { get => GetValue<int>("LANG_CLASS_NO"); set => this["LANG_CLASS_NO"] = value; }
            public string LANG_CLASS_CODE { get => GetValue<string>("LANG_CLASS_CODE"); set => this["LANG_CLASS_CODE"] = value; }
            public int SESSION_NO { get => GetValue<int>("SESSION_NO"); set => this["SESSION_NO"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters
{
    public partial class LANG_CLASSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// There is a single command at index 0. It reads every class without a filter and orders
        /// them by LANG_CLASS_CODE, so the filled table is sorted by code rather than by class
        /// number.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT LANG_CLASS_NO, LANG_CLASS_CODE, SESSION_NO FROM LANG_CLASS ORDER BY LANG_CLASS_CODE"),
        };

        /// <summary>
        /// Fill and GetData both run command 0. Fill loads into a table the caller passes in, and
        /// GetData returns a table typed as LANG_CLASSDataTable. Putting another command ahead of
        /// the SELECT would shift its index and break both methods.
        /// </summary>
        public virtual int Fill(LanguageEnrolSimple.LANG_CLASSDataTable dataTable) => FillWith(0, dataTable);
        public virtual LanguageEnrolSimple.LANG_CLASSDataTable GetData() => GetDataWith<LanguageEnrolSimple.LANG_CLASSDataTable>(0);
    }

    public partial class QueriesTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Six commands, indexed 0 to 5 in this order. Each method below passes its index to
        /// NonQuery, followed by its arguments in the same order as the P parameters listed here.
        /// The methods and this array are matched only by position. For example, P_MARK_AWARDED
        /// uses index 3, the fourth entry, and sends ENROL_NO and then AWARDED.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.InsertSentAttendanceLetter", P("@STUD_NO", SqlDbType.Int), P("@LEVEL_NUMBER", SqlDbType.Int), P("@SENT_DATE", SqlDbType.DateTime), P("@DESCRIPTION", SqlDbType.NVarChar), P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_ASSIGN_LANG_CLASS_ENROL", P("@LANG_CLASS_NO", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int)),
            Procedure("dbo.P_MARK_ARRIVED", P("@ENROL_NO", SqlDbType.Int), P("@ARRIVED", SqlDbType.Bit)),
            Procedure("dbo.P_MARK_AWARDED", P("@ENROL_NO", SqlDbType.Int), P("@AWARDED", SqlDbType.Bit)),
            Procedure("dbo.P_MARK_FORM_SIGNED", P("@ENROL_NO", SqlDbType.Int), P("@FORM_SIGNED", SqlDbType.Bit)),
            Procedure("dbo.P_UNASSIGN_LANG_CLASS_ENROL", P("@SESSION_NO", SqlDbType.Int), P("@ENROL_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Index 0 takes five values in the order STUD_NO, LEVEL_NUMBER, SENT_DATE, DESCRIPTION,
        /// ENROL_NO, matching the parameters above. It is the only method here with non-nullable
        /// value arguments. DESCRIPTION goes to an NVarChar parameter with no length set in this
        /// file.
        /// </summary>
        public virtual int InsertSentAttendanceLetter(int STUD_NO, int LEVEL_NUMBER, DateTime SENT_DATE, string DESCRIPTION, int ENROL_NO) => NonQuery(0, STUD_NO, LEVEL_NUMBER, SENT_DATE, DESCRIPTION, ENROL_NO);
        /// <summary>
        /// Index 1 assigns an enrolment to a class by its LANG_CLASS_NO. Both arguments are
        /// nullable, and how a null is sent to the procedure is handled inside NonQuery.
        /// </summary>
        public virtual int P_ASSIGN_LANG_CLASS_ENROL(int? LANG_CLASS_NO, int? ENROL_NO) => NonQuery(1, LANG_CLASS_NO, ENROL_NO);
        /// <summary>
        /// Indexes 2, 3 and 4 share one shape: an enrolment number and a bool? sent to a Bit
        /// parameter. The loaded enrolment table is not updated by these calls.
        /// </summary>
        public virtual int P_MARK_ARRIVED(int? ENROL_NO, bool? ARRIVED) => NonQuery(2, ENROL_NO, ARRIVED);
        public virtual int P_MARK_AWARDED(int? ENROL_NO, bool? AWARDED) => NonQuery(3, ENROL_NO, AWARDED);
        public virtual int P_MARK_FORM_SIGNED(int? ENROL_NO, bool? FORM_SIGNED) => NonQuery(4, ENROL_NO, FORM_SIGNED);
        /// <summary>
        /// Index 5 identifies the class to drop by SESSION_NO, not by LANG_CLASS_NO as the assign
        /// call does. The LANG_CLASS table carries both numbers for each class, so a caller holding
        /// a class row can supply either.
        /// </summary>
        public virtual int P_UNASSIGN_LANG_CLASS_ENROL(int? SESSION_NO, int? ENROL_NO) => NonQuery(5, SESSION_NO, ENROL_NO);
    }
}
