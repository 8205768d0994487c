/*
 * Pairs a course type table with a student list from a stored procedure that filters by date
 * range, location and course type number. The report table declares three text columns, and its
 * typed rows read them through GetText. Its adapter forwards four optional arguments to the
 * procedure in the order they are declared.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class ModuleListReport : TypedDataSet
    {
        public ModuleListReport() : base("ModuleListReport",
            new CRSE_TYPEDataTable(),
            new P_LIST_MODULE_CLS_STUD_BY_DATESDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_LIST_MODULE_CLS_STUD_BY_DATESDataTable P_LIST_MODULE_CLS_STUD_BY_DATES => (P_LIST_MODULE_CLS_STUD_BY_DATESDataTable)Tables["P_LIST_MODULE_CLS_STUD_BY_DATES"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_LIST_MODULE_CLS_STUD_BY_DATESDataTable : TypedDataTable<P_LIST_MODULE_CLS_STUD_BY_DATESRow>
        {
            public P_LIST_MODULE_CLS_STUD_BY_DATESDataTable() : base("P_LIST_MODULE_CLS_STUD_BY_DATES") { }

            /// <summary>
            /// No key column is declared, so the table can hold repeated names or numbers.
            /// </summary>
            protected override void InitClass()
            {
                Column("FNAME", typeof(string));
                Column("LNAME", typeof(string));
                Column("STUD_NO_TEXT", typeof(string));
            }

            /// <summary>
            /// Supplies the typed row so that entries in Rows expose FNAME, LNAME and STUD_NO_TEXT.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_LIST_MODULE_CLS_STUD_BY_DATESRow(builder);
        }

        public partial class P_LIST_MODULE_CLS_STUD_BY_DATESRow : ReportDataRow
        {
            internal P_LIST_MODULE_CLS_STUD_BY_DATESRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These getters go through GetText from ReportDataRow, not the GetValue used by the
            /// non-report rows.
            /// </summary>
            public string FNAME { get => GetText("FNAME"); set => this["FNAME"] = value; }
            public string LNAME { get => GetText("LNAME"); set => this["LNAME"] = value; }
            public string STUD_NO_TEXT { get => GetText("STUD_NO_TEXT"); set => this["STUD_NO_TEXT"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.ModuleListReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Like the other report datasets except NationalityMixReport, this passes WithAll.
        /// </summary>
        public virtual int Fill(ModuleListReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_LIST_MODULE_CLS_STUD_BY_DATESTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_MODULE_CLS_STUD_BY_DATES",
                P("@DATE_FROM", SqlDbType.DateTime),
                P("@DATE_TO", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Arguments are passed by position, so their order must match the parameters declared in
        /// InitCommandCollection: DATE_FROM, DATE_TO, LOCATION_NO, CRT_NO.
        /// </summary>
        public virtual int Fill(ModuleListReport.P_LIST_MODULE_CLS_STUD_BY_DATESDataTable dataTable, DateTime? DATE_FROM, DateTime? DATE_TO, int? LOCATION_NO, int? CRT_NO) =>
            FillWith(0, dataTable, DATE_FROM, DATE_TO, LOCATION_NO, CRT_NO);
    }
}
