/*
 * Holds the rows of a holiday report, filled by the stored procedure dbo.P_HOLIDAY_REPORT from an
 * optional CRT_NO, LOCATION_NO and date range.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class HolidayReport : TypedDataSet
    {
        public HolidayReport() : base("HolidayReport",
            new P_HOLIDAY_REPORTDataTable())
        {
        }

        public P_HOLIDAY_REPORTDataTable P_HOLIDAY_REPORT => (P_HOLIDAY_REPORTDataTable)Tables["P_HOLIDAY_REPORT"];

        public partial class P_HOLIDAY_REPORTDataTable : ReportDataTable
        {
            public P_HOLIDAY_REPORTDataTable() : base("P_HOLIDAY_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.HolidayReportTableAdapters
{
    public partial class P_HOLIDAY_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_HOLIDAY_REPORT",
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime)),
        };

        /// <summary>
        /// The order here is CRT_NO, LOCATION_NO, then the dates, unlike the financial report
        /// adapter. It must match the P(...) order above, because FillWith gets the values by
        /// position.
        /// </summary>
        public virtual int Fill(HolidayReport.P_HOLIDAY_REPORTDataTable dataTable, int? CRT_NO, int? LOCATION_NO, DateTime? FROM_DATE, DateTime? TO_DATE) =>
            FillWith(0, dataTable, CRT_NO, LOCATION_NO, FROM_DATE, TO_DATE);
    }
}
