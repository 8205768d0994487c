/*
 * Feeds a language class size report from two stored procedures, one listing classes and one
 * listing session students. Both take the same four filters: a date, a set of session numbers sent
 * as a table, a location and a tour-group flag. Both tables declare no columns here and take their
 * shape from ReportDataTable. Each adapter's Fill runs its one command with the arguments in
 * declared order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class LangClassSizeReport : TypedDataSet
    {
        /// <summary>
        /// Both report tables are registered here and found again by the names their constructors
        /// set.
        /// </summary>
        public LangClassSizeReport() : base("LangClassSizeReport",
            new P_LIST_LANG_CLASSES_NEWDataTable(),
            new P_LIST_SESSION_LANG_STUDENTSDataTable())
        {
        }

        public P_LIST_LANG_CLASSES_NEWDataTable P_LIST_LANG_CLASSES_NEW => (P_LIST_LANG_CLASSES_NEWDataTable)Tables["P_LIST_LANG_CLASSES_NEW"];
        public P_LIST_SESSION_LANG_STUDENTSDataTable P_LIST_SESSION_LANG_STUDENTS => (P_LIST_SESSION_LANG_STUDENTSDataTable)Tables["P_LIST_SESSION_LANG_STUDENTS"];

        public partial class P_LIST_LANG_CLASSES_NEWDataTable : ReportDataTable
        {
            public P_LIST_LANG_CLASSES_NEWDataTable() : base("P_LIST_LANG_CLASSES_NEW") { }
        }

        public partial class P_LIST_SESSION_LANG_STUDENTSDataTable : ReportDataTable
        {
            public P_LIST_SESSION_LANG_STUDENTSDataTable() : base("P_LIST_SESSION_LANG_STUDENTS") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.LangClassSizeReportTableAdapters
{
    public partial class P_LIST_LANG_CLASSES_NEWTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_LANG_CLASSES_NEW",
                P("@DATE", SqlDbType.DateTime),
                new SqlParameter("@SESSIONS", SqlDbType.Structured) { TypeName = "dbo.IntTable" },
                P("@LOCATION_NO", SqlDbType.Int),
                P("@INCLUDE_TOUR_GROUPS", SqlDbType.Bit)),
        };

        /// <summary>
        /// SESSIONS is a DataTable rather than a nullable scalar; the other three arguments follow
        /// the declared parameter order.
        /// </summary>
        public virtual int Fill(LangClassSizeReport.P_LIST_LANG_CLASSES_NEWDataTable dataTable, DateTime? DATE, DataTable SESSIONS, int? LOCATION_NO, bool? INCLUDE_TOUR_GROUPS) =>
            FillWith(0, dataTable, DATE, SESSIONS, LOCATION_NO, INCLUDE_TOUR_GROUPS);
    }

    public partial class P_LIST_SESSION_LANG_STUDENTSTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Same four parameters as the class list adapter, so one set of filter values can fill
        /// both report tables.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_SESSION_LANG_STUDENTS",
                P("@DATE", SqlDbType.DateTime),
                new SqlParameter("@SESSIONS", SqlDbType.Structured) { TypeName = "dbo.IntTable" },
                P("@LOCATION_NO", SqlDbType.Int),
                P("@INCLUDE_TOUR_GROUPS", SqlDbType.Bit)),
        };

        public virtual int Fill(LangClassSizeReport.P_LIST_SESSION_LANG_STUDENTSDataTable dataTable, DateTime? DATE, DataTable SESSIONS, int? LOCATION_NO, bool? INCLUDE_TOUR_GROUPS) =>
            FillWith(0, dataTable, DATE, SESSIONS, LOCATION_NO, INCLUDE_TOUR_GROUPS);
    }
}
