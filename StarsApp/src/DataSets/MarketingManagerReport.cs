/*
 * Holds the marketing manager stored procedure's results alongside a course type table used for
 * selection. The dataset constructor registers both tables, and each table has its own adapter
 * that fills it separately. The course type adapter takes no arguments. The report adapter
 * forwards seven optional filters to the procedure in the order its parameters are declared.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class MarketingManagerReport : TypedDataSet
    {
        public MarketingManagerReport() : base("MarketingManagerReport",
            new CRSE_TYPEDataTable(),
            new P_MARKETING_MANAGER_REPORTDataTable())
        {
        }

        /// <summary>
        /// Tables are looked up by name, so each string here must match the name its table is built
        /// with.
        /// </summary>
        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_MARKETING_MANAGER_REPORTDataTable P_MARKETING_MANAGER_REPORT => (P_MARKETING_MANAGER_REPORTDataTable)Tables["P_MARKETING_MANAGER_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_MARKETING_MANAGER_REPORTDataTable : ReportDataTable
        {
            public P_MARKETING_MANAGER_REPORTDataTable() : base("P_MARKETING_MANAGER_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.MarketingManagerReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Passes WithAll, where the NationalityMixReport course type adapter passes FacultiesOnly.
        /// </summary>
        public virtual int Fill(MarketingManagerReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_MARKETING_MANAGER_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Fill passes its arguments by position, so a new parameter must go in at the same place
        /// in this list and in Fill's argument list.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_MARKETING_MANAGER_REPORT",
                P("@DATE_OPTION", SqlDbType.Int),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@MARKETING_MANAGER_ID", SqlDbType.Int)),
        };

        public virtual int Fill(MarketingManagerReport.P_MARKETING_MANAGER_REPORTDataTable dataTable, int? DATE_OPTION, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? COURSE_NO, int? LOCATION_NO, int? MARKETING_MANAGER_ID) =>
            FillWith(0, dataTable, DATE_OPTION, FROM_DATE, TO_DATE, CRT_NO, COURSE_NO, LOCATION_NO, MARKETING_MANAGER_ID);
    }
}
