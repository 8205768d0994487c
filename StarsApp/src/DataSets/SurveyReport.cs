/*
 * Holds the rows that the dbo.P_LIST_STUDENT_SURVEY_DATA stored procedure returns, in one table of
 * twenty-seven columns. Each row carries survey columns, student columns and per-field columns:
 * field name and type, group value code and description, and fill-in text. A caller fills the
 * table through the adapter's Fill with optional date, country and survey type filters, possibly
 * more than once. It then calls DoFieldGrouping, which hands the whole table to
 * FieldGroupings.Assign. FieldGrouping is declared as a real int column, so the value it holds
 * travels with each row like the procedure's own data.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class SurveyReport : TypedDataSet
    {
        /// <summary>
        /// The one table instance handed to the base here is the one the P_LIST_STUDENT_SURVEY_DATA
        /// property finds by name.
        /// </summary>
        public SurveyReport() : base("SurveyReport",
            new P_LIST_STUDENT_SURVEY_DATADataTable())
        {
        }

        /// <summary>
        /// Returns null if no table of that name is in the set, because DataTableCollection's
        /// string indexer returns null and the cast passes it on.
        /// </summary>
        public P_LIST_STUDENT_SURVEY_DATADataTable P_LIST_STUDENT_SURVEY_DATA => (P_LIST_STUDENT_SURVEY_DATADataTable)Tables["P_LIST_STUDENT_SURVEY_DATA"];

        public partial class P_LIST_STUDENT_SURVEY_DATADataTable : TypedDataTable<P_LIST_STUDENT_SURVEY_DATARow>
        {
            public P_LIST_STUDENT_SURVEY_DATADataTable() : base("P_LIST_STUDENT_SURVEY_DATA") { }

            /// <summary>
            /// Nothing here is passed to Key, unlike the STUDENT and SystemConfiguration tables, so
            /// no column is marked as identifying a row and repeated STUDENT_SURVEY_ID values sit
            /// side by side. Column order here is the order of the row properties below.
            /// </summary>
            protected override void InitClass()
            {
                Column("STUDENT_SURVEY_ID", typeof(int));
                Column("SURVEY_DATE", typeof(DateTime));
                Column("SURVEY_TYPE_DESCRIPTION", typeof(string));
                Column("SURVEY_COMMENTS", typeof(string));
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
                Column("FIELD_NAME", typeof(string));
                // FIELD_TYPE is a short, read back through GetValue<short>; its values are not
                // interpreted anywhere in this code.
                Column("FIELD_TYPE", typeof(short));
                Column("GROUP_VAL_CODE", typeof(string));
                Column("GROUP_VAL_DESCRIPTION", typeof(string));
                Column("FILLIN_TEXT", typeof(string));
                // The only column whose name is not upper case. The row's FieldGrouping property
                // reads and writes it as an int, and DoFieldGrouping is the shown entry point that
                // works on it over the whole table.
                Column("FieldGrouping", typeof(int));
            }

            /// <summary>
            /// Makes every row in this table a P_LIST_STUDENT_SURVEY_DATARow, so any cast of its
            /// rows to that type holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_STUDENT_SURVEY_DATARow(builder);

            /// <summary>Numbers the fields for the pivot; run after the last Fill.</summary>
            public void DoFieldGrouping() => FieldGroupings.Assign(this);
        }

        public partial class P_LIST_STUDENT_SURVEY_DATARow : ReportDataRow
        {
            /// <summary>
            /// Internal, so rows are only built by the table's NewRowFromBuilder; the base is
            /// ReportDataRow rather than the TypedDataRow the other row classes use.
            /// </summary>
            internal P_LIST_STUDENT_SURVEY_DATARow(DataRowBuilder builder) : base(builder) { }

            public int STUDENT_SURVEY_ID { get => GetValue<int>("STUDENT_SURVEY_ID"); set => this["STUDENT_SURVEY_ID"] = value; }
            public DateTime SURVEY_DATE { get => GetValue<DateTime>("SURVEY_DATE"); set => this["SURVEY_DATE"] = value; }
            /// <summary>
            /// String columns are read through GetText, while the int, short and DateTime columns
            /// use GetValue&lt;T&gt;. A new column keeps the same split by type.
            /// </summary>
            public string SURVEY_TYPE_DESCRIPTION { get => GetText("SURVEY_TYPE_DESCRIPTION"); set => this["SURVEY_TYPE_DESCRIPTION"] = value; }
            public string SURVEY_COMMENTS { get => GetText("SURVEY_COMMENTS"); set => this["SURVEY_COMMENTS"] = value; }
            public string STUD_NO_TEXT { get => GetText("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
            public string FNAME { get => GetText("FNAME"); set => this["FNAME"] = value; }
            public string MNAME { get => GetText("MNAME"); set => this["MNAME"] = value; }
            public string LNAME { get => GetText("LNAME"); set => this["LNAME"] = value; }
            public string GENDER { get => GetText("GENDER"); set => this["GENDER"] = value; }
            /// <summary>
            /// DOB and SURVEY_DATE are non-nullable DateTime properties, and this row class
            /// declares no IsNull helpers. DataRow.IsNull with the column name is the way to test
            /// for a missing date before reading one.
            /// </summary>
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
            public string FIELD_NAME { get => GetText("FIELD_NAME"); set => this["FIELD_NAME"] = value; }
            public short FIELD_TYPE { get => GetValue<short>("FIELD_TYPE"); set => this["FIELD_TYPE"] = value; }
            public string GROUP_VAL_CODE { get => GetText("GROUP_VAL_CODE"); set => this["GROUP_VAL_CODE"] = value; }
            public string GROUP_VAL_DESCRIPTION { get => GetText("GROUP_VAL_DESCRIPTION"); set => this["GROUP_VAL_DESCRIPTION"] = value; }
            public string FILLIN_TEXT { get => GetText("FILLIN_TEXT"); set => this["FILLIN_TEXT"] = value; }
            /// <summary>
            /// Written by whatever assigns the grouping; reading it as int matches the column type
            /// declared in InitClass, so changing one means changing the other.
            /// </summary>
            public int FieldGrouping { get => GetValue<int>("FieldGrouping"); set => this["FieldGrouping"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.SurveyReportTableAdapters
{
    public partial class P_LIST_STUDENT_SURVEY_DATATableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Four parameters, which Fill passes to FillWith in the same order (from date, to date,
        /// country, survey type), so the two lists must move together.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_STUDENT_SURVEY_DATA",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@COUNTRY_NO", SqlDbType.Int),
                P("@SURVEY_TYPE_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Every filter is nullable, so a caller can leave out any of them. How an omitted filter
        /// is sent is left to FillWith, and what it means is left to the procedure. Index 0 picks
        /// the only command.
        /// </summary>
        public virtual int Fill(SurveyReport.P_LIST_STUDENT_SURVEY_DATADataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? COUNTRY_NO, int? SURVEY_TYPE_ID) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, COUNTRY_NO, SURVEY_TYPE_ID);
    }
}
