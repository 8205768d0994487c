/*
 * Defines the dataset behind the airport report: one table, with no columns declared here, filled
 * by dbo.P_AIRPORT_REPORT. The adapter's Fill passes a date range, a status number and a location
 * number, in the order the command declares them.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class AirportReport : TypedDataSet
    {
        public AirportReport() : base("AirportReport",
            new P_AIRPORT_REPORTDataTable())
        {
        }

        public P_AIRPORT_REPORTDataTable P_AIRPORT_REPORT => (P_AIRPORT_REPORTDataTable)Tables["P_AIRPORT_REPORT"];

        public partial class P_AIRPORT_REPORTDataTable : ReportDataTable
        {
            public P_AIRPORT_REPORTDataTable() : base("P_AIRPORT_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.AirportReportTableAdapters
{
    public partial class P_AIRPORT_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_AIRPORT_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@STATUS_NO", SqlDbType.SmallInt),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// STATUS_NO travels as SmallInt, hence short?. The 0 names the single command declared
        /// above.
        /// </summary>
        public virtual int Fill(AirportReport.P_AIRPORT_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, short? STATUS_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, STATUS_NO, LOCATION_NO);
    }
}
