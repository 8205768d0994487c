/*
 * Holds the data for an absence report: a course-type table and a table filled from the stored
 * procedure dbo.P_ABSENCE_REPORT, each with its own table adapter. The data set constructor
 * registers both tables by name, and the typed properties read them back by the same names. The
 * report adapter builds a single command with nine typed parameters, and its Fill hands its
 * arguments to that command.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class AbsenceReport : TypedDataSet
    {
        public AbsenceReport() : base("AbsenceReport",
            new CRSE_TYPEDataTable(),
            new P_ABSENCE_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_ABSENCE_REPORTDataTable P_ABSENCE_REPORT => (P_ABSENCE_REPORTDataTable)Tables["P_ABSENCE_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_ABSENCE_REPORTDataTable : ReportDataTable
        {
            public P_ABSENCE_REPORTDataTable() : base("P_ABSENCE_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.AbsenceReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Fills through the command the base adapter names WithAll.
        /// </summary>
        public virtual int Fill(AbsenceReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_ABSENCE_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fill passes its nine values to this command, index 0, in the same order these parameters
        /// are listed. A parameter added or moved here must be matched in Fill.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ABSENCE_REPORT",
                P("@DATE_OPTION", SqlDbType.SmallInt),
                P("@PERIOD_FROM_DATE", SqlDbType.DateTime),
                P("@PERIOD_TO_DATE", SqlDbType.DateTime),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@COUNTRY_NO", SqlDbType.Int)),
        };

        public virtual int Fill(AbsenceReport.P_ABSENCE_REPORTDataTable dataTable, short? DATE_OPTION, DateTime? PERIOD_FROM_DATE, DateTime? PERIOD_TO_DATE, DateTime? FROM_DATE, DateTime? TO_DATE, int? LOCATION_NO, int? CRT_NO, int? COURSE_NO, int? COUNTRY_NO) =>
            FillWith(0, dataTable, DATE_OPTION, PERIOD_FROM_DATE, PERIOD_TO_DATE, FROM_DATE, TO_DATE, LOCATION_NO, CRT_NO, COURSE_NO, COUNTRY_NO);
    }
}
