/*
 * Holds the two tables behind the course module outcome report and the adapters that load them.
 * The CRSE_TYPE list is loaded through a ReportFacultyTableAdapter called with WithAll. The report
 * table is filled from the dbo.CourseModuleOutcomeReport procedure using eight filter values.
 * Callers build the data set, then pass each table property to its adapter's Fill.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class CourseModuleOutcomeReportDataSet : TypedDataSet
    {
        public CourseModuleOutcomeReportDataSet() : base("CourseModuleOutcomeReportDataSet",
            new CRSE_TYPEDataTable(),
            new CourseModuleOutcomeReportDataTable())
        {
        }

        /// <summary>
        /// Casts whatever table is stored under "CRSE_TYPE". The name comes from the table's base
        /// class and must match this key, because a missing name makes the indexer return null.
        /// </summary>
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public CourseModuleOutcomeReportDataTable CourseModuleOutcomeReport => (CourseModuleOutcomeReportDataTable)Tables["CourseModuleOutcomeReport"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class CourseModuleOutcomeReportDataTable : ReportDataTable
        {
            public CourseModuleOutcomeReportDataTable() : base("CourseModuleOutcomeReport") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.CourseModuleOutcomeReportDataSetTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(CourseModuleOutcomeReportDataSet.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class CourseModuleOutcomeReportTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.CourseModuleOutcomeReport",
                P("@DATE_OPTION", SqlDbType.Int),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@AGENT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@TODAY", SqlDbType.DateTime)),
        };

        /// <summary>
        /// Arguments reach FillWith in the same order as the parameters declared in
        /// InitCommandCollection, so reordering either list sends values to the wrong procedure
        /// parameters. Index 0 selects that single procedure command.
        /// </summary>
        public virtual int Fill(CourseModuleOutcomeReportDataSet.CourseModuleOutcomeReportDataTable dataTable, int? DATE_OPTION, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? COURSE_NO, int? AGENT_NO, int? LOCATION_NO, DateTime? TODAY) =>
            FillWith(0, dataTable, DATE_OPTION, FROM_DATE, TO_DATE, CRT_NO, COURSE_NO, AGENT_NO, LOCATION_NO, TODAY);
    }
}
