/*
 * Holds the data of the English results report. It has two tables: the faculty list behind the
 * window's faculty box, and the score rows that dbo.P_LIST_ENGLISH_RESULT_SCORES returns, with the
 * student, class, agent and enrolment details beside each one. Each table has its own adapter in
 * the second namespace. The faculty adapter uses the shared faculty query, and the scores adapter
 * passes the procedure's eleven parameters. Once the score rows are loaded, DoFieldGrouping writes
 * the pivot number of each row into FieldGrouping, which the report then groups on.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ResultsReport : TypedDataSet
    {
        /// <summary>
        /// Both tables are created here and handed to the base under the names their own
        /// constructors give: CRSE_TYPE from ReportFacultyDataTable and
        /// P_LIST_ENGLISH_RESULT_SCORES from the scores table. The two properties below find them
        /// again by those names, so a renamed table would break the lookups.
        /// </summary>
        public ResultsReport() : base("ResultsReport",
            new CRSE_TYPEDataTable(),
            new P_LIST_ENGLISH_RESULT_SCORESDataTable())
        {
        }

        /// <summary>
        /// The cast holds because the constructor registered a CRSE_TYPEDataTable, and every
        /// faculty table is named CRSE_TYPE by its base.
        /// </summary>
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        /// <summary>
        /// The cast holds because this name is the one the scores table passes to its base
        /// constructor.
        /// </summary>
        public P_LIST_ENGLISH_RESULT_SCORESDataTable P_LIST_ENGLISH_RESULT_SCORES => (P_LIST_ENGLISH_RESULT_SCORESDataTable)Tables["P_LIST_ENGLISH_RESULT_SCORES"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_LIST_ENGLISH_RESULT_SCORESDataTable : TypedDataTable<P_LIST_ENGLISH_RESULT_SCORESRow>
        {
            public P_LIST_ENGLISH_RESULT_SCORESDataTable() : base("P_LIST_ENGLISH_RESULT_SCORES") { }

            /// <summary>
            /// Every column a row property reads is declared here with its .NET type. The row
            /// properties reach their columns by name through the DataRow indexer, so a property
            /// whose column is missing fails on first use.
            /// </summary>
            protected override void InitClass()
            {
                Column("STUDENT_RESULT_ID", typeof(int));
                Column("RESULT_DATE", typeof(DateTime));
                Column("RESULT_TYPE_DESCRIPTION", typeof(string));
                Column("RESULT_COMMENTS", typeof(string));
                Column("STUD_NO_TEXT", typeof(string));
                Column("FNAME", typeof(string));
                Column("MNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("GENDER", typeof(string));
                Column("DOB", typeof(DateTime));
                Column("COUNTRY_NAME", typeof(string));
                Column("CUSTOM_1", typeof(string));
                Column("CUSTOM_2", typeof(string));
                Column("CUSTOM_3", typeof(string));
                Column("CUSTOM_4", typeof(string));
                Column("CUSTOM_5", typeof(string));
                Column("CUSTOM_6", typeof(string));
                Column("CUSTOM_7", typeof(string));
                Column("CUSTOM_8", typeof(string));
                Column("CUSTOM_9", typeof(string));
                Column("CUSTOM_10", typeof(string));
                Column("TEACHER", typeof(string));
                Column("CLASS_LEVEL", typeof(string));
                Column("CLASS_NAME", typeof(string));
                Column("AGENT_NAME", typeof(string));
                Column("AGENT_CODE", typeof(string));
                Column("ENROL_NO", typeof(int));
                Column("COURSE_NAME", typeof(string));
                Column("ST_DATE", typeof(DateTime));
                // END_DATE has no row property; code reaches it only through END_DATEColumn below.
                Column("END_DATE", typeof(DateTime));
                Column("CRSE_LEN", typeof(short));
                Column("CUR_WK", typeof(short));
                Column("CUR_ATT", typeof(short));
                Column("OVR_ATT", typeof(short));
                Column("ENROL_STATUS_NO", typeof(short));
                Column("E_CUSTOM_1", typeof(string));
                Column("E_CUSTOM_2", typeof(string));
                Column("E_CUSTOM_3", typeof(string));
                Column("E_CUSTOM_4", typeof(string));
                Column("E_CUSTOM_5", typeof(string));
                Column("E_CUSTOM_6", typeof(string));
                Column("E_CUSTOM_7", typeof(string));
                Column("E_CUSTOM_8", typeof(string));
                Column("E_CUSTOM_9", typeof(string));
                Column("E_CUSTOM_10", typeof(string));
                // FIELD_NAME is the column FieldGroupings.Assign groups on; see FieldGrouping on
                // the row for a worked example.
                Column("FIELD_NAME", typeof(string));
                Column("FIELD_TYPE", typeof(short));
                Column("GROUP_VAL_CODE", typeof(string));
                Column("GROUP_VAL_DESCRIPTION", typeof(string));
                Column("FILLIN_TEXT", typeof(string));
                // FieldGrouping is written by DoFieldGrouping, which overwrites it on every row
                // that is not deleted.
                Column("FieldGrouping", typeof(int));
                Column("LEVEL_NAME", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_ENGLISH_RESULT_SCORESRow(builder);

            /// <summary>
            /// The table's only column accessor, for the one column the row type gives no property.
            /// </summary>
            public DataColumn END_DATEColumn => Columns["END_DATE"];

            /// <summary>Numbers the fields for the pivot; run after the last Fill.</summary>
            public void DoFieldGrouping() => FieldGroupings.Assign(this);
        }

        public partial class P_LIST_ENGLISH_RESULT_SCORESRow : ReportDataRow
        {
            /// <summary>
            /// The table's NewRowFromBuilder builds each row, and the DataRowBuilder ties the row
            /// to that table's columns.
            /// </summary>
            internal P_LIST_ENGLISH_RESULT_SCORESRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// The int, DateTime and short columns go through GetValue rather than GetText, so
            /// GetText's reading of NULL as null applies only to the string properties.
            /// </summary>
            public int STUDENT_RESULT_ID { get => GetValue<int>("STUDENT_RESULT_ID"); set => this["STUDENT_RESULT_ID"] = value; }
            public DateTime RESULT_DATE { get => GetValue<DateTime>("RESULT_DATE"); set => this["RESULT_DATE"] = value; }
            public string RESULT_TYPE_DESCRIPTION { get => GetText("RESULT_TYPE_DESCRIPTION"); set => this["RESULT_TYPE_DESCRIPTION"] = value; }
            public string RESULT_COMMENTS { get => GetText("RESULT_COMMENTS"); set => this["RESULT_COMMENTS"] = value; }
            public string STUD_NO_TEXT { get => GetText("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetText("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetText("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetText("LNAME"); set => this["LNAME"] = value; }
            public string GENDER { get => GetText("GENDER"); set => this["GENDER"] = value; }
            public DateTime DOB { get => GetValue<DateTime>("DOB"); set => this["DOB"] = value; }
            public string COUNTRY_NAME { get => GetText("COUNTRY_NAME"); set => this["COUNTRY_NAME"] = value; }
            public string CUSTOM_1 { get => GetText("CUSTOM_1"); set => this["CUSTOM_1"] = value; }
            public string CUSTOM_2 { get => GetText("CUSTOM_2"); set => this["CUSTOM_2"] = value; }
            public string CUSTOM_3 { get => GetText("CUSTOM_3"); set => this["CUSTOM_3"] = value; }
            public string CUSTOM_4 { get => GetText("CUSTOM_4"); set => this["CUSTOM_4"] = value; }
            public string CUSTOM_5 { get => GetText("CUSTOM_5"); set => this["CUSTOM_5"] = value; }
            public string CUSTOM_6 { get => GetText("CUSTOM_6"); set => this["CUSTOM_6"] = value; }
            public string CUSTOM_7 { get => GetText("CUSTOM_7"); set => this["CUSTOM_7"] = value; }
            public string CUSTOM_8 { get => GetText("CUSTOM_8"); set => this["CUSTOM_8"] = value; }
            public string CUSTOM_9 { get => GetText("CUSTOM_9"); set => this["CUSTOM_9"] = value; }
            public string CUSTOM_10 { get => GetText("CUSTOM_10"); set => this["CUSTOM_10"] = value; }
            public string TEACHER { get => GetText("TEACHER"); set => this["TEACHER"] = value; }
            public string CLASS_LEVEL { get => GetText("CLASS_LEVEL"); set => this["CLASS_LEVEL"] = value; }
            public string CLASS_NAME { get => GetText("CLASS_NAME"); set => this["CLASS_NAME"] = value; }
            public string AGENT_NAME { get => GetText("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string AGENT_CODE { get => GetText("AGENT_CODE"); set => this["AGENT_CODE"] = value; }
            public int ENROL_NO { get => GetValue<int>("ENROL_NO"); set => this["ENROL_NO"] = value; }
            public string COURSE_NAME { get => GetText("COURSE_NAME"); set => this["COURSE_NAME"] = value; }
            public DateTime ST_DATE { get => GetValue<DateTime>("ST_DATE"); set => this["ST_DATE"] = value; }
            public short CRSE_LEN { get => GetValue<short>("CRSE_LEN"); set => this["CRSE_LEN"] = value; }
            public short CUR_WK { get => GetValue<short>("CUR_WK"); set => this["CUR_WK"] = value; }
            public short CUR_ATT { get => GetValue<short>("CUR_ATT"); set => this["CUR_ATT"] = value; }
            public short OVR_ATT { get => GetValue<short>("OVR_ATT"); set => this["OVR_ATT"] = value; }
            public short ENROL_STATUS_NO { get => GetValue<short>("ENROL_STATUS_NO"); set => this["ENROL_STATUS_NO"] = value; }
            public string E_CUSTOM_1 { get => GetText("E_CUSTOM_1"); set => this["E_CUSTOM_1"] = value; }
            public string E_CUSTOM_2 { get => GetText("E_CUSTOM_2"); set => this["E_CUSTOM_2"] = value; }
            public string E_CUSTOM_3 { get => GetText("E_CUSTOM_3"); set => this["E_CUSTOM_3"] = value; }
            public string E_CUSTOM_4 { get => GetText("E_CUSTOM_4"); set => this["E_CUSTOM_4"] = value; }
            public string E_CUSTOM_5 { get => GetText("E_CUSTOM_5"); set => this["E_CUSTOM_5"] = value; }
            public string E_CUSTOM_6 { get => GetText("E_CUSTOM_6"); set => this["E_CUSTOM_6"] = value; }
            public string E_CUSTOM_7 { get => GetText("E_CUSTOM_7"); set => this["E_CUSTOM_7"] = value; }
            public string E_CUSTOM_8 { get => GetText("E_CUSTOM_8"); set => this["E_CUSTOM_8"] = value; }
            public string E_CUSTOM_9 { get => GetText("E_CUSTOM_9"); set => this["E_CUSTOM_9"] = value; }
            public string E_CUSTOM_10 { get => GetText("E_CUSTOM_10"); set => this["E_CUSTOM_10"] = value; }
            /// <summary>
            /// Assign reads this column directly. A NULL FIELD_NAME is numbered together with an
            /// empty one, because both become the same empty key.
            /// </summary>
            public string FIELD_NAME { get => GetText("FIELD_NAME"); set => this["FIELD_NAME"] = value; }
            public short FIELD_TYPE { get => GetValue<short>("FIELD_TYPE"); set => this["FIELD_TYPE"] = value; }
            public string GROUP_VAL_CODE { get => GetText("GROUP_VAL_CODE"); set => this["GROUP_VAL_CODE"] = value; }
            public string GROUP_VAL_DESCRIPTION { get => GetText("GROUP_VAL_DESCRIPTION"); set => this["GROUP_VAL_DESCRIPTION"] = value; }
            public string FILLIN_TEXT { get => GetText("FILLIN_TEXT"); set => this["FILLIN_TEXT"] = value; }
            /// <summary>
            /// Worked through Assign: rows arriving with FIELD_NAME A, B, A and NULL get 1, 2, 1
            /// and 3. Deleted rows are skipped and keep their old value. The numbers depend only on
            /// the order in which the rows sit in the table, so re-sorting the table before
            /// DoFieldGrouping changes them.
            /// </summary>
            public int FieldGrouping { get => GetValue<int>("FieldGrouping"); set => this["FieldGrouping"] = value; }
            public string LEVEL_NAME { get => GetText("LEVEL_NAME"); set => this["LEVEL_NAME"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.ResultsReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Uses the WithAll command, so the list opens with the (All) row, whose CRT_NO and
        /// LOCATION_NO are NULL. Every faculty follows it sorted by CRT_NAME, and tour groups are
        /// kept because this is not the NonTourGroupWithAll command.
        /// </summary>
        public virtual int Fill(ResultsReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_LIST_ENGLISH_RESULT_SCORESTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// There is only one command here, so the index 0 that Fill passes to FillWith always runs
        /// this procedure.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_ENGLISH_RESULT_SCORES",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@AGENT_NO", SqlDbType.Int),
                P("@TEACHER", SqlDbType.NVarChar),
                P("@LEVEL", SqlDbType.NVarChar),
                P("@CLASS", SqlDbType.NVarChar),
                P("@RESULT_TYPE_ID", SqlDbType.Int),
                P("@SEARCH_OPTION", SqlDbType.Int)),
        };

        /// <summary>
        /// The values reach FillWith unnamed, in the order in which the parameters are declared
        /// above. A parameter added, removed or moved in one list needs the same change in the
        /// other. The nullable types let a caller pass no value for any of the eleven.
        /// </summary>
        public virtual int Fill(ResultsReport.P_LIST_ENGLISH_RESULT_SCORESDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? LOCATION_NO, int? CRT_NO, int? COURSE_NO, int? AGENT_NO, string TEACHER, string LEVEL, string CLASS, int? RESULT_TYPE_ID, int? SEARCH_OPTION) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, LOCATION_NO, CRT_NO, COURSE_NO, AGENT_NO, TEACHER, LEVEL, CLASS, RESULT_TYPE_ID, SEARCH_OPTION);
    }
}
